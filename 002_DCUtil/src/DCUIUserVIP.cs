/*
 * Shows the user's VIP level, the mileage still needed for the next level and a progress bar, and
 * opens the VIP benefit window without a buy button. It redraws on enable and whenever the account
 * reports a VIP level or mileage change. It stops listening on disable unless the game is shutting
 * down.
 */
using UnityEngine;

public class DCUIUserVIP : MonoBehaviour
{
    public UILabel UserVIPLevel;
    public UILabel DescUPToNextVIP;
    public UIProgressBar VIPMileageProgress;
    public UILabel MileageInProgress;

    void OnEnable()
    {
        Global.instance.Account.userInfo.OnChangedVIPLevel += _OnChangedVIPLevel;
        Global.instance.Account.userInfo.OnChangedMileage += _OnChangedMileage;

        _Update();
    }

    void OnDisable()
    {
		if(Global.IsDestroy == false)
		{
			Global.instance.Account.userInfo.OnChangedVIPLevel -= _OnChangedVIPLevel;
			Global.instance.Account.userInfo.OnChangedMileage -= _OnChangedMileage;
		}
    }

    private void _Update()
    {
        int nUserVIPLevel = Global.instance.Account.userInfo.vip_level;
        int nUserMileage = Global.instance.Account.userInfo.mileage;
        DCVIPMileage vipMileage = new DCVIPMileage(nUserVIPLevel);

        int nRequiredMileageForUPToNextVIP = vipMileage.GetRequiredMileageFromCurVIPToNextVIP(nUserVIPLevel, nUserMileage);

        _SetUserVIPLevel(nUserVIPLevel);

        // Progress toward the next level applies only below the maximum level; at the maximum the
        // bar is full and the max-level text is shown.
        if (nUserVIPLevel < vipMileage.GetMaxVIPLevel())
        {
            _SetDescriptionForUPToNextVIP(nRequiredMileageForUPToNextVIP, nUserVIPLevel + 1);

            _SetProgressBar(vipMileage.GetMileageRatio(nUserVIPLevel, nUserMileage));
        }
        else
        {
            _SetDescriptionMaxVIP();
            _SetProgressBar(1f);
        }

        // Shown at every level as current mileage over the value from GetRequiredMileageToNextVIP,
        // for example 350/500.
        _SetMileageInProgress(nUserMileage, vipMileage.GetRequiredMileageToNextVIP(nUserVIPLevel));
    }

    private void _SetUserVIPLevel(int _vipLevel)
    {
        if (UserVIPLevel)
        {
            UserVIPLevel.text = Global.Localization.GetString("ui_text_billing_vip_level", _vipLevel);
        }
    }

    private void _SetDescriptionForUPToNextVIP(int _requiredMileage, int _nextVIPLevel)
    {
        if (DescUPToNextVIP)
        {
            DescUPToNextVIP.text = Global.Localization.GetString("ui_text_billing_vip_goal", _requiredMileage, _nextVIPLevel);
        }
    }

    private void _SetDescriptionMaxVIP()
    {
        if (DescUPToNextVIP)
        {
            DescUPToNextVIP.text = Global.Localization.GetString("ui_text_billing_desc_vip_maxlevel");
        }
    }

    private void _SetProgressBar(float _value)
    {
        if (VIPMileageProgress)
        {
            VIPMileageProgress.value = _value;
        }
    }

    private void _SetMileageInProgress(int _userMileage, int _nextVIPMileage)
    {
        if (MileageInProgress)
        {
            MileageInProgress.text = string.Format("{0}/{1}", _userMileage, _nextVIPMileage);
        }
    }

    public void OnClickVIPBenefit()
    {
        DCUIVipbenefit.OpenParameter openParam = new DCUIVipbenefit.OpenParameter();
        // The benefit window opens with its buy button hidden.
        openParam.showBuyButton = false;
        Global.SceneManager.OpenElement("Window_Billing_Vip", DCScene.current, true, openParam);
    }

    private void _OnChangedVIPLevel()
    {
        _Update();
    }

    private void _OnChangedMileage()
    {
        _Update();
    }
}
