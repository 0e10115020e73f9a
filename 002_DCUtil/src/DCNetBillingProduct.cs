/// <summary>
/// Billing product table: the products of the billing shops, in shop order, with the limit state the
/// server sends for the account.
/// </summary>
public class DCNetBillingProduct : DCConstTable<DCNetBillingProduct.Data>
{
	public class Data
	{
		/// <summary>The product id.</summary>
		public int id;
		public string id_market_product;
		public EBillingShop shop;
		public EBillingProductType type;
		public string title;
		public string desc;
		public string event_title;
		public string atlas;
		public string icon;
		public bool recommend;
		public string price;
		public string prime_price;
		public float price_value;
		public float prime_price_value;
		public DCItem.Item[] items = new DCItem.Item[0];
		/// <summary>Limited types: purchases made and allowed, and seconds until it can be bought again.</summary>
		public int purchase_count;
		public int purchase_limit;
		public int remain_time;
	}
}
