/// <summary>
/// Contents open table: the row id is a contents type, (int)EContentsType, and open_level the user
/// level it opens at.
/// </summary>
public class DCNetContentsOpen : DCConstTable<DCNetContentsOpen.Data>
{
	public class Data
	{
		public int id;
		public int open_level;
	}

	/// <summary>The level the contents open at; 0 (open from the start) for contents without a row.</summary>
	public int GetOpenLevel(EContentsType _type)
	{
		Data data = this[(int)_type];
		return data == null ? 0 : data.open_level;
	}
}
