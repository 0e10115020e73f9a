/*
 * Runs the flow from the in-dungeon sub map to team composition and then into the next scene.
 * Excution opens the sub-map window and connects its open and close callbacks. When the team
 * window is confirmed, the controller saves cutscene and conversation parameters, shows the
 * loading screen and leaves the in-game state. _GoNextScene then plays these in order: first the
 * cutscene, then the conversation, then the in-game scene. Each cutscene or conversation gets
 * _GoNextScene as its end delegate, and each loader clears its own parameter, so every later call
 * moves one step further down this chain.
 */
using System;
using System.Collections;

using UnityEngine;

public class DCInGameTeamCompositionController : DCInGameController {
    private DCWorldMapInfo m_worldmap_info = null;
    private SceneParam m_cutscene_param = null;
    private SceneParam m_conversation_param = null;
    private DCSceneScreenShotTexture m_screen_shot_tex = null;

    public override DCInGameController.Result Excution( DCInGameManager _manager ) {
		///開始チェック
		DCInGameController.Result result = base.Excution( _manager );
		// A nonzero result from the base check means it failed, and that result is returned
		// unchanged.
		if( result != 0 ) {
			return result;
		}
		/// 入場条件チェック
		if( !DCUtil.DCInGameControllerUtil.CheckBossDungeonOpen( _manager.DungeonSub ) ) {
			return Result.failed_boss_dungeon_not_opened;
		}
		OnExcutionBegin( true );
        m_manager = _manager;
        // If the window fails to open, the method still returns success, but no callbacks are
        // connected.
        m_worldmap_info = Global.SceneManager.OpenElement( "Window_DungeonMap_Sub", DCScene.current, true ) as DCWorldMapInfo;
        if( m_worldmap_info ) {
            OnExcutionEnd();
            if( DCDungeon.instance.DungeonRootTable.type == DCDungeonTable.eDungeonType.trial ) {
                m_worldmap_info.SetTrialState( DCUITrialDungeonSlot.State.Progress );
            }
            m_worldmap_info.Setup();
            m_worldmap_info.OpenDungeonTeamComposeDelegate = _OnOpenWindowDungeonSub;
            m_worldmap_info.CloseDelegate = _OnCloseWindowDungeonSub;
            DCUtil.DCInGameControllerUtil.ShowDefaultUserInfoBar( true );
        }
        return Result.success;
    }
    public override void Reset() {
        base.Reset();
        m_worldmap_info = null;
        m_manager = null;
        m_cutscene_param = null;
        m_conversation_param = null;
        m_screen_shot_tex = null;
    }

	private void _OnOpenWindowDungeonSub() {
		/// 編成編集開始
		DCUtil.DCInGameControllerUtil.ShowDefaultUserInfoBar( false );
		// Stays null once the sub-map has closed, so a late open request does nothing.
		if( null == m_worldmap_info ) {
			return;
		}
		DCUISceneElementLoader element_loader = Global.SceneManager.OpenElement( "Popup_SceneUILoader", DCScene.current, true ) as DCUISceneElementLoader;
		if( element_loader ) {
			DCWorldMapDungeonTeamCompose team_compose = element_loader.LoadSceneElement( "Window_DungeonMap_Team", m_worldmap_info.CreateTeamComposeParam( null ) ) as DCWorldMapDungeonTeamCompose;
			if( team_compose ) {
				team_compose.CloseDelegate = ()=>{
					/// 編成編集終了
					DCUtil.DCInGameControllerUtil.ShowDefaultUserInfoBar( true );
				};
				// The enter callback clears CloseDelegate so that confirming the team does not
				// show the info bar again. It returns _GoNextScene only when a cutscene or
				// conversation is waiting; otherwise it returns null.
				team_compose.Behavior.OnEnterDelegate = ()=>{
					BackLock();
					team_compose.CloseDelegate = null;
					m_cutscene_param = _GetCutSceneParam();
					m_conversation_param = _GetConversationSceneParam();
					if( Global.instance.LoadingScreen ) {
						Global.instance.LoadingScreen.Show();
					}
					DCUtil.DCInGameControllerUtil.DeactivateInGame( "DC_OutGame" );
					Global.ResMan.CharPoolSystem.InGameExit();
					if( null != m_cutscene_param
					|| null != m_conversation_param ) {
						return _GoNextScene;
					}
					return null;
				};
			}
		}
	}
	private void _OnCloseWindowDungeonSub() {
		m_worldmap_info = null;
		DCUtil.DCInGameControllerUtil.ShowDefaultUserInfoBar( false );
	}
	/// <summary>
	/// Returns null when there is no cinematic controller or its cutscene path is empty or "none".
	/// The cutscene also carries the dungeon's conversation id and skip flag.
	/// </summary>
	private SceneParam _GetCutSceneParam() {
		DCDungeon dungeon = DCDungeon.instance;
		if( dungeon ) {
			DCDungeonCinematicSceneController cinematic_controller = DCDungeon.instance.GetComponent< DCDungeonCinematicSceneController >();
			if( cinematic_controller
				&& !string.IsNullOrEmpty( cinematic_controller.m_cutscene )
				&& "none" != cinematic_controller.m_cutscene ) {
				CutSceneParam cutscene_param = new CutSceneParam();
				cutscene_param.m_prefab_path = cinematic_controller.m_cutscene;
				cutscene_param.m_ingame_exit_flag = false;
				cutscene_param.m_ingame_next_flag = false;
				cutscene_param.m_conversation_id = DCDungeon.instance.Conversation_id;
				cutscene_param.m_conversation_skip = DCDungeon.instance.Conversation_skip;
				cutscene_param.m_end_delegate = _GoNextScene;
				return cutscene_param;
			}
		}
		return null;
	}
	/// <summary>
	/// Only a positive Conversation_id produces a conversation parameter.
	/// </summary>
	private SceneParam _GetConversationSceneParam() {
		DCDungeon dungeon = DCDungeon.instance;
		if( dungeon && 0 < dungeon.Conversation_id ) {
			ConversationDataParam conversation_param = new ConversationDataParam();
			conversation_param.ingame_exit_flag = false;
			conversation_param.ingame_next_flag = false;
			conversation_param.conversation_id = DCDungeon.instance.Conversation_id;
			conversation_param.conversation_skip = DCDungeon.instance.Conversation_skip;
			conversation_param.end_delegate = _GoNextScene;
			return conversation_param;
		}
		return null;
	}
	/// <summary>
	/// Hides any conversation background first. Then the cutscene takes priority over the
	/// conversation, and once both are used up the in-game scene opens behind the loading screen.
	/// </summary>
	private void _GoNextScene() {
		if( m_screen_shot_tex ) {
			m_screen_shot_tex.Show( false );
		}
		if( null != m_cutscene_param ) {
			m_manager.StartCoroutine( LoadCutScene(  ) );
		} else if( null != m_conversation_param ) {
			m_manager.StartCoroutine( LoadConversationScene() );
		} else {
			if( Global.instance.LoadingScreen ) {
				Global.instance.LoadingScreen.Show();
			}
			Global.SceneManager.OpenScene( DCScene.inGame, null, false );
		}
	}

/// LoadCutScene
	private IEnumerator LoadCutScene() {
		// Waits one frame before opening the element.
		yield return null;
		DCCutSceneController cutscene_controller = Global.SceneManager.OpenElement( "CutSceneManager", DCScene.current, true, m_cutscene_param ) as DCCutSceneController;
		// Clearing the parameter here makes the cutscene's end delegate, or the retry below when
		// opening fails, go on to the conversation or the in-game scene instead of replaying the
		// cutscene.
		m_cutscene_param = null;
		if( !cutscene_controller ) {
			_GoNextScene();
		} else {
			if( Global.instance.LoadingScreen ) {
				Global.instance.LoadingScreen.LoadingComplete();
			}
		}
		m_cutscene_param = null;
	}
	private IEnumerator LoadConversationScene() {
		yield return null;
		DCConversationManager conversation_manager = Global.SceneManager.OpenElement( "Conversation_manager", DCScene.current, true, m_conversation_param ) as DCConversationManager;
		// Cleared for the same reason: the next _GoNextScene call goes on to the in-game scene.
		m_conversation_param = null;
		if( !conversation_manager ) {
			_GoNextScene();
		} else {
			/// 会話 BG
			m_screen_shot_tex = Global.SceneManager.OpenElement( "BG", DCScene.common, false ) as DCSceneScreenShotTexture;
			if( m_screen_shot_tex ) {
				m_screen_shot_tex.Show( true );
			}
			if( Global.instance.LoadingScreen ) {
				Global.instance.LoadingScreen.LoadingComplete();
			}
		}
	}
}
