using System.Collections.Generic;

/// <summary>
/// Super-exceed table: the logic of a slot, its top level and, per current level, the material and count the next level takes.
/// </summary>
public class DCNetSuperExceed : DCConstTable<DCNetSuperExceed.Data>
{
	public class Data
	{
		public int id;
		public ESuperExceedLogicType logic_type;
		public int max_level;
		public List<int> id_material = new List<int>();
		public List<int> material_count = new List<int>();
	}
}
