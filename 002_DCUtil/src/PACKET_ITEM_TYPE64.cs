/// <summary>
/// Item type as the server's packets carry it: the same names and codes as DCItem.Type.
/// </summary>
public enum PACKET_ITEM_TYPE64 : long
{
	/// <summary>
	/// Each code is cast from the DCItem.Type member of the same name. A value read as one enum
	/// therefore converts to the other by a plain cast, with no table between them.
	/// </summary>
	UNKNOWN = (long)DCItem.Type.UNKNOWN,
	GOLD = (long)DCItem.Type.GOLD,
	DIAMOND = (long)DCItem.Type.DIAMOND,
	TOKEN = (long)DCItem.Type.TOKEN,
	COIN_PVP = (long)DCItem.Type.COIN_PVP,
	COIN_TRIAL = (long)DCItem.Type.COIN_TRIAL,
	TOKEN_DUNGEON = (long)DCItem.Type.TOKEN_DUNGEON,
	TOKEN_WORLDBOSS = (long)DCItem.Type.TOKEN_WORLDBOSS,
	TOKEN_GUILD = (long)DCItem.Type.TOKEN_GUILD,
	TOKEN_CRUSADE = (long)DCItem.Type.TOKEN_CRUSADE,
	/// <summary>
	/// CreateCard compares an item's id_item_type with this member to choose the character card
	/// prefab over the item card prefab.
	/// </summary>
	CHARACTER = (long)DCItem.Type.CHARACTER,
	ITEM_EVOL_MATERIAL = (long)DCItem.Type.ITEM_EVOL_MATERIAL,
	ITEM_MISC = (long)DCItem.Type.ITEM_MISC,
	ITEM_GOLD_EXCHANGE = (long)DCItem.Type.ITEM_GOLD_EXCHANGE,
	EXCEED_MATERIAL = (long)DCItem.Type.EXCEED_MATERIAL,
	REINFORCE_MATERIAL = (long)DCItem.Type.REINFORCE_MATERIAL,
	SUPER_EXCEED_MATERIAL_01 = (long)DCItem.Type.SUPER_EXCEED_MATERIAL_01,
	SUPER_EXCEED_MATERIAL_02 = (long)DCItem.Type.SUPER_EXCEED_MATERIAL_02,
	SUPER_EXCEED_MATERIAL_03 = (long)DCItem.Type.SUPER_EXCEED_MATERIAL_03,
	RUNE = (long)DCItem.Type.RUNE,
	DRAW_ONLY_BORDER = (long)DCItem.Type.DRAW_ONLY_BORDER,
}
