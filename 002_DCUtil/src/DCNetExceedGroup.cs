using System.Collections.Generic;

/// <summary>
/// Exceed group table: the exceed ids of one exceed grade, one per exceed slot (0: an empty slot).
/// </summary>
public class DCNetExceedGroup : DCConstTable<DCNetExceedGroup.Data>
{
	public class Data
	{
		public int id;
		public List<int> exceed_list = new List<int>();
	}
}
