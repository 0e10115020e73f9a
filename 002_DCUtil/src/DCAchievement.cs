/// <summary>
/// Defines achievement ids for Google and Game Center as two enums with identical members and
/// values. none is 0, then five tiers each of hero collection (1 to 5), hero evolution (6 to 10),
/// gear upgrade (11 to 15) and Exceed_Upgarde (16 to 20), then single clears from
/// Week_Dungeon_Clear at 21 to Crusader_Clear at 28.
/// </summary>
public enum DCGoogleAchievement
{
    none                    = 0,

    Hero_Collect_1          = 1,
    Hero_Collect_2          ,
    Hero_Collect_3          ,
    Hero_Collect_4          ,
    Hero_Collect_5          ,

    Hero_Evolution_1        ,
    Hero_Evolution_2        ,
    Hero_Evolution_3        ,
    Hero_Evolution_4        ,
    Hero_Evolution_5        ,

    Gear_Upgrade_1          ,
    Gear_Upgrade_2          ,
    Gear_Upgrade_3          ,
    Gear_Upgrade_4          ,
    Gear_Upgrade_5          ,

    Exceed_Upgarde_1        ,
    Exceed_Upgarde_2        ,
    Exceed_Upgarde_3        ,
    Exceed_Upgarde_4        ,
    Exceed_Upgarde_5        ,

    Week_Dungeon_Clear      ,

    Arena_Clear             ,

    Guild_Join_Made         ,

    WorldBoss_Clear         ,

    Voyage_Clear            ,

    TrialDungeon_Clear      ,

    BossDungeon_Claer       ,

    Crusader_Clear          
};

/// <summary>
/// Mirrors DCGoogleAchievement member for member, so casting one to int and then to the other keeps
/// the same achievement, e.g. Arena_Clear is 22 in both; adding a member to only one enum breaks
/// that match.
/// </summary>
public enum DCGameCenterAchievement
{
    none                        = 0,

    Hero_Collect_1              = 1,
    Hero_Collect_2              ,
    Hero_Collect_3              ,
    Hero_Collect_4              ,
    Hero_Collect_5              ,

    Hero_Evolution_1            ,
    Hero_Evolution_2            ,
    Hero_Evolution_3            ,
    Hero_Evolution_4            ,
    Hero_Evolution_5            ,

    Gear_Upgrade_1              ,
    Gear_Upgrade_2              ,
    Gear_Upgrade_3              ,
    Gear_Upgrade_4              ,
    Gear_Upgrade_5              ,

    Exceed_Upgarde_1            ,
    Exceed_Upgarde_2            ,
    Exceed_Upgarde_3            ,
    Exceed_Upgarde_4            ,
    Exceed_Upgarde_5            ,

    Week_Dungeon_Clear          ,

    Arena_Clear                 ,

    Guild_Join_Made             ,

    WorldBoss_Clear             ,

    Voyage_Clear                ,

    TrialDungeon_Clear          ,

    BossDungeon_Claer           ,

    Crusader_Clear              
};
