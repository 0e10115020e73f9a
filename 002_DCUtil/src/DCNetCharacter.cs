using System.Collections.Generic;

/// <summary>
/// Character table: one row per character id.
/// </summary>
public class DCNetCharacter : DCConstTable<DCNetCharacter.Data>
{
	public class Data
	{
		public int id;
		public string sidName;
		public string sidDesc;
		public int grade;
		public int grade_max;
		public int idEvolutionInfo;
		public List<int> id_exceed_group_grade = new List<int>();
		public List<int> id_super_exceed_list = new List<int>();
		public int id_exceed_material;
	}
}
