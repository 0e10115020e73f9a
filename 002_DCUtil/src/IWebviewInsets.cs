/// <summary>
/// Computes web view edge insets from the area of a UIRect.
/// </summary>
public interface IWebviewInsets
{
	UniWebViewEdgeInsets GetInsets(UIRect _uiRect);
}
