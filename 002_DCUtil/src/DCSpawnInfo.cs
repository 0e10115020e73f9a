/*
 * Holds one placement area inside a spawn point, along with the actors assigned to it. Initialize
 * sizes a team formation from the object's X and Z scale and creates it when needed. DoGen then
 * sorts the collected actors, moves them into formation slots, activates them and empties the
 * list. Actors are added between these calls, so each DoGen uses only the actors gathered since
 * the previous one.
 */
using System.Collections.Generic;
using UnityEngine;

public class DCSpawnInfo : MonoBehaviour
{
    /// <summary>
    /// Direction in degrees, limited to 0 to 359 in the inspector, and passed to the formation.
    /// </summary>
    [Range(0f,359f)] public float m_dir = 0;
    public int FormationCount = 5;
    public bool ConstantFormation = true;
    public float m_width;
    public float m_height;
    public bool InverseOrder = false;
    public bool FirstFormationCenter = false;
    public DCTeamFormationType FormationType;
    public float HeadOffset = 0f;
    
    [SerializeField]
    private DCTeamFormation m_team_formation = null;
    private List<DCActor> m_actor_list = new List<DCActor>();
    
	public DCTeamFormation TeamFormation {
		get { return m_team_formation; }
	}

	private void Awake() {
		// When this flag is set it replaces the FormationType chosen in the inspector.
		if ( FirstFormationCenter ) {
			FormationType = DCTeamFormationType.first_formation_center;
		}
	}
    public void Start()
    {
        // Hides the placement marker's mesh while the game runs.
        var meshrdr = gameObject.GetComponent<MeshRenderer>();
        if (meshrdr != null)
            meshrdr.enabled = false;
    }
    public void Add(DCActor _actor)
    {
        if ( _actor ) {
            m_actor_list.Add(_actor);
        }
    }
    public void Remove(DCActor _actor)
    {
		if ( _actor ) {
			m_actor_list.Remove(_actor);
		}
    }
    public void DoGen(ETeam _teamType, bool init_base_pos = true)
    {
		// Sorting first fixes which actor gets which slot index.
		m_actor_list.Sort( DCUtil.DCActorUtil.SortTeamMember );
        if ( m_team_formation ) {
            if (init_base_pos) {
                // Callers with a custom base position pass false so that position is not
                // overwritten.
                m_team_formation.BasePos = transform.position;
            }
            // A single actor uses the formation's dedicated solo position instead of slot 0.
            if ( m_actor_list.Count == 1 )
            {
                var actor = m_actor_list[0];
                if (actor)
                {
                    actor.transform.position = m_team_formation.GetSolePos();
                    actor.transform.rotation = m_team_formation.GetRot(0);
                    actor.gameObject.SetActive(true);
                }
            }
            else if (1 < m_actor_list.Count)
            {
                for (int i = 0; i < m_actor_list.Count; i++)
                {
                    var actor = m_actor_list[i];
                    if (actor)
                    {
        				actor.transform.position = m_team_formation.GetPos(i);
                        actor.transform.rotation = m_team_formation.GetRot(i);
                        actor.gameObject.SetActive(true);
                    }
                }
            }
        }
        // Radius calibration runs even when there is no formation and no repositioning has
        // happened.
        foreach (var actor_h in m_actor_list)
        {
            actor_h.CalibrateRadius(m_actor_list);
        }
        
        // Clearing the list means a second DoGen without new Add calls moves no one.
        m_actor_list.Clear();
    }
    
    public void Initialize()
    {
        // The object's scale sets the area's size: X for width, Z for height.
        m_width = transform.localScale.x;
        m_height = transform.localScale.z;
        if ( m_team_formation ) {
        	// An existing formation is kept if ConstantFormation is set or if it still fits the
        	// current size and settings; otherwise it is destroyed and rebuilt below.
        	if( ConstantFormation || m_team_formation.CheckValid( m_width, m_height, FormationCount, InverseOrder, m_dir, FormationType, HeadOffset ) ) {
        		/// no-op
        	} else {
        		Destroy( m_team_formation.gameObject );
        		m_team_formation = null;
        	}
        }
        if ( null == m_team_formation ) {
	        m_team_formation = DCTeamFormation.Create( m_width, m_height, FormationCount, InverseOrder, m_dir, FormationType, HeadOffset );
	        if ( m_team_formation ) {
	            if (transform.parent != null) {
	                // The formation is made a sibling of this object, with an identity local
	                // transform, so it shares this object's parent space. Its base position is
	                // still set from the world position.
	                m_team_formation.transform.parent = transform.parent;
	            }
	            m_team_formation.transform.localPosition = Vector3.zero;
	            m_team_formation.transform.localRotation = Quaternion.identity;
	            m_team_formation.transform.localScale = Vector3.one;
	            m_team_formation.BasePos = transform.position;
	            m_team_formation.Generate();
	        }
        }
    }
    
    public void Reset( bool _build_team_formation )
    {
        if (m_team_formation)
        {
            // Destroy is deferred in play mode. DestroyImmediate covers edit mode. The reference is
            // dropped either way, so Initialize builds a new formation.
            if(Application.isPlaying)
				Destroy(m_team_formation.gameObject);
			else
				DestroyImmediate(m_team_formation.gameObject);
            m_team_formation = null;
        }
        if ( _build_team_formation ) {
			Initialize();
        } else {
            m_team_formation = null;
        }
    }
}
