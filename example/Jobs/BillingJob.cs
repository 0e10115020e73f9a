/*
 * Drives the billing screens without a person and prints what they show. Boot resets the engine
 * through Host, loads the billing tables and an account document, and sets the platform to
 * Android. It also builds the prefabs the scene manager loads by path, so each job starts from
 * fresh state. Every Boot creates a new Global whose Awake makes a new IAPManager, so the failure
 * listener has to be added again after each Boot. The print helpers read slots back through the
 * fields RegisterPrefabs wires, so any field they read needs a child there.
 */
using System;
using UnityEngine;

/// <summary>
/// The billing shop strip (DCBillingShopDlg and its slots) and the package shop (DCPackageShopDlg): the
/// engine's part registers their placeholder prefabs, opens them, presses buttons and prints the slots.
/// </summary>
public static class BillingJob
{
	/// <summary>
	/// These names are both the element names opened below and the resource keys RegisterPrefabs
	/// registers under m_Path_UI.
	/// </summary>
	public const string CashShop = "Window_Billing";
	public const string PopupShop = "Popup_Billing";
	public const string PackageShop = "Popup_PackageShop";

	[Job("billing", "billing shop: every product slot, the focus scroll, an unpaid purchase as a member and as a guest, the popup shop")]
	public static void Run()
	{
		Boot("billing-account.json");
		// This hooks the IAPManager of this Boot only; the one from an earlier Boot stays unheard.
		Global.IAPManager.onInAppPurchaseFailed += PrintFailure;
		// 1006 is passed as m_IdProduct; the scroll offset PrintShop prints afterwards shows where
		// the focus left the strip.
		DCBillingShopDlg shop = OpenShop(CashShop, 1006);
		Console.WriteLine("cash shop, focus on product 1006:");
		PrintShop(shop);

		Console.WriteLine("member presses \"" + Slot(shop, 0).ProductTitle.text + "\":");
		Press(Slot(shop, 0));
		PrintPurchase("pressed", Slot(shop, 0));
		// Printing before and after one tick separates what the press does at once from what waits
		// for the next frame.
		EngineHost.Tick();
		PrintPurchase("next frame", Slot(shop, 0));

		// The second Boot replaces the member's engine, so the shop is opened again rather than
		// reused.
		Boot("billing-guest.json");
		Global.IAPManager.onInAppPurchaseFailed += PrintFailure;
		shop = OpenShop(CashShop, 0);
		Console.WriteLine("guest presses \"" + Slot(shop, 2).ProductTitle.text + "\":");
		Press(Slot(shop, 2));
		// The guest's press is expected to leave this yes/no dialog open; if it does not, the cast
		// gives null and the next line throws.
		DCUIDialog confirm = Global.SceneManager.GetSceneElement("popup_dlg_yesno") as DCUIDialog;
		Console.WriteLine("  dialog popup_dlg_yesno: \"" + confirm.MessageLabel.text + "\"");
		PrintPurchase("pressed", Slot(shop, 2));
		// OnYes runs the dialog's YesCallback and closes it when the callback returns true or none
		// is set.
		confirm.OnYes();
		PrintPurchase("Yes pressed", Slot(shop, 2));
		EngineHost.Tick();
		PrintPurchase("next frame", Slot(shop, 2));

		Console.WriteLine("popup shop:");
		PrintShop(OpenShop(PopupShop, 0));
	}

	[Job("package", "package shop: a 2-item then a 5-item package, the row set, each cell's name, card and plus mark")]
	public static void RunPackage()
	{
		Boot("billing-account.json");
		// The lobby opens first so its PackageShopUpdateCount can be read after each package.
		DCLobbyScene lobby = Global.SceneManager.OpenElement("Lobby", DCScene.current, false) as DCLobbyScene;
		DCPackageShopDlg dlg = Global.SceneManager.OpenElement(PackageShop, DCScene.current, true) as DCPackageShopDlg;
		// Each product is opened in the same dialog in turn, so the second printout shows the
		// cells redrawn over the first.
		foreach (DCBillingProduct product in new DCBillingShop(EBillingShop.popup).GetCachedProducts(false))
		{
			dlg.OpenShop(product);
			EngineHost.Tick();
			Console.WriteLine("OpenShop \"" + product.ProductTitle + "\" (" + product.Items.Length + " items):");
			// The dialog's first RootSlot child carries both DCBillingShopSlot and
			// DCPackageShopSlot, since RegisterPrefabs puts both on one prefab.
			DCBillingShopSlot shopSlot = dlg.RootSlot.transform.GetChild(0).GetComponent<DCBillingShopSlot>();
			Console.WriteLine("  price " + shopSlot.ProductPrice.text + ", button " + (shopSlot.PurchaseButton.isEnabled ? "enabled" : "disabled"));
			foreach (string line in Cells(dlg))
				Console.WriteLine("  " + line);
			Console.WriteLine("  lobby package updates: " + lobby.PackageShopUpdateCount + ", purchasing: " + dlg.IsPurchasing());
		}
	}

	/// <summary>A fresh engine with the billing documents and prefabs, on an Android device with its store.</summary>
	public static Global Boot(string _account)
	{
		Global global = Host.Boot("settings.json", "billing-tables.json", _account);
		// This is set after Host.Boot, so Global's Awake ran under the earlier platform; only code
		// that reads it later sees Android.
		Application.platform = RuntimePlatform.Android;
		RegisterPrefabs();
		// UI Root starts empty; PrintPurchase counts its children to tell whether the processing
		// mark is shown, so it must exist before any press.
		new GameObject("UI Root");
		return global;
	}

	public static DCBillingShopDlg OpenShop(string _name, int _focusProduct)
	{
		return Global.SceneManager.OpenElement(_name, DCScene.current, true, new DCBillingShopSceneParam { m_IdProduct = _focusProduct }) as DCBillingShopDlg;
	}

	public static DCBillingShopSlot Slot(DCBillingShopDlg _shop, int _index)
	{
		return _shop.SlotContainer.GetChild(_index).GetComponent<DCBillingShopSlot>();
	}

	/// <summary>A person's press on the slot's purchase button: nothing when the button is disabled.</summary>
	public static void Press(DCBillingShopSlot _slot)
	{
		// Execute runs the onClick list directly, so this isEnabled check is what keeps a disabled
		// button from acting.
		if (_slot.PurchaseButton.isEnabled)
			EventDelegate.Execute(_slot.PurchaseButton.onClick);
	}

	/// <summary>What a slot shows: title | price | prime price | discount | remain text | button.</summary>
	public static string Describe(DCBillingShopSlot _slot)
	{
		string remain = _slot.RemainTimeForRepurchase.text;
		// The discount label is read only while DiscountMark is active, and an empty remain label
		// prints as words so the column never looks blank.
		return _slot.ProductTitle.text + " | " + _slot.ProductPrice.text + " | prime " + _slot.ProductPrimePrice.text
			+ " | " + (_slot.DiscountMark.activeSelf ? _slot.Discount.text : "no discount") + " | " + (remain == "" ? "no remain text" : remain)
			+ " | button " + (_slot.PurchaseButton.isEnabled ? "enabled" : "disabled");
	}

	/// <summary>Each cell of the package slot's row set shown: name, card and plus mark.</summary>
	public static string[] Cells(DCPackageShopDlg _dlg)
	{
		DCPackageShopSlot slot = _dlg.RootSlot.transform.GetChild(0).GetComponent<DCPackageShopSlot>();
		// The active layer picks the cells: 3 for one row, 6 for two, as ItemCells built them.
		// With two rows, six lines come back, hidden cells included.
		bool oneRow = slot.ListItemsLayer1Row.activeSelf;
		DCPackageItemSlot[] cells = oneRow ? slot.ListItems1Row : slot.ListItems2Row;
		string[] lines = new string[cells.Length];
		for (int i = 0; i < cells.Length; ++i)
		{
			DCPackageItemSlot cell = cells[i];
			string card = "hidden";
			if (cell.RootItem.activeSelf)
			{
				// The card is RootItem's first child. DCCharCard marks a character card; anything
				// else is read as DCUserItemCard, so a GOLD item of count 3 with its stack count
				// shown reads "item card GOLD x3".
				DCCharCard charCard = cell.RootItem.transform.GetChild(0).GetComponent<DCCharCard>();
				DCUserItemCard itemCard = cell.RootItem.transform.GetChild(0).GetComponent<DCUserItemCard>();
				card = charCard ? "character card " + charCard.IdCharacter : "item card " + itemCard.ItemType + (itemCard.StackCountVisible ? " x" + itemCard.Count : "");
				card = "\"" + cell.ItemName.text + "\", " + card + (cell.PlusMark.activeSelf ? ", plus" : "");
			}
			lines[i] = (oneRow ? "one-row" : "two-row") + " cell " + i + ": " + card;
		}
		return lines;
	}

	static void PrintShop(DCBillingShopDlg _shop)
	{
		foreach (Transform child in _shop.SlotContainer.GetChildList())
			Console.WriteLine("  x " + child.localPosition.x + ": " + Describe(child.GetComponent<DCBillingShopSlot>()));
		Console.WriteLine("  scroll offset " + _shop.m_ScrollView.transform.localPosition.x);
	}

	static void PrintFailure(string _marketProductId, int _code, string _message)
	{
		Console.WriteLine("  the store answers " + _marketProductId + ": failed " + _code + " (" + _message + ")");
	}

	static void PrintPurchase(string _when, DCBillingShopSlot _slot)
	{
		// The scene lock is found by its object name, so this line reports on any object named
		// SceneLock.
		Console.WriteLine("  " + _when + ": scene lock " + (GameObject.Find("SceneLock") != null ? "on" : "off")
			+ ", processing mark " + (GameObject.Find("UI Root").transform.childCount > 0 ? "shown" : "none") + ", purchasing " + _slot.IsPurchasing);
	}

	/// <summary>The placeholder prefabs the billing screens load: each a GameObject with the component looked up and the children its fields point at.</summary>
	static void RegisterPrefabs()
	{
		string ui = Global.SceneManager.m_Path_UI;
		// Both shops share one dialog layout and differ only in their name and BillingShopType.
		foreach (var shop in new[] { (CashShop, EBillingShop.cash), (PopupShop, EBillingShop.popup) })
		{
			DCBillingShopDlg dlg = Host.Element<DCBillingShopDlg>(shop.Item1);
			dlg.BillingShopType = shop.Item2;
			dlg.m_ScrollView = Host.Child<UIScrollView>(dlg.gameObject, "ScrollView");
			// SlotContainer sits under the scroll view, so PrintShop's offset is the ScrollView's
			// own local x.
			dlg.SlotContainer = Host.Child<UIGrid>(dlg.m_ScrollView.gameObject, "SlotContainer");
		}

		// One slot prefab serves both shops. Every field the slot code or Describe touches needs a
		// child here, because unset fields stay null.
		GameObject slotPrefab = EngineHost.CreatePrefab("Slot_Billing_Dia");
		DCBillingShopSlot slot = slotPrefab.AddComponent<DCBillingShopSlot>();
		FillShopSlot(slot);
		slot.EventRibbon = Host.Child(slotPrefab, "EventRibbon");
		slot.RibbonTitle = Host.Child<UILabel>(slot.EventRibbon, "RibbonTitle");
		slot.ProductImage = Host.Child<UISprite>(slotPrefab, "ProductImage");
		slot.RecommendMark = Host.Child(slotPrefab, "RecommendMark");
		slot.ProductDesc = Host.Child<UILabel>(slotPrefab, "ProductDesc");
		slot.ProductPrimePrice = Host.Child<UILabel>(slotPrefab, "ProductPrimePrice");
		slot.RemainTimeForRepurchase = Host.Child<UILabel>(slotPrefab, "RemainTimeForRepurchase");
		slot.DiscountMark = Host.Child(slotPrefab, "DiscountMark");
		slot.Discount = Host.Child<UILabel>(slot.DiscountMark, "Discount");
		slot.ProcessingPrefab = EngineHost.CreatePrefab("Processing");
		// Registered at the slot's own ResourcePath, which is where the shop dialog loads its
		// slots from.
		EngineHost.RegisterResource(ui + DCBillingShopSlot.ResourcePath, slotPrefab);
		GameObject atlas = EngineHost.CreatePrefab("Billing");
		atlas.AddComponent<UIAtlas>();
		// The atlas sits outside m_Path_UI, under its plain resource path.
		EngineHost.RegisterResource("Atlas/Billing", atlas);

		Host.Dialog("popup_dlg_yesno");
		Host.Element<DCLobbyScene>("Lobby");

		DCPackageShopDlg packDlg = Host.Element<DCPackageShopDlg>(PackageShop);
		packDlg.RootSlot = Host.Child(packDlg.gameObject, "RootSlot");
		GameObject packPrefab = EngineHost.CreatePrefab("Slot_Billing_Pack");
		DCPackageShopSlot pack = packPrefab.AddComponent<DCPackageShopSlot>();
		pack.ListItemsLayer1Row = Host.Child(packPrefab, "ListItemsLayer1Row");
		pack.ListItemsLayer2Row = Host.Child(packPrefab, "ListItemsLayer2Row");
		pack.ListItems1Row = ItemCells(pack.ListItemsLayer1Row, 3);
		pack.ListItems2Row = ItemCells(pack.ListItemsLayer2Row, 6);
		// The package prefab also carries a DCBillingShopSlot, which RunPackage reads for the
		// price and the button.
		FillShopSlot(packPrefab.AddComponent<DCBillingShopSlot>());
		EngineHost.RegisterResource(ui + DCPackageShopSlot.ResourcePath, packPrefab);
		GameObject charCard = EngineHost.CreatePrefab("CharCard");
		charCard.AddComponent<DCCharCard>();
		// The cards go at m_Path_UI plus CharCardPath and ItemCardPath, the exact paths CreateCard
		// builds. Without them CreateCard returns null.
		EngineHost.RegisterResource(ui + DCUtil.DCGameUtil.CharCardPath, charCard);
		GameObject itemCard = EngineHost.CreatePrefab("UserItemCard");
		itemCard.AddComponent<DCUserItemCard>();
		EngineHost.RegisterResource(ui + DCUtil.DCGameUtil.ItemCardPath, itemCard);
	}

	static void FillShopSlot(DCBillingShopSlot _slot)
	{
		_slot.ProductTitle = Host.Child<UILabel>(_slot.gameObject, "ProductTitle");
		_slot.ProductPrice = Host.Child<UILabel>(_slot.gameObject, "ProductPrice");
		_slot.PurchaseButton = Host.Child<UIButton>(_slot.gameObject, "PurchaseButton");
	}

	static DCPackageItemSlot[] ItemCells(GameObject _row, int _count)
	{
		DCPackageItemSlot[] cells = new DCPackageItemSlot[_count];
		for (int i = 0; i < _count; ++i)
		{
			// Cells are named Item0, Item1 and so on, each with the RootItem, ItemName and
			// PlusMark children that Cells reads.
			cells[i] = Host.Child<DCPackageItemSlot>(_row, "Item" + i);
			cells[i].RootItem = Host.Child(cells[i].gameObject, "RootItem");
			cells[i].ItemName = Host.Child<UILabel>(cells[i].gameObject, "ItemName");
			cells[i].PlusMark = Host.Child(cells[i].gameObject, "PlusMark");
		}
		return cells;
	}
}
