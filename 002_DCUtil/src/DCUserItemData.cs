/// <summary>
/// One kind of item the player holds: the item id and how many.
/// </summary>
public class DCUserItemData
{
	public int id;
	public int itemCount;
}
