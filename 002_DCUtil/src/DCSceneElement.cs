using System;
using UnityEngine;

/// <summary>
/// A screen part opened by DCSceneManager.OpenElement from its prefab: Open receives its data and
/// parameter, OnOpenElement follows once it is open, Close removes it from the manager and destroys it.
/// </summary>
public class DCSceneElement : MonoBehaviour
{
	public DCSceneElementData Data { get; private set; }
	public SceneParam Param { get; private set; }
	/// <summary>Called once when the element closes.</summary>
	public Action CloseDelegate { get; set; }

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
		Action close = CloseDelegate;
		CloseDelegate = null;
		Global.SceneManager.RemoveElement(this);
		if (immediate)
			DestroyImmediate(gameObject);
		else
			Destroy(gameObject);
		if (null != close)
			close();
	}
}
