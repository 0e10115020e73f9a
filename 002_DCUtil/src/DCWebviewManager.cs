using UnityEngine;

/// <summary>
/// Shows web pages in a webview (the UniWebView plug-in) over the game, kept across scenes.
/// </summary>
public class DCWebviewManager
{
	public UniWebView WebView { get; private set; }

	public void ShowWebview(string _url, EWVFrameType _frameType, EWVHideType _hideType, IDCWebviewVisibleChecker _checker)
	{
		if (WebView == null)
		{
			WebView = new GameObject("UniWebView").AddComponent<UniWebView>();
			Object.DontDestroyOnLoad(WebView.gameObject);
		}
		WebView.Show(_url, (int)_frameType, (int)_hideType);
	}
}
