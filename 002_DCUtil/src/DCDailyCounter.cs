using System.Collections.Generic;

/// <summary>
/// Today's counters of the player; shop: purchases made per shop id (JSON keys are the ids as text).
/// </summary>
public class DCDailyCounter
{
	public Dictionary<string, int> shop = new Dictionary<string, int>();

	/// <summary>The purchases made today in that shop, _default when there is no count for it.</summary>
	public int GetShopPurchaseCount(int _idShop, int _default)
	{
		int count;
		return shop.TryGetValue(_idShop.ToString(), out count) ? count : _default;
	}
}
