/// <summary>
/// Availability and remaining wait are queried separately, so they may disagree between calls.
/// </summary>
public interface IDCPurchasable
{
	bool IsPurchasable();

	int GetRemainTimeToPurchase();
}

public interface IDCWebviewVisibleChecker
{
	bool Check(int _confirmTime);
}

/// <summary>
/// The callback takes the timer's nested Notify type.
/// </summary>
public delegate void LimitValueTimerDelegate(DCLimitValueTimer.Notify _notify);

/// <summary>
/// Only its Notify is named, in the delegate above that nothing uses here.
/// </summary>
public class DCLimitValueTimer
{
	public class Notify
	{
	}
}
