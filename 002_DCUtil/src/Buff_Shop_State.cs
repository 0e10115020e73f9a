/// <summary>
/// 버프샵의 진입 나오는 상태
/// </summary>
public enum Buff_Shop_State
{
    /// <summary>
    /// Enter is 0, so a zeroed state means entering the shop.
    /// </summary>
    STATE_ENTER_SHOP = 0,
    STATE_EXIT_SHOP,
}
