using UnityEngine;

/// <summary>
/// The card that shows an item, with its stack count.
/// </summary>
public class DCUserItemCard : MonoBehaviour
{
	public DCItem.Type ItemType { get; private set; }
	public int Count { get; private set; }
	public bool StackCountVisible { get; private set; }

	public void SetData(DCItem.Type _type, int _refId, bool _isUserItem, int _count)
	{
		ItemType = _type;
		Count = _count;
	}

	public void SetActiveStackCount(bool _active)
	{
		StackCountVisible = _active;
	}
}
