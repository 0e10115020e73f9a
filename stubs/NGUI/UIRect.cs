// Stand-in for the NGUI UI toolkit's UIRect and UIPanel, written from this repo's callers: bare
// declarations, named in interface signatures (IWebviewInsets, DCIUiSorter); UIRect is also the base
// of UILabel and UISprite.
using UnityEngine;

public class UIRect : MonoBehaviour
{
}

public class UIPanel : UIRect
{
}
