/// <summary>
/// A row of an item table (the things a player collects): its id and the sid of its name.
/// </summary>
public class DCCollectionData
{
	public int id;
	public string sid_name;
}
