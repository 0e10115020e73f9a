/*
 * Supplies a UI panel and a float depth for sorting, and is visible only inside its assembly.
 */
using UnityEngine;

internal interface DCIUiSorter
{
	UIPanel		GetPanel();
	float		GetDepth();
};
