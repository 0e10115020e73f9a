using System.Collections.Generic;

/// <summary>
/// The in-game HUD: one user panel per live actor of the dungeon's teams. InvalidateUserPanels marks the
/// panels stale; they are rebuilt from the teams when next read.
/// </summary>
public class DCHud
{
	private static DCHud s_instance;
	public static DCHud instance
	{
		get { return s_instance ?? (s_instance = new DCHud()); }
	}

	private List<DCActor> m_user_panels = new List<DCActor>();
	private bool m_invalid = true;

	public List<DCActor> UserPanels
	{
		get
		{
			if (m_invalid)
			{
				m_invalid = false;
				m_user_panels.Clear();
				DCDungeon dungeon = DCDungeon.instance;
				for (ETeam team = ETeam.Ally; dungeon && team < ETeam.Count; ++team)
					m_user_panels.AddRange(dungeon.GetTeam(team).Members.FindAll(a => a));
			}
			return m_user_panels;
		}
	}

	public void InvalidateUserPanels()
	{
		m_invalid = true;
	}
}
