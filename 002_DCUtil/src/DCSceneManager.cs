using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens the scenes (engine levels) and the scene elements (UI prefabs under m_Path_UI) and keeps the open
/// elements, oldest first. Elements of DCScene.common stay across scenes; the others close with their scene.
/// </summary>
public class DCSceneManager
{
	public string m_Path_UI = "Prefab/UI/";
	public DCScene CurrentScene { get; private set; }

	private List<DCSceneElement> m_Elements = new List<DCSceneElement>();

	public void OpenScene(DCScene _scene, SceneParam _param = null, bool _b = true)
	{
		_Prune();
		for (int i = m_Elements.Count - 1; i >= 0; --i)
		{
			if (m_Elements[i].Data.Scene != DCScene.common)
				m_Elements[i].Close(true);
		}
		CurrentScene = _scene;
		Application.LoadLevel(_scene.ToString());
	}

	/// <summary>
	/// Instantiates the prefab m_Path_UI + _name, opens its element with _param and returns it; null when
	/// there is no such prefab or the element does not open. _navi: the back navigation may close it.
	/// </summary>
	public DCSceneElement OpenElement(string _name, DCScene _scene, bool _navi, SceneParam _param = null)
	{
		GameObject prefab = Global.instance.DCResourceManager.GetResource(m_Path_UI + _name) as GameObject;
		if (prefab == null)
			return null;
		GameObject obj = Object.Instantiate(prefab) as GameObject;
		obj.name = _name;
		DCSceneElement element = obj.GetComponent<DCSceneElement>();
		if (_scene == DCScene.common)
			Object.DontDestroyOnLoad(obj);
		_Prune();
		m_Elements.Add(element);
		if (!element.Open(new DCSceneElementData(_name, _scene == DCScene.common ? DCScene.common : CurrentScene, _navi), _param))
		{
			element.Close(true);
			return null;
		}
		element.OnOpenElement(true, DCSceneElementData.OpenType.Open);
		return element;
	}

	/// <summary>The open element named _name, the newest one when several are; null when none is.</summary>
	public DCSceneElement GetSceneElement(string _name)
	{
		_Prune();
		return m_Elements.FindLast(e => e.Data.Name == _name);
	}

	/// <summary>The back button: closes the newest element that back navigation may close.</summary>
	public void OnPlayBackNavi(bool _b)
	{
		_Prune();
		DCSceneElement element = m_Elements.FindLast(e => e.Data.Navi);
		if (element != null)
			element.Close();
	}

	public void RemoveElement(DCSceneElement _element)
	{
		m_Elements.Remove(_element);
	}

	/// <summary>Drops elements destroyed without Close (a level load, a Destroy).</summary>
	private void _Prune()
	{
		m_Elements.RemoveAll(e => e == null);
	}
}
