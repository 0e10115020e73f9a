// Stand-in for the Android in-app billing plug-in (AndroidInAppPurchaseManager, its inventory and
// GoogleProductTemplate), written from this repo's callers. Billing is not rebuilt: the inventory is
// the store's catalogue of product details, which the host fills with AddProduct, and a purchase is
// never paid: it answers RESULT_UNPAID. Only a test's own call to the test hook PayNextPurchaseForTest
// makes one purchase succeed; the example never calls it.
using System;
using System.Collections.Generic;

public class AndroidInAppPurchaseManager
{
	public static AndroidInAppPurchaseManager instance { get; } = new AndroidInAppPurchaseManager();

	public const int RESULT_PAID = 0;
	public const int RESULT_UNPAID = 1;

	public AndroidInventory inventory { get; } = new AndroidInventory();

	private HashSet<string> m_paidByTest = new HashSet<string>();

	// starts the purchase of _sku; the store answers through _onResult(sku, result, message)
	public void Purchase(string _sku, Action<string, int, string> _onResult)
	{
		if (m_paidByTest.Remove(_sku))
			_onResult(_sku, RESULT_PAID, "");
		else
			_onResult(_sku, RESULT_UNPAID, "unpaid: the store stand-in takes no payment");
	}

	// TEST HOOK, for tests only (the example never calls it): the next purchase of _sku is paid
	public void PayNextPurchaseForTest(string _sku)
	{
		m_paidByTest.Add(_sku);
	}
}

public class AndroidInventory
{
	private Dictionary<string, GoogleProductTemplate> m_products = new Dictionary<string, GoogleProductTemplate>();

	// null when the store has no product with that SKU
	public GoogleProductTemplate GetProductDetails(string _sku)
	{
		GoogleProductTemplate product;
		return m_products.TryGetValue(_sku, out product) ? product : null;
	}

	// host side: puts a product into the catalogue, replacing one with the same SKU
	public void AddProduct(GoogleProductTemplate _product)
	{
		m_products[_product.SKU] = _product;
	}

	// host side: empties the catalogue
	public void Clear()
	{
		m_products.Clear();
	}
}

public class GoogleProductTemplate
{
	public string SKU;
	public string price;				// the store's formatted price, e.g. "₩1,200" or "$0.99"
	public string priceAmountMicros;	// the price in millionths of the currency unit, e.g. "990000"
}
