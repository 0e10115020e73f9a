/*
 * Controls one team's spawn location. Actors added before spawning are hidden and held in a
 * pending pool. The spawn happens in Gen, either when an actor of the opposing team comes within
 * SearchRange or when it is called directly. Gen places the pending actors at random among the
 * child DCSpawnInfo areas, registers them with the dungeon and marks the point as spawned. Queued
 * draft groups can refill the point once all its objects are gone. When nothing is left and no
 * draft is queued, the point deactivates itself.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using UnityEngine;

public class DCSpawnPoint : MonoBehaviour
{
	public float BattleArea = 10.0f;
    public float SearchRange;
    public ETeam TeamType;
    public bool StartSpawnPoint = false;
    public bool SpwanOnStart = false;
    public bool Teleport = false;
    public int index_stage = 0;
    public DCSpawnPoint NextSpawnPoint = null;

	/// <summary>
	/// A batch of objects waiting for a later spawn wave. Each object is deactivated as it is
	/// added, and GetAt returns null for an index past the end.
	/// </summary>
	public class DCDrafts {
		private List< GameObject > m_object_pool = new List< GameObject >();
		
		public int Count {
			get { return m_object_pool.Count; }
		}
		public void Add( GameObject _go ) {
			_go.SetActive( false );
			m_object_pool.Add( _go );
		}
		public GameObject GetAt( int _index ) {
			if( _index < m_object_pool.Count ) {
				return m_object_pool[ _index ];
			}
			return null;
		}
	}
	public List< GameObject > ObjectPool {
		get { return m_object_pool; }
	}
	
	private DCDungeon m_dungeon = null;
	/// <summary>
	/// Looks up and caches the dungeon instance when first needed. If the cached object has been
	/// destroyed, Unity's null check fails and the lookup runs again.
	/// </summary>
	private DCDungeon Dungeon {
		get {
			if( m_dungeon ) {
				return m_dungeon;
			}
			m_dungeon = DCDungeon.instance;
			return m_dungeon;
		}
	}

    private List<DCSpawnInfo> mSpawnPoints;
    private bool mSpawnArchived;
    
    /// <summary>
    /// Actors waiting for the next Gen.
    /// </summary>
    private List<GameObject> m_pre_gen_object_pool = new List<GameObject>();
    /// <summary>
    /// Actors placed by the last Gen.
    /// </summary>
    private List<GameObject> m_gen_object_pool = new List<GameObject>();
    /// <summary>
    /// Every actor added before spawning; its live entries set the object count used to decide on
    /// deactivation.
    /// </summary>
    private List<GameObject> m_object_pool = new List<GameObject>();
    
    //CustomFormation
    private bool m_use_custom_formation = false;
    private Vector3 m_custom_formation_pos = Vector3.zero;
    public bool ForceDraftGen { get; set; }
    private Queue<DCDrafts> m_drafts_queue = new Queue<DCDrafts>();
    
    
	public void SetCustomFomation(Vector3 _pos)
	{
		m_use_custom_formation = true;
		m_custom_formation_pos = _pos;
	}
    
    private void Awake()
    {
        // Collects the DCSpawnInfo components under this object; these are the areas actors get
        // spread across.
        var infoes = GetComponentsInChildren<DCSpawnInfo>();
        if ( 0 < infoes.Length ) {
            mSpawnPoints = infoes.ToList();
        }
        mSpawnArchived = false;
    }
    private void Start()
    {
        var meshrdr = gameObject.GetComponent<MeshRenderer>();
        if (meshrdr != null)
            meshrdr.enabled = false;
    }
    private void FixedUpdate()
    {
    	if( !Dungeon ) {
    		return;
    	}
        // Turns the team value into the other team: 0 becomes 1, and anything else becomes 0.
        int _TeamType = ((int)TeamType) == 0 ? 1 : 0;
        var _otherTeamType = (ETeam)(_TeamType);
        //Gen済み
        if ( mSpawnArchived )
        {
            // After spawning, the point stays active until no live pooled objects remain and no
            // drafts are waiting.
            if ( 0 >= _GetObjectCount() && m_drafts_queue.Count == 0)
            {
                gameObject.SetActive(false);
            }
        }
        else
        {
            if( Dungeon.IsActor( _otherTeamType, transform.position, SearchRange, null ) ) {
                Gen();
            }
        }
    }
    
    public void Activate() {
    	gameObject.SetActive( true );
    	if( Dungeon ) {
    		Dungeon.OnSpawnPointActivated( this );
    	}
    }

    //出現
    public void Gen()
    {
		// A forced draft moves the next queued draft into the pending pool right away. It then
		// clears the flag and calls Gen again one frame later, through DraftGen, after refreshing
		// the user panels.
		if ( ForceDraftGen )
		{
			DoDraftGen();
			ForceDraftGen = false;
			StartCoroutine( DraftGen() );
			return;
		}
        if ( mSpawnArchived || m_pre_gen_object_pool.Count == 0 ) {
            return;
        }
        
        InitializeTeamFormation();
        if(m_use_custom_formation)
        {
            // A custom position replaces only the first area's base position, and DoGen below is
            // told not to reset it.
            DCTeamFormation team_formation = GetTeamFormation(0);
            if ( team_formation )
            {
                team_formation.BasePos = m_custom_formation_pos;
            }
        }
        foreach ( var go in  m_pre_gen_object_pool ) {
            if ( go ) {
                _DistributeGenObject( go );
                m_gen_object_pool.Add( go );
            }
        }
        m_pre_gen_object_pool.Clear();
        foreach (var v_info in mSpawnPoints)
        {
            // Every area places the actors it received, which may be none.
            v_info.DoGen( TeamType, !m_use_custom_formation );
        }
        // ダンジョンにActor追加
        if( Dungeon ) {
			foreach ( var go in  m_gen_object_pool ) {
				if( go ) {
					DCActor actor_o = go.GetComponent< DCActor >();
					if( actor_o ) {
						Dungeon.AddActor( actor_o );
					}
				}
			}
            var team = Dungeon.GetTeam( TeamType );
            if ( null != team ) {
                // The team uses the first area's formation.
                team.TeamFormation = GetTeamFormation( 0 );
            }
        }
        mSpawnArchived = true;
        Dungeon.SpawnActors();
        // キャラステータス表示初期化
        if ( Dungeon.UISet )
        {
            if ( TeamType == ETeam.Ally )
            {
                Dungeon.UISet.InitializeEgoTeamInfo();
            }
            if ( TeamType == ETeam.Enemy )
            {
                Dungeon.UISet.InitializeEnemyTeamInfo();
            }
        }
    }
    public void Add( GameObject _GenObject ) {
		// チーム位置設定
		DCActor actor = _GenObject.GetComponent< DCActor >();
        // Before spawning, the object is hidden and queued. After spawning, it is given to a
        // random area and placed right away, but it is not added to m_object_pool.
        _GenObject.transform.position = transform.position;
	    // 出現済み
	    if ( mSpawnArchived ) {
	        // All random
	        var info = _DistributeGenObject( _GenObject );
	        if ( info ) {
	            info.DoGen( TeamType, true );
	        }
			// ダンジョンに追加
			if( Dungeon && actor ) {
				Dungeon.AddActor( actor );
			}
	    // 該当出現ポイントをスポーン後使用可能にする,それまではオブジェクト管理
	    } else {
	    	_GenObject.SetActive( false );
	        m_pre_gen_object_pool.Add( _GenObject );
	        m_object_pool.Add( _GenObject );
	    }
        
        //スポーンポイント関連設定値調整
        if ( actor ) {
        	actor.OnAddSpawnPoint();
        }
    }
    public void Remove( GameObject _GenObject ) {
        m_object_pool.Remove( _GenObject );
        m_pre_gen_object_pool.Remove( _GenObject );
        m_gen_object_pool.Remove( _GenObject );
        // When the last live object is removed, the next draft is tried; the point deactivates
        // only if no draft could start.
        if ( 0 >= _GetObjectCount() && Dungeon ) {
        	bool draft_gen_flag = false;
            if ( DoDraftGen() ) {
                Dungeon.DungeonState.SendEvent(EDungeonStateEvent.draft_gen);
				draft_gen_flag = true;
            }
            if ( !draft_gen_flag ) {
	        	gameObject.SetActive(false);
	        	Dungeon.OnSpawnPointDeactivated( this );
	        }
        }
    }
    public DCDrafts CreateDrafts()
    {
		DCDrafts drafts = new DCDrafts();
		m_drafts_queue.Enqueue( drafts );
		
		return drafts;
    }
    public bool DoDraftGen()
    {
        if ( 0 < m_drafts_queue.Count ) {
            DCSpawnPoint.DCDrafts drafts = m_drafts_queue.Dequeue();
            if ( null != drafts && 0 < drafts.Count ) {
                mSpawnArchived = false;
                // Resets the spawned flag so the Add calls below queue the draft's objects as
                // pending. It also sets the ally member count to the size of the draft.
                Dungeon.AllyTeamMemberCount = drafts.Count;
            	// オブジェクト登録
            	for( int i = 0; i < drafts.Count;  ++i ) {
            		Add( drafts.GetAt( i ) );
            	}
            	return true;
            }
        }
        return false;
    }
    public IEnumerator DraftGen()
    {
        yield return null;
		
		DCHud.instance.InvalidateUserPanels();
		
        Gen();
    }
	// チームフォーメーションの初期化
	public void InitializeTeamFormation() {
	    // 配置グループ取得,名前で一致させるか?
	    foreach ( var v in mSpawnPoints )
	    {
	        v.Initialize();
	    }
	}
	// チームフォーメーションの初期化
	public void InitializeTeamFormation(DCTeamFormationType _type)
	{
	    // 配置グループ取得,名前で一致させるか?
	    foreach ( var v in mSpawnPoints )
	    {
			v.FormationType = _type;
	        v.Initialize();
	    }
	}
	// チームフォーメーションの取得
	public DCTeamFormation GetTeamFormation( int _index ) {
		// Returns null for an index outside the areas.
		if( _index >= 0 && _index < mSpawnPoints.Count ) {
			return mSpawnPoints[ _index ].TeamFormation;
		}
		return null;
	}
	
	// スポーンポイントに配置
    private DCSpawnInfo _DistributeGenObject( GameObject _GenObject )
    {
        if ( mSpawnPoints.Count <= 0 ) {
            return null;
        }
        var idx = 0;
        if ( 1 < mSpawnPoints.Count ) {
            // For integers the upper bound of Random.Range is exclusive, so with 3 areas idx is 0,
            // 1 or 2.
            idx = Random.Range(0, mSpawnPoints.Count);
        }
        mSpawnPoints[idx].Add( _GenObject.GetComponent<DCActor>() );
        return mSpawnPoints[ idx ];
    }
    private int _GetObjectCount() {
        // 配置オブジェクト取得,名前で一致させるか?
        int cnt = 0;
        foreach ( var v in m_object_pool ) {
            // Destroyed objects test as null and are not counted.
            if ( v ) {
                ++cnt;                
            }
        }
        return cnt;
    }
}
