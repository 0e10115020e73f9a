// Stand-in for the UniWebView plug-in's UniWebViewEdgeInsets, written from this repo's callers: only
// named in the IWebviewInsets signature, so a bare declaration.
public class UniWebViewEdgeInsets
{
}
