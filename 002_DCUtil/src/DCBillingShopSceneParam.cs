/// <summary>
/// Opens the billing shop with a product in view.
/// </summary>
public class DCBillingShopSceneParam : SceneParam
{
	/// <summary>The product to scroll to; 0 for none.</summary>
	public int m_IdProduct;
}
