using System.Collections.Generic;

/// <summary>
/// The quests the player has recorded as done, by quest id.
/// </summary>
public class DCRecordQuest
{
	public class Data
	{
		public int id;
	}

	public Dictionary<int, Data> dic = new Dictionary<int, Data>();
}
