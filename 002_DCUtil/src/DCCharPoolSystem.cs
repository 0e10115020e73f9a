/// <summary>
/// The character pool of a battle. No script here puts characters in it, so InGameExit, called when the
/// game leaves for the next battle's preparation, has nothing to release: it counts the exits.
/// </summary>
public class DCCharPoolSystem
{
	public int ExitCount { get; private set; }

	public void InGameExit()
	{
		++ExitCount;
	}
}
