using UnityEngine;

/// <summary>
/// Effect data of an actor: the body size that picks its sized buff effects.
/// </summary>
public class DCEffectExData : MonoBehaviour
{
	public enum EBodySize
	{
		L,
		M,
		S,
	}

	public enum ELocType
	{
		none,
	}

	public EBodySize BodySize = EBodySize.L;
}
