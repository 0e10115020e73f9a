using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The dungeon's character status display: one entry per actor of each team, filled when the team
/// spawns.
/// </summary>
public class DCDungeonUISet : MonoBehaviour
{
	public List<DCActor> EgoTeamInfo = new List<DCActor>();
	public List<DCActor> EnemyTeamInfo = new List<DCActor>();

	public void InitializeEgoTeamInfo()
	{
		_Fill(EgoTeamInfo, ETeam.Ally);
	}

	public void InitializeEnemyTeamInfo()
	{
		_Fill(EnemyTeamInfo, ETeam.Enemy);
	}

	private void _Fill(List<DCActor> _info, ETeam _team)
	{
		_info.Clear();
		if (DCDungeon.instance)
			_info.AddRange(DCDungeon.instance.GetTeam(_team).Members.FindAll(a => a));
	}
}
