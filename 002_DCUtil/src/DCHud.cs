using System.Collections.Generic;

/// <summary>
/// The in-game HUD: one user panel per live actor of the dungeon's teams, rebuilt when invalidated.
/// </summary>
public class DCHud
{
	private static DCHud s_instance;
	public static DCHud instance
	{
		get { return s_instance ?? (s_instance = new DCHud()); }
	}

	public List<DCActor> UserPanels = new List<DCActor>();

	public void InvalidateUserPanels()
	{
		UserPanels.Clear();
		DCDungeon dungeon = DCDungeon.instance;
		if (!dungeon)
			return;
		for (ETeam team = ETeam.Ally; team < ETeam.Count; ++team)
			UserPanels.AddRange(dungeon.GetTeam(team).Members.FindAll(a => a));
	}
}
