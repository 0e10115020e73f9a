/*
 * Drives every public DCShopUtil call against the shop settings, tables and account documents,
 * printing each result. Boot fixes the server clock, so the refresh checks compare against a known
 * time. The store-price section fills the Google and iOS catalogues first, then switches
 * Application.platform per row and sets it back to WindowsPlayer afterwards.
 */
using System;
using UnityEngine;
using DCUtil;

/// <summary>The shop utilities (DCUtil.DCShopUtil): every public call's result on the shop documents.</summary>
public static class ShopUtilJob
{
	/// <summary>
	/// Boot registers a placeholder UIAtlas under this resource path, so any load of it during the
	/// job returns that placeholder.
	/// </summary>
	public const string Atlas = "Visual_Resource/04_UI/OutGame/Main/Main_Atlas_Renewal";

	[Job("shoputil", "shop utilities: coin icons, item names, prices, refresh hours, shop scenes and openings, store prices")]
	public static void Run()
	{
		Boot();
		Console.WriteLine("server now: " + DCServerTime.UnixTimestampToServerDateTime(DCServerTime.GetServerUnixTimestamp()).ToString("yyyy-MM-dd HH:mm") + " (UTC+" + DCServerTime.ServerUtcOffsetHours + ")");

		Console.WriteLine("-- GetCoinIconName / SetCoinIcon");
		foreach (DCItem.Type type in new[] { DCItem.Type.GOLD, DCItem.Type.DIAMOND, DCItem.Type.COIN_PVP, DCItem.Type.TOKEN_GUILD, DCItem.Type.TOKEN, DCItem.Type.CHARACTER })
		{
			// Both outputs start as "-", so a call that leaves them unchanged shows up in the
			// printout.
			string atlas = "-", sprite = "-";
			bool found = DCShopUtil.GetCoinIconName(type, ref atlas, ref sprite);
			Console.WriteLine("  " + type + ": " + found + " atlas=" + atlas + " sprite=" + sprite);
		}
		foreach (DCItem.Type type in new[] { DCItem.Type.DIAMOND, DCItem.Type.CHARACTER })
		{
			// The sprite name starts as "unset", so a SetCoinIcon call that leaves it unchanged is
			// visible.
			UISprite sprite = new GameObject("CoinIcon").AddComponent<UISprite>();
			sprite.spriteName = "unset";
			DCShopUtil.SetCoinIcon(type, sprite);
			Console.WriteLine("  SetCoinIcon " + type + ": atlas=" + (sprite.atlas ? sprite.atlas.name : "null") + " sprite=" + sprite.spriteName);
		}

		Console.WriteLine("-- GetItemNameAndDesc (count 3)");
		// SUPER_EXCEED_MATERIAL_01 and _03 share ref id 601, so their rows show how the type alone
		// changes the lookup.
		var items = new[] {
			(DCItem.Type.CHARACTER, 101), (DCItem.Type.ITEM_EVOL_MATERIAL, 201), (DCItem.Type.ITEM_MISC, 301),
			(DCItem.Type.EXCEED_MATERIAL, 401), (DCItem.Type.REINFORCE_MATERIAL, 501), (DCItem.Type.SUPER_EXCEED_MATERIAL_01, 601),
			(DCItem.Type.SUPER_EXCEED_MATERIAL_03, 601), (DCItem.Type.RUNE, 701), (DCItem.Type.ITEM_MISC, 999), (DCItem.Type.GOLD, 1) };
		foreach (var (type, id) in items)
			Console.WriteLine("  " + NameAndDesc(type, id, false, false));
		Console.WriteLine("-- GetItemNameAndDescEx (count 3, without / with counting)");
		var itemsEx = new[] {
			(DCItem.Type.ITEM_MISC, 301), (DCItem.Type.ITEM_GOLD_EXCHANGE, 301), (DCItem.Type.ITEM_EVOL_MATERIAL, 201),
			(DCItem.Type.EXCEED_MATERIAL, 401), (DCItem.Type.REINFORCE_MATERIAL, 501), (DCItem.Type.SUPER_EXCEED_MATERIAL_02, 601),
			(DCItem.Type.DRAW_ONLY_BORDER, 5), (DCItem.Type.RUNE, 701), (DCItem.Type.CHARACTER, 101), (DCItem.Type.GOLD, 0),
			(DCItem.Type.DIAMOND, 0), (DCItem.Type.RUNE, 999) };
		foreach (var (type, id) in itemsEx)
			Console.WriteLine("  " + NameAndDesc(type, id, true, false) + "  |  " + NameAndDesc(type, id, true, true));

		DCUserInfo info = Global.instance.Account.userInfo;
		Console.WriteLine("-- IsPurchasable (price 100), account level " + info.level + ", guild \"" + info.guild_name + "\"");
		foreach (DCItem.Type type in new[] { DCItem.Type.GOLD, DCItem.Type.DIAMOND, DCItem.Type.TOKEN, DCItem.Type.COIN_PVP, DCItem.Type.COIN_TRIAL,
			DCItem.Type.TOKEN_DUNGEON, DCItem.Type.TOKEN_WORLDBOSS, DCItem.Type.TOKEN_GUILD, DCItem.Type.TOKEN_CRUSADE, DCItem.Type.UNKNOWN })
			Console.WriteLine("  " + type + ": " + DCShopUtil.IsPurchasable(type, 100));

		Console.WriteLine("-- NeedtoRefreshShopItem (Random resets 0,12; Premium 6,18; VVipShop 0,24,x)");
		// Each tuple is (shop, hour, minute) of the last refresh on the fixed day. An hour of -1
		// stands for never refreshed and is passed as timestamp 0. For example, (Random, 12, 30)
		// passes ServerToday(12, 30) while the server clock reads 13:00.
		var refreshes = new[] { (EShopType.Random, -1, 0), (EShopType.Random, 9, 0), (EShopType.Random, 12, 0), (EShopType.Random, 12, 30),
			(EShopType.Premium, 9, 0), (EShopType.VVipShop, 9, 0), (EShopType.VVipShop, -1, 0), (EShopType.Arena, -1, 0) };
		foreach (var (shop, hour, minute) in refreshes)
			Console.WriteLine("  " + shop + " last " + (hour < 0 ? "never" : hour.ToString("00") + ":" + minute.ToString("00")) + ": "
				+ DCShopUtil.NeedtoRefreshShopItem(shop, hour < 0 ? 0 : ServerToday(hour, minute)));

		Console.WriteLine("-- GetRefreshPrice");
		foreach (EShopType shop in new[] { EShopType.Random, EShopType.Premium, EShopType.VVipShop, EShopType.Arena })
		{
			// Sentinel starting values, so a GetRefreshPrice call that writes nothing shows
			// UNKNOWN, -1 and -1.
			DCItem.Type coin = DCItem.Type.UNKNOWN;
			int counter = -1, price = -1;
			bool found = DCShopUtil.GetRefreshPrice(shop, ref coin, ref counter, ref price);
			Console.WriteLine("  " + shop + ": " + found + " coin=" + coin + " counter=" + counter + " price=" + price);
		}

		Console.WriteLine("-- shop types: scene, back, contents, random, open");
		// Each shop type is mapped to its scene and back again, so a round trip that doesn't
		// return the same shop stands out.
		foreach (EShopType shop in Enum.GetValues<EShopType>())
		{
			DCScene scene = DCShopUtil.GetSceneByShopType(shop);
			Console.WriteLine("  " + shop + ": scene=" + scene + " back=" + DCShopUtil.GetShopTypeByScene(scene) + " contents=" + DCShopUtil.GetShopToContentsType(shop)
				+ " random=" + DCShopUtil.IsRandomShop(shop) + " open=" + DCShopUtil.IsOpenShop(shop));
		}
		// A scene given directly, rather than one derived from a shop type in the loop above.
		Console.WriteLine("  GetShopTypeByScene(worldBoss) = " + DCShopUtil.GetShopTypeByScene(DCScene.worldBoss));
		Console.WriteLine("-- RoundShop (table order Random, Premium, VVipShop)");
		// RoundShop(true, shop) asks for the next shop and RoundShop(false, shop) for the previous
		// one.
		foreach (EShopType shop in new[] { EShopType.Random, EShopType.Premium, EShopType.VVipShop })
			Console.WriteLine("  " + shop + ": next=" + DCShopUtil.RoundShop(true, shop) + " previous=" + DCShopUtil.RoundShop(false, shop));

		Console.WriteLine("-- GetMarketPrice / GetMarketPrimePrice (20 %)");
		FillStores();
		foreach (RuntimePlatform platform in new[] { RuntimePlatform.WindowsPlayer, RuntimePlatform.Android, RuntimePlatform.IPhonePlayer })
		{
			// The platform decides which store's catalogue the price calls read, so it is switched
			// per row.
			Application.platform = platform;
			foreach (string product in new[] { "dia_100", "dia_500", "dia_bad", "unknown" })
				Console.WriteLine("  " + platform + " " + product + ": " + DCShopUtil.GetMarketPrice(product, "default") + " / " + DCShopUtil.GetMarketPrimePrice(product, "default", 20));
		}
		// Restored so the calls after this section see the default platform again.
		Application.platform = RuntimePlatform.WindowsPlayer;

		// Every field starts non-default, so the printout shows which ones ClearItem resets. The
		// null call follows it, and the job goes on to print.
		DCItem.Item item = new DCItem.Item { id_item_type = (int)DCItem.Type.RUNE, item_count = 2, ref_id = 701, replaced = 1 };
		DCShopUtil.ClearItem(item);
		DCShopUtil.ClearItem(null);
		Console.WriteLine("-- ClearItem: type=" + item.id_item_type + " count=" + item.item_count + " ref=" + item.ref_id + " bonus=" + item.bonus_type + " replaced=" + item.replaced);
	}

	/// <summary>Boots with the shop documents; the server's clock answers 2026-03-10 13:00 server time.</summary>
	public static void Boot()
	{
		Host.Boot("shop-settings.json", "shop-tables.json", "shop-account.json");
		// A prefab carrying a UIAtlas stands in for the atlas resource the coin-icon calls load.
		EngineHost.RegisterResource(Atlas, EngineHost.CreatePrefab("Main_Atlas_Renewal").AddComponent<UIAtlas>().gameObject);
		SetServerNow(13, 0);
	}

	/// <summary>The server's clock answers that time of 2026-03-10, server time.</summary>
	public static void SetServerNow(int _hour, int _minute)
	{
		// SetServerTime takes the unix timestamp that ServerToday computes.
		DCServerTime.SetServerTime(ServerToday(_hour, _minute));
	}

	/// <summary>The unix time of that hour of 2026-03-10, server time.</summary>
	public static int ServerToday(int _hour, int _minute)
	{
		// The DateTime is read as server time, not UTC. For example, ServerToday(12, 30) is the
		// timestamp of 12:30 on the fixed day in the server's offset.
		return DCServerTime.ServerDateTimeToUnixTimestamp(new DateTime(2026, 3, 10, _hour, _minute, 0));
	}

	/// <summary>GetItemNameAndDesc or GetItemNameAndDescEx for count 3, the names starting as "-".</summary>
	public static string NameAndDesc(DCItem.Type _type, int _id, bool _ex, bool _counting)
	{
		string name = "-", desc = "-";
		// _counting reaches only GetItemNameAndDescEx; the plain call has no such parameter.
		bool found = _ex ? DCShopUtil.GetItemNameAndDescEx(_type, _id, 3, ref name, ref desc, _counting) : DCShopUtil.GetItemNameAndDesc(_type, _id, 3, ref name, ref desc);
		return _type + " " + _id + ": " + found + " \"" + name + "\" \"" + desc + "\"";
	}

	/// <summary>The stores' catalogues, as the stores would answer them.</summary>
	public static void FillStores()
	{
		// Cleared first, so calling FillStores again doesn't add the same SKUs twice.
		AndroidInAppPurchaseManager.instance.inventory.Clear();
		// priceAmountMicros holds millionths of the currency unit: 1200000000 is 1200 and 4990000
		// is 4.99. "n/a" on dia_bad is no number at all.
		AndroidInAppPurchaseManager.instance.inventory.AddProduct(new GoogleProductTemplate { SKU = "dia_100", price = "₩1,200", priceAmountMicros = "1200000000" });
		AndroidInAppPurchaseManager.instance.inventory.AddProduct(new GoogleProductTemplate { SKU = "dia_500", price = "$4.99", priceAmountMicros = "4990000" });
		AndroidInAppPurchaseManager.instance.inventory.AddProduct(new GoogleProductTemplate { SKU = "dia_bad", price = "$1.00", priceAmountMicros = "n/a" });
		IOSInAppPurchaseManager.instance.products.Clear();
		// The iOS price is a plain decimal string ("0.99", "5"), and dia_bad's "?" doesn't parse.
		IOSInAppPurchaseManager.instance.products.Add(new IOSProductTemplate { id = "dia_100", localizedPrice = "$0.99", price = "0.99", currencySymbol = "$" });
		IOSInAppPurchaseManager.instance.products.Add(new IOSProductTemplate { id = "dia_500", localizedPrice = "$5", price = "5", currencySymbol = "$" });
		IOSInAppPurchaseManager.instance.products.Add(new IOSProductTemplate { id = "dia_bad", localizedPrice = "$?", price = "?", currencySymbol = "$" });
	}
}
