using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The way into a dungeon (DCInGameTeamCompositionController.Excution): sub map, team compose, cutscene,
/// conversation, then the in-game scene. The example registers the element prefabs and the dungeon sub
/// level (the out-game view, the in-game manager and the dungeon), presses the buttons, ends the cutscene
/// and the conversation as their players would, and prints each change of the screen.
/// </summary>
public static class DungeonEntryJob
{
	static readonly string[] Elements = { "UserInfoBar", "Window_DungeonMap_Sub", "Popup_SceneUILoader", "Window_DungeonMap_Team", "CutSceneManager", "Conversation_manager", "BG" };
	static Dictionary<string, string> s_seen = new Dictionary<string, string>();
	static HashSet<GameObject> s_known = new HashSet<GameObject>();
	/// <summary>The elements in the order they opened.</summary>
	public static List<string> Opened = new List<string>();

	[Job("dungeon-entry", "dungeon entry: sub map, team compose, cutscene, conversation, then the in-game scene")]
	public static void Run()
	{
		Console.WriteLine("== trial dungeon with a cutscene and conversation 12");
		Enter("CutScene/TrialIntro", 12, DCDungeonTable.eDungeonType.trial);
		Console.WriteLine("== normal dungeon with neither cutscene nor conversation");
		Enter("none", 0, DCDungeonTable.eDungeonType.normal);
		Console.WriteLine("== boss dungeon not opened");
		Enter(null, 0, DCDungeonTable.eDungeonType.boss, false);
		Console.WriteLine("== closing the map without entering");
		Excute(OpenDungeonSub(null, 0, DCDungeonTable.eDungeonType.normal, true, true));
		Global.SceneManager.OnPlayBackNavi(true);
		Look("back pressed");
	}

	/// <summary>The whole entry as a person goes through it; returns Excution's result.</summary>
	public static DCInGameController.Result Enter(string _cutscene, int _conversation, DCDungeonTable.eDungeonType _type, bool _open = true, bool _cutscene_element = true)
	{
		DCInGameController.Result result = Excute(OpenDungeonSub(_cutscene, _conversation, _type, _open, _cutscene_element));
		if (DCInGameController.Result.success != result)
			return result;
		PressTeamCompose();
		PressEnter();
		for (int frame = 0; Application.loadedLevelName != DCScene.inGame.ToString() && frame < 10; ++frame)
		{
			EngineHost.Tick();
			Look("a frame");
			DCSceneElement cutscene = Global.SceneManager.GetSceneElement("CutSceneManager");
			DCSceneElement conversation = Global.SceneManager.GetSceneElement("Conversation_manager");
			if (cutscene)
			{
				string played = ((CutSceneParam)cutscene.Param).m_prefab_path;
				((DCCutSceneController)cutscene).Finish();
				Look("cutscene " + played + " finished");
			}
			else if (conversation)
			{
				int id = ((ConversationDataParam)conversation.Param).conversation_id;
				((DCConversationManager)conversation).Finish();
				Look("conversation " + id + " finished");
			}
		}
		return result;
	}

	/// <summary>
	/// A fresh game in the dungeon sub scene: the element prefabs (the cutscene's only when _cutscene_element),
	/// the out-game view and the in-game part with the dungeon of that type, cutscene and conversation id.
	/// </summary>
	public static DCInGameManager OpenDungeonSub(string _cutscene, int _conversation, DCDungeonTable.eDungeonType _type, bool _open, bool _cutscene_element)
	{
		Host.Boot();
		s_seen.Clear();
		s_known.Clear();
		Opened.Clear();
		Host.Element<DCSceneElement>("UserInfoBar");
		Host.Element<DCWorldMapInfo>("Window_DungeonMap_Sub");
		Host.Element<DCUISceneElementLoader>("Popup_SceneUILoader");
		Host.Element<DCWorldMapDungeonTeamCompose>("Window_DungeonMap_Team");
		if (_cutscene_element)
			Host.Element<DCCutSceneController>("CutSceneManager");
		Host.Element<DCConversationManager>("Conversation_manager");
		Host.Element<DCSceneScreenShotTexture>("BG");
		DCInGameManager manager = null;
		EngineHost.RegisterLevel(DCScene.dungeonSub.ToString(), () =>
		{
			new GameObject("DC_OutGame");
			GameObject ingame = new GameObject("DC_InGame");
			manager = ingame.AddComponent<DCInGameManager>();
			manager.DungeonSub.type = _type;
			manager.DungeonSub.is_open = _open;
			DCDungeon dungeon = ingame.AddComponent<DCDungeon>();
			dungeon.DungeonRootTable.type = _type;
			dungeon.Conversation_id = _conversation;
			ingame.AddComponent<DCDungeonCinematicSceneController>().m_cutscene = _cutscene;
		});
		Global.SceneManager.OpenScene(DCScene.dungeonSub);
		Look("dungeon sub scene (cutscene " + (_cutscene ?? "null") + ", conversation " + _conversation + ", " + _type + (_open ? "" : ", not open") + ")");
		return manager;
	}

	public static DCInGameController.Result Excute(DCInGameManager _manager, DCInGameTeamCompositionController _controller = null)
	{
		DCInGameController.Result result = (_controller ?? new DCInGameTeamCompositionController()).Excution(_manager);
		DCWorldMapInfo map = Global.SceneManager.GetSceneElement("Window_DungeonMap_Sub") as DCWorldMapInfo;
		Look("Excution -> " + result + (map ? ", map trial state " + map.TrialState : ""));
		return result;
	}

	public static DCWorldMapDungeonTeamCompose.Param PressTeamCompose()
	{
		((DCWorldMapInfo)Global.SceneManager.GetSceneElement("Window_DungeonMap_Sub")).OnClickTeamCompose();
		DCWorldMapDungeonTeamCompose.Param param = (DCWorldMapDungeonTeamCompose.Param)Global.SceneManager.GetSceneElement("Window_DungeonMap_Team").Param;
		Look("team compose pressed (team window param: " + param.dungeon.type + ", trial state " + param.trial_state + ")");
		return param;
	}

	public static void PressEnter()
	{
		((DCWorldMapDungeonTeamCompose)Global.SceneManager.GetSceneElement("Window_DungeonMap_Team")).OnClickEnter();
		Look("enter pressed");
	}

	/// <summary>Prints what changed on the screen since the last look: elements, loading screen, out-game view, pool, scene.</summary>
	public static void Look(string _action)
	{
		Dictionary<string, string> now = new Dictionary<string, string>();
		List<string> changes = new List<string>();
		foreach (string name in Elements)
		{
			DCSceneElement element = Global.SceneManager.GetSceneElement(name);
			string seen = s_seen.TryGetValue(name, out seen) ? seen : "closed";
			now[name] = element ? (element.gameObject.activeSelf ? "open" : "hidden") : "closed";
			// an element opened and closed within the action is still there until the frame ends
			GameObject go = element ? element.gameObject : GameObject.Find(name);
			bool passed = !element && go && !s_known.Contains(go);
			if (go)
				s_known.Add(go);
			if (passed || "open" == now[name] && "closed" == seen)
				Opened.Add(name);
			if (passed || now[name] != seen)
				changes.Add(name + (passed ? " opened and closed" : " " + now[name]));
		}
		string[,] others = { { "loading screen", Global.instance.LoadingScreen.IsShowing ? "shown" : "hidden" },
			{ "DC_OutGame", GameObject.Find("DC_OutGame") ? "active" : "inactive" },
			{ "char pool exits", Global.ResMan.CharPoolSystem.ExitCount.ToString() }, { "scene", Application.loadedLevelName } };
		for (int i = 0; i < others.GetLength(0); ++i)
		{
			string seen;
			now[others[i, 0]] = others[i, 1];
			if (!s_seen.TryGetValue(others[i, 0], out seen) || seen != others[i, 1])
				changes.Add(others[i, 0] + " " + others[i, 1]);
		}
		s_seen = now;
		Console.WriteLine(_action + ": " + (changes.Count == 0 ? "no change" : string.Join(", ", changes)));
	}
}
