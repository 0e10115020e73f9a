/// <summary>
/// Exceed table: the top count of an exceed slot and the exceed material each step takes.
/// </summary>
public class DCNetExceed : DCConstTable<DCNetExceed.Data>
{
	public class Data
	{
		public int id;
		public int max_exceed_count;
		public int material_num;
	}
}
