/// <summary>
/// Shows web pages in a webview over the game and keeps what the current one was shown with.
/// </summary>
public class DCWebviewManager
{
	public string Url { get; private set; }
	public EWVFrameType FrameType { get; private set; }
	public EWVHideType HideType { get; private set; }
	/// <summary>Decides from the time the user chose to hide the page whether it shows again; null: always.</summary>
	public IDCWebviewVisibleChecker VisibleChecker { get; private set; }

	public void ShowWebview(string _url, EWVFrameType _frameType, EWVHideType _hideType, IDCWebviewVisibleChecker _checker)
	{
		Url = _url;
		FrameType = _frameType;
		HideType = _hideType;
		VisibleChecker = _checker;
	}
}
