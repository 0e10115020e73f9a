/// <summary>
/// The game server's API. It is paused while the game must not talk to the server (a detection report
/// waiting for the user) and resumed afterwards.
/// </summary>
public class DCServerApi
{
	public bool IsPaused { get; private set; }

	public void Pause()
	{
		IsPaused = true;
	}

	public void Resume()
	{
		IsPaused = false;
	}
}
