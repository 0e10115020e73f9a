using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The dungeon being played (in-game singleton): its teams, the actors added by the spawn points and
/// spawned together, the active spawn points, the look-at target, the dungeon state and its table row.
/// </summary>
public class DCDungeon : MonoBehaviour
{
	public static DCDungeon instance { get; private set; }

	public DCDungeonTable DungeonRootTable = new DCDungeonTable();
	public int Conversation_id = 0;
	public bool Conversation_skip = false;
	public DCDungeonUISet UISet = null;

	private DCTeam[] m_teams = { new DCTeam(), new DCTeam() };
	private List<DCActor> m_spawn_list = new List<DCActor>();
	private List<DCSpawnPoint> m_active_spawn_points = new List<DCSpawnPoint>();

	public DCLookAtController LookAtController { get; private set; } = new DCLookAtController();
	public DCDungeonState DungeonState { get; private set; } = new DCDungeonState();
	public int AllyTeamMemberCount { get; set; }

	public List<DCActor> AllyTeam
	{
		get { return m_teams[(int)ETeam.Ally].Members; }
	}
	public List<DCSpawnPoint> ActiveSpawnPoints
	{
		get { return m_active_spawn_points; }
	}

	private void Awake()
	{
		instance = this;
	}
	private void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	public DCTeam GetTeam(ETeam _team)
	{
		return (0 <= _team && _team < ETeam.Count) ? m_teams[(int)_team] : null;
	}

	/// <summary>
	/// True when a live actor of that team other than _except stands within _range of _position.
	/// </summary>
	public bool IsActor(ETeam _team, Vector3 _position, float _range, DCActor _except)
	{
		DCTeam team = GetTeam(_team);
		if (null == team)
			return false;
		foreach (DCActor actor in team.Members)
		{
			if (actor && actor != _except && (actor.transform.position - _position).sqrMagnitude <= _range * _range)
				return true;
		}
		return false;
	}

	/// <summary>Adds the actor to its team; it appears with the next SpawnActors.</summary>
	public void AddActor(DCActor _actor)
	{
		List<DCActor> members = GetTeam(_actor.Team).Members;
		if (!members.Contains(_actor))
			members.Add(_actor);
		if (!m_spawn_list.Contains(_actor))
			m_spawn_list.Add(_actor);
	}

	/// <summary>Activates every actor added since the last call.</summary>
	public void SpawnActors()
	{
		foreach (DCActor actor in m_spawn_list)
		{
			if (actor)
				actor.gameObject.SetActive(true);
		}
		m_spawn_list.Clear();
	}

	public void OnSpawnPointActivated(DCSpawnPoint _point)
	{
		if (!m_active_spawn_points.Contains(_point))
			m_active_spawn_points.Add(_point);
	}

	public void OnSpawnPointDeactivated(DCSpawnPoint _point)
	{
		m_active_spawn_points.Remove(_point);
	}
}
