using System;

/// <summary>
/// Which conversation the conversation element shows; end_delegate runs when it ends.
/// </summary>
public class ConversationDataParam : SceneParam
{
	public bool ingame_exit_flag;
	public bool ingame_next_flag;
	public int conversation_id;
	public bool conversation_skip;
	public Action end_delegate;
}
