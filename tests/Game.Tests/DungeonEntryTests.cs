using UnityEngine;
using Xunit;
using Type = DCDungeonTable.eDungeonType;

public class DungeonEntryTests
{
	const string Map = "UserInfoBar Window_DungeonMap_Sub Popup_SceneUILoader Window_DungeonMap_Team";

	[Fact]
	public void TrialDungeonGoesThroughMapTeamCutsceneAndConversationIntoTheGame()
	{
		Assert.Equal(DCInGameController.Result.success, DungeonEntryJob.Enter("CutScene/TrialIntro", 12, Type.trial));
		Assert.Equal(Map + " CutSceneManager Conversation_manager BG", string.Join(" ", DungeonEntryJob.Opened));
		Assert.Equal("inGame", Application.loadedLevelName);
		Assert.True(Global.instance.LoadingScreen.IsShowing);
		Assert.False(Global.SceneManager.GetSceneElement("UserInfoBar").gameObject.activeSelf);
		Assert.False(Global.SceneManager.GetSceneElement("BG").gameObject.activeSelf);
		Assert.Equal(1, Global.ResMan.CharPoolSystem.ExitCount);
	}

	[Theory]
	[InlineData("CutScene/A", 0, true, " CutSceneManager")]
	[InlineData(null, 12, true, " Conversation_manager BG")]
	[InlineData("none", 0, true, "")]
	[InlineData("CutScene/A", 12, false, " Conversation_manager BG")]	// the cutscene element fails to open
	public void EachConfiguredStepRunsInTurnThenTheGame(string _cutscene, int _conversation, bool _cutscene_element, string _steps)
	{
		DungeonEntryJob.Enter(_cutscene, _conversation, Type.normal, true, _cutscene_element);
		Assert.Equal(Map + _steps, string.Join(" ", DungeonEntryJob.Opened));
		Assert.Equal(new[] { "dungeonSub", "inGame" }, EngineHost.LoadedLevels);
	}

	[Theory]
	[InlineData(false, DCInGameController.Result.failed_boss_dungeon_not_opened, "")]
	[InlineData(true, DCInGameController.Result.success, "UserInfoBar Window_DungeonMap_Sub")]
	public void ABossDungeonMustBeOpen(bool _open, DCInGameController.Result _result, string _opened)
	{
		Assert.Equal(_result, DungeonEntryJob.Excute(DungeonEntryJob.OpenDungeonSub(null, 0, Type.boss, _open, true)));
		Assert.Equal(_opened, string.Join(" ", DungeonEntryJob.Opened));
	}

	[Fact]
	public void EnteringLocksTheControllerUntilReset()
	{
		DCInGameManager manager = DungeonEntryJob.OpenDungeonSub("CutScene/A", 0, Type.trial, true, true);
		DCInGameTeamCompositionController controller = new DCInGameTeamCompositionController();
		Assert.Equal(DCInGameController.Result.success, DungeonEntryJob.Excute(manager, controller));
		Assert.Equal(DCUITrialDungeonSlot.State.Progress, DungeonEntryJob.PressTeamCompose().trial_state);
		DungeonEntryJob.PressEnter();
		Assert.Equal(DCInGameController.Result.failed_already_excuting, DungeonEntryJob.Excute(manager, controller));
		controller.Reset();
		Assert.Equal(DCInGameController.Result.success, DungeonEntryJob.Excute(manager, controller));
	}

	[Fact]
	public void ClosingTheMapWithoutEnteringHidesTheInfoBar()
	{
		DungeonEntryJob.Excute(DungeonEntryJob.OpenDungeonSub(null, 0, Type.normal, true, true));
		Global.SceneManager.OnPlayBackNavi(true);
		Assert.Null(Global.SceneManager.GetSceneElement("Window_DungeonMap_Sub"));
		Assert.False(Global.SceneManager.GetSceneElement("UserInfoBar").gameObject.activeSelf);
		Assert.Equal("dungeonSub", Application.loadedLevelName);
	}
}
