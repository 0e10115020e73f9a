using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>The VIP panel (DCUIUserVIP), the VIP level-up notice (DCUIVipUpDlg) and the refund terms webview.</summary>
public static class VipJob
{
	/// <summary>The element name the level-up notice's prefab is registered under.</summary>
	public const string LevelUpNotice = "Popup_VipUp";

	[Job("vip", "VIP panel at levels 0, 3 and the top, its redraws, the benefit window and the level-up notice")]
	public static void Run()
	{
		Boot();
		DCUserInfo user = Global.instance.Account.userInfo;
		DCUIUserVIP panel = OpenPanel();
		Print("VIP 0, mileage 40", Screen(panel));
		SetWhileDisabled(panel, 3, 750);
		Print("VIP 3, mileage 750", Screen(panel));
		user.mileage = 850;
		Print("mileage 850 (enabled)", Screen(panel));
		panel.gameObject.SetActive(false);
		user.mileage = 950;
		Print("mileage 950 (disabled)", Screen(panel));
		panel.gameObject.SetActive(true);
		Print("enabled again", Screen(panel));

		user.mileage = 1000;
		user.vip_level = 4;
		Print("level up to VIP 4", Screen(panel));
		DCUIVipUpDlg notice = OpenLevelUpNotice();
		Print("level-up notice", "\"" + notice.LevelUpDesc.text + "\"");
		Press(notice, "onVipBenefitClick");
		EngineHost.Tick();
		Print("notice's benefit click", "notice " + (notice == null ? "closed" : "open") + ", opens " + BenefitWindow());

		SetWhileDisabled(panel, 5, 1600);
		Print("VIP 5 (top), mileage 1600", Screen(panel));
		Press(panel, "OnClickVIPBenefit");
		Print("panel's benefit click", "opens " + BenefitWindow());
	}

	private static void Print(string _what, string _shown)
	{
		Console.WriteLine((_what + ":").PadRight(28) + _shown);
	}

	[Job("withdrawal", "refund terms: the webview page the subscription withdrawal detail opens")]
	public static void RunWithdrawal()
	{
		UniWebView webView = ShowRefundTerms();
		Print("webview url", webView.Url);
		Print("frame type", ((EWVFrameType)webView.FrameType).ToString());
		Print("hide type", ((EWVHideType)webView.HideType).ToString());
	}

	/// <summary>Boots with the VIP table and account, and registers the two element placeholders.</summary>
	public static void Boot()
	{
		Host.Boot("settings.json", "vip-tables.json", "vip-account.json");
		DCUIVipbenefit window = Host.Element<DCUIVipbenefit>("Window_Billing_Vip");
		window.BuyButton = Host.Child(window.gameObject, "BuyButton");
		DCUIVipUpDlg notice = Host.Element<DCUIVipUpDlg>(LevelUpNotice);
		notice.LevelUpDesc = Host.Child<UILabel>(notice.gameObject, "LevelUpDesc");
	}

	/// <summary>The panel as a screen holds it: its labels and bar, made live (enabled) at once.</summary>
	public static DCUIUserVIP OpenPanel()
	{
		GameObject prefab = EngineHost.CreatePrefab("UserVIP");
		DCUIUserVIP panel = prefab.AddComponent<DCUIUserVIP>();
		panel.UserVIPLevel = Host.Child<UILabel>(prefab, "UserVIPLevel");
		panel.DescUPToNextVIP = Host.Child<UILabel>(prefab, "DescUPToNextVIP");
		panel.VIPMileageProgress = Host.Child<UIProgressBar>(prefab, "VIPMileageProgress");
		panel.MileageInProgress = Host.Child<UILabel>(prefab, "MileageInProgress");
		return UnityEngine.Object.Instantiate(prefab).GetComponent<DCUIUserVIP>();
	}

	/// <summary>What the panel shows: level, goal text, bar, mileage.</summary>
	public static string Screen(DCUIUserVIP _panel)
	{
		return "\"" + _panel.UserVIPLevel.text + "\" | \"" + _panel.DescUPToNextVIP.text + "\" | bar "
			+ _panel.VIPMileageProgress.value.ToString("0.00") + " | " + _panel.MileageInProgress.text;
	}

	/// <summary>The account's VIP state as a server answer sets it, while the panel is hidden; then shown.</summary>
	public static void SetWhileDisabled(DCUIUserVIP _panel, int _level, int _mileage)
	{
		_panel.gameObject.SetActive(false);
		Global.instance.Account.userInfo.vip_level = _level;
		Global.instance.Account.userInfo.mileage = _mileage;
		_panel.gameObject.SetActive(true);
	}

	/// <summary>Opens the level-up notice as the game does once the new level is stored.</summary>
	public static DCUIVipUpDlg OpenLevelUpNotice()
	{
		return Global.SceneManager.OpenElement(LevelUpNotice, DCScene.current, true) as DCUIVipUpDlg;
	}

	/// <summary>The newest open benefit window: whether it got a parameter and shows its buy button.</summary>
	public static string BenefitWindow()
	{
		DCUIVipbenefit window = Global.SceneManager.GetSceneElement("Window_Billing_Vip") as DCUIVipbenefit;
		if (window == null)
			return "nothing";
		return "Window_Billing_Vip (parameter " + (window.Param == null ? "none" : window.Param.GetType().Name)
			+ ", buy button " + (window.BuyButton.activeSelf ? "shown" : "hidden") + ")";
	}

	/// <summary>Boots, presses the withdrawal terms' detail button and returns the webview shown.</summary>
	public static UniWebView ShowRefundTerms()
	{
		Host.Boot();
		Press(new GameObject("SubscriptionWithdrawal").AddComponent<DCUISubscriptionWithdrawal>(), "OnClickDetail");
		GameObject webView = GameObject.Find("UniWebView");
		return webView == null ? null : webView.GetComponent<UniWebView>();
	}

	/// <summary>A click on an NGUI button wired to the method.</summary>
	public static void Press(MonoBehaviour _target, string _method)
	{
		EventDelegate.Execute(new List<EventDelegate> { new EventDelegate(_target, _method) });
	}
}
