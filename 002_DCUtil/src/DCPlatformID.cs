/*
 * Produces a per-device identifier on Android and returns an empty string on other platforms. The
 * value comes from a field cache, then from PlayerPrefs, and only then from a fresh lookup that
 * tries the Google advertising ID first. If that is missing it tries the Android ID, and as a last
 * resort it builds a random string. Whatever is chosen is saved, so later launches reuse it.
 */
using System;
using UnityEngine;

public class DCPlatformID : MonoBehaviour
{
    
    #region singleton
    /// <summary>
    /// Created lazily on a GameObject kept across scene loads, so the cached identifier is shared
    /// by all callers.
    /// </summary>
    private static DCPlatformID _instance = null;
    public static DCPlatformID instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("DCPlatformID");
                _instance = go.AddComponent<DCPlatformID>();
                DontDestroyOnLoad(go);
            }
            return _instance;
        }
    }
    #endregion
    
    private string google_android_advertising_id = string.Empty;
    private string android_id = string.Empty;
    private string android_platform_id = string.Empty;

    /// <summary>
    /// Once android_platform_id is non-empty it is returned directly, so PlayerPrefs and the Java
    /// calls are reached only on the first read.
    /// </summary>
    public string PlatformID
    {
        get
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                //플랫폼 ID가 없을 때
                if (string.IsNullOrEmpty(android_platform_id))
                {
                    string pp_id = PlayerPrefs.GetString(SavePlatfromID_Key);
                    //PlayerPreps에서 불러오는 값이 없을 때
                    if (string.IsNullOrEmpty(pp_id))
                    {
                        AndroidInit();
                    }
                    //Player Preps에서 값을 불러왔을 때
                    else
                    {
                        android_platform_id = pp_id;
                    }

                }
                return android_platform_id;
            }
            return string.Empty;
        }
    }

    public static string SavePlatfromID_Key
    {
        get { return "SavePlatfromID_Key"; }
    }

    public void AndroidInit()
    {
        //GA parse data is String
        GetGAID();
        if (string.IsNullOrEmpty(google_android_advertising_id))
        {
            android_id = DCUtil.DCUnityUtil.GetAndroidId();
            if (string.IsNullOrEmpty(android_id))
            {
                // Time of day in milliseconds joined to a random int, e.g. "3723004.5" and "-1234"
                // give "3723004.5-1234". Random.Range excludes int.MaxValue.
                string first_section = DateTime.UtcNow.TimeOfDay.TotalMilliseconds.ToString();
                string second_section =
                    UnityEngine.Random.Range(int.MinValue, int.MaxValue).ToString();

                android_platform_id = first_section + second_section;
            }
            else
            {
                android_platform_id = android_id;
            }
        }
        else
        {
            android_platform_id = google_android_advertising_id;
        }
        // Saving here makes the fallback random value stable across launches; calling AndroidInit
        // again replaces the stored ID.
        PlayerPrefs.SetString(SavePlatfromID_Key, android_platform_id);
    }

    /// <summary>
    /// Failures are logged and swallowed, leaving the field empty, which makes AndroidInit fall
    /// back to the Android ID.
    /// </summary>
    public void GetGAID()
    {
        try
        {
            // Retrieve the UnityPlayer class.
            using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                // Retrieve the current activity.
                using (var activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    // AdvertisingIdClient.getAdvertisingIdInfo(Context context)
                    using (var client = new AndroidJavaClass("com.google.android.gms.ads.identifier.AdvertisingIdClient"))
                    {
                        using (var advertisingInfo = client.CallStatic<AndroidJavaObject>("getAdvertisingIdInfo", activity))
                        {
                            google_android_advertising_id = advertisingInfo.Call<string>("getId");
                        }
                    }
                }
            }
        }
        // An exception during the initialization phase.
        catch (Exception exception)
        {
            Debug.Log("Exception GetGAID - " + exception.ToString());
        }
    }
}
