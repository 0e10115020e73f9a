/// <summary>
/// Misc item table.
/// </summary>
public class DCNetItemMisc : DCConstTable<DCNetItemMisc.Data>
{
	public class Data : DCCollectionData
	{
		public string sid_desc;
	}
}
