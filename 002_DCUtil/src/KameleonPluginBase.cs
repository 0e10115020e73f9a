/// <summary>
/// Declares result codes, action names and a plugin interface for a platform login, payment and
/// social layer. Results are negative error codes, with Success at 0. Each interface method except
/// NotNeedCallbackFunc has a matching lowercase entry in KameleonActionType, with auth matching
/// CheckAuth.
/// </summary>
public enum KameleonReturnCode
{
	/// <summary>
	/// None lies outside every error block and differs from Success, so it can mark a result that
	/// has not been set.
	/// </summary>
	None = -12345, // 0xFFFFCFC7
	Success = 0,
	NotInit = -10000, // 0xFFFFD8F0
	MissingConfig = -10001, // 0xFFFFD8EF
	NotConfig = -10002, // 0xFFFFD8EE
	ServerParsingErr = -10003, // 0xFFFFD8ED
	UserSessionInvalid = -10004, // 0xFFFFD8EC
	ChannelApiErr = -10005, // 0xFFFFD8EB
	JsonCreateErr = -10006, // 0xFFFFD8EA
	ApiParamErr = -10007, // 0xFFFFD8E9
	NetConnectErr = -10008, // 0xFFFFD8E8
	TokenInvalid = -10009, // 0xFFFFD8E7
	TimeOut = -10010, // 0xFFFFD8E6
	UnKownErr = -10099, // 0xFFFFD88D
	CancelLogin = -10100, // 0xFFFFD82C
	/// <summary>
	/// Payment failures take the -104xx block and social view failures the -105xx block, leaving
	/// unused gaps between the groups.
	/// </summary>
	PayDontResponeServer = -10400,
	PayFailUser = -10401,
	PayCancel = -10402,
	PayNotRegister = -10403,
	PayNotProductMatch = -10404,
	SocialViewClose = -10500,
	SocialImageFileNotFound = -10501
}

public enum KameleonActionType
{
	none,
	initialize,
	login,
	logout,
	getuserinfo,
	payment,
	auth,
	showsocialview,
	showbulletin,
	getunreadmsgcnt,
	showusercenter,
	guestlogin,
	bindguestaccount,
	channelclose,
	senduserdata
}

public enum KameleonNotNeedFuncType
{
	none,
	CreateCharactor,
	UpgradeCharactor
}

public interface KameleonPluginBase
{
	void Initialize();

	void Login();

	void Logout();

	void GetUserInfo();

	void Payment(KameleonParamPayment param);

	void CheckAuth();

	void ShowSocialView(string payload = null);

	void ShowBulletin(string screenshot_path, string payload = null);

	void GetUnreadMsgCount();

	void ShowUserCenter();

	void GuestLogin();

	void BindGuestAccount();

	void ChannelClose();

	void SendUserData(KameleonSendUserData data);

	/// <summary>
	/// The type argument selects a KameleonNotNeedFuncType operation, and the params args carry
	/// that operation's data untyped.
	/// </summary>
	void NotNeedCallbackFunc(KameleonNotNeedFuncType type, params object[] args);
}
