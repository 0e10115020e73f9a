using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The engine's part that Unity's scenes and project settings would do: a fresh engine, the paths of the
/// documents the game reads (the stand-ins for what its server would send) and the first object, Global.
/// </summary>
public static class Host
{
	/// <summary>A file of the example's data folder.</summary>
	public static string Data(string _name)
	{
		return Path.Combine(AppContext.BaseDirectory, "data", _name);
	}

	/// <summary>
	/// Resets the engine and creates Global with the given settings document; when given, loads the tables
	/// and the account documents as the game does once its server answers.
	/// </summary>
	public static Global Boot(string _settings = "settings.json", string _tables = null, string _account = null)
	{
		EngineHost.Reset();
		DCNetwork.SettingsPath = Data(_settings);
		if (_tables != null)
			DCTableManager.Instance.Load(Data(_tables));
		var global = new GameObject("Global").AddComponent<Global>();
		if (_account != null)
			global.Account.Load(Data(_account));
		return global;
	}

	/// <summary>
	/// A blank placeholder for the UI element prefab of that name (an engine asset): the component T the code
	/// looks up, registered where the scene manager loads it from.
	/// </summary>
	public static T Element<T>(string _name) where T : Component
	{
		GameObject prefab = EngineHost.CreatePrefab(_name);
		EngineHost.RegisterResource(Global.SceneManager.m_Path_UI + _name, prefab);
		return prefab.AddComponent<T>();
	}

	/// <summary>A dialog placeholder: DCUIDialog with its message label.</summary>
	public static void Dialog(string _name)
	{
		DCUIDialog dialog = Element<DCUIDialog>(_name);
		dialog.MessageLabel = Child<UILabel>(dialog.gameObject, "Message");
	}

	/// <summary>A child object of _parent (a child label, button or part that a field points at).</summary>
	public static GameObject Child(GameObject _parent, string _name)
	{
		GameObject child = new GameObject(_name);
		child.transform.parent = _parent.transform;
		return child;
	}

	public static T Child<T>(GameObject _parent, string _name) where T : Component
	{
		return Child(_parent, _name).AddComponent<T>();
	}
}
