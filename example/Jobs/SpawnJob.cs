using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The dungeon's spawn points (DCSpawnPoint with its DCSpawnInfo slots, DCSpawnPointGroup) and the dungeon
/// door with its distance trigger. The example holds the level's objects, as the dungeon scene would, and
/// plays the in-game parts the scripts leave to their callers: actors created and added to the points,
/// walking (moving the ally), dying (Remove) and the teleport.
/// </summary>
public static class SpawnJob
{
	[Job("spawn", "dungeon spawn points: enemies hidden until an ally comes near, formation, draft wave, point groups")]
	public static void Run()
	{
		foreach (int stage in new[] { 0, 2 })
		{
			DCSpawnPointGroup group = BuildDungeon(stage).GetComponentsInChildren<DCSpawnPointGroup>()[0];
			group.Init(DCDungeon.instance);
			Console.WriteLine("group Init, TeleportStage " + stage + ": " + Lists(group));
		}
		DCDungeon dungeon = BuildDungeon(0);
		DCSpawnPointGroup points = dungeon.GetComponentsInChildren<DCSpawnPointGroup>()[0];
		points.Init(dungeon);
		DCActor ally = StartAlly(points.AllySpawnPoint[0]);
		Console.WriteLine("ally spawned at " + ally.transform.position + ", ally team " + dungeon.AllyTeam.Count);

		DCSpawnPoint point = points.EnemySpawnPoint[0];
		List<DCActor> enemies = FillEnemyPoint(point, 3, 2);
		Console.WriteLine("enemy point at " + point.transform.position + " (SearchRange " + point.SearchRange + ") holds " + Names(enemies) + ", shown: " + Shown(enemies));
		int frame = WalkUntilGen(ally, enemies[0]);
		Console.WriteLine("frame " + frame + ": ally at " + ally.transform.position + " -> Gen ran");
		PrintPlaced(enemies);
		DCTeamFormation formation = dungeon.GetTeam(ETeam.Enemy).TeamFormation;
		Console.WriteLine("enemy team formation: centre " + formation.GetSolePos() + ", facing " + Yaw(formation.GetRot(0))
			+ ", slots " + formation.GetPos(0) + " " + formation.GetPos(1) + " " + formation.GetPos(2) + " " + formation.GetPos(3) + " " + formation.GetPos(4));
		Console.WriteLine("UI set enemy info: " + Names(dungeon.UISet.EnemyTeamInfo) + ", active spawn points " + dungeon.ActiveSpawnPoints.Count);

		List<DCActor> wave = new List<DCActor>();
		for (int i = 0; i < enemies.Count; ++i)
		{
			Kill(point, enemies[i]);
			Console.WriteLine("removed " + enemies[i].name + ": point active " + point.gameObject.activeSelf + ", dungeon state " + dungeon.DungeonState.State);
		}
		foreach (DCActor actor in dungeon.GetTeam(ETeam.Enemy).Members)
			if (actor) wave.Add(actor);
		Console.WriteLine("draft wave spawned: " + Names(wave) + ", shown: " + Shown(wave));
		PrintPlaced(wave);
		foreach (DCActor actor in wave)
		{
			Kill(point, actor);
			Console.WriteLine("removed " + actor.name + ": point active " + point.gameObject.activeSelf + ", active spawn points " + dungeon.ActiveSpawnPoints.Count);
		}
	}

	[Job("door", "dungeon door: the distance trigger (distance, axes, visibility, once), effects, look-at and teleport")]
	public static void Door()
	{
		DCDungeon dungeon = BuildDungeon(0);
		DCActor ally = AddAlly(dungeon, new Vector3(0f, 0f, -8f));
		DCDungeonEnterDoor door = AddDoor(dungeon.transform, new Vector3(0f, 0f, 0f), 2f);
		EngineHost.Tick();
		Console.WriteLine("ally at " + ally.transform.position + ": " + DoorState(door));
		while (!door.m_trigger_effect_list[0].activeSelf && ally.transform.position.z < 8f)
		{
			ally.transform.position += new Vector3(0f, 0f, 1f);
			EngineHost.Tick();
		}
		Console.WriteLine("ally at " + ally.transform.position + ": " + DoorState(door) + ", teleport pending");
		ally.transform.position = Vector3.zero;
		EngineHost.Tick(3);
		Console.WriteLine("ally stays at the door 3 frames (call once): trigger enabled " + door.m_trigger.enabled);
		dungeon.DungeonState.Teleport();
		Console.WriteLine("teleport: " + DoorState(door));

		door.m_trigger.enabled = true;
		EngineHost.Tick();
		GameObject boss = new GameObject("Boss");
		dungeon.LookAtController.LookAtObject = boss;
		dungeon.DungeonState.Teleport();
		Console.WriteLine("fired again, then the look-at turned to Boss; teleport: " + DoorState(door));

		foreach (bool axis in new[] { false, true })
			Console.WriteLine("actor at (1.5, 0, 5), trigger m_area 2" + (axis ? ", axis X listed: " : ", no axis: ")
				+ (TriggerCalls(new Vector3(1.5f, 0f, 5f), 2f, true, true, axis ? new[] { DCEventTrigger_Disatnce_Actor.EAxis.EAxis_X } : new DCEventTrigger_Disatnce_Actor.EAxis[0]) > 0 ? "fires" : "does not fire"));
		foreach (bool visible in new[] { false, true })
			Console.WriteLine("works only visible, renderer " + (visible ? "visible" : "not visible") + ", actor within range: calls " + TriggerCalls(Vector3.zero, 2f, true, visible));
		Console.WriteLine("not call once, actor within range for 3 frames: calls " + TriggerCalls(Vector3.zero, 2f, false, true));
	}

	/// <summary>
	/// A fresh engine and the dungeon level: DCDungeon with its UI set, a point group holding an ally point
	/// at the origin, an enemy point at (0, 0, 20) facing it and a teleport point of each team.
	/// </summary>
	public static DCDungeon BuildDungeon(int _teleport_stage)
	{
		Host.Boot();
		GameObject root = new GameObject("InGame");
		root.SetActive(false);	// the level's objects wake together once it is built, as a loaded scene's do
		DCDungeon dungeon = root.AddComponent<DCDungeon>();
		dungeon.UISet = root.AddComponent<DCDungeonUISet>();
		DCSpawnPointGroup group = Child(root.transform, "SpawnPointGroup", Vector3.zero).AddComponent<DCSpawnPointGroup>();
		group.TeleportStage = _teleport_stage;
		AddPoint(group.transform, "AllyStart", ETeam.Ally, Vector3.zero, 0f, false);
		AddPoint(group.transform, "EnemyCamp", ETeam.Enemy, new Vector3(0f, 0f, 20f), 180f, false);
		AddPoint(group.transform, "AllyTeleport", ETeam.Ally, new Vector3(0f, 0f, 40f), 0f, true);
		AddPoint(group.transform, "EnemyTeleport", ETeam.Enemy, new Vector3(0f, 0f, 60f), 180f, true);
		root.SetActive(true);
		return dungeon;
	}

	/// <summary>A spawn point with one DCSpawnInfo slot of 6 x 3 for 5, turned by _dir.</summary>
	public static DCSpawnPoint AddPoint(Transform _parent, string _name, ETeam _team, Vector3 _pos, float _dir, bool _teleport)
	{
		GameObject go = Child(_parent, _name, _pos);
		DCSpawnInfo slot = Child(go.transform, _name + "Slot", _pos).AddComponent<DCSpawnInfo>();
		slot.transform.localScale = new Vector3(6f, 1f, 3f);
		slot.m_dir = _dir;
		DCSpawnPoint point = go.AddComponent<DCSpawnPoint>();
		point.TeamType = _team;
		point.SearchRange = 8f;
		point.Teleport = _teleport;
		return point;
	}

	public static DCActor CreateActor(string _name, ETeam _team, int _index)
	{
		DCActor actor = new GameObject(_name).AddComponent<DCActor>();
		actor.Team = _team;
		actor.TeamIndex = _index;
		return actor;
	}

	/// <summary>The in-game start: the ally point takes the hero and spawns at once.</summary>
	public static DCActor StartAlly(DCSpawnPoint _point)
	{
		DCActor ally = CreateActor("Hero", ETeam.Ally, 0);
		_point.Activate();
		_point.Add(ally.gameObject);
		_point.Gen();
		return ally;
	}

	/// <summary>Activates the point and gives it _count enemies and one draft wave of _draft more.</summary>
	public static List<DCActor> FillEnemyPoint(DCSpawnPoint _point, int _count, int _draft)
	{
		_point.Activate();
		List<DCActor> enemies = new List<DCActor>();
		for (int i = 0; i < _count; ++i)
		{
			enemies.Add(CreateActor("Goblin" + (i + 1), ETeam.Enemy, _count - i));
			_point.Add(enemies[i].gameObject);
		}
		DCSpawnPoint.DCDrafts drafts = _point.CreateDrafts();
		for (int i = 0; i < _draft; ++i)
			drafts.Add(CreateActor("Orc" + (i + 1), ETeam.Enemy, i).gameObject);
		return enemies;
	}

	/// <summary>Moves the ally a step toward +z each frame until _watched appears; returns that frame.</summary>
	public static int WalkUntilGen(DCActor _ally, DCActor _watched)
	{
		int frame = 0;
		while (!_watched.gameObject.activeSelf && frame < 30)
		{
			_ally.transform.position += new Vector3(0f, 0f, 1f);
			EngineHost.Tick();
			++frame;
		}
		return frame;
	}

	/// <summary>The actor dies: its point forgets it and it is destroyed; a frame runs.</summary>
	public static void Kill(DCSpawnPoint _point, DCActor _actor)
	{
		_point.Remove(_actor.gameObject);
		GameObject.Destroy(_actor.gameObject);
		EngineHost.Tick();
	}

	/// <summary>An ally standing at _pos, in the dungeon's ally team.</summary>
	public static DCActor AddAlly(DCDungeon _dungeon, Vector3 _pos)
	{
		DCActor ally = CreateActor("Hero", ETeam.Ally, 0);
		ally.transform.position = _pos;
		_dungeon.AddActor(ally);
		_dungeon.SpawnActors();
		return ally;
	}

	/// <summary>A door with two effects (off) and its distance trigger of m_area _area, call once.</summary>
	public static DCDungeonEnterDoor AddDoor(Transform _parent, Vector3 _pos, float _area)
	{
		GameObject go = Child(_parent, "Door", _pos);
		DCDungeonEnterDoor door = go.AddComponent<DCDungeonEnterDoor>();
		door.m_trigger = Child(go.transform, "DoorTrigger", _pos).AddComponent<DCEventTrigger_Disatnce_Actor>();
		door.m_trigger.m_area = _area;
		door.m_trigger.m_call_once = true;
		for (int i = 1; i <= 2; ++i)
		{
			GameObject effect = Child(go.transform, "DoorEffect" + i, _pos);
			effect.SetActive(false);
			door.m_trigger_effect_list.Add(effect);
		}
		return door;
	}

	/// <summary>
	/// A trigger at the origin and an ally at _actor: how many times m_func runs in 3 frames.
	/// </summary>
	public static int TriggerCalls(Vector3 _actor, float _area, bool _call_once, bool _visible, params DCEventTrigger_Disatnce_Actor.EAxis[] _axes)
	{
		DCDungeon dungeon = BuildDungeon(0);
		AddAlly(dungeon, _actor);
		DCEventTrigger_Disatnce_Actor trigger = Child(dungeon.transform, "Trigger", Vector3.zero).AddComponent<DCEventTrigger_Disatnce_Actor>();
		trigger.m_area = _area;
		trigger.m_call_once = _call_once;
		trigger.m_check_axis.AddRange(_axes);
		trigger.m_works_only_visible = true;
		trigger.m_check_renderer = trigger.gameObject.AddComponent<MeshRenderer>();
		trigger.m_check_renderer.isVisible = _visible;
		int calls = 0;
		trigger.m_func = () => ++calls;
		EngineHost.Tick(3);
		return calls;
	}

	public static string Lists(DCSpawnPointGroup _group)
	{
		return "ally [" + Names(_group.AllySpawnPoint) + "], enemy [" + Names(_group.EnemySpawnPoint) + "], ally teleport "
			+ Name(_group.AllyTeleportPoint) + ", enemy teleport " + Name(_group.EnemyTeleportPoint)
			+ (_group.AllyTeleportPoint ? " (index_stage " + _group.AllyTeleportPoint.index_stage + ")" : "");
	}

	static string DoorState(DCDungeonEnterDoor _door)
	{
		DCDungeon dungeon = DCDungeon.instance;
		return "effects " + (_door.m_trigger_effect_list.TrueForAll(e => e.activeSelf) ? "on" : "off") + ", look-at " + Name(dungeon.LookAtController.LookAtObject);
	}

	static void PrintPlaced(List<DCActor> _actors)
	{
		foreach (DCActor actor in _actors)
			Console.WriteLine("  " + actor.name + " at " + actor.transform.position + " facing " + Yaw(actor.transform.rotation)
				+ ", radius " + actor.CalibratedRadius.ToString("0.0##", System.Globalization.CultureInfo.InvariantCulture));
	}

	/// <summary>The turn about the up axis, in degrees.</summary>
	public static int Yaw(Quaternion _rot)
	{
		return ((int)Math.Round(2.0 * Math.Atan2(_rot.y, _rot.w) * 180.0 / Math.PI) + 360) % 360;
	}

	static GameObject Child(Transform _parent, string _name, Vector3 _pos)
	{
		GameObject go = new GameObject(_name);
		go.transform.parent = _parent;
		go.transform.position = _pos;
		return go;
	}

	static string Name(UnityEngine.Object _o)
	{
		return _o ? _o.name : "none";
	}

	static string Names<T>(List<T> _list) where T : Component
	{
		return string.Join(", ", _list.ConvertAll(c => c.name));
	}

	static string Shown(List<DCActor> _actors)
	{
		return _actors.TrueForAll(a => a.gameObject.activeSelf) ? "all" : _actors.Exists(a => a.gameObject.activeSelf) ? "some" : "none";
	}
}
