/*
 * Formation kinds: none at 0, then first_formation_center at 1 and two_tanker at 2.
 */
using UnityEngine;

public enum DCTeamFormationType
{
	none				= 0,
	first_formation_center,
	two_tanker,
}
