// Stands in for the Unity engine's Java bridge (AndroidJavaClass, AndroidJavaObject) and, behind it, an Android
// device: its granted permissions and how its user answers a request, an advertising id, an Android id, and
// the calls its current activity receives. The bridge works only when Application.platform is Android, and knows
// the classes and methods the scripts call. Written from the callers in this repo.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>The device stand-in; set by the host, cleared by EngineHost.Reset.</summary>
	public static class AndroidDevice
	{
		public static HashSet<string> Granted = new HashSet<string>();
		/// <summary>Permission → the user's answer to a request (a permission not listed is refused).</summary>
		public static Dictionary<string, bool> UserAnswers = new Dictionary<string, bool>();
		public static string AdvertisingId = "";
		public static string AndroidId = "";
		/// <summary>One line per call the current activity received: "Method(arg1, arg2)".</summary>
		public static List<string> ActivityCalls = new List<string>();

		internal static void Reset()
		{
			Granted = new HashSet<string>();
			UserAnswers = new Dictionary<string, bool>();
			AdvertisingId = "";
			AndroidId = "";
			ActivityCalls = new List<string>();
		}

		// The activity asks the user; the answer reaches the scripts on the next frame as UnitySendMessage does.
		internal static void Request(string permission)
		{
			bool granted = Granted.Contains(permission) || UserAnswers.TryGetValue(permission, out bool yes) && yes;
			if (granted) Granted.Add(permission);
			EngineHost.SendNative("DCAndroidPermission", granted ? "CompletePermission" : "FailPermission", permission);
		}
	}

	public class AndroidJavaException : Exception
	{
		public AndroidJavaException(string message) : base(message) { }
	}

	public class AndroidJavaObject : IDisposable
	{
		internal const string Activity = "com.unity3d.player.UnityPlayerActivity";
		const string AdClient = "com.google.android.gms.ads.identifier.AdvertisingIdClient";
		internal readonly string m_class;

		internal AndroidJavaObject(string javaClass) { m_class = javaClass; }

		public void Call(string methodName, params object[] args) { Invoke(methodName, args, true); }
		public ReturnType Call<ReturnType>(string methodName, params object[] args) { return (ReturnType)Invoke(methodName, args, false); }
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return (ReturnType)Invoke(methodName, args, false); }
		public FieldType GetStatic<FieldType>(string fieldName) { return (FieldType)Invoke(fieldName, new object[0], false); }
		public void Dispose() { }

		object Invoke(string member, object[] args, bool isVoid)
		{
			args = args ?? new object[0];
			if (m_class == Activity) AndroidDevice.ActivityCalls.Add(member + "(" + string.Join(", ", args) + ")");
			switch (m_class + "." + member)
			{
				case "com.unity3d.player.UnityPlayer.currentActivity":
					return new AndroidJavaObject(Activity);
				case "android.support.v4.content.ContextCompat.checkSelfPermission":
					return AndroidDevice.Granted.Contains((string)args[1]) ? 0 : -1;
				case AdClient + ".getAdvertisingIdInfo":
					return new AndroidJavaObject(AdClient + "$Info");
				case AdClient + "$Info.getId":
					return AndroidDevice.AdvertisingId;
				case "android.provider.Settings$Secure.getString":
					return (string)args[1] == "android_id" ? AndroidDevice.AndroidId : null;
				case Activity + ".getContentResolver":
					return new AndroidJavaObject("android.content.ContentResolver");
				case Activity + ".PermissionInfoView":
					AndroidDevice.Request((string)args[1]);
					return null;
				case Activity + ".GetPermissions":
					foreach (var permission in new List<string>(AndroidDevice.UserAnswers.Keys)) AndroidDevice.Request(permission);
					return null;
			}
			// The game's own activity takes its plug-in calls (recorded above).
			if (m_class == Activity && isVoid) return null;
			throw new AndroidJavaException("java.lang.NoSuchMethodError: no method or field '" + member + "' in class " + m_class);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		static readonly string[] s_classes =
		{
			"com.unity3d.player.UnityPlayer", "android.support.v4.content.ContextCompat",
			"com.google.android.gms.ads.identifier.AdvertisingIdClient", "android.provider.Settings$Secure",
		};

		public AndroidJavaClass(string className) : base(Check(className)) { }

		static string Check(string className)
		{
			if (Application.platform != RuntimePlatform.Android)
				throw new Exception("AndroidJavaClass is only available on an Android device (platform: " + Application.platform + ")");
			if (Array.IndexOf(s_classes, className) < 0) throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
			return className;
		}
	}
}
