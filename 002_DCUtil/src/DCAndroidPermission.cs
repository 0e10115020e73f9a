/*
 * Tracks whether four Android runtime permissions are granted and lets callers ask the current
 * Android activity to request them. The grant state starts as false for all four, and Init
 * refreshes it through the support-library checkSelfPermission call. A CheckPermission overload
 * queues success and fail callbacks and calls a method on the activity. The reply comes back as a
 * permission string through CompletePermission or FailPermission, which update the state and fire
 * the queued callbacks once. bWait is cleared when a request starts and set again on completion or
 * on an exception, so callers can poll WaitSign.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DCAndroidPermission: MonoBehaviour
{
    /// <summary>
    /// Created on first access on a new GameObject kept across scene loads with DontDestroyOnLoad,
    /// so every caller shares one set of grant states and callbacks.
    /// </summary>
    private static DCAndroidPermission _instance = null;
    public static DCAndroidPermission instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("DCAndroidPermission");
                _instance = go.AddComponent<DCAndroidPermission>();
                DontDestroyOnLoad(go);
            }
            return _instance;
        }
    }

    /// <summary>
    /// Both dictionaries hold the same four keys; the string map turns an enum value into the
    /// Android permission name and, searched by value, turns a reply string back into the enum.
    /// </summary>
    private Dictionary<DCAndroidNativePermission, string> dicPMStaticString;
    private Dictionary<DCAndroidNativePermission, bool> dicPermission;

    private bool bInit = false;
    /// <summary>
    /// False while a request is outstanding; true after CompletePermission or after any failure to
    /// reach the Java side.
    /// </summary>
    private bool bWait = false;
    public bool WaitSign
    {
        get
        {
            return bWait;
        }
        set
        {
            bWait = value;
        }
    }

    public DCAndroidPermission()
    {
        Dictionary<DCAndroidNativePermission, string> tmp_dic_string = new Dictionary<DCAndroidNativePermission, string>();
        tmp_dic_string.Add(DCAndroidNativePermission.GET_ACCOUNTS, "android.permission.GET_ACCOUNTS");
        tmp_dic_string.Add(DCAndroidNativePermission.WRITE_EXTERNAL_STORAGE, "android.permission.WRITE_EXTERNAL_STORAGE");
        tmp_dic_string.Add(DCAndroidNativePermission.READ_EXTERNAL_STORAGE, "android.permission.READ_EXTERNAL_STORAGE");
        tmp_dic_string.Add(DCAndroidNativePermission.READ_PHONE_STATE, "android.permission.READ_PHONE_STATE");
        dicPMStaticString = tmp_dic_string;

        Dictionary<DCAndroidNativePermission, bool> tmp_dic_bool = new Dictionary<DCAndroidNativePermission, bool>();
        tmp_dic_bool.Add(DCAndroidNativePermission.GET_ACCOUNTS, false);
        tmp_dic_bool.Add(DCAndroidNativePermission.WRITE_EXTERNAL_STORAGE, false);
        tmp_dic_bool.Add(DCAndroidNativePermission.READ_EXTERNAL_STORAGE, false);
        tmp_dic_bool.Add(DCAndroidNativePermission.READ_PHONE_STATE, false); 
        dicPermission = tmp_dic_bool;

    }

    public void Init()
    {
        InitPermission(DCAndroidNativePermission.GET_ACCOUNTS);
        InitPermission(DCAndroidNativePermission.WRITE_EXTERNAL_STORAGE);
        InitPermission(DCAndroidNativePermission.READ_EXTERNAL_STORAGE);
        InitPermission(DCAndroidNativePermission.READ_PHONE_STATE);

        bInit = true;
    }

    /// <summary>
    /// Reads the current grant state without prompting the user. Any Java exception, such as a
    /// missing support library, is logged and leaves the stored value unchanged.
    /// </summary>
    public void InitPermission(DCAndroidNativePermission ePermission)
    {
        try
        {
            AndroidJavaObject activity = null;
            using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                if (unityPlayer != null)
                {
                    activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                }
            }

            using (AndroidJavaClass permission = new AndroidJavaClass("android.support.v4.content.ContextCompat"))
            {
                if (permission != null)
                {
                    int value = permission.CallStatic<int>("checkSelfPermission", activity, dicPMStaticString[ePermission]);
                    // checkSelfPermission returns 0 (PERMISSION_GRANTED) when the permission is
                    // held; any other value is stored as not granted.
                    if (value == 0)
                    {
                        dicPermission[ePermission] = true;
                    }
                    else
                    {
                        dicPermission[ePermission] = false;
                    }
                }
            }
        }
        catch( Exception error )
        {
            Debug.LogError( error.Message );

            bWait = true;
        }
    }

    public delegate void APDelegate();
    public APDelegate SuccessDelegate = null;
    public APDelegate FailDelegate = null;

    /// <summary>
    /// Callbacks are added with +=, so calls made before a reply stack up and all of them fire on
    /// the next reply. If the permission is not in the map, the callbacks are still queued and
    /// bWait stays false, because no native call is made.
    /// </summary>
    public void CheckPermission(DCAndroidNativePermission ePermission, APDelegate success_delegate = null, APDelegate fail_delegate = null)
    {
        if (success_delegate != null)
        {
            SuccessDelegate += success_delegate;
        }
        if (fail_delegate != null)
        {
            FailDelegate += fail_delegate;
        }
        bWait = false;

        if (dicPMStaticString.ContainsKey(ePermission))
        {
            try
            {
                AndroidJavaObject activity = null;
                using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    if (unityPlayer != null)
                    {
                        activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                        if (activity != null)
                        {
                            activity.Call("PermissionInfoView", (int)ePermission, dicPMStaticString[ePermission]);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                Debug.LogError(error.Message);

                bWait = true;
            }
        }
    } 

    /// <summary>
    /// Same callback and bWait handling as the single-permission overload, but it asks the activity
    /// for its whole permission set through GetPermissions.
    /// </summary>
    public void CheckPermission( APDelegate success_delegate = null, APDelegate fail_delegate = null)
    {
        if (success_delegate != null)
        {
            SuccessDelegate += success_delegate;
        }
        if (fail_delegate != null)
        {
            FailDelegate += fail_delegate;
        }
        bWait = false;

        try
        {
            AndroidJavaObject activity = null;
            using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                if (unityPlayer != null)
                {
                    activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                    if (activity != null)
                    {
                        activity.Call("GetPermissions");
                    }
                }
            }
        }
        catch (Exception error)
        {
            Debug.LogError(error.Message);

            bWait = true;
        }
    }

    /// <summary>
    /// Returns false for any key outside the four known ones, such as NONE.
    /// </summary>
    public bool GetPermissionState(DCAndroidNativePermission ePermission)
    {
        if (dicPermission.ContainsKey(ePermission))
        {
            return dicPermission[ePermission];
        }
        return false;
    }

    /// <summary>
    /// A reply string that matches none of the four names changes no state, but the success
    /// callbacks still run and bWait is still set.
    /// </summary>
    public void CompletePermission(string data)
    {
        DCAndroidNativePermission enum_data = DCAndroidNativePermission.NONE;

        foreach( KeyValuePair<DCAndroidNativePermission, string> kvp in dicPMStaticString )
        {
            if( kvp.Value == data )
            {
                enum_data = kvp.Key;
            }
        }

        if( enum_data != DCAndroidNativePermission.NONE )
        {
            dicPermission[enum_data] = true;
        }

        // Called after the state is set, so a callback reading GetPermissionState sees the grant.
        if (SuccessDelegate != null)
        {
            SuccessDelegate();
            SuccessDelegate = null;
        }

        bWait = true;
    }

    /// <summary>
    /// Fail callbacks run before the stored state is set to false, so a callback that reads
    /// GetPermissionState still sees the old value. bWait is left unchanged here.
    /// </summary>
    public void FailPermission(string data)
    {
        if (FailDelegate != null)
        {
            FailDelegate();
            FailDelegate = null;
        }

        DCAndroidNativePermission enum_data = DCAndroidNativePermission.NONE;

        foreach (KeyValuePair<DCAndroidNativePermission, string> kvp in dicPMStaticString)
        {
            if (kvp.Value == data)
            {
                enum_data = kvp.Key;
            }
        }

        if (enum_data != DCAndroidNativePermission.NONE)
        {
            dicPermission[enum_data] = false;
        }
    }

    /// <summary>
    /// Drops every queued callback so that a later reply triggers none of them, and marks the
    /// instance as waiting again.
    /// </summary>
    public void Clear()
    {
        if (SuccessDelegate != null)
        {
            SuccessDelegate = null;
        }
        if (FailDelegate != null)
        {
            FailDelegate = null;
        }
        bWait = false;
    }
}
