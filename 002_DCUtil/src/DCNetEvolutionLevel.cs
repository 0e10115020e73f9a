/// <summary>
/// Evolution level table: the row id is a character grade, max_level the level a character of that grade must reach to evolve.
/// </summary>
public class DCNetEvolutionLevel : DCConstTable<DCNetEvolutionLevel.Data>
{
	public class Data
	{
		public int id;
		public int max_level;
	}
}
