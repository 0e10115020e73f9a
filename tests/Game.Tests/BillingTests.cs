/*
 * Checks the cash shop and the package shop against the account and product data that
 * BillingJob.Boot loads; most cases boot first, directly or through OpenCashShop. Cases read and
 * change rows of the constant product table through Row, and a shop shows those changes once it is
 * opened or told to update. BillingJob.Press starts a purchase, which marks the slot as purchasing
 * and puts up a SceneLock object. The store's answer only lands on EngineHost.Tick, so checks on a
 * finished purchase come after a tick.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BillingTests
{
	/// <summary>
	/// Boots the given account file, then opens the cash shop. _focus is a product id the shop
	/// scrolls toward; 0 leaves the scroll at the start, as the focus cases below show.
	/// </summary>
	static DCBillingShopDlg OpenCashShop(string _account = "billing-account.json", int _focus = 0)
	{
		BillingJob.Boot(_account);
		return BillingJob.OpenShop(BillingJob.CashShop, _focus);
	}

	/// <summary>
	/// Returns the row that the shops read for a product id. Assigning to its fields changes what a
	/// shop opened or updated afterwards shows.
	/// </summary>
	static DCNetBillingProduct.Data Row(int _id)
	{
		return DCTableManager.Instance.GetConstTableData<DCNetBillingProduct.Data>(_id);
	}

	/// <summary>
	/// The purchase lock is detected only by an object named SceneLock being found in the scene.
	/// </summary>
	static bool Locked()
	{
		return GameObject.Find("SceneLock") != null;
	}

	[Fact]
	public void BillingJobShowsTheShopAndAnUnpaidPurchaseUnlocks()
	{
		// Focus 1006 lands on the same clamped offset, -910, as the last product, 1007.
		DCBillingShopDlg shop = OpenCashShop(_focus: 1006);
		Assert.Equal(7, shop.SlotContainer.GetChildList().Count);
		Assert.Equal(-910f, shop.m_ScrollView.transform.localPosition.x);
		// Slot 6 holds product 1007, the monthly pass whose remain_time drives the days-left text.
		Assert.Equal("Monthly Gold Pass | Sold out | prime $2.99 | no discount | 2 days left | button disabled", BillingJob.Describe(BillingJob.Slot(shop, 6)));
		// Pressing locks the scene at once. The unpaid store answer arrives only on the tick,
		// which then clears both the lock and the purchasing flag.
		BillingJob.Press(BillingJob.Slot(shop, 0));
		Assert.True(Locked() && BillingJob.Slot(shop, 0).IsPurchasing);
		EngineHost.Tick();
		Assert.False(Locked() || BillingJob.Slot(shop, 0).IsPurchasing);
	}

	[Fact]
	public void PackageJobShowsTheRowSetNamesCardsAndPlusMarks()
	{
		BillingJob.Boot("billing-account.json");
		// The lobby counts package updates, so the two OpenShop calls below give 2.
		DCLobbyScene lobby = Global.SceneManager.OpenElement("Lobby", DCScene.current, false) as DCLobbyScene;
		DCPackageShopDlg dlg = Global.SceneManager.OpenElement(BillingJob.PackageShop, DCScene.current, true) as DCPackageShopDlg;
		// Products of the popup shop: the first is laid out in one row, and the second in two rows
		// with five items, which leaves cell 5 hidden.
		DCBillingProduct[] packs = new DCBillingShop(EBillingShop.popup).GetCachedProducts(false);
		dlg.OpenShop(packs[0]);
		Assert.Equal("one-row cell 1: \"Gold\", item card GOLD x50000, plus", BillingJob.Cells(dlg)[1]);
		dlg.OpenShop(packs[1]);
		Assert.Equal(new[] {
			"two-row cell 0: \"Ariel the Swordmaster\", character card 101",
			"two-row cell 1: \"Diamond\", item card DIAMOND x500, plus",
			"two-row cell 2: \"Gold\", item card GOLD x100000, plus",
			"two-row cell 3: \"Evolution Stone\", item card ITEM_EVOL_MATERIAL x5",
			"two-row cell 4: \"Stamina Potion\", item card ITEM_MISC x3, plus",
			"two-row cell 5: hidden" }, BillingJob.Cells(dlg));
		Assert.Equal(2, lobby.PackageShopUpdateCount);
		// Opening a second package reuses the one slot instead of adding another.
		Assert.Single(dlg.RootSlot.transform.GetComponentsInChildren<DCPackageShopSlot>());
	}

	[Theory]
	[InlineData(1, "Monthly Diamond Pass | $4.99 | prime $4.99 | no discount | VAT included | button enabled")]
	[InlineData(3, "Weekend Special | $9.99 | prime $9.99 | no discount | Available for a limited time only | button enabled")]
	[InlineData(4, "Beginner Bundle | Sold out | prime $1.99 | no discount | VAT included | button disabled")]
	[InlineData(5, "1,200 Diamonds | $7.50 | prime $10.00 | -25% | no remain text | button enabled")]
	public void SlotShowsPriceOrSoldOutRemainTextDiscountAndButton(int _index, string _shown)
	{
		Assert.Equal(_shown, BillingJob.Describe(BillingJob.Slot(OpenCashShop(), _index)));
	}

	/// <summary>
	/// MonthlyFixed can be bought only before its single purchase, then reports its remain time.
	/// LimitCount can be bought while purchase_count is below purchase_limit and reports 0 seconds
	/// even with remain_time 500. FixedTerm can be bought while remain_time is above 0 and reports
	/// that value.
	/// </summary>
	[Theory]
	[InlineData(EBillingProductType.MonthlyFixed, 0, 1, 0, true, 0)]
	[InlineData(EBillingProductType.MonthlyFixed, 1, 1, 216000, false, 216000)]
	[InlineData(EBillingProductType.LimitCount, 2, 3, 500, true, 0)]
	[InlineData(EBillingProductType.LimitCount, 3, 3, 0, false, 0)]
	[InlineData(EBillingProductType.FixedTerm, 0, 1, 60, true, 60)]
	[InlineData(EBillingProductType.FixedTerm, 0, 1, 0, false, 0)]
	public void LimitedProductsArePurchasableByTheirLimitState(EBillingProductType _type, int _count, int _limit, int _remain, bool _purchasable, int _seconds)
	{
		// No shop is booted here; the limit rules come from the data row alone, through the
		// IDCPurchasable view.
		var product = (IDCPurchasable)DCBillingProduct.Create(new DCNetBillingProduct.Data { type = _type, purchase_count = _count, purchase_limit = _limit, remain_time = _remain });
		Assert.Equal(_purchasable, product.IsPurchasable());
		Assert.Equal(_seconds, product.GetRemainTimeToPurchase());
	}

	/// <summary>
	/// 216000 seconds is 2.5 days, shown as 3 days without quest 501 and 2 days with it. 43200
	/// seconds is half a day, shown as 1 day without the quest; with the quest it falls back to the
	/// VAT text.
	/// </summary>
	[Theory]
	[InlineData(216000, "2 days left", "3 days left")]
	[InlineData(43200, "VAT included", "1 days left")]
	public void MonthlyDaysCountTheDailyQuestAndRedrawWhenQuestsChange(int _remain, string _withQuest, string _withoutQuest)
	{
		BillingJob.Boot("billing-account.json");
		Row(1007).remain_time = _remain;
		UILabel remain = BillingJob.Slot(BillingJob.OpenShop(BillingJob.CashShop, 0), 6).RemainTimeForRepurchase;
		Assert.Equal(_withQuest, remain.text);
		// Removing quest 501 and posting the challenge event makes the open slot redraw. The label
		// fetched before is the one checked, with no reopening of the shop.
		Global.instance.Account.recordQuest.dic.Remove(501);
		Global.instance.Account.userQuest.m_DelegateChallange.PostEvent();
		Assert.Equal(_withoutQuest, remain.text);
	}

	/// <summary>
	/// (6.99 - 4.99) / 6.99 is about 0.286, which is truncated and shown as -28%. Equal prices give
	/// no discount, and the mark stays hidden.
	/// </summary>
	[Theory]
	[InlineData(4.99f, 6.99f, "-28%")]
	[InlineData(5f, 5f, null)]
	public void DiscountIsTheTruncatedPercentBelowThePrimePrice(float _price, float _prime, string _discount)
	{
		DCBillingShopSlot slot = BillingJob.Slot(OpenCashShop(), 0);
		slot.UpdateData(DCBillingProduct.Create(new DCNetBillingProduct.Data { atlas = "Atlas/Billing", price_value = _price, prime_price_value = _prime }));
		Assert.Equal(_discount != null, slot.DiscountMark.activeSelf);
		if (_discount != null)
			Assert.Equal(_discount, slot.Discount.text);
	}

	/// <summary>
	/// Ids up to 1003 leave the scroll at 0, 1004 moves it to -600, and 1007 stops at -910 rather
	/// than scrolling further.
	/// </summary>
	[Theory]
	[InlineData(0, 0f)]
	[InlineData(1003, 0f)]
	[InlineData(1004, -600f)]
	[InlineData(1007, -910f)]
	public void FocusScrollsPastTheFirstThreeCellsClampedNearTheEnd(int _focus, float _offset)
	{
		Assert.Equal(_offset, OpenCashShop(_focus: _focus).m_ScrollView.transform.localPosition.x);
	}

	[Fact]
	public void ASlotHiddenByAShorterListShowsAgainWhenTheListGrows()
	{
		DCBillingShopDlg shop = OpenCashShop();
		// Moving product 1007 to the popup shop makes the cash list one product shorter, so the
		// seventh slot is hidden rather than removed. Moving the row back shows the same slot
		// again.
		Row(1007).shop = EBillingShop.popup;
		shop.UpdateShop(true);
		Assert.False(BillingJob.Slot(shop, 6).gameObject.activeSelf);
		Row(1007).shop = EBillingShop.cash;
		shop.UpdateShop(true);
		Assert.True(BillingJob.Slot(shop, 6).gameObject.activeSelf);
	}

	[Fact]
	public void GuestConfirmsBeforeThePurchaseStarts()
	{
		// With the guest account, pressing opens a yes/no dialog instead of starting the purchase;
		// only OnYes starts it and takes the lock.
		DCBillingShopSlot slot = BillingJob.Slot(OpenCashShop("billing-guest.json"), 2);
		BillingJob.Press(slot);
		DCUIDialog confirm = Global.SceneManager.GetSceneElement("popup_dlg_yesno") as DCUIDialog;
		Assert.Equal("Purchases made as a guest can be lost. Buy anyway?", confirm.MessageLabel.text);
		Assert.False(slot.IsPurchasing || Locked());
		confirm.OnYes();
		Assert.True(slot.IsPurchasing && Locked());
	}

	/// <summary>
	/// On the default store, both platforms fail the unpaid purchase with result 1. A TStore
	/// setting fails it with ERROR_NO_STORE. No success event may fire in any case.
	/// </summary>
	[Theory]
	[InlineData(RuntimePlatform.Android, EIAPPlatform.Default, 1)]
	[InlineData(RuntimePlatform.IPhonePlayer, EIAPPlatform.Default, 1)]
	[InlineData(RuntimePlatform.Android, EIAPPlatform.TStore, DCIAPManager.ERROR_NO_STORE)]
	public void AnUnpaidPurchaseFailsAndUnlocksTheSlot(RuntimePlatform _platform, EIAPPlatform _iap, int _code)
	{
		DCBillingShopDlg shop = OpenCashShop();
		Application.platform = _platform;
		DCService.IAPPlatform = _iap;
		int failed = 0, succeeded = 0;
		// The handlers keep the last failure result and count successes; both are compared below
		// as one pair.
		Global.IAPManager.onInAppPurchaseFailed += (_id, _result, _message) => failed = _result;
		Global.IAPManager.onInAppPurchaseSuccess += _id => ++succeeded;
		try
		{
			BillingJob.Press(BillingJob.Slot(shop, 0));
			EngineHost.Tick();
		}
		finally
		{
			// DCService.IAPPlatform is static, so it is put back even if Press or Tick throws.
			// This keeps later cases on the default store.
			DCService.IAPPlatform = EIAPPlatform.Default;
		}
		Assert.Equal((_code, 0), (failed, succeeded));
		Assert.False(Locked() || BillingJob.Slot(shop, 0).IsPurchasing);
	}

	[Fact]
	public void APaidPurchaseRefreshesTheShop()
	{
		DCBillingShopDlg shop = OpenCashShop();
		BillingJob.Press(BillingJob.Slot(shop, 2));
		// Lets the pending "starter" purchase be paid, so the tick below completes it.
		AndroidInAppPurchaseManager.instance.PayNextPurchaseForTest("starter");
		Row(1003).purchase_count = 3;	// the limit state the server sends after the purchase
		// Before the tick the slot still shows its price. The new purchase_count of 3 appears only
		// after the tick, as sold out.
		Assert.Equal("$2.99", BillingJob.Slot(shop, 2).ProductPrice.text);
		EngineHost.Tick();
		Assert.EndsWith("Sold out | prime $2.99 | no discount | VAT included | button disabled", BillingJob.Describe(BillingJob.Slot(shop, 2)));
		Assert.False(Locked());
	}

	[Fact]
	public void ASecondPackageKeepsCardsOfTheSameTypeAndReplacesOthers()
	{
		BillingJob.Boot("billing-account.json");
		DCPackageShopDlg dlg = Global.SceneManager.OpenElement(BillingJob.PackageShop, DCScene.current, true) as DCPackageShopDlg;
		DCBillingProduct hero = new DCBillingShop(EBillingShop.popup).GetCachedProducts(false)[1];
		dlg.OpenShop(hero);
		DCPackageShopSlot slot = dlg.RootSlot.transform.GetChild(0).GetComponent<DCPackageShopSlot>();
		GameObject[] before = slot.ListItems2Row.Take(3).Select(c => c.RootItem.transform.GetChild(0).gameObject).ToArray();
		// Cell 0 turns from the character into the Diamond item, and cell 1 stays a Diamond item
		// card. Cell 2 turns from the Gold item into the character.
		DCItem.Item[] items = { hero.Items[1], hero.Items[1], hero.Items[0], hero.Items[3], hero.Items[4], hero.Items[2] };
		dlg.OpenShop(DCBillingProduct.Create(new DCNetBillingProduct.Data { items = items }));
		// The tick lets the end-of-frame destruction of replaced cards happen, so they compare
		// equal to null.
		EngineHost.Tick();
		GameObject[] after = slot.ListItems2Row.Take(3).Select(c => c.RootItem.transform.GetChild(0).gameObject).ToArray();
		Assert.Equal(new[] { false, true, false }, before.Select((b, i) => b == after[i]));
		Assert.Equal(new[] { true, false, true }, before.Select(b => b == null));
		Assert.Equal(101, after[2].GetComponent<DCCharCard>().IdCharacter);
		// The marks follow cell position, not the item: cells 0 and 3 lack the plus, as in the
		// first package.
		Assert.Equal("-++-++", string.Concat(slot.ListItems2Row.Select(c => c.PlusMark.activeSelf ? "+" : "-")));
	}
}
