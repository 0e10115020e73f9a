/// <summary>
/// The values are fixed table identifiers, not ordinals. Changing one points the client at a
/// different shop entry.
/// </summary>
public static class DCShopId
{
    public enum Id
    {
        /// <summary>
        /// UNDEFINED = 0 is the default of an unset Id.
        /// </summary>
        UNDEFINED = 0,

        //  결제 상품
        SHOP_ID_PURCHASE_GOLD = 8001301,

        // 스태미나 구매
        SHOP_ID_STATMINA = 5000001,

        // 스킬 포인트 구매
        SHOP_ID_SKILL_POINT = 5000101,

        // 가이 강화포인트 구매
        SHOP_ID_GEAR_REINFORCE_POINT = 5000201,

        // 항해 앵커 구매
        SHOP_ID_VOYAGE_ANCHOR_POINT = 5000301,

        // 영웅전 입장권 초기화
        SHOP_ID_RESET_CNT_HERO_DUNGEON = 8000101,

        // 결투장 입장권 초기화 (pvp)
        SHOP_ID_RESET_CNT_PVP_TICKET = 8000201,

        // 상점 리프레쉬 (일반)
        SHOP_ID_RESET_CNT_SHOP_NORMAL = 8000301,

        // 상점 리프레쉬 (random 01)
        SHOP_ID_RESET_CNT_SHOP_RND01 = 8000401,

        // 상점 리프레쉬 (random 02)
        SHOP_ID_RESET_CNT_SHOP_RND02 = 8000501,

        // 상점 리프레쉬 (pvp)
        SHOP_ID_RESET_CNT_SHOP_PVP = 8000601,

        // 상점 리프레쉬 (trial)
        SHOP_ID_RESET_CNT_SHOP_TRIAL = 8000701,

        // 결투장 쿨타임 초기화
        SHOP_ID_RESET_CNT_PVP_COOLTIME = 8000801,

        // 이름 바꾸기 아이템
        SHOP_ID_RESET_CNT_CHANGE_NICK_FREE = 8000901,

        // 이름 바꾸기 아이템
        SHOP_ID_RESET_CNT_CHANGE_NICK = 8000902,

        // 상점 리프레쉬 (friend)
        SHOP_ID_RESET_CNT_SHOP_FRIEND = 8001001,

        // 도전의 섬 입장권 초기화
        SHOP_ID_RESET_CNT_TRIAL_TICKET = 8001201,

        // 이벤트 상점 제한없이 구매가능 (Gold random)
        SHOP_ID_OPEN_FOREVER_RANDOMSHOP = 8001401,

        // 이벤트 상점 제한없이 구매가능 (Premium random)
        SHOP_ID_OPEN_FOREVER_PREMIUMSHOP = 8001501,

        // 상점 리프레쉬 (던전)
        SHOP_ID_RESET_CNT_SHOP_DUNGEON = 8001601,

        // 보스던전 입장권 초기화
        SHOP_ID_RESET_CNT_BOSS_TICKET = 8001701,

        // 입장권 면제 아이템
        SHOP_ID_BATTLE_SKIP_STONE = 8001801,

        // 월드보스 입장권 충전
        SHOP_ID_RESET_CNT_WORLDBOSS = 8001901,

        // 월드보스 상점 충전
        SHOP_ID_RESET_CNT_SHOP_WORLDBOSS = 8002001,

        // 이계대전 티켓 충전
        SHOP_ID_RESET_CNT_CRUSADE_TICKET = 8002101,

        // 이계대전 상점 충전
        SHOP_ID_RESET_CNT_SHOP_CRUSADE = 8002201,

        // 길드상점 충전
        SHOP_ID_RESET_CNT_SHOP_GUILD = 8002301,

        // 장비강화석 구매
        SHOP_ID_GEAR_REINFORCE_STONE = 8002401,

        // 보스던전 열쇄 (불)
        SHOP_ID_BOSS_DUNGEON_FIRE_KEY = 8002501,

        // 보스던전 열쇄 (수)
        SHOP_ID_BOSS_DUNGEON_WATER_KEY = 8002502,

        // 보스던전 열쇄 (땅)
        SHOP_ID_BOSS_DUNGEON_GROUND_KEY = 8002503,

        // 보스던전 열쇄 (흑암)
        SHOP_ID_BOSS_DUNGEON_NONE_KEY = 8002504,

        // 월드보스 입장권 충전 (잔존시간 없을 때)
        SHOP_ID_WORLDBOSS_SKIP = 8002601,

        // 대전(PVP)상대 재탐색 충전
        SHOP_ID_RESET_CNT_PVP_SEARCH_TARGET = 8002701,

        // 상점 리프레쉬 (random 03)
        SHOP_ID_RESET_CNT_SHOP_RND03 = 8002801,

        // 이벤트 상점 제한없이 구매가능 (VVIP random)
        SHOP_ID_OPEN_FOREVER_VVIP = 8002901,

        // 랜덤 함 골드
        SHOP_ID_RANDOMBOX_GOLD_FREE = 9001101,
        SHOP_ID_RANDOMBOX_GOLD = 9001102,
        SHOP_ID_RANDOMBOX_GOLD_9TIME = 9001201,

        SHOP_ID_RANDOMBOX_PREMIUM_FREE = 9002101,
        SHOP_ID_RANDOMBOX_PREMIUM = 9002102,
        SHOP_ID_RANDOMBOX_PREMIUM_9TIME = 9002201,
        SHOP_ID_RANDOMBOX_PREMIUM_FISRT = 9002901,

        SHOP_ID_RANDOMBOX_VIP_FREE = 9003101,
        SHOP_ID_RANDOMBOX_VIP = 9003102,
        SHOP_ID_RANDOMBOX_VIP_9TIME = 9003201,

        SHOP_ID_RANDOMBOX_TUTORIAL = 9004101,

        // 일본기획 VVIP 박스
        SHOP_ID_RANDOMBOX_JP_VIP_9TIME = 9005101,
    };
}

public static class DCShopConstant
{
    /// <summary>
    /// Sentinel for "no shop instance". Real instances are never -1.
    /// </summary>
    public const int INVALID_SHOP_INSTANCE = -1;
}
