/// <summary>
/// The service settings: the login/service type and the in-app purchase platform of this build.
/// </summary>
public static class DCService
{
	public static EServiceType ServiceType { get; set; } = EServiceType.SG;
	public static EIAPPlatform IAPPlatform { get; set; } = EIAPPlatform.Default;
}
