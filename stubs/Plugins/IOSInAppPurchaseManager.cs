// Stand-in for the iOS in-app purchase plug-in (IOSInAppPurchaseManager and IOSProductTemplate),
// written from this repo's callers. Billing is not rebuilt: products is the store's catalogue of
// product details, which the host fills, and a purchase is never paid: it answers RESULT_UNPAID.
using System;
using System.Collections.Generic;

public class IOSInAppPurchaseManager
{
	public static IOSInAppPurchaseManager instance { get; } = new IOSInAppPurchaseManager();

	public const int RESULT_UNPAID = 1;

	public List<IOSProductTemplate> products { get; } = new List<IOSProductTemplate>();

	// starts the purchase of the product _id; the store answers through _onResult(id, result, message)
	public void BuyProduct(string _id, Action<string, int, string> _onResult)
	{
		_onResult(_id, RESULT_UNPAID, "unpaid: the store stand-in takes no payment");
	}
}

public class IOSProductTemplate
{
	public string id;
	public string localizedPrice;	// the store's formatted price, e.g. "$0.99"
	public string price;			// the bare number, e.g. "0.99"
	public string currencySymbol;
}
