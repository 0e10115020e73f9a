using System;
using System.Globalization;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// The game server's init answer. There is no server here: Init reads it from the settings document at
/// SettingsPath (patchUrl, docUrl, resourceVersionMin; the game's other settings, when present, go to their statics:
/// serviceCountry, serverUtcOffsetHours, serviceType, iapPlatform, market).
/// </summary>
public class DCNetwork
{
	public static string SettingsPath;

	public bool flag_init_api_complete;
	public bool flag_network_disconnected;

	public string patchUrl;
	public string docUrl;
	public int resourceVersionMin;

	/// <summary>Sets flag_init_api_complete, or flag_network_disconnected when the document can't be read.</summary>
	public void Init()
	{
		try
		{
			JsonData settings = JsonMapper.ToObject(File.ReadAllText(SettingsPath));
			patchUrl = (string)settings["patchUrl"];
			docUrl = (string)settings["docUrl"];
			resourceVersionMin = (int)settings["resourceVersionMin"];
			if (_Setting(settings, "serviceCountry") != null) DCVersion.ServiceCountry = (EServiceCountry)Enum.Parse(typeof(EServiceCountry), _Setting(settings, "serviceCountry"));
			if (_Setting(settings, "serverUtcOffsetHours") != null) DCServerTime.ServerUtcOffsetHours = double.Parse(_Setting(settings, "serverUtcOffsetHours"), CultureInfo.InvariantCulture);
			if (_Setting(settings, "serviceType") != null) DCService.ServiceType = (EServiceType)Enum.Parse(typeof(EServiceType), _Setting(settings, "serviceType"));
			if (_Setting(settings, "iapPlatform") != null) DCService.IAPPlatform = (EIAPPlatform)Enum.Parse(typeof(EIAPPlatform), _Setting(settings, "iapPlatform"));
			if (_Setting(settings, "market") != null) DCMarket.Name = _Setting(settings, "market");
			flag_init_api_complete = true;
		}
		catch (Exception e)
		{
			Debug.LogError("network init failed: " + e.Message);
			flag_network_disconnected = true;
		}
	}

	// the setting's text (a number as written), null when the document doesn't hold it
	private static string _Setting(JsonData _settings, string _key)
	{
		return _settings.ContainsKey(_key) ? (_settings[_key].IsString ? (string)_settings[_key] : _settings[_key].ToJson()) : null;
	}
}
