/// <summary>
/// The cutscene element, opened with a CutSceneParam. Finish ends the cutscene: it closes the element and
/// runs the parameter's end delegate.
/// </summary>
public class DCCutSceneController : DCSceneElement
{
	public void Finish()
	{
		CutSceneParam param = Param as CutSceneParam;
		Close();
		if (param != null && param.m_end_delegate != null)
			param.m_end_delegate();
	}
}
