using System;

/// <summary>
/// The dungeon sub map window (Window_DungeonMap_Sub): its team compose button (OnClickTeamCompose)
/// calls OpenDungeonTeamComposeDelegate; CloseDelegate is called when it closes.
/// </summary>
public class DCWorldMapInfo : DCSceneElement
{
	public Action OpenDungeonTeamComposeDelegate { get; set; }
	public DCUITrialDungeonSlot.State TrialState { get; private set; } = DCUITrialDungeonSlot.State.Open;
	/// <summary>The row of the dungeon the map is set up for (Setup), handed on to the team compose.</summary>
	public DCDungeonTable Dungeon { get; private set; }

	public void SetTrialState(DCUITrialDungeonSlot.State _state)
	{
		TrialState = _state;
	}

	/// <summary>Sets the map up for the dungeon being entered (DCDungeon.instance).</summary>
	public void Setup()
	{
		Dungeon = DCDungeon.instance ? DCDungeon.instance.DungeonRootTable : null;
	}

	/// <summary>What the team compose opens with: the map's dungeon, its trial state and _data.</summary>
	public SceneParam CreateTeamComposeParam(object _data)
	{
		return new DCWorldMapDungeonTeamCompose.Param { dungeon = Dungeon, trial_state = TrialState, data = _data };
	}

	public void OnClickTeamCompose()
	{
		if (null != OpenDungeonTeamComposeDelegate)
			OpenDungeonTeamComposeDelegate();
	}
}
