using UnityEngine;

/// <summary>
/// The in-game manager: runs the in-game controllers' coroutines and holds the dungeon sub being entered.
/// </summary>
public class DCInGameManager : MonoBehaviour
{
	public DCDungeonSubInfo DungeonSub = new DCDungeonSubInfo();
}
