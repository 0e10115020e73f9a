/// <summary>
/// 안드로이드 권한 종류
/// </summary>
public enum DCAndroidNativePermission
{
	NONE					= 0,
	GET_ACCOUNTS			= 1,
	WRITE_EXTERNAL_STORAGE	= 2,
	READ_EXTERNAL_STORAGE	= 3,
	READ_PHONE_STATE		= 4,

	/// <summary>
	/// count follows READ_PHONE_STATE = 4, so it equals 5, including NONE.
	/// </summary>
	count,
}
