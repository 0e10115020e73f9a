/// <summary>
/// The table row of a dungeon (DCDungeon.DungeonRootTable).
/// </summary>
[System.Serializable]
public class DCDungeonTable
{
	public enum eDungeonType
	{
		normal,
		boss,
		trial,
	}

	public eDungeonType type = eDungeonType.normal;
}
