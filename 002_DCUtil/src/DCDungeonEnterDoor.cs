/*
 * When an ally gets close, this turns on the listed effects and points the dungeon's look-at
 * camera at the trigger. It also queues a teleport action that clears that look-at again, but only
 * if the trigger is still the target.
 */
using System.Collections.Generic;
using UnityEngine;

public class DCDungeonEnterDoor : MonoBehaviour
{
    public DCEventTrigger_Disatnce_Actor m_trigger = null;
    public List< GameObject > m_trigger_effect_list = new List< GameObject >();

	private void Start() {
		if( m_trigger ) {
			m_trigger.m_func = OnTrigger;
		}
	}
	private void OnTrigger() {
		foreach( GameObject effect in m_trigger_effect_list ) {
			effect.SetActive( true );
		}
		DCDungeon dungeon = DCDungeon.instance;
		if( dungeon ) {
			dungeon.LookAtController.LookAtObject = m_trigger.gameObject;
			dungeon.DungeonState.AddTeleportAction( OnTeleport );
		}
	}
	public void OnTeleport() {
		DCDungeon dungeon = DCDungeon.instance;
		if( dungeon && m_trigger.gameObject == dungeon.LookAtController.LookAtObject ) {
			dungeon.LookAtController.LookAtObject = null;
		}
	}
}
