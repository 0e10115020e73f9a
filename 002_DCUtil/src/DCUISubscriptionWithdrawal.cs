using UnityEngine;

/// <summary>
/// 청약철회 약관 내용
/// </summary>
public class DCUISubscriptionWithdrawal : MonoBehaviour
{
    /// <summary>
    /// 청약철회 전문 보여주기
    /// </summary>
	public void OnClickDetail()
	{
        // Opens the refund section of the agreement page in a popup webview.
        string url = Global.instance.Network.docUrl + "agreement.html#refund";

        Global.WebviewManager.ShowWebview(url, EWVFrameType.PopupToolBar, EWVHideType.Hide_No, null);
	}
}
