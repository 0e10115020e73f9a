using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The device jobs: Android permissions (DCAndroidPermission), the platform id (DCPlatformID) and the
/// anti-cheat bridge (DCXigncodeMgr), on the Android device stand-in (AndroidDevice) or off Android.
/// </summary>
public static class DeviceJob
{
	public const string GetAccounts = "android.permission.GET_ACCOUNTS";
	public const string PhoneState = "android.permission.READ_PHONE_STATE";
	public const string WriteStorage = "android.permission.WRITE_EXTERNAL_STORAGE";

	/// <summary>The callbacks that ran, in order, since the last request.</summary>
	public static readonly List<string> Ran = new List<string>();

	[Job("permission", "Android permissions: the states after Init, a request granted, one refused, all at once, one off Android")]
	public static void Permission()
	{
		DCAndroidPermission permission = BootPermissionDevice();
		Console.WriteLine("device: " + GetAccounts + " granted; its user grants " + PhoneState + " and refuses " + WriteStorage);
		permission.Init();
		PrintStates("after Init", permission);
		foreach (DCAndroidNativePermission asked in new[] { DCAndroidNativePermission.READ_PHONE_STATE, DCAndroidNativePermission.WRITE_EXTERNAL_STORAGE })
		{
			Request(permission, asked);
			PrintStates("request " + asked + ": ran [" + string.Join(", ", Ran) + "]", permission);
		}
		permission.Clear();
		Console.WriteLine("Clear: WaitSign " + permission.WaitSign);
		Request(permission, DCAndroidNativePermission.NONE);
		PrintStates("request all (GetPermissions): ran [" + string.Join(", ", Ran) + "]", permission);

		Application.platform = RuntimePlatform.WindowsPlayer;
		permission.Clear();
		Request(permission, DCAndroidNativePermission.GET_ACCOUNTS);
		Console.WriteLine("off Android (" + Application.platform + "): request GET_ACCOUNTS ran [" + string.Join(", ", Ran) + "], WaitSign " + permission.WaitSign);
		Console.WriteLine("  logged: " + EngineHost.Logs[EngineHost.Logs.Count - 1]);
	}

	/// <summary>A fresh engine on the Android device of the permission job: GET_ACCOUNTS granted, its user grants READ_PHONE_STATE and refuses WRITE_EXTERNAL_STORAGE.</summary>
	public static DCAndroidPermission BootPermissionDevice()
	{
		Host.Boot();
		Application.platform = RuntimePlatform.Android;
		AndroidDevice.Granted.Add(GetAccounts);
		AndroidDevice.UserAnswers[PhoneState] = true;
		AndroidDevice.UserAnswers[WriteStorage] = false;
		return DCAndroidPermission.instance;
	}

	/// <summary>Requests one permission (NONE: all of them, through GetPermissions) with callbacks that note their run, and lets the answer arrive.</summary>
	public static void Request(DCAndroidPermission _permission, DCAndroidNativePermission _asked)
	{
		Ran.Clear();
		string name = _asked.ToString();
		if (_asked == DCAndroidNativePermission.NONE)
			_permission.CheckPermission(() => Ran.Add("ok(all)"), () => Ran.Add("fail(all)"));
		else
			_permission.CheckPermission(_asked, () => Ran.Add("ok(" + name + ")"), () => Ran.Add("fail(" + name + ")"));
		EngineHost.Tick();
	}

	static void PrintStates(string _title, DCAndroidPermission _permission)
	{
		Console.WriteLine(_title);
		for (var p = DCAndroidNativePermission.GET_ACCOUNTS; p < DCAndroidNativePermission.count; ++p)
			Console.WriteLine("  " + p.ToString().PadRight(24) + (_permission.GetPermissionState(p) ? "granted" : "not granted"));
		Console.WriteLine("  WaitSign " + _permission.WaitSign);
	}

	[Job("platformid", "platform id: advertising id, else Android id, else generated; saved, reused, empty off Android")]
	public static void PlatformId()
	{
		Console.WriteLine("advertising id and Android id: " + PlatformIdOn("38400000-8cf0-11bd-b23e-10b96e40000d", "9774d56d682e549c"));
		Console.WriteLine("saved under " + DCPlatformID.SavePlatfromID_Key + ": " + PlayerPrefs.GetString(DCPlatformID.SavePlatfromID_Key));
		Console.WriteLine("only an Android id:             " + PlatformIdOn("", "9774d56d682e549c"));
		Console.WriteLine("neither (generated):            " + PlatformIdOn("", ""));
		Console.WriteLine("saved: " + PlayerPrefs.GetString(DCPlatformID.SavePlatfromID_Key));
		PlatformIdOn("38400000-8cf0-11bd-b23e-10b96e40000d", "");
		Console.WriteLine("next launch, the device's advertising id now 6f1c2a90-0000-4bcd-9e11-2b3c4d5e6f70: " + NextLaunchPlatformId("6f1c2a90-0000-4bcd-9e11-2b3c4d5e6f70"));
		Host.Boot();
		Console.WriteLine("off Android (" + Application.platform + "): \"" + DCPlatformID.instance.PlatformID + "\"");
	}

	/// <summary>The platform id of a fresh Android device with these ids.</summary>
	public static string PlatformIdOn(string _advertisingId, string _androidId)
	{
		Host.Boot();
		Application.platform = RuntimePlatform.Android;
		AndroidDevice.AdvertisingId = _advertisingId;
		AndroidDevice.AndroidId = _androidId;
		return DCPlatformID.instance.PlatformID;
	}

	/// <summary>The game starts again (a new DCPlatformID, PlayerPrefs kept) on the same device, whose advertising id has changed.</summary>
	public static string NextLaunchPlatformId(string _advertisingId)
	{
		UnityEngine.Object.DestroyImmediate(DCPlatformID.instance.gameObject);
		AndroidDevice.AdvertisingId = _advertisingId;
		return DCPlatformID.instance.PlatformID;
	}

	[Job("xigncode", "anti-cheat bridge: instance, calls to the activity (and none in jp / off Android), detection dialog, callbacks")]
	public static void Xigncode()
	{
		DCXigncodeMgr mgr = BootXigncode("device-settings-kr.json");
		Console.WriteLine("Instance: \"" + mgr.name + "\", same on the next call: " + (DCXigncodeMgr.Instance == mgr));
		foreach (string settings in new[] { "device-settings-kr.json", "device-settings-jp.json" })
		{
			foreach (RuntimePlatform platform in new[] { RuntimePlatform.Android, RuntimePlatform.WindowsPlayer })
			{
				string calls = string.Join(", ", BridgeCalls(settings, platform));
				Console.WriteLine(DCVersion.ServiceCountry + " on " + platform + ": activity received [" + calls + "]");
			}
		}

		BootXigncode("device-settings-kr.json");
		Global.instance.ServerApi.Pause();
		foreach (string report in new[] { "", "1001", "1001,speed,x", "1001,speedhack" })
		{
			DCUIDialog dialog = ReportHack(report);
			Console.WriteLine("HackDetected(\"" + report + "\"): " + (dialog == null ? "nothing opened" : "ErrorWindow \"" + dialog.MessageLabel.text + "\", scene lock " + (dialog.SceneLock != null)));
		}
		DCUIDialog open = (DCUIDialog)Global.SceneManager.GetSceneElement("ErrorWindow");
		GameObject sceneLock = open.SceneLock;
		Console.WriteLine("server API paused: " + Global.instance.ServerApi.IsPaused);
		open.OnYes();
		EngineHost.Tick();
		Console.WriteLine("Yes: window open " + (Global.SceneManager.GetSceneElement("ErrorWindow") != null) + ", scene lock " + (sceneLock != null) + ", server API paused " + Global.instance.ServerApi.IsPaused);

		DCXigncodeMgr.Instance.AndroidCallback_Cookie("cookie-1");
		DCXigncodeMgr.Instance.AndroidCallback_Cookie("cookie-2");
		DCXigncodeMgr.Instance.AndroidCallback_PackagePath("/data/app/game-1/base.apk");
		DCXigncodeMgr.Instance.AndroidCallback_PackagePath("/data/app/game-2/base.apk");
		Console.WriteLine("cookie " + DCXigncodeMgr.Instance.m_Cookie + ", package path " + DCXigncodeMgr.Instance.PackagePath);
	}

	/// <summary>A fresh engine with the settings document, the Xigncode and ErrorWindow placeholders registered; returns DCXigncodeMgr.Instance.</summary>
	public static DCXigncodeMgr BootXigncode(string _settings)
	{
		Host.Boot(_settings);
		GameObject prefab = EngineHost.CreatePrefab("Xigncode");
		prefab.AddComponent<DCXigncodeMgr>();
		EngineHost.RegisterResource("Prefab/System/Xigncode", prefab);
		Host.Dialog("ErrorWindow");
		return DCXigncodeMgr.Instance;
	}

	/// <summary>The calls the activity receives from SetUserInfo, SetSeed and the unique-id callback under these settings on this platform.</summary>
	public static List<string> BridgeCalls(string _settings, RuntimePlatform _platform)
	{
		DCXigncodeMgr mgr = BootXigncode(_settings);
		Application.platform = _platform;
		AndroidDevice.AdvertisingId = "38400000-8cf0-11bd-b23e-10b96e40000d";
		mgr.Android_SetUserInfo("user-1001");
		mgr.Android_SetSeed("seed-42");
		mgr.AndoridCallback_GetUniqueId("");
		return AndroidDevice.ActivityCalls.FindAll(c => c.StartsWith("Xigncode"));
	}

	/// <summary>The plug-in reports a detection (as the native side does, by SendMessage); returns the ErrorWindow then open, or null.</summary>
	public static DCUIDialog ReportHack(string _report)
	{
		DCXigncodeMgr.Instance.gameObject.SendMessage("AndroidCallback_HackDetected", _report);
		return Global.SceneManager.GetSceneElement("ErrorWindow") as DCUIDialog;
	}
}
