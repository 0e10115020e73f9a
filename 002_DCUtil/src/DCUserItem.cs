using System.Collections.Generic;

/// <summary>
/// The player's items by item id. A change posts m_Delegate's EventAllData with the ids stored and the
/// ids removed.
/// </summary>
public class DCUserItem
{
	public DelegateClass<List<int>, List<int>> m_Delegate = new DelegateClass<List<int>, List<int>>();
	public Dictionary<int, DCUserItemData> dic = new Dictionary<int, DCUserItemData>();

	/// <summary>Stores the item counts a server answer brings; a count of 0 or less removes the item.</summary>
	public void UpdateItems(List<DCUserItemData> _items)
	{
		List<int> added = new List<int>();
		List<int> removed = new List<int>();
		foreach (DCUserItemData item in _items)
		{
			if (0 < item.itemCount)
			{
				dic[item.id] = item;
				added.Add(item.id);
			}
			else if (dic.Remove(item.id))
			{
				removed.Add(item.id);
			}
		}
		m_Delegate.PostEventAllData(ref added, ref removed);
	}
}
