// Stand-in for the UniWebView plug-in (a native webview over the game), written from this repo's caller
// DCWebviewManager: nothing is drawn; it keeps the page it was shown with, its frame type and hide type.
using UnityEngine;

public class UniWebView : MonoBehaviour
{
	public string Url { get; private set; }
	public int FrameType { get; private set; }
	public int HideType { get; private set; }

	public void Show(string _url, int _frameType, int _hideType)
	{
		Url = _url;
		FrameType = _frameType;
		HideType = _hideType;
	}
}
