using System.Collections.Generic;

/// <summary>
/// The player's quests; m_DelegateChallange posts when the challenge quests change.
/// </summary>
public class DCUserQuest
{
	public DelegateClass<List<int>, List<int>> m_DelegateChallange = new DelegateClass<List<int>, List<int>>();
}
