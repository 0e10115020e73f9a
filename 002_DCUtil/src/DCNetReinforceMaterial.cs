/// <summary>
/// Reinforce material table.
/// </summary>
public class DCNetReinforceMaterial : DCConstTable<DCNetReinforceMaterial.Data>
{
	public class Data : DCCollectionData
	{
		public string sid_desc;
	}
}
