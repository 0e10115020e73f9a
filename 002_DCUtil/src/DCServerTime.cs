using System;

/// <summary>
/// The game server's clock: unix time as the server counts it (SetServerTime keeps the server's gap to
/// this device's clock) and the server's local time, ServerUtcOffsetHours ahead of UTC (a setting).
/// </summary>
public static class DCServerTime
{
	public static double ServerUtcOffsetHours = 0;

	private static long s_gap_seconds = 0;

	public static void SetServerTime(int _server_unix_timestamp)
	{
		s_gap_seconds = _server_unix_timestamp - DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}

	public static int GetServerUnixTimestamp()
	{
		return (int)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() + s_gap_seconds);
	}

	public static DateTime UnixTimestampToServerDateTime(int _timestamp)
	{
		return DateTimeOffset.FromUnixTimeSeconds(_timestamp).ToOffset(TimeSpan.FromHours(ServerUtcOffsetHours)).DateTime;
	}

	public static int ServerDateTimeToUnixTimestamp(DateTime _server_time)
	{
		return (int)new DateTimeOffset(DateTime.SpecifyKind(_server_time, DateTimeKind.Unspecified), TimeSpan.FromHours(ServerUtcOffsetHours)).ToUnixTimeSeconds();
	}
}
