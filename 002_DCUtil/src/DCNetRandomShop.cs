using System.Collections.Generic;

/// <summary>
/// Random shop table: the row id is a shop type, (int)EShopType; the rows' order is the order in which
/// the shops are stepped through.
/// </summary>
public class DCNetRandomShop : DCConstTable<DCNetRandomShop.Data>
{
	public class Data
	{
		public int id;
		/// <summary>The hours of the day (server time) at which the shop restocks.</summary>
		public List<string> reset_daily_time = new List<string>();
		/// <summary>The DCNetShop rows of its restock prices.</summary>
		public int id_shop;
	}

	/// <summary>
	/// The shop after (next) or before _curType in the table's order; None past either end or when
	/// _curType has no row.
	/// </summary>
	public EShopType GetRoundShopInfo(bool _next, EShopType _curType)
	{
		int index = DataList.FindIndex(_data => _data.id == (int)_curType);
		if (index < 0)
			return EShopType.None;
		index += _next ? 1 : -1;
		if (index < 0 || index >= DataList.Count)
			return EShopType.None;
		return (EShopType)DataList[index].id;
	}
}
