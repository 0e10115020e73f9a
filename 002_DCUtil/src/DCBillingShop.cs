/// <summary>
/// 빌링상품타입
/// </summary>
public enum EBillingProductType
{
	/// <summary>
	/// Normal is 0, so an unset product type means unlimited repeat purchase.
	/// </summary>
	Normal = 0,			// 일반 반복구매 아이템			
	MonthlyFixed,		// 월(1~말일)별 구매 제한		
	LimitCount,			// 구매개수 제한 자기 계정 기록		
	FixedTerm,			// 구매 기간 제한
}

/// <summary> 빌링 상점 구분 </summary>
public enum EBillingShop
{
    cash = 0,	// 캐시상점
    popup,      // 팝업 상점
}

/// <summary>
/// One billing shop: its products from the billing product table, in table order.
/// </summary>
public class DCBillingShop
{
	private EBillingShop m_Shop;
	private DCBillingProduct[] m_Products;

	public DCBillingShop(EBillingShop _shop)
	{
		m_Shop = _shop;
	}

	/// <summary>The products built on the first call, and again when _update is true.</summary>
	public DCBillingProduct[] GetCachedProducts(bool _update)
	{
		if (m_Products == null || _update)
		{
			var products = new System.Collections.Generic.List<DCBillingProduct>();
			foreach (DCNetBillingProduct.Data data in DCTableManager.Instance.GetConstTable<DCNetBillingProduct>().DataList)
			{
				if (data.shop == m_Shop)
					products.Add(DCBillingProduct.Create(data));
			}
			m_Products = products.ToArray();
		}
		return m_Products;
	}
}
