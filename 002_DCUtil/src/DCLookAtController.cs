using UnityEngine;

/// <summary>
/// What the dungeon's camera looks at (DCDungeon.LookAtController); null for no target.
/// </summary>
public class DCLookAtController
{
	public GameObject LookAtObject { get; set; }
}
