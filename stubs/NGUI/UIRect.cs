// Stand-in for the NGUI UI toolkit's UIRect and UIPanel, written from this repo's callers: both are
// only named in interface signatures (IWebviewInsets, DCIUiSorter), so they are bare declarations.
using UnityEngine;

public class UIRect : MonoBehaviour
{
}

public class UIPanel : UIRect
{
}
