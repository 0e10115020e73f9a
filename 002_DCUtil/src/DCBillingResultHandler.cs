using UnityEngine;

/// <summary>
/// Put on a billing slot for the result of the purchase of its product.
/// </summary>
public class DCBillingResultHandler : MonoBehaviour
{
	public DCBillingProduct Product { get; set; }
}
