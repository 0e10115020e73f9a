/// <summary>
/// Common table: one row of game-wide values.
/// </summary>
public class DCNetCommon : DCConstTable<DCNetCommon.Data>
{
	public class Data
	{
		public int id;
		public int gear_reinfoce_stone_id;
	}
}
