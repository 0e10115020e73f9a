using UnityEngine;

/// <summary>
/// The first object of the game, kept across scenes. Its Awake creates every manager the scripts reach
/// through Global; the static ones are reached without the instance.
/// </summary>
public class Global : MonoBehaviour
{
	public static Global instance { get; private set; }
	/// <summary>True once Global is destroyed, when the application tears down.</summary>
	public static bool IsDestroy { get; private set; }

	public static DCLocalization Localization { get; private set; }
	public static DCSceneManager SceneManager { get; private set; }
	public static DCPatchManager PatchManager { get; private set; }
	public static DCSetting DCSetting { get; private set; }
	public static DCIAPManager IAPManager { get; private set; }
	public static DCWebviewManager WebviewManager { get; private set; }
	/// <summary>The resource manager under its static name: the same object as instance.DCResourceManager.</summary>
	public static DCResourceManager ResMan { get { return instance.DCResourceManager; } }

	public DCAccount Account { get; private set; }
	public DCResourceManager DCResourceManager { get; private set; }
	public DCNetwork Network { get; private set; }
	public DCLoadingScreen LoadingScreen { get; private set; }
	public DCServerApi ServerApi { get; private set; }
	/// <summary>The character red dots; the engine creates it with Global, Init runs once the account is loaded.</summary>
	public DCCharRedBeanCheck CharRedBeanCheck;

	void Awake()
	{
		instance = this;
		IsDestroy = false;
		DontDestroyOnLoad(gameObject);

		Localization = new DCLocalization();
		DCSetting = new DCSetting();
		DCResourceManager = new DCResourceManager();
		SceneManager = new DCSceneManager();
		WebviewManager = new DCWebviewManager();
		Account = new DCAccount();
		Account.Loaded += CharRedBeanCheck.Init;
		ServerApi = new DCServerApi();
		IAPManager = gameObject.AddComponent<DCIAPManager>();
		LoadingScreen = gameObject.AddComponent<DCLoadingScreen>();
		PatchManager = gameObject.AddComponent<DCPatchManager>();
		// The network's init answer (the settings document) is what the patch waits for.
		Network = new DCNetwork();
		Network.Init();
	}

	void OnDestroy()
	{
		IsDestroy = true;
	}
}
