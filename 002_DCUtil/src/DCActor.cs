using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A character of the dungeon: its team, its order in the team, its radius and its buffs.
/// </summary>
public class DCActor : MonoBehaviour
{
	public ETeam Team = ETeam.Ally;
	public int TeamIndex = 0;	// order in the team (DCActorUtil.SortTeamMember)
	public float Radius = 0.5f;

	public DCBuffManager BuffManager { get; private set; } = new DCBuffManager();
	/// <summary>The radius after CalibrateRadius: never more than half the way to a neighbour.</summary>
	public float CalibratedRadius { get; private set; } = 0.5f;
	/// <summary>Where the spawn point that took this actor placed it.</summary>
	public Vector3 SpawnPosition { get; private set; }

	public void CalibrateRadius(List<DCActor> _members)
	{
		float radius = Radius;
		foreach (DCActor other in _members)
		{
			if (other && other != this)
				radius = System.Math.Min(radius, Vector3.Distance(other.transform.position, transform.position) * 0.5f);
		}
		CalibratedRadius = radius;
	}

	public void OnAddSpawnPoint()
	{
		SpawnPosition = transform.position;
	}
}
