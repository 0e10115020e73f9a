/*
 * Checks every physics step whether any ally actor is within m_area of this object and, if so,
 * runs m_func for the first ally found. If a renderer is set for visibility checks and it is off
 * screen, the check is skipped. With m_call_once the component disables itself after its first
 * call, so FixedUpdate stops running.
 */
using System.Collections.Generic;
using UnityEngine;

public class DCEventTrigger_Disatnce_Actor : MonoBehaviour
{
	public enum EAxis {
		EAxis_X,
		EAxis_Y,
		EAxis_Z,
	}
	public float m_area = 0.0f;
	public System.Action m_func = null;
	public bool m_call_once = false;
	public bool m_works_only_visible = false;
	public Renderer m_check_renderer = null;
    public List< EAxis > m_check_axis = new List< EAxis >();
    private DCDungeon m_dungeon = null;
	
	private void Start() {
		m_dungeon = DCDungeon.instance;
	}
	private void FixedUpdate() {
		if( m_works_only_visible
			&& m_check_renderer
			&& !m_check_renderer.isVisible ) {
			return;
		}
		foreach( DCActor actor in m_dungeon.AllyTeam ) {
			bool rnt = false;
			// When axes are listed, they are joined by OR: an ally matches if its distance on any
			// one listed axis is at most m_area. For example, with X and Z listed, area 2, and
			// offsets x=5 and z=1, the Z check passes.
			if( 0 < m_check_axis.Count ) {
            	foreach( EAxis eaxis in m_check_axis ) {
	            	switch( eaxis ) {
	            	case EAxis.EAxis_X:
	            		rnt = Mathf.Abs( actor.transform.position.x - transform.position.x ) <= m_area;
	            		break;
	            	case EAxis.EAxis_Y:
	            		rnt = Mathf.Abs( actor.transform.position.y - transform.position.y ) <= m_area;
	            		break;
	            	case EAxis.EAxis_Z:
	            		rnt = Mathf.Abs( actor.transform.position.z - transform.position.z ) <= m_area;
	            		break;
	            	}
	            	if( rnt ) {
	            		break;
	            	}
	            }
	        } else {
	        	// With no axes listed, the full 3D distance is used; comparing squared values
	        	// gives the same result without a square root.
	        	rnt = ( actor.transform.position - transform.position ).sqrMagnitude <= m_area * m_area;
	        }
        	if( rnt ) {
        		if( null != m_func ) {
        			m_func();
        			if( m_call_once ) {
        				enabled = false;
        			}
            		break;
            	}
        	}
        }
	}
}
