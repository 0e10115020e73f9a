using UnityEngine;

/// <summary>
/// Shows web pages in a webview (the UniWebView plug-in) over the game, kept across scenes.
/// </summary>
public class DCWebviewManager
{
	public UniWebView WebView { get; private set; }
	/// <summary>Decides from the time the user chose to hide the page whether it shows again; null: always.</summary>
	public IDCWebviewVisibleChecker VisibleChecker { get; private set; }

	public void ShowWebview(string _url, EWVFrameType _frameType, EWVHideType _hideType, IDCWebviewVisibleChecker _checker)
	{
		if (WebView == null)
		{
			WebView = new GameObject("UniWebView").AddComponent<UniWebView>();
			Object.DontDestroyOnLoad(WebView.gameObject);
		}
		VisibleChecker = _checker;
		WebView.Show(_url, (int)_frameType, (int)_hideType);
	}
}
