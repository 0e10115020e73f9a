/*
 * Level-up dialog: Set shows the user's current VIP level in the message, and the benefit button
 * closes this dialog before opening the VIP benefit window.
 */
using System.Text;

using UnityEngine;

public class DCUIVipUpDlg : DCUIDialog
{
    public UILabel LevelUpDesc;

    public override void Set()
    {
        base.Set();

        int nVIPLevel = Global.instance.Account.userInfo.vip_level;

        LevelUpDesc.text = Global.Localization.GetString("ui_text_billing_VIP_get", nVIPLevel);
    }

    public void onVipBenefitClick()
    {
        OnExit();
        Global.SceneManager.OpenElement("Window_Billing_Vip", DCScene.current, true, null);
    }
}
