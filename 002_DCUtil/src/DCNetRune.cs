/// <summary>
/// Rune table: the rune's name, and its detail text (sid_detail, filled with detail_value).
/// </summary>
public class DCNetRune : DCConstTable<DCNetRune.Data>
{
	public class Data : DCCollectionData
	{
		public string sid_detail;
		public int detail_value;
	}
}
