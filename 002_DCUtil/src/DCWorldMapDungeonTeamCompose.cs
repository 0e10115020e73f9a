using System;

/// <summary>
/// The dungeon team compose window (Window_DungeonMap_Team): its enter button (OnClickEnter) runs the
/// Behavior; CloseDelegate is called when it closes.
/// </summary>
public class DCWorldMapDungeonTeamCompose : DCSceneElement
{
	/// <summary>What the world map opens it with (DCWorldMapInfo.CreateTeamComposeParam).</summary>
	public class Param : SceneParam
	{
		public DCDungeonTable dungeon;
		public DCUITrialDungeonSlot.State trial_state;
		public object data;
	}

	public Action CloseDelegate { get; set; }
	public DCTeamComposeBehavior Behavior { get; private set; } = new DCTeamComposeBehavior();

	public void OnClickEnter()
	{
		Behavior.Enter();
	}

	public override void Close(bool immediate = false)
	{
		Action close = CloseDelegate;
		CloseDelegate = null;
		base.Close(immediate);
		if (null != close)
			close();
	}
}
