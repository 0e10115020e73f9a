/// <summary>
/// How a scene element was opened: its name, the scene it belongs to (DCScene.common: kept across scenes)
/// and whether the back navigation closes it.
/// </summary>
public class DCSceneElementData
{
	public enum OpenType
	{
		Open,
	}

	public string Name;
	public DCScene Scene;
	public bool Navi;

	public DCSceneElementData(string _name, DCScene _scene, bool _navi)
	{
		Name = _name;
		Scene = _scene;
		Navi = _navi;
	}
}
