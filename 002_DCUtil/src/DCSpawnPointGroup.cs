/*
 * Sorts the spawn points under this object by team, either as normal spawn points or as teleport
 * points, and deactivates every one of them. The sorting runs only on the first Init call. A
 * teleport point is recorded only when TeleportStage is above zero, and it receives that stage as
 * its index; if several qualify, the last one found is kept. Points that belong to neither Ally
 * nor Enemy are deactivated but not recorded.
 */
using System.Collections.Generic;
using UnityEngine;

public class DCSpawnPointGroup : MonoBehaviour
{
    public List<DCSpawnPoint> AllySpawnPoint = new List<DCSpawnPoint>();
    public List<DCSpawnPoint> EnemySpawnPoint = new List<DCSpawnPoint>();
    public DCSpawnPoint AllyTeleportPoint = null;
    public DCSpawnPoint EnemyTeleportPoint = null;
    public int TeleportStage = 0;
    public GameObject MovePointBeforeTeleport;
    
    private bool Initialized = false;
    
	public void Init(DCDungeon _Dungeon) {
		if( Initialized == false ){
			// Clears any lists set in the inspector so only the points found as children remain.
			AllySpawnPoint.Clear();
			EnemySpawnPoint.Clear();
	        var points = GetComponentsInChildren<DCSpawnPoint>();
	        foreach (var point in points)
	        {
	            point.gameObject.SetActive(false);
	            if ( ETeam.Ally == point.TeamType )
	            {
	                if ( point.Teleport )
	                {
	                    // Teleport専用ポイント設定
	                    if ( 0 < TeleportStage ) {
	                        AllyTeleportPoint = point;
	                        point.index_stage = TeleportStage;
	                    }
	                }
	                else
	                {
	                    // 通常出現ポイント
	                    AllySpawnPoint.Add(point);
	                }
	            }
	            else if ( ETeam.Enemy == point.TeamType )
	            {
	                if (point.Teleport)
	                {
	                    if (0 < TeleportStage) {
	                        EnemyTeleportPoint = point;
	                        point.index_stage = TeleportStage;
	                    }
	                }
	                else
	                {
	                    EnemySpawnPoint.Add(point);
	                }
	            }
	        }
			Initialized = true;
		}
	}
}
