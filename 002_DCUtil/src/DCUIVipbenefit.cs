using UnityEngine;

/// <summary>
/// The VIP benefit window (element Window_Billing_Vip). Its buy button shows unless the opener's
/// OpenParameter says otherwise.
/// </summary>
public class DCUIVipbenefit : DCSceneElement
{
	public class OpenParameter : SceneParam
	{
		public bool showBuyButton = true;
	}

	public GameObject BuyButton;

	public override bool Open(DCSceneElementData _data, SceneParam _param)
	{
		OpenParameter param = _param as OpenParameter;
		if (BuyButton)
		{
			BuyButton.SetActive(param == null || param.showBuyButton);
		}
		return base.Open(_data, _param);
	}
}
