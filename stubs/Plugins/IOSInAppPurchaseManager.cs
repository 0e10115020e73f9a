// Stand-in for the iOS in-app purchase plug-in (IOSInAppPurchaseManager and IOSProductTemplate),
// written from this repo's callers. Billing is not rebuilt: products is the store's catalogue of
// product details, which the host fills.
using System.Collections.Generic;

public class IOSInAppPurchaseManager
{
	public static IOSInAppPurchaseManager instance { get; } = new IOSInAppPurchaseManager();

	public List<IOSProductTemplate> products { get; } = new List<IOSProductTemplate>();
}

public class IOSProductTemplate
{
	public string id;
	public string localizedPrice;	// the store's formatted price, e.g. "$0.99"
	public string price;			// the bare number, e.g. "0.99"
	public string currencySymbol;
}
