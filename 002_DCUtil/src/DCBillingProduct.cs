/// <summary>
/// A product of a billing shop, from its row of the billing product table.
/// </summary>
public class DCBillingProduct
{
	protected DCNetBillingProduct.Data m_Data;

	public DCBillingProduct(DCNetBillingProduct.Data _data)
	{
		m_Data = _data;
	}

	/// <summary>The product of that row: limited types can tell whether they are purchasable, Normal ones always are.</summary>
	public static DCBillingProduct Create(DCNetBillingProduct.Data _data)
	{
		return _data.type == EBillingProductType.Normal ? new DCBillingProduct(_data) : new DCLimitedBillingProduct(_data);
	}

	public int ProductId { get { return m_Data.id; } }
	public string MarketProductId { get { return m_Data.id_market_product; } }
	public EBillingProductType ProductType { get { return m_Data.type; } }
	public string ProductTitle { get { return m_Data.title; } }
	public string ProductDesc { get { return m_Data.desc; } }
	public string ProductEventTitle { get { return m_Data.event_title; } }
	public string AtlasPath { get { return m_Data.atlas; } }
	public string IconName { get { return m_Data.icon; } }
	public bool IsRecommendProduct { get { return m_Data.recommend; } }
	public string Price { get { return m_Data.price; } }
	public string PrimePrice { get { return m_Data.prime_price; } }
	public float fPrice { get { return m_Data.price_value; } }
	public float fPrimePrice { get { return m_Data.prime_price_value; } }
	public DCItem.Item[] Items { get { return m_Data.items; } }
}

/// <summary>
/// A MonthlyFixed, LimitCount or FixedTerm product, from the limit state the server sent: purchases made
/// and allowed, and remain_time in seconds. A MonthlyFixed product runs to the end of the month it was
/// bought in (its slot counts the days left) and can be bought again once that time is over; a LimitCount
/// product has no time; a FixedTerm product is sold only while its term (remain_time) runs.
/// </summary>
public class DCLimitedBillingProduct : DCBillingProduct, IDCPurchasable
{
	public DCLimitedBillingProduct(DCNetBillingProduct.Data _data) : base(_data)
	{
	}

	public bool IsPurchasable()
	{
		if (m_Data.purchase_count >= m_Data.purchase_limit)
			return false;
		return ProductType == EBillingProductType.FixedTerm ? GetRemainTimeToPurchase() > 0 : GetRemainTimeToPurchase() <= 0;
	}

	/// <summary>Seconds left: of the month's purchase (MonthlyFixed) or of the sale term (FixedTerm); 0 for none.</summary>
	public int GetRemainTimeToPurchase()
	{
		return ProductType != EBillingProductType.LimitCount && m_Data.remain_time > 0 ? m_Data.remain_time : 0;
	}
}
