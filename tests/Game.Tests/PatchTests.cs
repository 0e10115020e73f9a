using System.Collections.Generic;
using UnityEngine;
using Xunit;
using ErrorType = DCErrorHandling.DCError.ErrorType;

public class PatchTests
{
	[Fact]
	public void PatchDownloadsEveryBundleThenOpensLogin()
	{
		PatchJob.Boot("patch");
		List<string> screen = PatchJob.Patch();

		Assert.Contains(screen, line => line.Contains("total \"Downloading 3/3\", download \"100%\", bar 1.00"));
		Assert.EndsWith(": level login loaded", screen[screen.Count - 1]);
		Assert.Equal(6, Global.PatchManager.AssetHashTable.Count);
		Assert.Equal(3, Global.PatchManager.LocalAssetBundleVersion);
		Assert.Equal(DCSetting.FixedFrameRate, Global.DCSetting.TargetFrameRate);
	}

	// characters depends on UIAtlas before common includes it; lobby depends on Font after common includes it
	[Theory]
	[InlineData("Assets/Common/UIAtlas", "common")]
	[InlineData("Assets/Common/Font", "common")]
	[InlineData("Assets/Characters/Shared", "characters")]
	public void AnIncludeBeatsADependencyInTheAssetTable(string _path, string _bundle)
	{
		PatchJob.Boot("patch");
		PatchJob.Patch();

		Assert.Equal(_bundle, Global.PatchManager.AssetHashTable[_path]);
	}

	[Theory]
	[InlineData(true, "Assets/Characters/Hero", false, ErrorType.SUCCESS, "common,characters")]
	[InlineData(true, "Assets/Characters/Nobody", false, ErrorType.ASSET_PATH_IS_NOT_FOUND, "")]
	[InlineData(true, "Assets/Characters/Villain", false, ErrorType.FAILED_TO_LOAD_ASSET_FROM_ASSETBUNDLE, "")]
	[InlineData(true, "Assets/Scenes/Lobby", true, ErrorType.SUCCESS, "lobby")]
	[InlineData(false, "Assets/Characters/Hero", false, ErrorType.PATCH_MANAGER_IS_NOT_INIT, "")]
	public void LoadsFromTheBundles(bool _patched, string _path, bool _scene, ErrorType _error, string _bundles)
	{
		PatchJob.Boot("patch");
		if (_patched)
			PatchJob.Patch();

		DCLoadingRequest request = PatchJob.Load(_path, _scene);

		Assert.Equal(_error, request.Error);
		Assert.Equal(_bundles, string.Join(",", request.LoadedAssetBundles));
		if (_scene)
			Assert.IsType<AssetBundle>(request.LoadedObject);
		else if (_error == ErrorType.SUCCESS)
			Assert.Equal("Hero", request.LoadedObject.name);
		else
			Assert.Null(request.LoadedObject);
	}

	[Theory]
	[InlineData("patch-none", ErrorType.FAILED_TO_GET_VERSION_FROM_PATCHSERVER, false)]
	[InlineData("patch-badversion", ErrorType.FAILED_TO_READ_VERSION_FROM_PATCHSERVER, false)]
	[InlineData("patch-nolist", ErrorType.FAILED_TO_DOWNLOADMANAGER_INIT, true)]
	[InlineData("patch-nobundle", ErrorType.FAILED_TO_LOAD_ASSETBUNDLE, false)]
	public void AFailedPatchShowsItsCodeAndOkRetries(string _folder, ErrorType _error, bool _afterTheTimeout)
	{
		PatchJob.Boot(_folder);
		List<string> screen = PatchJob.Patch();

		string popup = "popup popup_dlg_ok: " + Global.Localization.GetString("patch_text_fail", (int)_error);
		string last = screen[screen.Count - 1];
		Assert.EndsWith(popup, last);
		// the bundle list is awaited 10 s of engine time (100 frames) before it fails
		Assert.Equal(_afterTheTimeout, int.Parse(last.Split(' ')[1].TrimEnd(':')) > 100);
		Assert.Null(Global.PatchManager.AssetHashTable);
		Assert.NotEqual("login", Application.loadedLevelName);

		PatchJob.Popup().OnYes();
		screen = PatchJob.Watch();

		Assert.StartsWith("frame 1: total \"" + Global.Localization.GetString("patch_text_check"), screen[0]);
		Assert.EndsWith(popup, screen[screen.Count - 1]);
	}

	[Fact]
	public void UnreadableSettingsShowTheServerUnstablePopupWithALock()
	{
		PatchJob.Boot(null);
		List<string> screen = PatchJob.Patch();

		Assert.Equal("frame 1: popup ErrorWindow: " + Global.Localization.GetString("ui_text_server_unstable"), screen[0]);
		Assert.True(GameObject.Find("SceneLock"));
		Assert.Null(Global.PatchManager.AssetHashTable);
	}
}
