/// <summary>
/// A trial dungeon's slot on the world map; only its state is used here.
/// </summary>
public class DCUITrialDungeonSlot
{
	public enum State
	{
		Open,
		Progress,
	}
}
