// Stand-in for the iOS in-app purchase plug-in (IOSInAppPurchaseManager and IOSProductTemplate),
// written from this repo's callers. Billing is not rebuilt: products is the store's catalogue of
// product details, which the host fills, and a purchase is never paid: it answers RESULT_UNPAID. Only
// a test's own call to the test hook PayNextPurchaseForTest makes one purchase succeed; the example
// never calls it.
using System;
using System.Collections.Generic;

public class IOSInAppPurchaseManager
{
	public static IOSInAppPurchaseManager instance { get; } = new IOSInAppPurchaseManager();

	public const int RESULT_PAID = 0;
	public const int RESULT_UNPAID = 1;

	public List<IOSProductTemplate> products { get; } = new List<IOSProductTemplate>();

	private HashSet<string> m_paidByTest = new HashSet<string>();

	// starts the purchase of the product _id; the store answers through _onResult(id, result, message)
	public void BuyProduct(string _id, Action<string, int, string> _onResult)
	{
		if (m_paidByTest.Remove(_id))
			_onResult(_id, RESULT_PAID, "");
		else
			_onResult(_id, RESULT_UNPAID, "unpaid: the store stand-in takes no payment");
	}

	// TEST HOOK, for tests only (the example never calls it): the next purchase of _id is paid
	public void PayNextPurchaseForTest(string _id)
	{
		m_paidByTest.Add(_id);
	}
}

public class IOSProductTemplate
{
	public string id;
	public string localizedPrice;	// the store's formatted price, e.g. "$0.99"
	public string price;			// the bare number, e.g. "0.99"
	public string currencySymbol;
}
