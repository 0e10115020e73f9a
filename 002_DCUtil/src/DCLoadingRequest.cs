using System.Collections.Generic;
using DCError = DCErrorHandling.DCError;

/// <summary>
/// An asset load through the patch manager: its result (a DCError), the loaded object and the asset
/// bundles loaded for it, which UnloadAssetBundle releases.
/// </summary>
public class DCLoadingRequest : DCError
{
	private List<string> m_loaded_asset_bundles = new List<string>();

	public UnityEngine.Object LoadedObject { get; set; }

	public List<string> LoadedAssetBundles
	{
		get { return m_loaded_asset_bundles; }
	}

	public void AddLoadedAssetBundle(List<string> _bundle_names)
	{
		foreach (string name in _bundle_names)
		{
			if (!m_loaded_asset_bundles.Contains(name))
				m_loaded_asset_bundles.Add(name);
		}
	}

	public void UnloadAssetBundle()
	{
		foreach (string name in m_loaded_asset_bundles)
			DownloadManager.Instance.DisposeWWW(name + ".assetBundle");
		m_loaded_asset_bundles.Clear();
	}
}
