/// <summary>
/// The dungeon sub (stage) being entered: its id, its dungeon type and, for a boss dungeon, whether the
/// server has it open.
/// </summary>
[System.Serializable]
public class DCDungeonSubInfo
{
	public int id = 0;
	public DCDungeonTable.eDungeonType type = DCDungeonTable.eDungeonType.normal;
	public bool is_open = true;
}
