using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Character objects kept for reuse during a battle. InGameExit releases them when the game leaves for
/// the next battle's preparation.
/// </summary>
public class DCCharPoolSystem
{
	public List<GameObject> Pooled = new List<GameObject>();
	public int ExitCount { get; private set; }

	public void InGameExit()
	{
		foreach (GameObject obj in Pooled)
		{
			if (obj)
				Object.Destroy(obj);
		}
		Pooled.Clear();
		++ExitCount;
	}
}
