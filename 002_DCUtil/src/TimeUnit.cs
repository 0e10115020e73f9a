/// <summary>
/// Time units in seconds.
/// </summary>
public enum TimeUnit
{
	DAY		= 86400,
}
