/// <summary>
/// Time units in seconds.
/// </summary>
public enum TimeUnit
{
	SECOND	= 1,
	MINUTE	= 60,
	HOUR	= 3600,
	DAY		= 86400,
}
