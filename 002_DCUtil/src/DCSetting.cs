/// <summary>
/// Device settings of the game. The frame rate is left free while patching and fixed again afterwards;
/// TargetFrameRate is what the engine should run at (-1: as fast as it can).
/// </summary>
public class DCSetting
{
	public const int FixedFrameRate = 30;

	public int TargetFrameRate { get; private set; } = FixedFrameRate;

	public void FreeFrameRate()
	{
		TargetFrameRate = -1;
	}

	public void FixFrameRate()
	{
		TargetFrameRate = FixedFrameRate;
	}
}
