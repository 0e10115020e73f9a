/// <summary>
/// Shop price table: for each id_shop, rows numbered 1..N by purchase_count, the price of that
/// purchase.
/// </summary>
public class DCNetShop : DCConstTable<DCNetShop.Data>
{
	public class Data
	{
		public int id;
		public int id_shop;
		public int purchase_count;
		public PACKET_ITEM_TYPE64 price_type;
		public int price_item_count;
	}

	/// <summary>The number of price rows of that shop.</summary>
	public int GetDataCount(int _idShop)
	{
		return DataList.FindAll(_data => _data.id_shop == _idShop).Count;
	}

	/// <summary>The price row of that shop's _purchaseCount-th purchase, null when there is none.</summary>
	public Data GetData(int _idShop, int _purchaseCount)
	{
		return DataList.Find(_data => _data.id_shop == _idShop && _data.purchase_count == _purchaseCount);
	}
}
