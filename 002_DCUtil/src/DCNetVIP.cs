/// <summary>
/// VIP table: the row id is a VIP level, mileage the mileage that level needs.
/// </summary>
public class DCNetVIP : DCConstTable<DCNetVIP.Data>
{
	public class Data
	{
		public int id;
		public int mileage;
	}
}
