/// <summary>
/// The dungeon sub (stage) being entered: its dungeon type and, for a boss dungeon, whether the server
/// has it open.
/// </summary>
[System.Serializable]
public class DCDungeonSubInfo
{
	public DCDungeonTable.eDungeonType type = DCDungeonTable.eDungeonType.normal;
	public bool is_open = true;
}
