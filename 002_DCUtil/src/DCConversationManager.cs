/// <summary>
/// The conversation element, opened with a ConversationDataParam. Finish ends the conversation: it
/// closes the element and runs the parameter's end delegate.
/// </summary>
public class DCConversationManager : DCSceneElement
{
	public void Finish()
	{
		ConversationDataParam param = Param as ConversationDataParam;
		Close();
		if (param != null && param.end_delegate != null)
			param.end_delegate();
	}
}
