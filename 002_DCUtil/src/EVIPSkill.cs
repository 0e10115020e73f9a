/// <summary>
/// Names VIP skill keys, from purchase counts and maximums to enable flags and a cool time.
/// undefined is the zero default, and the implicit values run 0 to 30 in declaration order, so
/// inserting a member renumbers every later one.
/// </summary>
public enum EVIPSkill
{
	undefined,
	stamina_buy_count,
	gold_buy_count,
	hero_dungeon_ticket_buy_count,
	arena_ticket_buy_count,
	trial_ticket_buy_count,
	boss_dungeon_ticket_buy_count,
	randombox_gold_count,
	randombox_premium_count,
	randombox_vip_count,
	stone_battleskip_num,
	gear_reinforce_point_max,
	skill_point_max,
	daily_ticket_weekly_dungeon,
	worldboss_dungeon_ticket_buy_count,
	guild_respect_count,
	guild_donation_amount,
	daily_ticket_guild_raid_dungeon,
	tombs_daily_ticket_buy_count,
	gear_reinforce_point_buy_enable,
	skill_point_buy_enable,
	shop_02_permanent,
	shop_03_permanent,
	battleskip_enable,
	battleskip_10_enable,
	randombox_vip_enable,
	weekly_dungeon_battleskip,
	max_friend,
	arena_challenge_cool_time,
	voyage_anchor_point_buy_enable,
	shop_12_permanent
}
