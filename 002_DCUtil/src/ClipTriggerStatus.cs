/*
 * Four clip states with implicit values 0 to 3, None first.
 */
using UnityEngine;

public enum ClipTriggerStatus {
    None,
    Clipping,
    Out_Panel,
    In_Panel, 
}
