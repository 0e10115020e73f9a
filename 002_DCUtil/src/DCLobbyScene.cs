/// <summary>
/// The lobby element. The package shop tells it when its packages change, so the lobby's package
/// entry is redrawn; PackageShopUpdateCount counts those updates.
/// </summary>
public class DCLobbyScene : DCSceneElement
{
	public int PackageShopUpdateCount { get; private set; }

	public void OnUpdatePackageShop()
	{
		++PackageShopUpdateCount;
	}
}
