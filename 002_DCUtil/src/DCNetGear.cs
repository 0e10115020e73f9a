/// <summary>
/// Gear table: the material and count the evolution of a gear takes.
/// </summary>
public class DCNetGear : DCConstTable<DCNetGear.Data>
{
	public class Data
	{
		public int id;
		public int id_evolution_material;
		public int count_evolution_material;
	}
}
