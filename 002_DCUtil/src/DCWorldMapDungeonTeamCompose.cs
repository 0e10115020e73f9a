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

	public DCTeamComposeBehavior Behavior { get; private set; } = new DCTeamComposeBehavior();

	public void OnClickEnter()
	{
		Behavior.Enter();
	}
}
