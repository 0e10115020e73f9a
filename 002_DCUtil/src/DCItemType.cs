/// <summary>
/// Item kinds are spaced in steps of 10000 from stamina to randombox, with none at 0.
/// </summary>
public enum DCItemType
{
    none            = 0,

    stamina     = 10000,
    gold        = 20000,
    diamond     = 30000,
    token       = 40000,
    randombox   = 50000
}
