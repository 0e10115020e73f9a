using UnityEngine;

/// <summary>
/// A screen part opened by DCSceneManager.OpenElement from its prefab: Open receives its data and
/// parameter, OnOpenElement follows once it is open, Close removes it from the manager and destroys it.
/// </summary>
public class DCSceneElement : MonoBehaviour
{
	public DCSceneElementData Data { get; private set; }
	public SceneParam Param { get; private set; }

	public virtual void Awake()
	{
	}

	/// <summary>Keeps the data and parameter; false means the element could not open.</summary>
	public virtual bool Open(DCSceneElementData _data, SceneParam _param)
	{
		Data = _data;
		Param = _param;
		return true;
	}

	public virtual void OnOpenElement(bool _init, DCSceneElementData.OpenType _openType)
	{
	}

	public virtual void Close(bool immediate = false)
	{
		Global.SceneManager.RemoveElement(this);
		if (immediate)
			DestroyImmediate(gameObject);
		else
			Destroy(gameObject);
	}
}
