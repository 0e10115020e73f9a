/// <summary>
/// Quest table.
/// </summary>
public class DCNetQuest : DCConstTable<DCNetQuest.Data>
{
	public class Data
	{
		public int id;
		public QuestRewardKey reward_key;
	}
}
