/// <summary>
/// Item type table: the row id is an item type code, (int)DCItem.Type.
/// </summary>
public class DCNetItemType : DCConstTable<DCNetItemType.Data>
{
	public class Data : DCCollectionData
	{
		public string sid_desc;
	}
}
