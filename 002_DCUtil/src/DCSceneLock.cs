using UnityEngine;

/// <summary>
/// Blocks the screen's input while it exists: create makes the lock object, destroying it unlocks.
/// </summary>
public static class DCSceneLock
{
	public static GameObject create(bool _b)
	{
		return new GameObject("SceneLock");
	}
}
