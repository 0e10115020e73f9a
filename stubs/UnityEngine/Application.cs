// Stands in for the Unity engine's player services: Application (platform, LoadLevel), Debug, PlayerPrefs
// (kept in memory), Resources (assets the host registers), Caching, GUI (records what is drawn) and the
// script attributes. Written from the callers in this repo.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsPlayer, IPhonePlayer, Android }

	public static class Application
	{
		/// <summary>A setting of the stand-in: the desktop player unless the host sets another.</summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;
		public static bool isPlaying { get { return true; } }
		/// <summary>The last level LoadLevel loaded, "" before any.</summary>
		public static string loadedLevelName
		{
			get { return EngineHost.LoadedLevels.Count == 0 ? "" : EngineHost.LoadedLevels[EngineHost.LoadedLevels.Count - 1]; }
		}

		/// <summary>
		/// Destroys every root object not kept by DontDestroyOnLoad (OnDisable, OnDestroy), then builds the level's
		/// contents with what the host registered for that name (scenes are engine assets).
		/// </summary>
		public static void LoadLevel(string name)
		{
			foreach (var g in EngineHost.s_objects.ToArray())
				if (g.transform.m_parent is null && !g.m_keep && !g.m_asset) EngineHost.DestroyNow(g);
			EngineHost.LoadedLevels.Add(name);
			if (EngineHost.s_levels.TryGetValue(name, out var build)) build();
		}
	}

	public static class Debug
	{
		/// <summary>A setting of the stand-in: false (a release build) unless the host sets it.</summary>
		public static bool isDebugBuild { get; set; }
		public static void Log(object message) { EngineHost.Log("Log", message); }
		public static void LogError(object message) { EngineHost.Log("Error", message); }
		public static void LogException(Exception exception)
		{
			EngineHost.Log("Exception", exception.GetType().Name + ": " + exception.Message);
			Console.Error.WriteLine(exception);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, string> s_values = new Dictionary<string, string>();
		public static string GetString(string key) { return s_values.TryGetValue(key, out var v) ? v : ""; }
		public static void SetString(string key, string value) { s_values[key] = value; }
		public static void DeleteAll() { s_values.Clear(); }
	}

	public static class Resources
	{
		/// <summary>The asset the host registered under that path, or null.</summary>
		public static Object Load(string path) { return EngineHost.s_resources.TryGetValue(path, out var o) ? o : null; }
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o = Load(path);
			if (o is GameObject g && typeof(Component).IsAssignableFrom(systemTypeInstance)) return g.GetComponent(systemTypeInstance);
			return o is not null && systemTypeInstance.IsInstanceOfType(o) ? o : null;
		}
	}

	public static class Caching
	{
		public static bool ready { get { return true; } }
	}

	/// <summary>Draws nothing: each call is recorded in EngineHost.DrawnGUI; a Button reports the host's click.</summary>
	public static class GUI
	{
		public static void Box(Rect position, string text) { EngineHost.Draw(position, text, false); }
		public static bool Button(Rect position, string text) { return EngineHost.Draw(position, text, true); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}
}
