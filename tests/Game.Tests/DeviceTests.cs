/*
 * Checks the device-side jobs driven through DeviceJob. These are Android permission requests and
 * their callbacks, the platform id chosen from the advertising or Android id and stored in
 * PlayerPrefs, and the Xigncode bridge calls with their hack reports. DeviceJob.Ran collects the
 * callbacks that have run. AndroidDevice.ActivityCalls and EngineHost.Logs record what reached the
 * device or the log, and Application.platform selects the platform for a case. DeviceJob.Request
 * delivers its answer before it returns, while CheckPermission and the hack-report dialog finish
 * only on EngineHost.Tick.
 */
using UnityEngine;
using Xunit;

public class DeviceTests
{
	[Fact]
	public void PermissionJobGrantsOneRequestAndRefusesTheOther()
	{
		// After Init, the booted device reports GET_ACCOUNTS granted and READ_PHONE_STATE refused.
		DCAndroidPermission permission = DeviceJob.BootPermissionDevice();
		permission.Init();
		Assert.True(permission.GetPermissionState(DCAndroidNativePermission.GET_ACCOUNTS));
		Assert.False(permission.GetPermissionState(DCAndroidNativePermission.READ_PHONE_STATE));

		DeviceJob.Request(permission, DCAndroidNativePermission.READ_PHONE_STATE);
		Assert.Equal(new[] { "ok(READ_PHONE_STATE)" }, DeviceJob.Ran);
		Assert.True(permission.GetPermissionState(DCAndroidNativePermission.READ_PHONE_STATE));
		// WaitSign stays true after a granted request and turns false after the refusal below.
		Assert.True(permission.WaitSign);

		// the fail callback of the granted request stays registered and runs with the refusal
		DeviceJob.Request(permission, DCAndroidNativePermission.WRITE_EXTERNAL_STORAGE);
		Assert.Equal(new[] { "fail(READ_PHONE_STATE)", "fail(WRITE_EXTERNAL_STORAGE)" }, DeviceJob.Ran);
		Assert.False(permission.GetPermissionState(DCAndroidNativePermission.WRITE_EXTERNAL_STORAGE));
		Assert.False(permission.WaitSign);
	}

	[Fact]
	public void TheSuccessCallbackSeesThePermissionGranted()
	{
		DCAndroidPermission permission = DeviceJob.BootPermissionDevice();
		bool granted = false;
		// The state is read inside the success callback, so this passes only if the state is set
		// before the callbacks run. The answer arrives on the tick.
		permission.CheckPermission(DCAndroidNativePermission.READ_PHONE_STATE, () => granted = permission.GetPermissionState(DCAndroidNativePermission.READ_PHONE_STATE));
		EngineHost.Tick();
		Assert.True(granted);
	}

	[Fact]
	public void PermissionAnswerOfAnUnknownStringRunsCallbacksAndChangesNoState()
	{
		DCAndroidPermission permission = DeviceJob.BootPermissionDevice();
		permission.Init();
		permission.CheckPermission(() => DeviceJob.Ran.Add("ok"));
		// Clearing here leaves only what the answer below runs.
		DeviceJob.Ran.Clear();
		// An unknown permission string still runs the pending success callback and leaves WaitSign
		// true, but changes no state.
		permission.gameObject.SendMessage("CompletePermission", "android.permission.CAMERA");
		Assert.Equal(new[] { "ok" }, DeviceJob.Ran);
		Assert.True(permission.WaitSign);
		// Every value from WRITE_EXTERNAL_STORAGE up to, but not including, count stays refused.
		for (var p = DCAndroidNativePermission.WRITE_EXTERNAL_STORAGE; p < DCAndroidNativePermission.count; ++p)
			Assert.False(permission.GetPermissionState(p));
	}

	/// <summary>
	/// Asking for count on Android reaches nothing and logs no error. On Windows, a real permission
	/// fails inside the AndroidJavaClass call, which logs an error and leaves WaitSign true.
	/// Neither case runs a callback or opens the permission info view.
	/// </summary>
	[Theory]
	[InlineData(RuntimePlatform.Android, DCAndroidNativePermission.count, false)]
	[InlineData(RuntimePlatform.WindowsPlayer, DCAndroidNativePermission.GET_ACCOUNTS, true)]
	public void PermissionRequestThatReachesNoDeviceRunsNoCallback(RuntimePlatform _platform, DCAndroidNativePermission _asked, bool _failedInside)
	{
		DCAndroidPermission permission = DeviceJob.BootPermissionDevice();
		Application.platform = _platform;
		DeviceJob.Request(permission, _asked);
		Assert.Empty(DeviceJob.Ran);
		Assert.Empty(AndroidDevice.ActivityCalls.FindAll(c => c.StartsWith("PermissionInfoView")));
		Assert.Equal(_failedInside, permission.WaitSign);
		Assert.Equal(_failedInside, EngineHost.Logs.Exists(l => l.StartsWith("[Error] AndroidJavaClass")));
	}

	/// <summary>
	/// A non-empty advertising id wins, then the Android id. With both empty, a generated id of
	/// digits and dots is used, optionally followed by a dash and digits. Each result is saved
	/// under SavePlatfromID_Key.
	/// </summary>
	[Theory]
	[InlineData("ad-1", "android-1", "ad-1")]
	[InlineData("", "android-1", "android-1")]
	[InlineData("", "", null)]
	public void PlatformIdTakesAdvertisingIdElseAndroidIdElseGeneratesAndSavesIt(string _ad, string _android, string _expected)
	{
		string id = DeviceJob.PlatformIdOn(_ad, _android);
		if (_expected != null)
			Assert.Equal(_expected, id);
		else
			Assert.Matches(@"^[0-9.]+-?[0-9]+$", id);
		Assert.Equal(id, PlayerPrefs.GetString(DCPlatformID.SavePlatfromID_Key));
	}

	[Fact]
	public void PlatformIdIsReusedFromPlayerPrefsAndEmptyOffAndroid()
	{
		DeviceJob.PlatformIdOn("ad-1", "");
		// The next launch offers a different advertising id but gets the saved one back.
		Assert.Equal("ad-1", DeviceJob.NextLaunchPlatformId("ad-2"));
		// A plain Host.Boot, without DeviceJob's device setup, leaves the id empty.
		Host.Boot();
		Assert.Equal("", DCPlatformID.instance.PlatformID);
	}

	[Fact]
	public void XigncodeJobReachesTheActivityWithThePlatformId()
	{
		DCXigncodeMgr mgr = DeviceJob.BootXigncode("device-settings-kr.json");
		Assert.Same(mgr, DCXigncodeMgr.Instance);
		// The expected calls set the user, pass the cookie seed, then set the user again with the
		// platform id.
		Assert.Equal(new[] { "XigncodeClientSetUserInfo(user-1001)", "XigncodeCookie2(seed-42)", "XigncodeClientSetUserInfo(38400000-8cf0-11bd-b23e-10b96e40000d)" },
			DeviceJob.BridgeCalls("device-settings-kr.json", RuntimePlatform.Android));
	}

	[Theory]
	[InlineData("device-settings-jp.json", RuntimePlatform.Android)]
	[InlineData("device-settings-kr.json", RuntimePlatform.WindowsPlayer)]
	public void XigncodeCallsNothingInJapanOrOffAndroid(string _settings, RuntimePlatform _platform)
	{
		Assert.Empty(DeviceJob.BridgeCalls(_settings, _platform));
	}

	[Fact]
	public void HackReportLocksUntilYesThenResumesTheServerApi()
	{
		DeviceJob.BootXigncode("device-settings-kr.json");
		// The server API is paused first, so the case can show that confirming the report resumes
		// it.
		Global.instance.ServerApi.Pause();
		DCUIDialog dialog = DeviceJob.ReportHack("1001,speedhack");
		// The lock is kept before OnYes, so the same reference compares equal to null once the
		// tick destroys it.
		GameObject sceneLock = dialog.SceneLock;
		Assert.Equal("Xingcode => 1001,speedhack", dialog.MessageLabel.text);
		Assert.True(sceneLock != null);
		dialog.OnYes();
		EngineHost.Tick();
		Assert.True(sceneLock == null);
		Assert.Null(Global.SceneManager.GetSceneElement("ErrorWindow"));
		Assert.False(Global.instance.ServerApi.IsPaused);
	}

	/// <summary>
	/// An empty report, or one without a comma-separated second part, returns no dialog and puts up
	/// no lock.
	/// </summary>
	[Theory]
	[InlineData("")]
	[InlineData("1001")]
	public void MalformedHackReportOpensNothing(string _report)
	{
		DeviceJob.BootXigncode("device-settings-kr.json");
		Assert.Null(DeviceJob.ReportHack(_report));
		Assert.Null(GameObject.Find("SceneLock"));
	}
}
