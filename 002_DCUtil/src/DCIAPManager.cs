using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// In-app purchases, handed on to the store of the platform (with the Default IAP platform: the Android
/// or the iOS store plug-in). The store answers later, on a following frame, through the events: success
/// or failure, then finish. With no store for this platform every purchase fails with ERROR_NO_STORE.
/// </summary>
public class DCIAPManager : MonoBehaviour
{
	public const int ERROR_NO_STORE = -1;
	/// <summary>The stores' result code of a paid purchase; any other code is a failure.</summary>
	public const int RESULT_PAID = 0;

	public event Action<string> onInAppPurchaseSuccess;
	public event Action<string> onInAppPurchaseFinish;
	public event Action<string, int, string> onInAppPurchaseFailed;

	public void Purchase(string _marketProductId, int _productId)
	{
		StartCoroutine(_Purchase(_marketProductId));
	}

	/// <summary>Asks the store for purchases not yet delivered; the stores answer each purchase at once, so none is left.</summary>
	public void CheckInventory()
	{
	}

	/// <summary>The store's purchase screen answers on a later frame, after the caller has locked its screen.</summary>
	private IEnumerator _Purchase(string _marketProductId)
	{
		yield return null;
		if (DCService.IAPPlatform == EIAPPlatform.Default && Application.platform == RuntimePlatform.Android)
			AndroidInAppPurchaseManager.instance.Purchase(_marketProductId, _OnStoreResult);
		else if (DCService.IAPPlatform == EIAPPlatform.Default && Application.platform == RuntimePlatform.IPhonePlayer)
			IOSInAppPurchaseManager.instance.BuyProduct(_marketProductId, _OnStoreResult);
		else
			_OnStoreResult(_marketProductId, ERROR_NO_STORE, "no store for " + DCService.IAPPlatform + " on " + Application.platform);
	}

	private void _OnStoreResult(string _marketProductId, int _result, string _message)
	{
		if (_result == RESULT_PAID)
		{
			if (onInAppPurchaseSuccess != null)
				onInAppPurchaseSuccess(_marketProductId);
		}
		else if (onInAppPurchaseFailed != null)
			onInAppPurchaseFailed(_marketProductId, _result, _message);
		if (onInAppPurchaseFinish != null)
			onInAppPurchaseFinish(_marketProductId);
	}
}
