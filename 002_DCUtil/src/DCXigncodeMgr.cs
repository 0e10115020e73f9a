/*
 * Keeps one persistent Xigncode component that sends user info and a seed to the Android activity
 * and stores strings the native side sends back. Instance instantiates the Prefab/System/Xigncode
 * prefab on first use, and Awake registers the first copy and keeps it across scene loads.
 * Outgoing calls are skipped outside Android or when the service country is jp. A detection report
 * opens a scene-locking error dialog, and its Yes button unlocks the scene and resumes the server
 * API.
 */
using UnityEngine;

public class DCXigncodeMgr : MonoBehaviour
{
    
    [HideInInspector] public string m_Cookie = string.Empty;

    private string m_PackagePath = string.Empty;
    public string PackagePath { get { return m_PackagePath; } }
    //싱글톤
    static DCXigncodeMgr _instance = null;
    /// <summary>
    /// Returns null if the prefab can't be loaded. Otherwise it returns the instance set by the new
    /// object's Awake, which runs during Instantiate when the prefab is active and carries this
    /// component.
    /// </summary>
    public static DCXigncodeMgr Instance
    {
        get
        {
            //있다면 바로반환
            if (_instance != null)
                return _instance;
            //없다면 새로추가
            GameObject obj = Resources.Load("Prefab/System/Xigncode") as GameObject;
            if (obj == null)
                return null;

            obj = Instantiate(obj) as GameObject;
            obj.name = "Xigncode";
            return _instance;       //Get
        }
    }

    //생성, 파괴관리
    void Set(GameObject obj)
    {
        DontDestroyOnLoad(this);
    }

    /// <summary>
    /// Only the first copy registers; later copies stay unregistered and are not destroyed here.
    /// </summary>
    void Awake()
    {
        //아직없다면 생성
        if (null == _instance)
        {
            DontDestroyOnLoad(this);
            _instance = this;
        }
    }

    bool CheckCountry()
    {
        // 일본은 사용하지 않음
        if (DCVersion.ServiceCountry == EServiceCountry.jp)
            return false;

        return true;
    }

    #region Android Xigncode Plugin
    public void Android_SetUserInfo(string _uniqueId)
    {
        if(CheckCountry() == true && Application.platform == RuntimePlatform.Android)
        {
            // The current activity is read from UnityPlayer's static field, and the Java method
            // named in Call must exist on that activity.
            AndroidJavaObject currentActivity = null;
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
            if (currentActivity != null)
                currentActivity.Call("XigncodeClientSetUserInfo", _uniqueId);
        }
    }

    public void Android_SetSeed(string _seed)
    {
        if (CheckCountry() == true && Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaObject currentActivity = null;
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
            if (currentActivity != null)
                currentActivity.Call("XigncodeCookie2", _seed);
        }
    }

    /// <summary>
    /// The argument is ignored; the id sent is DCPlatformID's PlatformID.
    /// </summary>
    public void AndoridCallback_GetUniqueId(string _temp)
    {
        Android_SetUserInfo(DCPlatformID.instance.PlatformID);
    }

    public void AndroidCallback_HackDetected(string _strParam)
    {
        if (string.IsNullOrEmpty(_strParam))
            return;
        if (_strParam.Length <= 0)
            return;

        // The report needs exactly two comma-separated fields: "a,b" opens the dialog, while "a"
        // or "a,b,c" is dropped.
        string[] detectData = _strParam.Split(',');
        if (detectData.Length != 2)
            return;

        DCUIDialog element = Global.SceneManager.OpenElement("ErrorWindow", DCScene.current, true, null) as DCUIDialog;
        if (element)
        {
            element.SceneLock = DCSceneLock.create(true);
            element.ExitCallback = null;
            element.YesCallback = delegate (DCUIDialog _dialog)
            {
                Destroy(element.SceneLock);
                element.SceneLock = null;
                Global.instance.ServerApi.Resume();
                return true;
            };
            // The key passed to GetString includes the raw report, e.g. "Xingcode => a,b".
            element.MessageText = Global.Localization.GetString("Xingcode => " + _strParam);
        }
    }

    public void AndroidCallback_Cookie(string _cookie)
    {
        m_Cookie = _cookie;
    }

    public void AndroidCallback_PackagePath(string _path)
    {
        m_PackagePath = _path;
    }

    #endregion
}
