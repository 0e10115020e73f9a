using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// In-app purchases. The store answers later, on a following frame, through the events: success or
/// failure, then finish. With no store on this platform every purchase fails with ERROR_NO_STORE.
/// </summary>
public class DCIAPManager : MonoBehaviour
{
	public const int ERROR_NO_STORE = -1;

	public event Action<string> onInAppPurchaseSuccess;
	public event Action<string> onInAppPurchaseFinish;
	public event Action<string, int, string> onInAppPurchaseFailed;

	public void Purchase(string _marketProductId, int _productId)
	{
		StartCoroutine(_Fail(_marketProductId, ERROR_NO_STORE, "no store on " + Application.platform));
	}

	/// <summary>Asks the store for purchases not yet delivered; with no store there are none.</summary>
	public void CheckInventory()
	{
	}

	private IEnumerator _Fail(string _marketProductId, int _code, string _message)
	{
		yield return null;
		if (onInAppPurchaseFailed != null)
			onInAppPurchaseFailed(_marketProductId, _code, _message);
		if (onInAppPurchaseFinish != null)
			onInAppPurchaseFinish(_marketProductId);
	}
}
