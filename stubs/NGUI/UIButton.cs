// Stand-in for the NGUI UI toolkit's UIButton, written from this repo's callers: holds the delegates
// a click runs (the host clicks by calling EventDelegate.Execute(button.onClick)) and whether the
// button is enabled.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	public bool isEnabled { get; set; } = true;
}
