// Stand-in for the NGUI UI toolkit's UIScrollView, written from this repo's callers: scrolling moves
// its transform; ResetPosition puts it back where it was first seen.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	private bool m_hasOrigin;
	private Vector3 m_origin;

	void Awake()
	{
		_KeepOrigin();
	}

	public void ResetPosition()
	{
		_KeepOrigin();
		transform.localPosition = m_origin;
	}

	public void MoveRelative(Vector3 _relative)
	{
		_KeepOrigin();
		Vector3 pos = transform.localPosition;
		transform.localPosition = new Vector3(pos.x + _relative.x, pos.y + _relative.y, pos.z + _relative.z);
	}

	private void _KeepOrigin()
	{
		if (!m_hasOrigin)
		{
			m_origin = transform.localPosition;
			m_hasOrigin = true;
		}
	}
}
