// Stand-in for the NGUI UI toolkit's UIGrid, written from this repo's callers: lays the children of
// its transform out in one row, child i at x = i * cellWidth.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;

	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; ++i)
		{
			list.Add(transform.GetChild(i));
		}
		return list;
	}

	// null when there is no child i
	public Transform GetChild(int _index)
	{
		return (_index >= 0 && _index < transform.childCount) ? transform.GetChild(_index) : null;
	}

	public void AddChild(Transform _child)
	{
		_child.parent = transform;
	}

	public void Reposition()
	{
		List<Transform> children = GetChildList();
		for (int i = 0; i < children.Count; ++i)
		{
			Vector3 pos = children[i].localPosition;
			children[i].localPosition = new Vector3(i * cellWidth, pos.y, pos.z);
		}
	}
}
