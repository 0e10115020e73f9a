/// <summary>
/// Rune table.
/// </summary>
public class DCNetRune : DCConstTable<DCNetRune.Data>
{
	public class Data : DCCollectionData
	{
	}
}
