/*
 * Shop helpers that read the const-table manager, the localization service and the current account
 * through global singletons, so each result reflects whatever tables and account state are loaded
 * at call time. Item lookups pick a table by item type and turn its string ids into localized name
 * and description text, optionally with a count suffix. Balance checks compare a coin type's
 * account field with a price. The refresh helpers combine a random-shop row's daily reset hours
 * with server time, or its shop id with the account's purchase count, to decide when a shop
 * refreshes and what that costs. The remaining methods translate between shop types, scenes and
 * content types, decide whether a shop is unlocked, and read price strings from the Android or iOS
 * purchase managers.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

namespace DCUtil
{
	public static class DCShopUtil 
	{
		/// <summary>
		/// Fills in the atlas path and sprite name for a coin type. A non-coin type returns false
		/// and leaves both refs untouched. A coin type with no case below still returns true, with
		/// the refs unchanged. GOLD, COIN_PVP and COIN_TRIAL share one sprite, and all five cases
		/// use the same atlas.
		/// </summary>
		public static bool GetCoinIconName(DCItem.Type _type, ref string _atlas, ref string _sprite)
		{
			if (DCItem.IsCoin(_type) == false)
			{
				return false;
			}

            switch (_type)
            {
                case DCItem.Type.DIAMOND:
                    {
                        _atlas = "Visual_Resource/04_UI/OutGame/Main/Main_Atlas_Renewal";
                        _sprite = "icon_cash";
                    } break;
                case DCItem.Type.GOLD:
                    {
                        _atlas = "Visual_Resource/04_UI/OutGame/Main/Main_Atlas_Renewal";
                        _sprite = "icon_gamemoney";
                    } break;
                case DCItem.Type.COIN_PVP:
                    {
                        _atlas = "Visual_Resource/04_UI/OutGame/Main/Main_Atlas_Renewal";
                        _sprite = "icon_gamemoney";
                    } break;
                case DCItem.Type.COIN_TRIAL:
                    {
                        _atlas = "Visual_Resource/04_UI/OutGame/Main/Main_Atlas_Renewal";
                        _sprite = "icon_gamemoney";
                    } break;
                case DCItem.Type.TOKEN_GUILD:
                    {
                        _atlas = "Visual_Resource/04_UI/OutGame/Main/Main_Atlas_Renewal";
                        _sprite = "icon_coin_guild";
                    } break;
            }
           
			return true;
		}

		/// <summary>
		/// Returns without doing anything for a non-coin type or a null sprite. Otherwise it
		/// resolves the names, loads the atlas through the resource manager and assigns it to the
		/// sprite along with the sprite name.
		/// </summary>
		public static void SetCoinIcon(DCItem.Type _type, UISprite _sprite)
		{
			if (DCItem.IsCoin(_type) == false)
			{
				return;
			}

            if(null == _sprite)
            {
                return;
            }
            
            // These names stay null for a coin type that GetCoinIconName has no case for, because
            // that method still reports true.
            string atlasName = null;
            string spriteName = null;
            if (GetCoinIconName(_type, ref atlasName, ref spriteName))
            {
                // The loaded resource is cast with as, so a resource that is not a UIAtlas is
                // assigned to the sprite as null.
                _sprite.atlas = Global.instance.DCResourceManager.GetResource(atlasName, typeof(UIAtlas)) as UIAtlas;
                _sprite.spriteName = spriteName;
            }
		}

        /// <summary>
        /// Looks up the row for _id in the table that matches _type and writes localized text into
        /// the refs. It returns false, leaving both refs as they were, when the type has no case or
        /// the row is null. Every type except CHARACTER adds the count to the name: _count 3 gives
        /// "&lt;name&gt; X 3".
        /// </summary>
        public static bool GetItemNameAndDesc(DCItem.Type _type, int _id, int _count, ref string _itemName, ref string _itemDesc)
        {
            switch (_type)
            {
                case DCItem.Type.CHARACTER:
                    {
                        // Character names never carry a count suffix. They read the sidName and
                        // sidDesc fields rather than sid_name and sid_desc.
                        DCNetCharacter.Data data = DCTableManager.Instance.GetConstTableData<DCNetCharacter.Data>(_id);
                        if(null != data)
                        {
                            _itemName = _GetItemName(data.sidName);
                            _itemDesc = _GetItemDesc(data.sidDesc);
                            return true;
                        }
                    } break;
                case DCItem.Type.ITEM_EVOL_MATERIAL:
                    {
                        DCNetEvolutionMaterial.Data data = DCTableManager.Instance.GetConstTableData<DCNetEvolutionMaterial.Data>(_id);
                        if(null != data)
                        {
                            _itemName = _GetItemName(data.sid_name, _count);
                            _itemDesc = _GetItemDesc(data.sid_desc);
                            return true;
                        }
                    } break;
                case DCItem.Type.ITEM_MISC:
                    {
                        DCNetItemMisc.Data data = DCTableManager.Instance.GetConstTableData<DCNetItemMisc.Data>(_id);
                        if (null != data)
                        {
                            _itemName = _GetItemName(data.sid_name, _count);
                            _itemDesc = _GetItemDesc(data.sid_desc);
                            return true;
                        }
                    }
                    break;
                case DCItem.Type.EXCEED_MATERIAL:
                    {
                        // This material table is read through an indexer on the table manager
                        // rather than through GetConstTableData, unlike the cases above.
                        DCNetExceedMaterial.Data data = DCTableManager.Instance.exceedMaterial[_id];
                        if(null != data)
                        {
                            _itemName = _GetItemName(data.sid_name, _count);
                            _itemDesc = _GetItemDesc(data.sid_desc);
                            return true;
                        }
                    } break;
                case DCItem.Type.REINFORCE_MATERIAL:
                    {
                        DCNetReinforceMaterial.Data data = DCTableManager.Instance.reinforceMaterial[_id];
                        if(null != data)
                        {
                            _itemName = _GetItemName(data.sid_name, _count);
                            _itemDesc = _GetItemDesc(data.sid_desc);
                            return true;
                        }
                    } break;
                // All three super-exceed types share one table. The type only selects this case;
                // the row is found by _id alone.
                case DCItem.Type.SUPER_EXCEED_MATERIAL_01:
                case DCItem.Type.SUPER_EXCEED_MATERIAL_02:
                case DCItem.Type.SUPER_EXCEED_MATERIAL_03:
                    {
                        DCNetSuperExceedMaterial.Data data = DCTableManager.Instance.superExceedMaterial[_id];
                        if(null != data)
                        {
                            _itemName = _GetItemName(data.sid_name, _count);
                            _itemDesc = _GetItemDesc(data.sid_desc);
                            return true;
                        }
                    } break;
				case DCItem.Type.RUNE:
					{
						DCNetRune.Data data = DCTableManager.Instance.rune.GetData(_id);
						if(null != data)
						{
							_itemName = _GetItemName(data.sid_name, _count);
							// The rune description comes from DCGameStringUtil by id, not from a
							// localized sid on the row.
							_itemDesc = DCGameStringUtil.GetRuneDetailString(_id);
							return true;
						}
					} break;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Variant of GetItemNameAndDesc keyed by _ref_id. The count suffix is added only when
        /// _Is_counting_of is true, and it is false by default. ITEM_GOLD_EXCHANGE shares the
        /// ITEM_MISC table, DRAW_ONLY_BORDER has a case of its own, and any other type falls back
        /// to the item-type table. It returns false, with the refs unchanged, when no row is found.
        /// </summary>
        public static bool GetItemNameAndDescEx(DCItem.Type _type, int _ref_id, int _count, ref string _name, ref string _desc, bool _Is_counting_of = false)
        {
            // Each table result is stored here as DCCollectionData and then narrowed with as. A
            // missing row and a row of another type therefore both end as a null local and a false
            // result.
            DCCollectionData data = null;
            switch (_type)
            {
                case DCItem.Type.ITEM_MISC:
                case DCItem.Type.ITEM_GOLD_EXCHANGE:
                    data = DCTableManager.Instance.GetConstTableData<DCNetItemMisc.Data>(_ref_id);
                    DCNetItemMisc.Data misc_data = data as DCNetItemMisc.Data;
                    if (null != misc_data)
                    {
                        _name = _Is_counting_of ? _GetItemName(misc_data.sid_name, _count) : _GetItemName(misc_data.sid_name);
                        _desc = _GetItemDesc(misc_data.sid_desc);
                        return true;
                    }
                    break;
                case DCItem.Type.ITEM_EVOL_MATERIAL:
                    data = DCTableManager.Instance.GetConstTableData<DCNetEvolutionMaterial.Data>(_ref_id);
                    DCNetEvolutionMaterial.Data evol_data = data as DCNetEvolutionMaterial.Data;
                    if (null != evol_data)
                    {
                        _name = _Is_counting_of ? _GetItemName(evol_data.sid_name, _count) : _GetItemName(evol_data.sid_name);
                        _desc = _GetItemDesc(evol_data.sid_desc);
                        return true;
                    }
                    break;
                case DCItem.Type.EXCEED_MATERIAL:
                    data = DCTableManager.Instance.GetConstTableData<DCNetExceedMaterial.Data>(_ref_id);
                    DCNetExceedMaterial.Data may_data = data as DCNetExceedMaterial.Data;
                    if (null != may_data)
                    {
                        _name = _Is_counting_of ? _GetItemName(may_data.sid_name, _count) : _GetItemName(may_data.sid_name);
                        _desc = _GetItemDesc(may_data.sid_desc);
                        return true;
                    }
                    break;
                case DCItem.Type.REINFORCE_MATERIAL:
                    data = DCTableManager.Instance.GetConstTableData<DCNetReinforceMaterial.Data>(_ref_id);
                    DCNetReinforceMaterial.Data reinforce_data = data as DCNetReinforceMaterial.Data;
                    if (null != reinforce_data)
                    {
                        _name = _Is_counting_of ? _GetItemName(reinforce_data.sid_name, _count) : _GetItemName(reinforce_data.sid_name);
                        _desc = _GetItemDesc(reinforce_data.sid_desc);
                        return true;
                    }
                    break;
                case DCItem.Type.SUPER_EXCEED_MATERIAL_01:
                case DCItem.Type.SUPER_EXCEED_MATERIAL_02:
                case DCItem.Type.SUPER_EXCEED_MATERIAL_03:
                    data = DCTableManager.Instance.GetConstTableData<DCNetSuperExceedMaterial.Data>(_ref_id);
                    DCNetSuperExceedMaterial.Data super_data = data as DCNetSuperExceedMaterial.Data;
                    if (null != super_data)
                    {
                        _name = _Is_counting_of ? _GetItemName(super_data.sid_name, _count) : _GetItemName(super_data.sid_name);
                        _desc = _GetItemDesc(super_data.sid_desc);
                        return true;
                    }
                    break;
                case DCItem.Type.DRAW_ONLY_BORDER:
                    // Reads the item-type row with the fixed id 30000 instead of _ref_id, so every
                    // DRAW_ONLY_BORDER item gets the same text.
                    data = DCTableManager.Instance.GetConstTableData<DCNetItemType.Data>(30000);
                    DCNetItemType.Data draw_data = data as DCNetItemType.Data;
                    if (null != draw_data)
                    {
                        _name = _Is_counting_of ? _GetItemName(draw_data.sid_name, _count) : _GetItemName(draw_data.sid_name);
                        _desc = _GetItemDesc(draw_data.sid_desc);
                        return true;
                    }
                    break;
                case DCItem.Type.RUNE:
                    data = DCTableManager.Instance.GetConstTableData<DCNetRune.Data>(_ref_id);
                    DCNetRune.Data rune_data = data as DCNetRune.Data;
                    if (null != rune_data)
                    {
                        _name = _Is_counting_of ? _GetItemName(rune_data.sid_name, _count) : _GetItemName(rune_data.sid_name);
                        _desc = DCGameStringUtil.GetRuneDetailString(_ref_id);
                        return true;
                    }
                    break;
                case DCItem.Type.CHARACTER:
                    // Characters bypass the shared data variable and ignore _Is_counting_of, so
                    // their name never gets a count.
                    DCNetCharacter.Data chara_data = DCTableManager.Instance.GetConstTableData<DCNetCharacter.Data>(_ref_id);
                    if (null != chara_data)
                    {
                        _name = _GetItemName(chara_data.sidName);
                        _desc = _GetItemDesc(chara_data.sidDesc);
                        return true;
                    }
                    break;
                default:
                    // Unlisted types use the enum's integer value as the item-type row id. The
                    // text therefore depends on the type alone, not on _ref_id.
                    data = DCTableManager.Instance.GetConstTableData<DCNetItemType.Data>((int)_type);
                    DCNetItemType.Data type_data = data as DCNetItemType.Data;
                    if (null != type_data)
                    {
                        _name = _Is_counting_of ? _GetItemName(type_data.sid_name, _count) : _GetItemName(type_data.sid_name);
                        _desc = _GetItemDesc(type_data.sid_desc);
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// string.Format with a null argument yields an empty string, so a null localization result
        /// comes back from here as "". _GetItemDesc, by contrast, passes it through unchanged.
        /// </summary>
        private static string _GetItemName(string _sid)
		{
			string name = Global.Localization.GetString(_sid);
			return string.Format("{0}", name);
		}

		private static string _GetItemName(string _sid, int _count)
		{
			string itemName = Global.Localization.GetString(_sid);
            // Produces "<name> X <count>", so a count of 5 gives "Sword X 5". A null name leaves
            // just " X 5".
            return string.Format("{0} X {1}", itemName, _count);
		}

        private static string _GetItemDesc(string _sid)
        {
            return Global.Localization.GetString(_sid);
        }


        /// <summary>
        /// Compares the account balance field for the coin type with the price, and an equal
        /// balance passes: 500 gold against a price of 500 is true. TOKEN is checked against
        /// token_friend. A coin type with no case, such as UNKNOWN, returns false.
        /// </summary>
        public static bool IsPurchasable(DCItem.Type _coin_type, int _price)
        {
            switch(_coin_type)
            {
                case DCItem.Type.GOLD: return Global.instance.Account.userInfo.gold >= _price;
                case DCItem.Type.DIAMOND: return Global.instance.Account.userInfo.diamond >= _price;
                case DCItem.Type.COIN_PVP: return Global.instance.Account.userInfo.token_arena >= _price;
                case DCItem.Type.COIN_TRIAL: return Global.instance.Account.userInfo.token_trial >= _price;
                case DCItem.Type.TOKEN: return Global.instance.Account.userInfo.token_friend >= _price;
                case DCItem.Type.TOKEN_DUNGEON: return Global.instance.Account.userInfo.token_dungeon >= _price;
                case DCItem.Type.TOKEN_WORLDBOSS: return Global.instance.Account.userInfo.token_worldboss >= _price;
                case DCItem.Type.TOKEN_GUILD: return Global.instance.Account.userInfo.token_guild >= _price;
                case DCItem.Type.TOKEN_CRUSADE: return Global.instance.Account.userInfo.token_crusade >= _price;
                default: break;
            }
            return false;
        }

        //상점 갱신에 필요한 함수

        /// <summary>
        /// 상점을 갱신해야하는지 체크하는 함수
        /// </summary>
        public static bool NeedtoRefreshShopItem(EShopType _shopType, int _lastTime)
        {
            // Takes the current server time both as a Unix timestamp, used in the comparisons
            // below, and as a server-zone DateTime, whose date anchors today's reset moments.
            int _nowTime = DCServerTime.GetServerUnixTimestamp();
            var nowTime = DCServerTime.UnixTimestampToServerDateTime(_nowTime);

            // The shop type's integer value is used as the random-shop row id. Without a row, the
            // shop never needs refreshing.
            var shopData = DCTableManager.Instance.GetConstTableData<DCNetRandomShop.Data>((int)_shopType);
            if(null == shopData)
            {
                return false;
            }

            var timestampList = new List<int>();
            // reset_daily_time holds text. Entries that do not parse as integers are skipped
            // rather than failing the check.
            foreach(var it in shopData.reset_daily_time)
            {
                int timestamp = 0;
                if( int.TryParse(it, out timestamp))
                {
                    timestampList.Add(timestamp);
                }
            }

            // Sorts the hours ascending. Any match returns true, so the order decides which hour
            // matches first but not the result.
            timestampList.Sort((_l, _r) => _l - _r);
                        
            foreach (var it in timestampList)
            {
                // Only hours below 24 are turned into a moment, each placed on the current server
                // day. A value of 24 or more is ignored.
                if(24 > it)
                {
                    var _date = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, it, 0, 0 );
                    int comparTime = DCServerTime.ServerDateTimeToUnixTimestamp(_date);

                    // A non-positive _lastTime means no refresh has been recorded, so any valid
                    // hour triggers one. Otherwise a reset moment must fall strictly after the
                    // last refresh and strictly before now. With hours 0 and 12, a last refresh at
                    // 09:00 and now at 13:00, the 12:00 moment qualifies. Only today's moments are
                    // compared, so a reset that passed on an earlier day does not count.
                    if ( _lastTime <= 0 || (_lastTime < comparTime && comparTime < _nowTime))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 구매 가격정보만 획득
        /// </summary>
        public static bool GetRefreshPrice(EShopType _shopType, ref DCItem.Type _coinType, ref int _counter, ref int _price)
        {
            // Uses the shop type's integer value as the random-shop row id, just as
            // NeedtoRefreshShopItem does.
            var shopData = DCTableManager.Instance.GetConstTableData<DCNetRandomShop.Data>((int)_shopType);

            if(null != shopData)
            {
                // The purchase count that the account's daily counter holds for id_shop decides
                // which price step applies.
                int count = Global.instance.Account.dailyCounter.GetShopPurchaseCount(shopData.id_shop, 0);

                var shopTable = DCTableManager.Instance.GetConstTable<DCNetShop>();

                if (null != shopTable)
                {
                    int datatype = 0;

                    // count_new is the number of price steps stored for id_shop. The next step is
                    // count + 1, capped at the last step: with 3 steps, counts of 0, 2 and 5 pick
                    // steps 1, 3 and 3. With no steps and a count of 0, the step is 0.
                    var count_new = shopTable.GetDataCount(shopData.id_shop);
                    if (count >= count_new)
                    {
                        datatype = count_new;
                    }
                    else
                    {
                        datatype = count + 1;
                    }

                    // _counter is written before the step row is looked up, so it is set even when
                    // the method then returns false.
                    _counter = count;

                    var data = shopTable.GetData(shopData.id_shop, datatype);
                    if (null != data)
                    {
                        // price_type is converted through its string form into DCItem.Type, with
                        // UNKNOWN passed as the fallback value.
                        _coinType = DCEnumUtil.EnumFromString<DCItem.Type>(data.price_type.ToString(), DCItem.Type.UNKNOWN);
                        _price = data.price_item_count;
                        return true;
                    }
                }
            }
            return false;
        }


        //해금 관련
        public static DCScene GetSceneByShopType(EShopType _shopType)
        {
            // Each listed shop type has its own scene. None and any unlisted type give
            // DCScene.none.
            switch(_shopType)
            {
                case EShopType.Normal: return DCScene.shop;
                case EShopType.Arena: return DCScene.arenaShop;
                case EShopType.Trial: return DCScene.trialShop;
                case EShopType.Friend: return DCScene.friendShop;
                case EShopType.Dungeon: return DCScene.dungeonShop;
                case EShopType.Random: return DCScene.randomShop;
                case EShopType.Premium: return DCScene.premiumShop;
                case EShopType.WorldBoss: return DCScene.worldBossShop;
                case EShopType.Guild: return DCScene.guildShop;
                case EShopType.Crusade: return DCScene.crusadeShop;
                case EShopType.VVipShop: return DCScene.vvipShop;
                default: break;
            }
            return DCScene.none;
        }

        public static EShopType GetShopTypeByScene(DCScene _sceneType)
        {
            // This is not an exact inverse of GetSceneByShopType. Both the worldBoss scene and
            // worldBossShop map to WorldBoss, so a round trip that starts from worldBoss ends at
            // worldBossShop. Unlisted scenes give None.
            switch (_sceneType)
            {
                case DCScene.shop: return EShopType.Normal;
                case DCScene.arenaShop: return EShopType.Arena;
                case DCScene.trialShop: return EShopType.Trial;
                case DCScene.friendShop: return EShopType.Friend;
                case DCScene.dungeonShop: return EShopType.Dungeon;
                case DCScene.randomShop: return EShopType.Random;
                case DCScene.premiumShop: return EShopType.Premium;
                case DCScene.worldBossShop: return EShopType.WorldBoss;
                case DCScene.guildShop: return EShopType.Guild;
                case DCScene.crusadeShop: return EShopType.Crusade;
                case DCScene.vvipShop: return EShopType.VVipShop;
                case DCScene.worldBoss: return EShopType.WorldBoss;
                default: break;
            }
            return EShopType.None;
        }

        public static bool IsRandomShop(EShopType _shopType)
        {
            // These three are the same types that IsOpenShop opens through the dungeon-clear
            // record and that GetShopToContentsType maps to shop_random_01 through shop_random_03.
            switch (_shopType)
            {
                case EShopType.Random:
                case EShopType.Premium:
                case EShopType.VVipShop:
                    return true;
                default:break;
            }
            return false;
        }
#region Random Shop open information

        /// <summary>
        /// Steps to the next or previous shop as the random-shop table orders them, recursing past
        /// shops that IsOpenShop rejects. The result is therefore either None or an open shop.
        /// </summary>
        public static EShopType RoundShop(bool next, EShopType curType)
        {
            EShopType result = DCTableManager.Instance.randomShop.GetRoundShopInfo(next, curType);

            if (result == EShopType.None)
                return EShopType.None;

            // Recursion continues from the closed shop itself, so the table is asked for the
            // neighbour of each skipped shop in turn.
            if (!IsOpenShop(result))
                result = RoundShop(next, result);

            return result;
        }

        /// <summary>
        /// The unlock rules differ by group. Random types open through the dungeon-clear record.
        /// Arena, Trial, Dungeon, WorldBoss and Crusade open by account level. Guild opens through
        /// guild membership, and Normal and Friend are always open. None and any unlisted type are
        /// closed.
        /// </summary>
        public static bool IsOpenShop(EShopType shopType)
        {
            switch (shopType)
            {
                case EShopType.Random:
                case EShopType.Premium:
                case EShopType.VVipShop:

                    EContentsType eRS = GetShopToContentsType(shopType);

                    // A permanent opening for the shop type is checked first, then an opening
                    // recorded for its content type. If both fail, the break leads to the final
                    // false.
                    if (Global.instance.Account.openShopWhenDungeonClear.IsOpenedForever(shopType))
                    {
                        return true;
                    }

                    if (Global.instance.Account.openShopWhenDungeonClear.IsOpened(eRS))
                    {
                        return true;
                    }
                    break;

                case EShopType.Arena:
                    EContentsType eAPS = GetShopToContentsType(shopType);
                    // The shop opens once the account level reaches the content's open level. With
                    // an open level of 20, a level 20 account is allowed and a level 19 account is
                    // not. The four cases below follow the same pattern.
                    int openLevel = DCTableManager.Instance.contentsOpen.GetOpenLevel(eAPS);

                    if (openLevel <= Global.instance.Account.userInfo.level)
                    {
                        return true;
                    }
                    return false;

                case EShopType.Trial:
                    EContentsType eTSS = GetShopToContentsType(shopType);
                    int openLevel_t = DCTableManager.Instance.contentsOpen.GetOpenLevel(eTSS);

                    if (openLevel_t <= Global.instance.Account.userInfo.level)
                    {
                        return true;
                    }
                    return false;

                case EShopType.Dungeon:
                    EContentsType eDSS = GetShopToContentsType(shopType);
                    int openLevel_d = DCTableManager.Instance.contentsOpen.GetOpenLevel(eDSS);

                    if (openLevel_d <= Global.instance.Account.userInfo.level)
                    {
                        return true;
                    }
                    return false;
                case EShopType.WorldBoss:
                    EContentsType eWBS = GetShopToContentsType(shopType);
                    int openLevel_w = DCTableManager.Instance.contentsOpen.GetOpenLevel(eWBS);

                    if (openLevel_w <= Global.instance.Account.userInfo.level)
                    {
                        return true;
                    }
                    return false;

                case EShopType.Crusade:
                    EContentsType eCSS = GetShopToContentsType(shopType);
                    int openLevel_crusade = DCTableManager.Instance.contentsOpen.GetOpenLevel(eCSS);

                    if (openLevel_crusade <= Global.instance.Account.userInfo.level)
                    {
                        return true;
                    }
                    return false;

                case EShopType.Guild:
                    // The guild shop is open whenever the account has a non-empty guild name.
                    if (!string.IsNullOrEmpty(Global.instance.Account.userInfo.guild_name))
                        return true;
                    break;
                case EShopType.Normal:
                case EShopType.Friend:
                    return true;
            }

            return false;
        }

        public static EContentsType GetShopToContentsType(EShopType shopType)
        {
            // Normal, Friend and any unlisted type have no content type and return none.
            switch (shopType)
            {
                case EShopType.Random:
                    return EContentsType.shop_random_01;
                case EShopType.Premium:
                    return EContentsType.shop_random_02;
                case EShopType.VVipShop:
                    return EContentsType.shop_random_03;
                case EShopType.Arena:
                    return EContentsType.arena;
                case EShopType.WorldBoss:
                    return EContentsType.worldboss_dungeon;
                case EShopType.Trial:
                    return EContentsType.trial_dungeon;
                case EShopType.Dungeon:
                    return EContentsType.normal_dungeon;
                case EShopType.Guild:
                    return EContentsType.guild;
                case EShopType.Crusade:
                    return EContentsType.crusade;
            }

            return EContentsType.none;
        }
#endregion

        /// <summary>
        /// Returns the store's formatted price only when the IAP platform is Default, the app runs
        /// on Android or iOS, and a product matches the id. Every other case returns default_value,
        /// the editor included.
        /// </summary>
        public static string GetMarketPrice(string id_market_product, string default_value)
        {
            if (DCService.IAPPlatform == EIAPPlatform.Default)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    GoogleProductTemplate product = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails(id_market_product);

                    if (null != product)
                    {
                        return product.price;
                    }
                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    // iOS products are searched linearly by id, and the first match supplies
                    // localizedPrice.
                    IOSProductTemplate product = IOSInAppPurchaseManager.instance.products.Find(m => m.id == id_market_product);

                    if (null != product)
                    {
                        return product.localizedPrice;
                    }
                }
            }

            return default_value;
        }

        /// <summary>
        /// @return 퍼센트 적용가
        /// @parame percent 가격변동수치 ex:20 = 20프로
        /// </summary>
        public static string GetMarketPrimePrice(string id_market_product, string default_value, int percent )
        {
            // Computes the price before a percent discount as price * 100 / (100 - percent), under
            // the same platform and product conditions as GetMarketPrice. The Android branch
            // returns a bare number, while the iOS branch prefixes the currency symbol.
            if (DCService.IAPPlatform == EIAPPlatform.Default)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    GoogleProductTemplate product = AndroidInAppPurchaseManager.instance.inventory.GetProductDetails(id_market_product);

                    if (null != product)
                    {
                        try
                        {
                            // Example: micros "4990000" with percent 50 gives 499000000 / 50 =
                            // 9980000, which becomes 9.98 after dividing by one million. The
                            // division runs on long values and drops any remainder before the
                            // result becomes a float.
                            long priceAmountMicros = long.Parse(product.priceAmountMicros);
                            int prime_percent = 100 - percent;
                            priceAmountMicros *= 100;
                            float temp = priceAmountMicros / prime_percent;                            
                            temp /= (1000*1000); //N1000000  을 곱해준값이므로 나눠서 돌려준다.
                            
                            // The store's price text sets the precision. If it contains a '.', the
                            // value is rounded to two decimals; otherwise it is rounded to a whole
                            // number.
                            if (product.price.Contains('.'))
                                temp = (float)Math.Round(temp * 100f) / 100f;
                            else
                                temp = (float)Math.Round(temp);

                            return temp.ToString();
                        }
                        catch (Exception)
                        {
                            // Reached when the micros text is not a number, or when percent 100
                            // causes a long division by zero. Either way default_value is
                            // returned.
                            return default_value;
                        }
                    }
                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    IOSProductTemplate product = IOSInAppPurchaseManager.instance.products.Find(m => m.id == id_market_product);

                    if (null != product)
                    {
                        try
                        {
                            // Example: price "1200" with percent 20 gives 1200 * 100 / 80 = 1500,
                            // returned as the currency symbol followed by 1500. A price text that
                            // does not parse as a float is caught and gives default_value.
                            float price = float.Parse(product.price);
                            int prime_percent = 100 - percent;
                            price *= 100;
                            price /= prime_percent;

                            string result = "";

                            if (product.price.Contains('.'))
                                price = (float)Math.Round(price * 100f) / 100f;
                            else
                                price = (float)Math.Round(price);

                            result = product.currencySymbol + price.ToString();

                            return result;
                        }
                        catch (Exception)
                        {
                            return default_value;
                        }
                    }
                }
            }

            return default_value;
        }

        /// <summary>
        /// Resets the item's type id, count, ref id, bonus type and replaced field in place. A null
        /// item is ignored.
        /// </summary>
        public static void ClearItem(DCItem.Item _item)
        {
            if (null == _item)
            {
                return;
            }

            _item.id_item_type = 0;
            _item.item_count = 0;
            _item.ref_id = 0;
            _item.bonus_type = DCItem.Item.BonusType.none;
            _item.replaced = 0;
        }
    }
}
