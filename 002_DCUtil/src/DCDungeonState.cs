using System;
using System.Collections.Generic;

/// <summary>
/// The dungeon's in-game state (DCDungeon.DungeonState): the draft_gen event (the one the spawn points
/// send) enters DraftGen, and a teleport runs the actions added for it once.
/// </summary>
public class DCDungeonState
{
	private List<Action> m_teleport_actions = new List<Action>();

	public EInGameState State { get; private set; }

	public void SendEvent(EDungeonStateEvent _event)
	{
		if (EDungeonStateEvent.draft_gen == _event)
			State = EInGameState.DraftGen;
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
