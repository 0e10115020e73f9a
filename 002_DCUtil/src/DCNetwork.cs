using System;
using System.Globalization;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// The game server's init answer. There is no server here: Init reads it from the settings document at
/// SettingsPath (patchUrl, docUrl, resourceVersionMin; the game's other settings, when present, go to their statics:
/// serviceCountry, serverUtcOffsetHours, serviceType, iapPlatform, market; the whole document is kept in Settings).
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
			if (_Setting("serviceCountry") != null) DCVersion.ServiceCountry = (EServiceCountry)Enum.Parse(typeof(EServiceCountry), _Setting("serviceCountry"));
			if (_Setting("serverUtcOffsetHours") != null) DCServerTime.ServerUtcOffsetHours = double.Parse(_Setting("serverUtcOffsetHours"), CultureInfo.InvariantCulture);
			if (_Setting("serviceType") != null) DCService.ServiceType = (EServiceType)Enum.Parse(typeof(EServiceType), _Setting("serviceType"));
			if (_Setting("iapPlatform") != null) DCService.IAPPlatform = (EIAPPlatform)Enum.Parse(typeof(EIAPPlatform), _Setting("iapPlatform"));
			if (_Setting("market") != null) DCMarket.Name = _Setting("market");
			flag_init_api_complete = true;
		}
		catch (Exception e)
		{
			Debug.LogError("network init failed: " + e.Message);
			flag_network_disconnected = true;
		}
	}

	// the setting's text (a number as written), null when the document doesn't hold it
	private string _Setting(string _key)
	{
		return Settings.ContainsKey(_key) ? (Settings[_key].IsString ? (string)Settings[_key] : Settings[_key].ToJson()) : null;
	}
}
