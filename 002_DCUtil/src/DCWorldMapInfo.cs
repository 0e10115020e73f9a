using System;

/// <summary>
/// The dungeon sub map window (Window_DungeonMap_Sub): its team compose button (OnClickTeamCompose)
/// calls OpenDungeonTeamComposeDelegate; CloseDelegate is called when it closes.
/// </summary>
public class DCWorldMapInfo : DCSceneElement
{
	public Action OpenDungeonTeamComposeDelegate { get; set; }
	public Action CloseDelegate { get; set; }
	public DCUITrialDungeonSlot.State TrialState { get; private set; } = DCUITrialDungeonSlot.State.Open;
	public bool IsSetup { get; private set; }

	public void SetTrialState(DCUITrialDungeonSlot.State _state)
	{
		TrialState = _state;
	}

	public void Setup()
	{
		IsSetup = true;
	}

	public SceneParam CreateTeamComposeParam(object _data)
	{
		return new DCWorldMapDungeonTeamCompose.Param { trial_state = TrialState, data = _data };
	}

	public void OnClickTeamCompose()
	{
		if (null != OpenDungeonTeamComposeDelegate)
			OpenDungeonTeamComposeDelegate();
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
