/*
 * Reads the device id through Unity's Java bridge. UnityPlayer gives the current activity, and its
 * content resolver goes to Settings.Secure.getString; each using block disposes its bridge object
 * once the string returns.
 */
using UnityEngine;

namespace DCUtil
{
	public static class DCUnityUtil
	{
		/// <summary>The device's Settings.Secure ANDROID_ID (Android only).</summary>
		public static string GetAndroidId()
		{
			using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity"))
			using (AndroidJavaObject resolver = activity.Call<AndroidJavaObject>("getContentResolver"))
			using (AndroidJavaClass secure = new AndroidJavaClass("android.provider.Settings$Secure"))
			{
				return secure.CallStatic<string>("getString", resolver, "android_id");
			}
		}
	}
}
