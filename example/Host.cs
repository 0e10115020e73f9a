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
}
