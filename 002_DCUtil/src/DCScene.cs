/// <summary>
/// Scene 종류
/// </summary>
public enum DCScene
{
	/// <summary>
	/// The negative values are pseudo-scenes rather than real screens. current, for instance, is
	/// passed to OpenElement to mean the active scene.
	/// </summary>
	current			= -2,
	common			= -1,

	//	룩업 Scene
	none			= 0,
	splash			= 1,
	loading			= 2,
	patch			= 3,
	login			= 4,
	tutorial_dungeon		= 5,
	tutorial_dungeon_cinema = 6,

	//	일반 Scene
	lobby						= 100,
	dungeonChoice				= 101,
	dungeonSub					= 102,
	dungeonTeamCompose			= 103,
	characterManage				= 104,
	chatting					= 105,
	shop						= 106,
	task						= 107,
	mail						= 108,
	book						= 109,
	friends						= 110,
	sell						= 111,
	charReinforce				= 112,  // 강화위주의 화면
	userItem					= 113,	// 소비아이템
	Arena						= 114,	// 대전
	ArenaDefenseTeamCompose		= 115,
	ArenaAttackTeamCompose		= 116,
	daily_quest					= 117,	// 일일퀘스트
	challenge_quest				= 118,	// 챌린지 퀘스트
	daily_bonus					= 119,	// 누적출석
	daily_dungeon				= 120,	// 요일던전	
	social						= 121,	// 교류(시설)
	dailyTeamCompose			= 122,	// 요일던전팀조합 화면
	bossDungeon					= 123,	// 보스던전
	bossTeamCompose				= 124,
	arenaShop					= 125,	// 대전상점
	gacha						= 126,
	beginnerQuest				= 127,
	rank						= 128,
	trialDungeon				= 129,
	trialDungeonTeamCompose		= 130,
	userInfo					= 131,	// 닉네임 설정
	changeLeaderCharacter		= 132,	// 대표 영웅 변경 화면.
	trialShop					= 133,	// 도전의섬상점
	friendShop					= 134,	// 친구상점
	dungeonShop					= 135,	// 일반던전 보물상점
	randomShop					= 136,	// 랜덤상점
	premiumShop					= 137,	// 프리미엄상점	
	cutscene					= 138,	// 컷씬.
	billingShop					= 139,	// 빌링 상점
	guild_first					= 140,	// 길드 첫 페이지
	guild						= 141,	// 길드 메인 페이지
	worldBoss					= 142,	// 월드보스 메뉴 페이지
	worldBossTeamCompose		= 143,	// 월드보스 팀조합 페이지
	worldBossShop				= 144,	// 월드보스 상점
	guildShop					= 145,	// 길드상점
	crusade						= 146,	// 이계대전
	crusadeShop					= 147,	// 이계대전상점
	crusadeTeamCompose			= 148,	// 이계대전 팀조합
	guildRaid					= 149,	// 길드레이드
	guildRaidTeamCompose		= 150,	// 길드레이드 팀조합
	conversation				= 151,	// 대화
	eventInfo					= 152,	// 이벤트 메뉴 화면
	eventShopHero				= 153,	// 이벤트 진행 중 히어로 전용 상점화면
	worldbossSelect				= 154,	// 월드보스 선택 화면
	arenaDailyBonus             = 155,  //  대전 누적 보상
	voyage						= 156,	// 항해
	guildBuff					= 157,	// 길드 버프
	vvipShop                    = 158,	// VVIP 상점
	gacha_japan					= 159,	// 가차 화면 | Japan
	guildArena					= 160,	// 길드 아레나
	eventshop					= 161,	// 이벤트 상점

	magic_pot					= 162,	// 마법 항아리

	// 게임플레이 Scene
	inGame				= 200,

	testScene			= 300,
	test_valvovan			= 301,
};
