// Stand-in for the NGUI UI toolkit's UIProgressBar and UISlider, written from this repo's callers:
// a bar whose value is a fraction from 0 to 1.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	private float m_value = 1f;

	public float value
	{
		get { return m_value; }
		set { m_value = System.Math.Clamp(value, 0f, 1f); }
	}
}

public class UISlider : UIProgressBar
{
}
