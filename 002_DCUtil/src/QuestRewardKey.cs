/// <summary>
/// The kind of reward a quest gives.
/// </summary>
public enum QuestRewardKey
{
	none,
	monthly_cash_daily,
}
