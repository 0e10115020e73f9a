/// <summary>
/// The background element showing the last screen behind a conversation; Show turns it on and off.
/// </summary>
public class DCSceneScreenShotTexture : DCSceneElement
{
	public void Show(bool _show)
	{
		gameObject.SetActive(_show);
	}
}
