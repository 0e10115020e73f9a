using System.Collections.Generic;

/// <summary>
/// Shops a dungeon clear has opened: for good (forever, shop type names) or for now (opened, contents
/// type names).
/// </summary>
public class DCOpenShopWhenDungeonClear
{
	public List<string> forever = new List<string>();
	public List<string> opened = new List<string>();

	public bool IsOpenedForever(EShopType _shopType)
	{
		return forever.Contains(_shopType.ToString());
	}

	public bool IsOpened(EContentsType _contentsType)
	{
		return opened.Contains(_contentsType.ToString());
	}
}
