using System;
using System.Collections.Generic;

/// <summary>
/// The dungeon's in-game state (DCDungeon.DungeonState): events move it to the state they name, and a
/// teleport runs the actions added for it once.
/// </summary>
public class DCDungeonState
{
	private List<Action> m_teleport_actions = new List<Action>();

	public EInGameState State { get; private set; }

	public void SendEvent(EDungeonStateEvent _event)
	{
		switch (_event)
		{
			case EDungeonStateEvent.change_state_clear: State = EInGameState.Clear; break;
			case EDungeonStateEvent.change_state_failed: State = EInGameState.Failed; break;
			case EDungeonStateEvent.change_state_wait_for_result: State = EInGameState.WaitForResult; break;
			case EDungeonStateEvent.game_end_regroup_formation: State = EInGameState.RegroupFormation; break;
			case EDungeonStateEvent.draft_gen: State = EInGameState.DraftGen; break;
		}
	}

	public void AddTeleportAction(Action _action)
	{
		m_teleport_actions.Add(_action);
	}

	/// <summary>Enters the teleport state and runs the added actions once.</summary>
	public void Teleport()
	{
		State = EInGameState.Teleport;
		List<Action> actions = m_teleport_actions;
		m_teleport_actions = new List<Action>();
		foreach (Action action in actions)
			action();
	}
}
