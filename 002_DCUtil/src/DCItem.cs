/// <summary>
/// Items as the game hands them around: the item type codes, an item of a reward or a package, and
/// what is shown for it.
/// </summary>
public class DCItem
{
	/// <summary>
	/// Item type codes, also the row ids of DCNetItemType. The currencies come first, GOLD to
	/// TOKEN_CRUSADE; DRAW_ONLY_BORDER has its own item type row.
	/// </summary>
	public enum Type
	{
		UNKNOWN = 0,
		GOLD,
		DIAMOND,
		TOKEN,
		COIN_PVP,
		COIN_TRIAL,
		TOKEN_DUNGEON,
		TOKEN_WORLDBOSS,
		TOKEN_GUILD,
		TOKEN_CRUSADE,
		CHARACTER,
		ITEM_EVOL_MATERIAL,
		ITEM_MISC,
		ITEM_GOLD_EXCHANGE,
		EXCEED_MATERIAL,
		REINFORCE_MATERIAL,
		SUPER_EXCEED_MATERIAL_01,
		SUPER_EXCEED_MATERIAL_02,
		SUPER_EXCEED_MATERIAL_03,
		RUNE,
		DRAW_ONLY_BORDER = 30000,
	}

	/// <summary>One item: its type code, how many and the id of its row in the type's table.</summary>
	public class Item
	{
		public enum BonusType
		{
			none,
		}

		public int id_item_type;
		public int item_count;
		public int ref_id;
		public BonusType bonus_type;
		public int replaced;
	}

	public class ItemVisualInfo
	{
		public string nameSid;

		public ItemVisualInfo(string _nameSid)
		{
			nameSid = _nameSid;
		}
	}

	/// <summary>True for the currencies, the types a price is paid in.</summary>
	public static bool IsCoin(Type _type)
	{
		return Type.GOLD <= _type && _type <= Type.TOKEN_CRUSADE;
	}

	/// <summary>The name sid from the item's table row, as DCShopUtil finds it; null when the row is unknown.</summary>
	public static ItemVisualInfo GetItemVisualInfo(Item _item)
	{
		DCTableManager tables = DCTableManager.Instance;
		DCCollectionData data;
		switch ((Type)_item.id_item_type)
		{
			case Type.CHARACTER:
				DCNetCharacter.Data character = tables.GetConstTableData<DCNetCharacter.Data>(_item.ref_id);
				return character == null ? null : new ItemVisualInfo(character.sidName);
			case Type.ITEM_MISC:
			case Type.ITEM_GOLD_EXCHANGE:
				data = tables.GetConstTableData<DCNetItemMisc.Data>(_item.ref_id);
				break;
			case Type.ITEM_EVOL_MATERIAL:
				data = tables.GetConstTableData<DCNetEvolutionMaterial.Data>(_item.ref_id);
				break;
			case Type.EXCEED_MATERIAL:
				data = tables.exceedMaterial[_item.ref_id];
				break;
			case Type.REINFORCE_MATERIAL:
				data = tables.reinforceMaterial[_item.ref_id];
				break;
			case Type.SUPER_EXCEED_MATERIAL_01:
			case Type.SUPER_EXCEED_MATERIAL_02:
			case Type.SUPER_EXCEED_MATERIAL_03:
				data = tables.superExceedMaterial[_item.ref_id];
				break;
			case Type.RUNE:
				data = tables.rune.GetData(_item.ref_id);
				break;
			default:
				data = tables.GetConstTableData<DCNetItemType.Data>(_item.id_item_type);
				break;
		}
		return data == null ? null : new ItemVisualInfo(data.sid_name);
	}
}
