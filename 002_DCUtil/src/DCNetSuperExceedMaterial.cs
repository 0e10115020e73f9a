/// <summary>
/// Super-exceed material table, shared by the three super-exceed material item types.
/// </summary>
public class DCNetSuperExceedMaterial : DCConstTable<DCNetSuperExceedMaterial.Data>
{
	public class Data : DCCollectionData
	{
		public string sid_desc;
	}
}
