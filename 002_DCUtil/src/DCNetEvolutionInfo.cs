/// <summary>
/// Evolution recipe table: up to six items with their counts (id 0: an empty slot).
/// </summary>
public class DCNetEvolutionInfo : DCConstTable<DCNetEvolutionInfo.Data>
{
	public class Data
	{
		public int id;
		public int id_item_01;
		public int id_item_02;
		public int id_item_03;
		public int id_item_04;
		public int id_item_05;
		public int id_item_06;
		public int item_count_01;
		public int item_count_02;
		public int item_count_03;
		public int item_count_04;
		public int item_count_05;
		public int item_count_06;
	}
}
