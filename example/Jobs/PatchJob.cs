using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The patch screen (DCPatchScene, DCPatchManager): the content version and the bundles downloaded from
/// example/data/patch/ with the screen's progress, then login; the error popups; then loads from the bundles.
/// </summary>
public static class PatchJob
{
	/// <summary>The patch scene of the last opened level "patch".</summary>
	public static DCPatchScene Scene;

	[Job("patch", "patch screen: version, bundle download with progress, login, error popups; loads from the bundles")]
	public static void Run()
	{
		Boot("patch");
		Console.WriteLine("load before any patch: " + Show(Load("Assets/Characters/Hero", false)));

		Console.WriteLine("-- patch from data/patch/");
		foreach (string line in Patch())
			Console.WriteLine(line);
		Console.WriteLine("AssetHashTable: " + Global.PatchManager.AssetHashTable.Count + " assets");
		foreach (string path in new[] { "Assets/Characters/Hero", "Assets/Characters/Villain", "Assets/Characters/Shared", "Assets/Common/UIAtlas", "Assets/Common/Font", "Assets/Scenes/Lobby" })
			Console.WriteLine("  " + path + " -> " + Global.PatchManager.AssetHashTable[path]);
		Console.WriteLine("LocalAssetBundleVersion: " + Global.PatchManager.LocalAssetBundleVersion);
		Console.WriteLine("level loaded: " + Application.loadedLevelName);

		Console.WriteLine("-- loads from the bundles");
		Console.WriteLine("asset in its bundle:        " + Show(Load("Assets/Characters/Hero", false)));
		Console.WriteLine("path in no bundle:          " + Show(Load("Assets/Characters/Nobody", false)));
		Console.WriteLine("path its bundle lacks:      " + Show(Load("Assets/Characters/Villain", false)));
		Console.WriteLine("scene bundle:               " + Show(Load("Assets/Scenes/Lobby", true)));

		Console.WriteLine("-- patch from a URL with no version.txt (data/patch-none/)");
		Boot("patch-none");
		foreach (string line in Patch())
			Console.WriteLine(line);
		Console.WriteLine("press OK: retry");
		Global.SceneManager.GetSceneElement(DCUtil.DCGameUtil.MessageDialogName).GetComponent<DCUIDialog>().OnYes();
		foreach (string line in Watch())
			Console.WriteLine(line);

		Console.WriteLine("-- settings file that can't be read");
		Boot(null);
		foreach (string line in Patch())
			Console.WriteLine(line);
		Console.WriteLine("scene lock: " + (GameObject.Find("SceneLock") ? "on" : "off"));
	}

	/// <summary>
	/// A fresh engine whose settings (written beside the program) point patchUrl at data/_folder/ (a file:// URL; null: a settings file that
	/// can't be read), with the dialogs and the level "patch" the engine would hold.
	/// </summary>
	public static Global Boot(string _folder)
	{
		string settings = Path.Combine(AppContext.BaseDirectory, "patch-settings-" + (_folder ?? "missing") + ".json");
		if (_folder != null)
		{
			string url = new Uri(Host.Data(_folder) + "/").AbsoluteUri;
			File.WriteAllText(settings, "{ \"patchUrl\": \"" + url + "\", \"docUrl\": \"http://127.0.0.1:8080/doc/\", \"resourceVersionMin\": 1 }");
		}
		else
			File.Delete(settings);
		Global global = Host.Boot(settings);
		Host.Dialog(DCUtil.DCGameUtil.MessageDialogName);
		Host.Dialog(DCUtil.DCGameUtil.ErrorDialogName);
		EngineHost.RegisterLevel("patch", delegate
		{
			GameObject root = new GameObject("PatchScene");
			UILabel total = Host.Child<UILabel>(root, "labelTotal");
			UILabel download = Host.Child<UILabel>(root, "labelDownload");
			UISlider bar = Host.Child<UISlider>(root, "bar");
			Scene = root.AddComponent<DCPatchScene>();
			Scene.labelTotal = total;
			Scene.labelDownload = download;
			Scene.bar = bar;
		});
		return global;
	}

	/// <summary>Opens DCScene.patch and runs frames until login loads or a popup opens: each change of the screen.</summary>
	public static List<string> Patch()
	{
		Global.SceneManager.OpenScene(DCScene.patch);
		return Watch();
	}

	/// <summary>Runs frames until login loads or a popup opens (at most 300), printing each change of the screen and the popup.</summary>
	public static List<string> Watch()
	{
		List<string> lines = new List<string>();
		string last = null;
		for (int frame = 1; frame <= 300; ++frame)
		{
			EngineHost.Tick();
			DCUIDialog popup = Popup();
			if (Application.loadedLevelName == "login" || popup)
			{
				lines.Add("frame " + frame + ": " + (popup ? "popup " + popup.name + ": " + popup.MessageText : "level login loaded"));
				break;
			}
			string screen = Scene ? "total \"" + Scene.labelTotal.text + "\", download \"" + Scene.labelDownload.text + "\", bar " + (Scene.bar.gameObject.activeSelf ? Scene.bar.value.ToString("0.00") : "hidden") : "no patch scene";
			if (screen != last)
				lines.Add("frame " + frame + ": " + screen);
			last = screen;
		}
		return lines;
	}

	/// <summary>The open message or error dialog, if any.</summary>
	public static DCUIDialog Popup()
	{
		DCSceneElement element = Global.SceneManager.GetSceneElement(DCUtil.DCGameUtil.MessageDialogName) ?? Global.SceneManager.GetSceneElement(DCUtil.DCGameUtil.ErrorDialogName);
		return element ? element.GetComponent<DCUIDialog>() : null;
	}

	/// <summary>Loads a path through the patch manager as a caller's coroutine would, and returns the finished request.</summary>
	public static DCLoadingRequest Load(string _path, bool _scene)
	{
		DCLoadingRequest request = new DCLoadingRequest();
		bool[] done = { false };
		IEnumerator routine = _scene ? Global.PatchManager.LoadSceneAssetBundle(request, _path) : Global.PatchManager.LoadFromAssetBundle(request, _path, typeof(GameObject));
		Global.PatchManager.StartCoroutine(Await(routine, done));
		EngineHost.RunUntil(() => done[0], 300);
		return request;
	}

	static IEnumerator Await(IEnumerator _routine, bool[] _done)
	{
		yield return _routine;
		_done[0] = true;
	}

	static string Show(DCLoadingRequest _request)
	{
		string loaded = _request.LoadedObject ? _request.LoadedObject.GetType().Name + " \"" + _request.LoadedObject.name + "\"" : "none";
		return _request.Error + ", object " + loaded + ", bundles held [" + string.Join(", ", _request.LoadedAssetBundles) + "]";
	}
}
