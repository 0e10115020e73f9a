using System;

/// <summary>
/// What the cutscene element plays (m_prefab_path) and what follows it; m_end_delegate runs when it ends.
/// </summary>
public class CutSceneParam : SceneParam
{
	public string m_prefab_path;
	public bool m_ingame_exit_flag;
	public bool m_ingame_next_flag;
	public int m_conversation_id;
	public bool m_conversation_skip;
	public Action m_end_delegate;
}
