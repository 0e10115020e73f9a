/// <summary>
/// Defines three integer-backed enums for game events: detail identifiers, event type numbers and
/// lobby event categories. E_EventDetail_ID mixes two kinds of value in one type. First comes a
/// dense run of implicitly numbered details from 0 to 97. Then come explicit bounds for the arena
/// and voyage buff ranges, set far above that run so the two kinds cannot collide.
/// </summary>
public enum E_EventDetail_ID
{
	/// <summary>
	/// Being 0, this is the default of any uninitialized E_EventDetail_ID, and the later members
	/// take 1, 2 and so on in declaration order.
	/// </summary>
	eEventDetail_None,
	eEventDetail_DungeonGoldALL,
	eEventDetail_HeroStone,
	eEventDetail_HeroStone_Fire,
	eEventDetail_HeroStone_Water,
	eEventDetail_HeroStone_Ground,
	eEventDetail_HeroStone_Void,
	eEventDetail_Normal_EvolutionMaterial,
	eEventDetail_Hero_EvolutionMaterial,
	eEventDetail_Normal_EvolutionStone,
	eEventDetail_Hero_EvolutionStone,
	eEventDetail_ArenaCoin,
	eEventDetail_ArenaDaily,
	eEventDetail_Normal_Shop,
	eEventDetail_Random_Shop,
	eEventDetail_Premium_Shop,
	eEventDetail_Stamina_Buy,
	eEventDetail_Gold_Buy,
	eEventDetail_Hero_Chance_Count,
	eEventDetail_Boss_Chance_Count,
	eEventDetail_Trial_Chance_Count,
	eEventDetail_Arena_Chance_Count,
	eEventDetail_Gacha_Gold,
	eEventDetail_Gacha_Platinum,
	eEventDetail_Normal_Coin,
	eEventDetail_Hero_Coin,
	eEventDetail_Trial_Coin,
	eEventDetail_Social_Coin,
	eEventDetail_Normal_Equipment,
	eEventDetail_Hero_Equipment,
	eEventDetail_Normal_Strengthen,
	eEventDetail_Hero_Strengthen,
	eEventDetail_Normal_GoldItem,
	eEventDetail_Hero_GoldItem,
	eEventDetail_Daily_EvolutionMaterial,
	eEventDetail_Normal_StrengthenStone,
	eEventDetail_Hero_StrengthenStone,
	eEventDetail_Daily_First_Purchase_Reward,
	eEventDetail_Daily_Accum_Purchase_Reward,
	eEventDetail_Daily_Purchase_Coast_Reward,
	eEventDetail_Daily_Accum_Concume_Diamond_Reward,
	/// <summary>
	/// The Boss_Open_NoKey entries run from 41 to 45, and the Count_ entries start right after them
	/// at 46.
	/// </summary>
	eEventDetail_Boss_Open_NoKey_All,
	eEventDetail_Boss_Open_NoKey_Fire,
	eEventDetail_Boss_Open_NoKey_Water,
	eEventDetail_Boss_Open_NoKey_Ground,
	eEventDetail_Boss_Open_NoKey_Empty,
	eEventDetail_Count_Arena_Challenge,
	eEventDetail_Count_Arena_Win,
	eEventDetail_Count_WorldBoss_Challenge,
	eEventDetail_Count_WorldBoss_Level,
	eEventDetail_Count_WordBoss_Damage,
	eEventDetail_Count_Trial_Challenge,
	eEventDetail_Count_Trial_Floor,
	eEventDetail_Count_Hero_Call,
	eEventDetail_Count_Hero_Call_Fire,
	eEventDetail_Count_Hero_Call_Water,
	eEventDetail_Count_Hero_Call_Ground,
	eEventDetail_Count_Hero_Void,
	eEventDetail_Count_Hero_Star_02,
	eEventDetail_Count_Hero_Star_03,
	eEventDetail_Count_Hero_Star_04,
	eEventDetail_Count_Hero_Star_05,
	eEventDetail_Count_Hero_Star_06,
	eEventDetail_Count_Hero_WakeUp_B,
	eEventDetail_Count_Hero_WakeUp_A,
	eEventDetail_Count_Hero_WakeUp_S,
	eEventDetail_Count_Hero_WakeUp_SS,
	eEventDetail_Count_Hero_WakeUp_SSS,
	eEventDetail_Count_Reinforce,
	eEventDetail_Count_Promotion,
	eEventDetail_Count_Use_Gold,
	eEventDetail_Count_Get_Gold,
	eEventDetail_Count_Use_Stamina,
	eEventDetail_Count_Use_TimeStone,
	eEventDetail_Count_Use_Strengthen,
	eEventDetail_Count_Normal_Challenge,
	eEventDetail_Count_Normal_Clear,
	eEventDetail_Count_Daily_Challenge,
	eEventDetail_Count_Daily_Clear,
	eEventDetail_Count_Boss_Challenge,
	eEventDetail_Count_Boss_Clear,
	eEventDetail_Count_Boss_Use_Key,
	eEventDetail_Count_Boss_Make_Key,
	eEventDetail_Count_Crusade_Challenge,
	eEventDetail_Count_Crusade_Win,
	eEventDetail_Count_Crusade_Clear_01,
	eEventDetail_Count_Crusade_Clear_02,
	eEventDetail_Count_Crusade_Clear_03,
	eEventDetail_Count_Shop_Buy,
	eEventDetail_Count_Wood_Open,
	eEventDetail_Count_Gold_Open,
	eEventDetail_Count_Platinum_Open,
	eEventDetail_Count_Total_Open,
	eEventDetail_Count_Guild_Donation,
	eEventDetail_Count_Guild_Worship,
	eEventDetail_Count_Guild_Raid_Challenge,
	eEventDetail_Count_GameFriend_Send_Coin,
	/// <summary>
	/// Last implicitly numbered member, valued 97; a detail appended after it gets 98, while one
	/// inserted higher up shifts every later value.
	/// </summary>
	eEventDetail_Count_World_Boss,
	/// <summary>
	/// Only the bounds of each buff range are named, so a buff ID such as 10050 has no member of
	/// its own. Casting it to this enum still yields a valid value, and an inclusive Min to Max
	/// test places it in the arena range.
	/// </summary>
	eEventDetail_Arena_Buff_Min = 10001,
	eEventDetail_Arena_Buff_Max = 20000,
	/// <summary>
	/// Starts one past Arena_Buff_Max, so the arena range (10001 to 20000) and the voyage range
	/// (20001 to 30000) sit side by side without overlapping.
	/// </summary>
	eEventDetail_Voyage_Buff_Min = 20001,
	eEventDetail_Voyage_Buff_Max = 30000
}

/// <summary>
/// Four event categories numbered 0 to 3; the last two share their names with the buff ranges in
/// E_EventDetail_ID.
/// </summary>
public enum E_Event_Type_Num
{
	eEventDetail_Type_Game_Event,
	eEventDetail_Type_Game_Event_Reward,
	eEventDetail_Type_Arena_Buff_Event,
	eEventDetail_Type_Voyage_Buff_Event
}

/// <summary>
/// Lobby event categories numbered 0 to 13, with eLobbyEvent_None as the zero default.
/// </summary>
public enum E_Lobby_EventType
{
	eLobbyEvent_None,
	eLobbyEvent_Dungeon,
	eLobbyEvent_DailyDungeon,
	eLobbyEvent_Arena,
	eLobbyEvent_TrialDungeon,
	eLobbyEvent_BossDungeon,
	eLobbyEvent_Gacha,
	eLobbyEvent_NormalShop,
	eLobbyEvent_RandomShop,
	eLobbyEvent_PremiumShop,
	eLobbyEvent_Social,
	eLobbyEvent_Gold,
	eLobbyEvent_Stamina,
	eLobbyEvent_WorldBoss
}
