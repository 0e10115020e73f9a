/*
 * Tests the VIP panel's text and progress bar, the mileage math between levels, how the benefit
 * window opens from two places, and the refund-terms web view. Every test but the last calls
 * VipJob.Boot first.
 */
using UnityEngine;
using Xunit;

public class VipTests
{
	[Theory]
	[InlineData(3, 750, "\"VIP 3\" | \"250 more mileage to reach VIP 4\" | bar 0.38 | 750/1000")]
	[InlineData(5, 1600, "\"VIP 5\" | \"You have reached the highest VIP level.\" | bar 1.00 | 1600/1500")]
	public void PanelShowsGoalBelowTopLevelAndMaxTextAtTop(int _level, int _mileage, string _shown)
	{
		VipJob.Boot();
		DCUIUserVIP panel = VipJob.OpenPanel();
		VipJob.SetWhileDisabled(panel, _level, _mileage);
		Assert.Equal(_shown, VipJob.Screen(panel));
	}

	[Fact]
	public void PanelRedrawsOnChangeOnlyWhileEnabled()
	{
		VipJob.Boot();
		DCUIUserVIP panel = VipJob.OpenPanel();
		Global.instance.Account.userInfo.mileage = 70;
		// Setting mileage while the panel is active redraws it at once.
		Assert.Equal("70/100", panel.MileageInProgress.text);
		panel.gameObject.SetActive(false);
		Global.instance.Account.userInfo.vip_level = 2;
		Global.instance.Account.userInfo.mileage = 400;
		Assert.Equal("VIP 0", panel.UserVIPLevel.text);
		Assert.Equal("70/100", panel.MileageInProgress.text);
		panel.gameObject.SetActive(true);
		// The level 2 need is 300, so the bar is (400-300)/(600-300) ≈ 0.33.
		Assert.Equal("\"VIP 2\" | \"200 more mileage to reach VIP 3\" | bar 0.33 | 400/600", VipJob.Screen(panel));
	}

	[Theory]
	[InlineData(3, 600, 0f, 400)]
	[InlineData(3, 800, 0.5f, 200)]
	[InlineData(3, 1200, 1f, 0)]
	[InlineData(5, 1600, 1f, 0)]
	public void MileageRatioRunsFromThisLevelsNeedToTheNext(int _level, int _mileage, float _ratio, int _stillNeeded)
	{
		VipJob.Boot();
		DCVIPMileage vip = new DCVIPMileage(_level);
		Assert.Equal(_ratio, vip.GetMileageRatio(_level, _mileage), 3);
		Assert.Equal(_stillNeeded, vip.GetRequiredMileageFromCurVIPToNextVIP(_level, _mileage));
	}

	[Fact]
	public void BenefitWindowHidesBuyButtonOnlyFromThePanel()
	{
		VipJob.Boot();
		VipJob.Press(VipJob.OpenPanel(), "OnClickVIPBenefit");
		Assert.Equal("Window_Billing_Vip (parameter OpenParameter, buy button hidden)", VipJob.BenefitWindow());
		Global.SceneManager.GetSceneElement("Window_Billing_Vip").Close(true);
		Global.instance.Account.userInfo.vip_level = 4;
		DCUIVipUpDlg notice = VipJob.OpenLevelUpNotice();
		Assert.Equal("Congratulations! You are now VIP 4.", notice.LevelUpDesc.text);
		VipJob.Press(notice, "onVipBenefitClick");
		// Pressing the notice's benefit button closes the notice, and the window it opens keeps
		// its buy button.
		Assert.Null(Global.SceneManager.GetSceneElement(VipJob.LevelUpNotice));
		Assert.Equal("Window_Billing_Vip (parameter none, buy button shown)", VipJob.BenefitWindow());
	}

	[Fact]
	public void RefundTermsOpenTheAgreementPageFromDocUrl()
	{
		UniWebView webView = VipJob.ShowRefundTerms();
		Assert.Equal("http://127.0.0.1:8080/doc/agreement.html#refund", webView.Url);
		Assert.Equal(EWVFrameType.PopupToolBar, (EWVFrameType)webView.FrameType);
		Assert.Equal(EWVHideType.Hide_No, (EWVHideType)webView.HideType);
	}
}
