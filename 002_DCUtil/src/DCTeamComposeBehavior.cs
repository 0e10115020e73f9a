using System;

/// <summary>
/// What the team compose's enter button does (DCWorldMapDungeonTeamCompose.Behavior): OnEnterDelegate
/// prepares the entry and returns the next step to run; with none, the in-game scene opens.
/// </summary>
public class DCTeamComposeBehavior
{
	public Func<Action> OnEnterDelegate { get; set; }

	public void Enter()
	{
		Action next = null != OnEnterDelegate ? OnEnterDelegate() : null;
		if (null != next)
			next();
		else
			Global.SceneManager.OpenScene(DCScene.inGame, null, false);
	}
}
