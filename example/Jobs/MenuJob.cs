using System;
using UnityEngine;

/// <summary>The main menu (001_part Shop): what it draws and the level each click loads.</summary>
public static class MenuJob
{
	[Job("menu", "main menu: the boxes and buttons drawn, and the level each click loads")]
	public static void Run()
	{
		OpenMenu();
		foreach (var entry in EngineHost.DrawnGUI)
			Console.WriteLine((entry.isButton ? "button " : "box    ") + entry.rect + " \"" + entry.text + "\"");
		float[,] clicks = { { 510, 45 }, { 870, 30 }, { 400, 120 }, { 20, 20 }, { 1200, 600 } };
		for (int i = 0; i < clicks.GetLength(0); ++i)
		{
			string level = ClickAt(clicks[i, 0], clicks[i, 1]);
			Console.WriteLine("click (" + clicks[i, 0] + ", " + clicks[i, 1] + ") -> " + (level ?? "nothing loaded"));
		}
	}

	/// <summary>A fresh menu scene: the Shop object, drawn once.</summary>
	public static void OpenMenu()
	{
		Host.Boot();
		new GameObject("Shop").AddComponent<Shop>();
		EngineHost.Tick();
	}

	/// <summary>Opens the menu, clicks once where a person would and returns the level that click loads, or null.</summary>
	public static string ClickAt(float _x, float _y)
	{
		OpenMenu();
		EngineHost.Click(_x, _y);
		EngineHost.Tick();
		return Application.loadedLevelName == "" ? null : Application.loadedLevelName;
	}
}
