using UnityEngine;

/// <summary>
/// The dungeon's cinematic settings: the cutscene prefab played before entry ("none" or empty: no cutscene).
/// </summary>
public class DCDungeonCinematicSceneController : MonoBehaviour
{
	public string m_cutscene = null;
}
