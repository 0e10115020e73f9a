// Stand-in for the NGUI UI toolkit's UISprite and UIAtlas, written from this repo's callers: a sprite
// shows the sprite named spriteName from its atlas; an atlas is an asset component, no image here.
using UnityEngine;

public class UISprite : UIRect
{
	public UIAtlas atlas { get; set; }
	public string spriteName { get; set; }
}

public class UIAtlas : MonoBehaviour
{
}
