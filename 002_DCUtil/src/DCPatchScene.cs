using System;
using System.Collections;
using UnityEngine;
using DCError = DCErrorHandling.DCError;

/// <summary>
/// Drives the patch screen. It waits for the network, runs a forced patch, shows progress, and
/// moves to login on success or offers a retry on failure.
/// </summary>
public class DCPatchScene : MonoBehaviour
{
    
    public UILabel  labelTotal;             // Total의 UI_Label
    public UILabel  labelDownload;          // 로딩표시 UI_Label
    public UISlider bar;
    public GameObject GameGradeNode = null;

    private void Awake()
    {
        if(GameGradeNode)
        {
            // The grade node is shown only when the market is the Naver store.
            if(EMarket.naver_app_store.ToString() == DCMarket.Name)
                GameGradeNode.SetActive(true);
            else
                GameGradeNode.SetActive(false);

        }
    }

	private IEnumerator Start()
	{
        // The frame rate is released while patching and fixed again only on success. The error
        // path leaves it free until a retry succeeds.
        Global.DCSetting.FreeFrameRate();

        labelTotal.text = string.Empty; // total을 None의 값으로 표시
        labelDownload.text = string.Empty; // 다운로드 상황을 None의 값으로 표시
        bar.gameObject.SetActive(false); // Slider의 bar 컴포넌트의 gameObject의 활성화를 끔.

        // 서버와 통신이 되기 전 까진 대기!!
        while( Global.instance.Network.flag_init_api_complete == false )
		{
            // A disconnect before initialisation shows a popup and ends here, with no retry from
            // this screen.
            if( Global.instance.Network.flag_network_disconnected )
            {
                DCUtil.DCGameUtil.ErrorPopupMessage( Global.Localization.GetString( "ui_text_server_unstable" ), true );
                yield break;
            }

			yield return new WaitForSeconds(0.1f);
		}

        // 패치매니져에 상태값이 변경될시에 호출될 델리게이트를 등록한다.
        Global.PatchManager.OnChangeStateDelegate = delegate(DCPatchManager.State _eState)
        {
            OnChangeState(_eState);
        };

        // 최신버전 패치 시작한다.
        DCError error = new DCError();
        // The patch is forced, so every entry to this scene re-checks and re-downloads the full
        // bundle list.
        yield return StartCoroutine(Global.PatchManager.CheckLatestVersionAndDownload(error, true));
        if(error.IsError() == true)
        {
            string message;
            // Release builds show only the localised message with the numeric error code. Debug
            // builds show the full error text.
            if(Debug.isDebugBuild == false)
            {
                message = Global.Localization.GetString("patch_text_fail");
                message = string.Format(message, (int)error.Error);
            }
            else
            {
                message = error.ToString();
            }
            DCUtil.DCGameUtil.PopupMessage(message, OnClickOKOnErrorDialog);
            yield break;
        }

        Global.DCSetting.FixFrameRate();
        // 최신버전 패치를 성공하면 로그인으로 넘어간다.
        Global.SceneManager.OpenScene(DCScene.login);
    }
    private bool OnClickOKOnErrorDialog(DCUIDialog _dialog)
    {
        // A retry reruns Start from the top, which resets the labels and registers the delegate
        // again.
        StartCoroutine(Start());
        return true;
    }
    
    private void Update()
    {
        if (null == labelTotal || null == labelDownload || null == bar)
        {
            return;
        }

        // 패치매니져의 상태를 체크하라! // 패치매니저가 갖고온 에셋번들 파일이 몇개의 비율로 다운로드 되었는가을 표시한다.
        if (Global.PatchManager.StateValue == DCPatchManager.State.Download)
        {
            float curValue = Global.PatchManager.Progress;
            int downloadCount = Global.PatchManager.DownloadCount;
            int totalCount = Global.PatchManager.TotalCount;

            {
                // The fraction covers only the current bundle, so 0.376 shows "38%" while the
                // count label shows bundle 3 of 10.
                int iCurProgressValue = Mathf.RoundToInt(curValue * 100.0f);
                labelDownload.text = iCurProgressValue.ToString() + "%"; // 다운로드 상황을 갖고온다.
                bar.value = curValue; // 바의 다운로드 상황을 갖고온다.
                string total = Global.Localization.GetString("patch_text_patching"); // 바의 다운로드 상황의 총 파일 개수를 갖고온다.
                total = string.Format(total, downloadCount, totalCount);
                labelTotal.text = total;
            }
        }
	}
    
    private void OnChangeState(DCPatchManager.State _eState)
    {
        if (null == labelTotal || null == labelDownload || null == bar)
        {
            return;
        }

        switch (_eState)
        {
        // 어셋번들이 패치되기 이전상태이다? 패치되기 이전 상태에서 패치매니저의 아웃풋 UI텍스트는 none이 되어야 한다
        case DCPatchManager.State.Ready:
            {
                string msgReady = Global.Localization.GetString("patch_text_check");
                labelTotal.text = msgReady;
                labelDownload.text = string.Empty;
                bar.gameObject.SetActive(false);
                break;
            }
        // 어셋번들을 다운로드 하고 bar가 활성화 되어 해당 에셋 번들의 다운로드 상황을 보여준다.
        case DCPatchManager.State.Download:
            {
                bar.gameObject.SetActive(true);
                break;
            }
        // 모든 어셋번들 패치가 끝나면 보여줄 상태이다.
        case DCPatchManager.State.Complete:
            {
                string msgDone = Global.Localization.GetString("patch_text_done");
                labelTotal.text = msgDone;
                labelDownload.text = string.Empty;
                bar.gameObject.SetActive(false);
                break;
            }
        }
    }

}
