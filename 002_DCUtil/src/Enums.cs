/// <summary>
/// Declares plain enumerations covering languages, global shader values, characters, exceed
/// upgrades, gear stats, skills, buffs, teams, dungeon states, stats logging, shops, platforms,
/// ranking and tutorial UI. There are no methods, fields or shared state, so the numbers behind
/// each name carry all of the meaning. Unless a value is given, a member takes the previous value
/// plus one, starting at 0. That means inserting or reordering a member renumbers every later
/// implicit member. Many enums close with a count, max or begin/end marker whose value is derived
/// from the members before it. ELanguageCode's count lands on 9, one past th, and any sits outside
/// that range at -1.
/// </summary>
public enum ELanguageCode
{
		en,
		ko,
		sc,
		tc,
		ja,
		es,
		id,
		vi,
		th,
		count,
		any = -1
}

public enum EGlobalFloat
{
		RimFX,
		RimPower,
		LightTextureIntensity,
		RimIntensity,
		BakeIntensity
}

public enum EGlobalRGBA
{
		RimBrightnessColor,
		BaseColor
}

public enum EGlobalTexture
{
		LightTexture
}

public enum EResourceTag
{
		none,
		in_game_only,
		out_game_only,
		tutorial,
		all
}

/// <summary>
/// The roles tanker through material use 1 to 5. The positional entries category, front and rear
/// start at 100, so they stay clear of the role numbers. Their front and rear (101, 102) do not
/// equal ECharPosition.front and rear (0 and 1).
/// </summary>
public enum ECharClass
{
		none = 0,
		tanker = 1,
		dealer = 2,
		range_dealer = 3,
		healer = 4,
		material = 5,
		category = 100,
		front = 101,
		rear = 102
}

public enum EEggColor
{
		none,
		Gold,
		Silver,
		Bronze
}

public enum ECharSpecies
{
		none,
		god,
		dragon,
		elemental,
		fairy,
		hero,
		robotics,
		creature,
		undead,
		demon,
		darklord,
		reinforce,
		evolution
}

public enum ECharElement
{
		fire,
		water,
		ground,
		none
}

/// <summary>
/// Declaration order is not numeric order here: purple is written first but equals 3, after red 0,
/// blue 1 and green 2. other_frame and brown begin a separate block at 100 and 101.
/// </summary>
public enum ECharElementFrame
{
		purple = 3,
		red = 0,
		blue = 1,
		green = 2,
		other_frame = 100,
		brown = 101
}

public enum ECharPosition
{
		front,
		rear
}

public enum EExceedGrade
{
		none,
		c,
		b,
		a,
		s,
		ss,
		sss,
		max
}

/// <summary>
/// The implicit run from attack (0) through Defense_Buff ends at 32, so max is 33. The explicit
/// none = 33 then gives none and max the same number, and Enum.ToString or a switch on 33 cannot
/// tell them apart. buff at 10000 sits well outside the stat range.
/// </summary>
public enum EExceedType
{
		attack,
		defense,
		hp,
		get_heal,
		parry,
		hp_steal,
		critical,
		critical_dmg,
		strike,
		hp_heal,
		heal_cri,
		party_heal,
		mana_bonus,
		hp_battle_end,
		mana_battle_end,
		hp_kill_enemy,
		mana_kill_enemy,
		/// <summary>
		/// These Ignore_ members run Stun, KnockDown, Silence, Banish, Temptation, Freeze,
		/// Change_Element, Speed. The matching names in EBuffLogic are ordered differently, so
		/// their numbers do not line up between the two enums.
		/// </summary>
		Ignore_Stun_Rate,
		Ignore_KnockDown_Rate,
		Ignore_Silence_Rate,
		Ignore_Banish_Rate,
		Ignore_Temptation_Rate,
		Ignore_Freeze_Rate,
		Ignore_Change_Element_Rate,
		Ignore_Speed_Decrease_Rate,
		DamageDown_Fire,
		DamageDown_Water,
		DamageDown_Ground,
		DamageDown_None,
		DamageDown_All,
		Attack_Buff,
		HP_Buff,
		Defense_Buff,
		max,
		none = 33,
		buff = 10000
}

/// <summary>
/// none is -1, so level_max starts at 0 and max ends up as 6, the count of real logic types from
/// level_max through make_super_exceed_material.
/// </summary>
public enum ESuperExceedLogicType
{
		none = -1,
		level_max,
		change_skill_01,
		change_leader_skill,
		grade_max,
		exceed_upgrade,
		make_super_exceed_material,
		max
}

/// <summary>
/// Main stat slots are 1 to 3, closed by main_stat_max = 4. Sub stat slots are 11 to 19, closed by
/// sub_stat_max = 20. A value v is a sub slot exactly when stat_11 &lt;= v &lt; sub_stat_max.
/// </summary>
public enum EGearStatIndex
{
		none = 0,
		stat_01 = 1,
		stat_02 = 2,
		stat_03 = 3,
		main_stat_max = 4,
		stat_11 = 11,
		stat_12 = 12,
		stat_13 = 13,
		stat_14 = 14,
		stat_15 = 15,
		stat_16 = 16,
		stat_17 = 17,
		stat_18 = 18,
		stat_19 = 19,
		sub_stat_max = 20
}

/// <summary>
/// Numbers mirror EGearStatIndex one for one (attack 1 to hp 3, main_stat_max 4, get_heal 11 to
/// party_heal 19, sub_stat_max 20). An integer cast between the two enums therefore keeps the same
/// slot or stat position.
/// </summary>
public enum EGearStat
{
		none = 0,
		attack = 1,
		defense = 2,
		hp = 3,
		main_stat_max = 4,
		get_heal = 11,
		parry = 12,
		hp_steal = 13,
		critical = 14,
		critical_dmg = 15,
		strike = 16,
		hp_heal = 17,
		heal_cri = 18,
		party_heal = 19,
		sub_stat_max = 20
}

public enum ESkillType
{
		none,
		leader,
		active,
		passive,
		auto
}

/// <summary>
/// Because skill_leader takes 0, each numbered member's value equals its suffix: skill_01 is 1 and
/// skill_04 is 4.
/// </summary>
public enum ESkillNumber
{
		skill_leader,
		skill_01,
		skill_02,
		skill_03,
		skill_04
}

public enum ESkillTrigger
{
		none,
		hp_per_self,
		hp_per_my_team,
		hp_per_target,
		target_stun
}

public enum ESkillCoolTimeType
{
		none,
		one_time,
		battle_init_cool,
		battle_continue_cool
}

public enum ESkillAttrib
{
		none,
		damage_absolute,
		damage_percentage,
		damage_fix,
		heal_absolute,
		heal_percentage,
		rate_critical,
		point_action,
		buff_logic,
		count
}

/// <summary>
/// Count follows Enemy, so it equals 2, the number of real teams.
/// </summary>
public enum ETeam
{
		Ally,
		Enemy,
		Count
}

/// <summary>
/// Implicit members continue from the explicit value before them. arena_attack is 202,
/// worldboss_1_team_2 is 302 and worldboss_2_team_2 is 312. The hundreds digit groups the content
/// and the low digits pick the team within it.
/// </summary>
public enum ETeamType
{
		dungeon = 101,
		arena_defense = 201,
		arena_attack,
		worldboss_1_team_1 = 301,
		worldboss_1_team_2,
		worldboss_2_team_1 = 311,
		worldboss_2_team_2,
		guild_arena_defense = 402
}

/// <summary>
/// The names match EBuffTargetTeam but the order does not. Here enemyteam is 3 and myteam_not_me is
/// 4, while EBuffTargetTeam has myteam_not_me 3 and enemyteam 4, so a numeric cast between the two
/// swaps them.
/// </summary>
public enum ETeamFilter
{
		none,
		self,
		myteam,
		enemyteam,
		myteam_not_me,
		all
}

/// <summary>
/// The implicit run gives Immune_Begin 77 and Immune_End 86. The eight Immune_ members between them
/// are exactly the values v with Immune_Begin &lt; v &lt; Immune_End. Adding a member earlier in
/// the list shifts the whole run.
/// </summary>
public enum EBuffLogic
{
		none,
		Attack,
		Recovery,
		HP,
		Resurrection,
		DamageDown_Fire,
		DamageDown_Water,
		DamageDown_Ground,
		DamageDown_None,
		DamageDown_Dot,
		DamageDown_All,
		Defense,
		HPUp_Leader,
		DotDamage,
		DotHeal,
		DamageAbsorb_Fire,
		DamageAbsorb_Water,
		DamageAbsorb_Ground,
		DamageAbsorb_None,
		DamageAbsorb_All,
		DamageReflect_Fire,
		DamageReflect_Water,
		DamageReflect_Ground,
		DamageReflect_None,
		DamageReflect_All,
		GoldBonus,
		CoolTime,
		CoolTime_Reset,
		Concentration,
		Damage_Immune_All,
		Damage_Immune_Fire,
		Damage_Immune_Water,
		Damage_Immune_Ground,
		Damage_Immune_None,
		Mana_Bonus,
		Mana_Burn,
		Speed,
		Element_Damage_Fire,
		Element_Damage_Water,
		Element_Damage_Ground,
		Element_Damage_None,
		Stun_Time_Decrease,
		Change_G,
		Change_R,
		Change_N,
		Change_B,
		Silence,
		Banish,
		Temptation,
		Freeze,
		Get_Heal,
		Parry,
		Hp_steal,
		Critical,
		Critical_Dmg,
		Strike,
		Heal_Cri,
		Party_Heal,
		Heal_Enemy_Kill,
		Mana_Enemy_Kill,
		Mana_Bonus_BattleEnd,
		Heal_Bonus_BattleEnd,
		Barrier,
		Damage_Bonus_Stun,
		Damage_Bonus_Fire,
		Damage_Bonus_Water,
		Damage_Bonus_Ground,
		Damage_Bonus_None,
		Damage_Bonus_Freeze,
		Effect_Buff,
		Speed_Time_Decrease,
		Silence_Time_Decrease,
		Banish_Time_Decrease,
		Temptation_Time_Decrease,
		Freeze_Time_Decrease,
		Condition_If_Critical,
		Damage_Stack,
		Immune_Begin,
		Immune_Silence,
		Immune_Banish,
		Immune_Temptation,
		Immune_Freeze,
		Immune_Change_Element,
		Immune_Speed_Decrease,
		Immune_Stun,
		Immune_KnockDown,
		Immune_End,
		Cool_Time_Decrease,
		Ignore_Stun_Rate,
		Ignore_Silence_Rate,
		Ignore_Banish_Rate,
		Ignore_Temptation_Rate,
		Ignore_Change_Element_Rate,
		Ignore_Freeze_Rate,
		Ignore_KnockDown_Rate,
		Ignore_Speed_Decrease_Rate,
		Hp_Steal_Value_Add,
		Attack_Down_Time_Decrease,
		/// <summary>
		/// The underscore-prefixed members start a separate block at 100000, taking 100000, 100001
		/// and 100002. Count is set to 100003, the value the next implicit member would take, so it
		/// marks the end of the list rather than counting members.
		/// </summary>
		_action_block = 100000,
		_no_skill,
		_set_min_hp,
		Count = 100003
}

public enum EBuffModifierOperator
{
		none,
		add,
		multi
}

public enum EBuffTargetTeam
{
		None,
		self,
		myteam,
		myteam_not_me,
		enemyteam,
		all
}

public enum EBuffTargetPosition
{
		None,
		front,
		rear,
		all
}

public enum EProjectileType
{
		flat,
		Curved
}

public enum EEffectBuffType
{
		none,
		Common_3D,
		Size_3D,
		UpDown_3D
}

/// <summary>
/// The change_state_ events use 1 to 3. The block starting at 100 numbers the rest as
/// game_end_regroup_formation 100, draft_gen 101, boss_death 102, actor_declare_death 103 and
/// actor_declare_rebirth 104.
/// </summary>
public enum EDungeonStateEvent
{
		none,
		change_state_clear,
		change_state_failed,
		change_state_wait_for_result,
		game_end_regroup_formation = 100,
		draft_gen,
		boss_death,
		actor_declare_death,
		actor_declare_rebirth
}

/// <summary>
/// Three groups are bracketed by begin and end markers. buy_begin is 1 and buy_end is 40, so the 38
/// buy entries lie strictly between them. get_begin then follows at 41 and get_end at 70, and
/// consume_begin at 71. New entries placed inside a bracket move every later marker.
/// </summary>
public enum EStatsItemEnum
{
		none,
		buy_begin,
		buy_gacha_wood,
		buy_gacha_wood_X10,
		buy_gacha_gold,
		buy_gacha_gold_X10,
		buy_gacha_premium,
		buy_gacha_premium_X10,
		buy_gacha_jp_premium,
		buy_gacha_event,
		buy_gacha_event_X10,
		buy_premium_shop,
		buy_random_shop,
		buy_palace_shop,
		buy_dungeon_shop,
		buy_trial_shop,
		buy_crusade_shop,
		buy_worldboss_shop,
		buy_friend_shop,
		buy_guild_shop,
		buy_arena_shop,
		buy_gold,
		buy_stamina,
		buy_time_stone,
		buy_gear_reinforce_stone,
		buy_change_nickname,
		buy_skill_point,
		buy_hero_dungeon_try_fill,
		buy_arena_pvp_immediately_battle,
		buy_arena_pvp_try_fill,
		buy_trial_dungeon_try_fill,
		buy_worldboss_dungeon_try_fill,
		buy_crusade_try_fill,
		buy_gear_reinforce_point,
		buy_advent_dungeon_key,
		buy_event_shop_hero,
		buy_event_shop,
		buy_voyage_anchor_point,
		buy_voyage_slot,
		buy_vvip_shop,
		buy_end,
		get_begin,
		get_gacha_wood,
		get_gacha_gold,
		get_gacha_premium,
		get_arena_pvp_clear,
		get_arena_pvp_fail,
		get_trial_dungeon_clear,
		get_trial_dungeon_clear_special,
		get_worldboss_dungeon_clear,
		get_guild_dungeon_clear,
		get_guild_dungeon_clear_reward,
		get_crusade_box_reward,
		get_daily_dungeon_clear,
		get_attendance_reward,
		get_sevenday_reward,
		get_challenge_reward,
		get_daily_reward,
		get_daily_attain_reward,
		get_friend_coin,
		get_guild_attendance_reward,
		get_worldboss_damage_accumulate_reward,
		get_mail_box,
		get_dungeon_quest_reward,
		get_guild_receive_coin,
		get_guild_receive_attendance_gold,
		get_guild_point_receive_attendance_guild_point,
		get_guild_point_receive_sponsor_guild_point,
		get_voyage_reward,
		get_voyage_battle_reward,
		get_end,
		consume_begin,
		consume_character_evolution,
		consume_character_reinforce,
		consume_character_soummon,
		consume_gear_reinforce,
		consume_gear_evolution,
		consume_exceed_reinforce,
		consume_exceed_evolution,
		consume_super_exceed,
		consume_super_exceed_make_stone_high,
		consume_super_exceed_make_stone_highest,
		consume_super_exceed_make_stone_firstclass,
		consume_item_sell,
		consume_skill_level_up,
		consume_normal_dungeon_in,
		consume_normal_dungeon_clear,
		consume_normal_dungeon_fast_battle,
		consume_hero_dungeon_in,
		consume_hero_dungeon_clear,
		consume_hero_dungeon_fast_battle,
		consume_daily_dungeon_fast_battle,
		consume_guild_support,
		consume_guild_sponsor,
		consume_trial_dungeon_fast_battle,
		consume_advent_dungeon_in,
		consume_advent_dungeon_clear,
		consume_advent_dungeon_make_key,
		consume_advent_dungeon_use_key,
		consume_premium_shop_reset,
		consume_random_shop_reset,
		consume_palace_shop_reset,
		consume_dungeon_shop_reset,
		consume_trial_shop_reset,
		consume_crusade_shop_reset,
		consume_worldboss_shop_reset,
		consume_friend_shop_reset,
		consume_guild_shop_reset,
		consume_arena_shop_reset,
		consume_advent_dungeon_try_fill,
		consume_evolution_material_make,
		consume_random_shop_forever,
		consume_premium_shop_forever,
		consume_guild_create_guild,
		consume_guild_change_guild_name,
		consume_guild_change_guild_mark,
		consume_guild_point_level_up,
		consume_guild_point_open_guild_raid,
		consume_worldboss_skip,
		consume_voyage_fast_explore,
		consume_voyage_explore,
		consume_guild_point_Buff_level_up,
		consume_guild_ticket_buy_buff,
		consume_end
}

public enum EStatsItemConsumePoint
{
		none,
		shop_name_normal,
		shop_name_random_01,
		shop_name_random_02,
		shop_name_arena,
		shop_name_trial,
		shop_name_friend_shop,
		shop_name_dungeon,
		shop_name_worldboss,
		shop_name_guild,
		shop_name_crusade,
		gacha
}

/// <summary>
/// max takes 18, one past sid_voyage_anchor_point, matching the number of members from none through
/// the last currency.
/// </summary>
public enum EStatsItemCurrencyType
{
		none,
		sid_diamond,
		sid_gamemoney,
		sid_vcash,
		sid_token_friend,
		sid_shop_coin_arena,
		sid_shop_coin_trial,
		sid_shop_coin_dungeon,
		sid_shop_coin_worldboss,
		sid_shop_coin_guild,
		sid_shop_coin_crusade,
		sid_stamina,
		sid_mileage,
		sid_exp,
		sid_skill_point,
		sid_gear_reinforce_point,
		sid_guild_point,
		sid_voyage_anchor_point,
		max
}

public enum EGrade
{
		None,
		One,
		Two,
		Three,
		four,
		five,
		Six,
		Max
}

public enum EGraphicsQuality
{
		Low,
		Mid,
		High,
		Count
}

/// <summary>
/// count comes after the last table name. It equals the number of members before it, none included,
/// and grows by one whenever a table is appended.
/// </summary>
public enum EConstTable
{
		none,
		buff,
		character,
		common,
		dungeon_achievement,
		dungeon_filter,
		dungeon_main,
		dungeon_root,
		dungeon_sub,
		dungeon_wave,
		error,
		exp_character,
		gold_character_evolution,
		monster,
		move,
		reaction,
		skill,
		string_common,
		exp_user_level,
		effect_buff,
		effect_buff_visual,
		shop,
		item_type,
		mail_template,
		evolution_info,
		evolution_material,
		gold_skill_levelup,
		gear,
		gear_reinforce,
		gear_reinforce_stat,
		item_misc,
		vip,
		randomshop,
		item_set,
		attendance_monthly,
		quest,
		gametip,
		string_filter,
		contents_open,
		exceed,
		exceed_group,
		exceed_material,
		super_exceed,
		super_exceed_material,
		reinforce_material,
		billing,
		random_nick,
		reward_common,
		notification_local,
		vip_mileage,
		billing_popup,
		_event,
		event_detail,
		event_detail_icon,
		guild,
		guild_icon,
		guild_raid,
		guild_raid_rank,
		billing_market_custom,
		dungeon_worldboss,
		reward_worldboss_daily,
		reward_worldboss_rank,
		loading,
		beginner_bonus,
		billing_market_currency,
		billing_price,
		conversation,
		tombs,
		tombs_reward,
		dungeon_fury,
		buff_logic_attribute,
		reward_arena,
		string_log,
		schedule_rbox_vip,
		voyage_main,
		voyage_sub,
		novice_guide,
		immediate_notice,
		guild_buff,
		rune_fixed,
		billing_terms_payment,
		billing_growth_package,
		guild_arena_schedule,
		guild_arena_reward_season,
		guild_arena_def_team,
		guild_arena_reward_win,
		event_shop,
		link,
		magic_pot,
		magic_pot_condition,
		count
}

/// <summary>
/// Max_Shop_Count is 13, the count of members from None through VVipShop.
/// </summary>
public enum EShopType
{
		None,
		Normal,
		Random,
		Premium,
		Arena,
		Trial,
		Friend,
		Dungeon,
		WorldBoss,
		Guild,
		Crusade,
		EventShopHero,
		VVipShop,
		Max_Shop_Count
}

/// <summary>
/// weekly_dungeon through weekly_dungeon_level6 are contiguous at 4 to 9. weekly_dungeon_level7 is
/// appended last and takes 31, so level numbers cannot be computed by adding to weekly_dungeon.
/// </summary>
public enum EContentsType
{
		none,
		arena,
		boss_dungeon,
		trial_dungeon,
		weekly_dungeon,
		weekly_dungeon_level2,
		weekly_dungeon_level3,
		weekly_dungeon_level4,
		weekly_dungeon_level5,
		weekly_dungeon_level6,
		auto_battle,
		shop_random_01,
		shop_random_02,
		normal_dungeon,
		hero_dungeon,
		guild,
		worldboss_dungeon,
		crusade,
		super_exceed,
		is_show_payment,
		is_show_attendance_monthly,
		hide_helper_friend,
		chat,
		hide_novice_guide,
		voyage,
		guild_buff,
		is_show_jp_invite_ui,
		is_show_skill_point_ui,
		is_show_gear_point_ui,
		shop_random_03,
		guild_arena,
		weekly_dungeon_level7
}

public enum EIAPPlatform
{
		None,
		Default,
		NaverAppStore,
		TStore,
		Kameleon
}

public enum EPlatform
{
		pc,
		ios,
		android,
		ios_black
}

public enum EServiceCountry
{
		none,
		kr,
		cn,
		jp,
		global
}

public enum EServiceType
{
		SG,
		Kakao,
		NaverAppStore,
		TStore,
		Kameleon,
		MultiLogin,
		Japan,
		India
}

public enum EMarket
{
		none,
		google_play,
		app_store,
		naver_app_store,
		lyto
}

public enum ECurrency
{
		KRW,
		USD,
		JPY,
		CNY
}

public enum EPushNotificationType
{
		none,
		free_stamina_mor,
		free_stamina_after,
		free_stamina_evening,
		free_stamina_night,
		stamina_full,
		skill_point_full,
		gear_reinforce_point_full,
		shop_open,
		arena_reward,
		arena_ranking_change,
		boss_dungeon_open,
		arena_end,
		wolrdboss_ranking_end,
		guild_raid,
		worldboss_reward,
		voyage,
		guild_arena_ready,
		guild_arena_start,
		guild_arena_reward_today,
		guild_arena_reward_season,
		count
}

public enum EProductEventType
{
		none,
		buy_count,
		buy_date_end_month,
		buy_common
}

public enum ETakeGoldType
{
		None,
		Normal,
		Good,
		Better,
		Best
}

/// <summary>
/// Kakao = 20 and Facebook = 30 carry the same numbers as in ELoginPlatform, so an integer cast
/// between the two enums maps these two members onto each other.
/// </summary>
public enum ESocialPlatform
{
		None,
		Kakao = 20,
		Facebook = 30
}

public enum EDCPlatformError
{
		Success,
		Undefined_Error,
		Error_Exceed_Invite_Oneday_Limit,
		Error_Exceed_Invite_Retry_Limit,
		Error_Invite_Message_Blocked
}

/// <summary>
/// internal limits this and EClientEvent to the declaring assembly, unlike the public enums around
/// them.
/// </summary>
internal enum EServerEvent
{
		none,
		login_success,
		login_fail,
		room_join,
		room_leave,
		disconnect,
		kicked,
		notice_msg,
		notice_event,
		notice_guild,
		obtain_hero
}

internal enum EClientEvent
{
		c_login,
		c_request,
		c_msg
}

public enum EDungeonType
{
		none,
		PVE_Normal,
		PVP,
		count
}

/// <summary>
/// None is -1 so that SGF takes 0. The remaining platforms are spaced by tens from Google = 10 to
/// GameCenter = 60.
/// </summary>
public enum ELoginPlatform
{
		None = -1,
		SGF,
		Google = 10,
		Kakao = 20,
		Facebook = 30,
		Naver = 40,
		Kameleon = 50,
		GameCenter = 60
}

public enum ERankType
{
		none,
		arena_daily,
		arena_realtime,
		help_friend_weekly,
		boss_best_elapsed_,
		team_power,
		worldboss_damage_daily,
		worldboss_damage_realtime,
		guild_arena
}

public enum EContentsOpenCondition
{
		None,
		Level,
		RandomShop,
		Dungeon,
		All
}

/// <summary>
/// BossDungeon_Start 101 and BossDungeon_End 199 bound a numeric range with no named members inside
/// it. Values in that range are only reachable by casting an integer. The user and world boss menus
/// start again at 201.
/// </summary>
public enum ERankMenu
{
		None = 0,
		Daily_PvP = 1,
		RealTime_PvP = 2,
		BossDungeon_Start = 101,
		BossDungeon_End = 199,
		Team_Power = 201,
		Daily_Help = 202,
		WorldBoss_Daily = 203,
		WorldBoss_RealTime = 204,
		GuildArena_Rank = 205
}

public enum ERankCategory
{
		None,
		PvP,
		BossDungeon,
		User,
		WorldBoss,
		GuildArena
}

/// <summary>
/// WorldBoss_Begin (12) and WorldBoss_End (15) bracket WorldBoss601 (13) and WorldBoss602 (14).
/// Count lands on 18 after GuildArenaAttack.
/// </summary>
public enum EDCTeamType
{
		None,
		Dungeon,
		Arena_Defense,
		Arena_Attack,
		Daily,
		Boss,
		Trial,
		WorldBoss,
		Crusade,
		GuildRaid,
		Voyage_Defense,
		Voyage_Attack,
		WorldBoss_Begin,
		WorldBoss601,
		WorldBoss602,
		WorldBoss_End,
		GuildArenaDefense,
		GuildArenaAttack,
		Count
}

public enum EInGameState
{
		none,
		Moving,
		PreBattle,
		Battle,
		RegroupFormation,
		PostBattle,
		Teleport,
		Clear,
		Failed,
		WaitForResult,
		CinematicScene,
		BossTalk,
		BossTalkPost,
		init,
		DraftGen,
		BossRebirth,
		Shop
}

/// <summary>
/// Buttons run implicitly from 1. Other anchor families each start at an explicit multiple of 1000.
/// Examples include lobby_character_queen 1000, ingame_ui 3000 with btn_ingame_exit 3001,
/// card_item_character 5000 and window_talker 7000 through window_talker_5 7005. Each family's
/// members then count up from its start.
/// </summary>
public enum ETutorialAnchor
{
		none,
		btn_beginner_quest,
		btn_quest_slot,
		btn_gacha_accept,
		btn_gacha,
		btn_gacha_box,
		btn_gacha_character_info_ok,
		btn_home,
		btn_back,
		btn_dungeon,
		btn_last_dungeon_worldmap,
		btn_enter_dungeon_sub,
		btn_enter_dungeon_team_compose,
		btn_hot_link,
		btn_hot_link_hero,
		btn_character_info_gear_up,
		btn_character_info_skill,
		btn_character_info_skill_plus,
		btn_character_info_reinforce,
		btn_reinforce,
		btn_inventory_friend_tab,
		btn_team_composer_leader_1,
		btn_team_composer_leader_2,
		btn_team_composer_leader_3,
		btn_team_composer_leader_4,
		btn_team_composer_leader_5,
		btn_reinforce_material,
		btn_user_info,
		btn_leader_select,
		btn_change_nickname,
		btn_leader_select_done,
		btn_change_nickname_done,
		btn_user_info_close,
		btn_character_info_evolution,
		btn_evolution,
		btn_dialog,
		btn_dungeon_box_1,
		btn_dungeon_box_2,
		btn_dungeon_box_3,
		btn_dungeon_reward_get,
		btn_character_info_exceed,
		btn_exceed_slot,
		btn_exceed_evolution,
		btn_hot_link_daily,
		btn_inventory_hero_stone,
		btn_daily_quest_slot,
		btn_select_main_dealer,
		btn_select_main_healer,
		btn_select_main_tanker,
		btn_contents_open,
		btn_lobby_arena,
		btn_lobby_daily_dungeon,
		btn_worldmap_hero,
		btn_leave_novice,
		btn_voyage,
		lobby_character_queen = 1000,
		lobby_character_dungeon,
		lobby_character_tutorial_npc,
		node_gacha_talker = 2000,
		ingame_ui = 3000,
		btn_ingame_exit,
		ingame_actor,
		uac_hot_link = 4000,
		card_item_character = 5000,
		card_item_gear,
		tutorial_scene_talker_boss = 6000,
		window_talker = 7000,
		window_talker_1,
		window_talker_2,
		window_talker_3,
		window_talker_4,
		window_talker_5,
		dummy = 8000
}

/// <summary>
/// effect is set to 4, so 3 has no name, while up_cursor and down_cursor take 1 and 2.
/// </summary>
public enum ETutorialCursorType
{
		none,
		up_cursor,
		down_cursor,
		effect = 4
}

public enum EInstantTutorialType
{
		none,
		guide_evolution,
		guide_exceed,
		guide_new_char,
		guide_summon,
		guide_gear_reinforce,
		guide_skill_level_up,
		guide_to_trial_dungeon,
		guide_on_trial_dungeon_failed,
		guide_on_trial_first_constraints,
		guide_to_crusade,
		guide_on_crusade_failed,
		guide_to_worldboss,
		guide_on_worldboss_first_clear,
		guide_to_daily_dungeon,
		guide_to_guild,
		guide_to_boss_dungeon,
		guide_to_arena_defense_tc,
		guide_to_arena_attack_tc,
		guide_on_arena_return,
		guide_open_daily_dungeon,
		guide_open_arena,
		guide_enter_hero_dungeon,
		leave_novice_guide,
		guide_open_voyage,
		guide_enter_voyage,
		guide_sailing_voyage,
		guide_search_voyage
}

public enum EInstantTutorialSituation
{
		none,
		always,
		on_exit_from_ingame,
		on_enter_trial_dungeon,
		on_enter_crusade,
		on_enter_worldboss,
		on_enter_daily_dungeon,
		on_enter_guild_first,
		on_enter_boss_dungeon,
		on_enter_arena_defense_tc,
		on_enter_arena_attack_tc,
		on_enter_lobby,
		on_open_contents,
		on_enter_voyage,
		on_enter_voyage_sailing,
		on_enter_voyage_search
}

public enum ETooltipPosition
{
		None,
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight
}

public enum ETooltipBehaviorType
{
		Press,
		Toggle
}

public enum ETooltipType
{
		None,
		Default,
		ArenaTeamInfo,
		ArenaTeamInfoWithFightingPower,
		DailyDungeonDescription,
		RankArenaTeamInfo,
		Label1,
		Label2,
		Label2_1,
		TrialDungeonFriendList,
		DungeonQuestReward,
		RankDungeonTeam,
		Label1_1,
		DailyQuestProgress,
		VoyageDeparture
}
