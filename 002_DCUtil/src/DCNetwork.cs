using System;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// The game server's init answer. There is no server here: Init reads it from the settings document at
/// SettingsPath (patchUrl, docUrl, resourceVersionMin and the game's other settings, kept in Settings).
/// </summary>
public class DCNetwork
{
	public static string SettingsPath;

	public bool flag_init_api_complete;
	public bool flag_network_disconnected;

	public string patchUrl;
	public string docUrl;
	public int resourceVersionMin;
	public JsonData Settings;

	/// <summary>Sets flag_init_api_complete, or flag_network_disconnected when the document can't be read.</summary>
	public void Init()
	{
		try
		{
			Settings = JsonMapper.ToObject(File.ReadAllText(SettingsPath));
			patchUrl = (string)Settings["patchUrl"];
			docUrl = (string)Settings["docUrl"];
			resourceVersionMin = (int)Settings["resourceVersionMin"];
			DCServerTime.ServerUtcOffsetHours = Settings.ContainsKey("serverUtcOffsetHours") ? double.Parse(Settings["serverUtcOffsetHours"].ToString()) : 0;
			flag_init_api_complete = true;
		}
		catch (Exception e)
		{
			Debug.LogError("network init failed: " + e.Message);
			flag_network_disconnected = true;
		}
	}
}
