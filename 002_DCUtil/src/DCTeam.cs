using System.Collections.Generic;

/// <summary>
/// One team of the dungeon: its actors and the formation they stand in.
/// </summary>
public class DCTeam
{
	public List<DCActor> Members = new List<DCActor>();
	public DCTeamFormation TeamFormation { get; set; }
}
