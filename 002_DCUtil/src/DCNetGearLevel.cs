/// <summary>
/// Gear level table: the row id is a gear grade, (int)EGrade, and max_level the top level of a gear of that grade.
/// </summary>
public class DCNetGearLevel : DCConstTable<DCNetGearLevel.Data>
{
	public class Data
	{
		public int id;
		public int max_level;
	}
}
