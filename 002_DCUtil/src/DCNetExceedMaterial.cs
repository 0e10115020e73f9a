/// <summary>
/// Exceed material table.
/// </summary>
public class DCNetExceedMaterial : DCConstTable<DCNetExceedMaterial.Data>
{
	public class Data : DCCollectionData
	{
		public string sid_desc;
	}
}
