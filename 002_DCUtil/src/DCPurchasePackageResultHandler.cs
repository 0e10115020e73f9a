/// <summary>
/// The result handler of the package shop dialog.
/// </summary>
public class DCPurchasePackageResultHandler : DCBillingResultHandler
{
}
