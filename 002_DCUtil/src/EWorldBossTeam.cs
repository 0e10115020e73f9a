/// <summary>
/// Two world boss teams valued 0 and 1; Count equals 2.
/// </summary>
public enum EWorldBossTeam
{
	WB_Team_1,
	WB_Team_2,
	Count
}
