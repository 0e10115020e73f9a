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

	public bool ShowBuyButton { get; private set; }

	public override bool Open(DCSceneElementData _data, SceneParam _param)
	{
		OpenParameter param = _param as OpenParameter;
		ShowBuyButton = param == null || param.showBuyButton;
		if (BuyButton)
		{
			BuyButton.SetActive(ShowBuyButton);
		}
		return base.Open(_data, _param);
	}
}
