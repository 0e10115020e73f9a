/// <summary>
/// Evolution material table: an item and the recipe that crafts one of it from up to three other items (id 0: none).
/// </summary>
public class DCNetEvolutionMaterial : DCConstTable<DCNetEvolutionMaterial.Data>
{
	public class Data : DCCollectionData
	{
		public string sid_desc;
		public int id_item_01;
		public int id_item_02;
		public int id_item_03;
		public int count_id_item_01;
		public int count_id_item_02;
		public int count_id_item_03;
	}
}
