/*
 * Holds spawn point groups: one list for normal PvE, one for PvP.
 */
using System.Collections.Generic;
using UnityEngine;

public class DCSpawnPointGroupSet : MonoBehaviour
{
    // 通常戦闘用
    public List<DCSpawnPointGroup> PVE_Normal;

    // PvP
    public List<DCSpawnPointGroup> PVP;
}
