using UnityEngine;
using DCUtil;
using Xunit;

public class ShopUtilTests
{
	[Fact]
	public void ShopUtilJobReadsTablesAccountAndStrings()
	{
		ShopUtilJob.Boot();
		Assert.Equal("ITEM_MISC 301: True \"Stamina Potion X 3\" \"Restores 30 stamina.\"", ShopUtilJob.NameAndDesc(DCItem.Type.ITEM_MISC, 301, false, false));
		Assert.Equal("RUNE 701: True \"Rune of Fury\" \"Attack +8%\"", ShopUtilJob.NameAndDesc(DCItem.Type.RUNE, 701, true, false));
		Assert.Equal("GOLD 0: True \"Gold X 3\" \"The game's money.\"", ShopUtilJob.NameAndDesc(DCItem.Type.GOLD, 0, true, true));
		Assert.Equal("ITEM_MISC 999: False \"-\" \"-\"", ShopUtilJob.NameAndDesc(DCItem.Type.ITEM_MISC, 999, false, false));
		Assert.True(DCShopUtil.IsPurchasable(DCItem.Type.COIN_PVP, 100));
		Assert.False(DCShopUtil.IsPurchasable(DCItem.Type.DIAMOND, 100));
		UISprite sprite = new GameObject("Icon").AddComponent<UISprite>();
		DCShopUtil.SetCoinIcon(DCItem.Type.DIAMOND, sprite);
		Assert.Equal("Main_Atlas_Renewal", sprite.atlas.name);
		Assert.Equal("icon_cash", sprite.spriteName);
	}

	[Theory]
	[InlineData(EShopType.Random, -1, 0, true)]		// never refreshed
	[InlineData(EShopType.Random, 9, 0, true)]		// the 12:00 reset lies between 09:00 and now (13:00)
	[InlineData(EShopType.Random, 12, 0, false)]		// refreshed exactly at the reset hour
	[InlineData(EShopType.Premium, 9, 0, false)]		// resets 6 and 18: none between
	[InlineData(EShopType.VVipShop, 9, 0, false)]		// hours 24 and "x" are skipped, 0 is before
	[InlineData(EShopType.Arena, -1, 0, false)]		// no random shop row
	public void RefreshIsDueWhenAResetHourFallsBetweenLastAndNow(EShopType _shop, int _hour, int _minute, bool _expected)
	{
		ShopUtilJob.Boot();
		Assert.Equal(_expected, DCShopUtil.NeedtoRefreshShopItem(_shop, _hour < 0 ? 0 : ShopUtilJob.ServerToday(_hour, _minute)));
	}

	[Fact]
	public void RefreshHoursAreServerTime()
	{
		ShopUtilJob.Boot();
		// 03:30 UTC is 12:30 at the server (UTC+9, from the settings): the 12:00 reset has come.
		DCServerTime.SetServerTime((int)new System.DateTimeOffset(2026, 3, 10, 3, 30, 0, System.TimeSpan.Zero).ToUnixTimeSeconds());
		Assert.True(DCShopUtil.NeedtoRefreshShopItem(EShopType.Random, ShopUtilJob.ServerToday(9, 0)));
	}

	[Theory]
	[InlineData(0, 10)]
	[InlineData(5, 40)]	// past the last row: the last row's price
	public void RefreshPriceRowFollowsTodaysPurchasesUpToTheLastRow(int _count, int _price)
	{
		ShopUtilJob.Boot();
		Global.instance.Account.dailyCounter.shop["1001"] = _count;
		DCItem.Type coin = DCItem.Type.UNKNOWN;
		int counter = -1, price = -1;
		Assert.True(DCShopUtil.GetRefreshPrice(EShopType.Random, ref coin, ref counter, ref price));
		Assert.Equal((DCItem.Type.DIAMOND, _count, _price), (coin, counter, price));
	}

	[Theory]
	[InlineData(EShopType.Random, "Knights", true)]		// its contents are opened
	[InlineData(EShopType.Premium, "Knights", true)]		// opened forever
	[InlineData(EShopType.VVipShop, "Knights", false)]		// neither
	[InlineData(EShopType.Arena, "Knights", true)]			// level 25 >= 10
	[InlineData(EShopType.Crusade, "Knights", true)]		// level 25 == 25
	[InlineData(EShopType.WorldBoss, "Knights", false)]	// level 25 < 30
	[InlineData(EShopType.Guild, "Knights", true)]
	[InlineData(EShopType.Guild, "", false)]
	[InlineData(EShopType.Friend, "", true)]
	[InlineData(EShopType.EventShopHero, "Knights", false)]
	public void ShopOpensByDungeonClearLevelOrGuild(EShopType _shop, string _guild, bool _open)
	{
		ShopUtilJob.Boot();
		Global.instance.Account.userInfo.guild_name = _guild;
		Assert.Equal(_open, DCShopUtil.IsOpenShop(_shop));
	}

	[Fact]
	public void RoundShopSkipsClosedShopsAndEndsAtNone()
	{
		ShopUtilJob.Boot();
		Assert.Equal(EShopType.Premium, DCShopUtil.RoundShop(false, EShopType.VVipShop));
		Assert.Equal(EShopType.None, DCShopUtil.RoundShop(true, EShopType.Premium));
	}

	[Theory]
	[InlineData(RuntimePlatform.Android, "dia_100", "₩1,200", "1500")]	// micros, no decimal point: whole units
	[InlineData(RuntimePlatform.Android, "dia_500", "$4.99", "6.24")]	// decimal point: two decimals
	[InlineData(RuntimePlatform.Android, "dia_bad", "$1.00", "default")]	// micros don't parse
	[InlineData(RuntimePlatform.IPhonePlayer, "dia_100", "$0.99", "$1.24")]
	[InlineData(RuntimePlatform.IPhonePlayer, "dia_bad", "$?", "default")]
	[InlineData(RuntimePlatform.WindowsPlayer, "dia_100", "default", "default")]
	[InlineData(RuntimePlatform.Android, "unknown", "default", "default")]
	public void PrimePriceRaisesTheStorePriceByThePercent(RuntimePlatform _platform, string _product, string _price, string _prime)
	{
		ShopUtilJob.Boot();
		ShopUtilJob.FillStores();
		Application.platform = _platform;
		Assert.Equal(_price, DCShopUtil.GetMarketPrice(_product, "default"));
		Assert.Equal(_prime, DCShopUtil.GetMarketPrimePrice(_product, "default", 20));
	}
}
