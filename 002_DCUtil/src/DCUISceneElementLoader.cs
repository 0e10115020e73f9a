/// <summary>
/// A popup that loads another scene element: LoadSceneElement opens it with the parameter, then the
/// loader closes itself and returns the loaded element (null when it could not open).
/// </summary>
public class DCUISceneElementLoader : DCSceneElement
{
	public DCSceneElement LoadSceneElement(string _name, SceneParam _param)
	{
		DCSceneElement element = Global.SceneManager.OpenElement(_name, DCScene.current, true, _param);
		Close();
		return element;
	}
}
