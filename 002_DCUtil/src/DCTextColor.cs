/// <summary>
/// 텍스트 색상 태그
/// </summary>
public static class DCTextColor
{
	/// <summary>
	/// Bracketed hex RGB tags placed in front of text to color it.
	/// </summary>
	public const string Red		= "[ff2c2c]";
	public const string Yellow	= "[ffd500]";
	public const string White	= "[ffffff]";
}
