/// <summary>
/// Holds compile-time constant login client settings and an integer cafe identifier.
/// </summary>
internal static class GLinkConfig
{
	public const string NaverLoginClientId = "YOUR_NAVER_CLIENT_ID";
	public const string NaverLoginClientSecret = "YOUR_NAVER_CLIENT_SECRET";
	public const int CafeId = 0;
}
