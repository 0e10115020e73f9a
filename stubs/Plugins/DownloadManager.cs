// Stand-in for the asset-bundle manager plug-in (DownloadManager and BundleData), written from this
// repo's callers. The bundle list is "bundles.json" at the manual URL: a JSON array of
// { "name", "includs": [asset paths], "dependAssets": [asset paths], "parent": bundle name or "" }.
// Bundle "<name>" is the file "<name>.assetBundle" at the same URL, downloaded with WWW.
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class BundleData
{
	public string name;
	public List<string> includs;
	public List<string> dependAssets;
	public string parent;	// the bundle this one depends on, "" for none
}

public class DownloadManager : MonoBehaviour
{
	private const string BundleFileExtension = ".assetBundle";

	private static DownloadManager s_instance;
	private static string s_url;

	private BundleData[] m_bundles = new BundleData[0];
	private Dictionary<string, WWW> m_wwws = new Dictionary<string, WWW>();	// file name -> download

	public static int CachedBMDataVersion { get; set; }

	// made on first use; it starts loading the bundle list of the manual URL set before
	public static DownloadManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject go = new GameObject("DownloadManager");
				DontDestroyOnLoad(go);
				s_instance = go.AddComponent<DownloadManager>();
				s_instance._LoadConfig();
			}
			return s_instance;
		}
	}

	public bool ConfigLoaded { get; private set; }

	public BundleData[] BuiltBundles
	{
		get { return m_bundles; }
	}

	public static void SetManualUrl(string _url)
	{
		s_url = _url;
		if (s_instance != null)
		{
			s_instance._LoadConfig();
		}
	}

	// forgets every download and the bundle list; the next Instance starts over
	public static void UnLoad()
	{
		if (s_instance != null)
		{
			Destroy(s_instance.gameObject);
		}
		s_instance = null;
	}

	private void _LoadConfig()
	{
		ConfigLoaded = false;
		m_bundles = new BundleData[0];
		if (s_url != null)
		{
			StartCoroutine(_LoadConfigRoutine(s_url + "bundles.json"));
		}
	}

	private IEnumerator _LoadConfigRoutine(string _configUrl)
	{
		WWW www = new WWW(_configUrl);
		yield return www;
		if (!string.IsNullOrEmpty(www.error))
		{
			Debug.LogError("DownloadManager: cannot load " + _configUrl + ": " + www.error);
			yield break;
		}
		try
		{
			BundleData[] bundles = JsonMapper.ToObject<BundleData[]>(www.text);
			foreach (BundleData bundle in bundles)
			{
				bundle.includs = bundle.includs ?? new List<string>();
				bundle.dependAssets = bundle.dependAssets ?? new List<string>();
				bundle.parent = bundle.parent ?? "";
			}
			m_bundles = bundles;
			ConfigLoaded = true;
		}
		catch (JsonException e)
		{
			Debug.LogError("DownloadManager: cannot read " + _configUrl + ": " + e.Message);
		}
	}

	private BundleData _FindBundle(string _bundleName)
	{
		foreach (BundleData bundle in m_bundles)
		{
			if (bundle.name == _bundleName)
			{
				return bundle;
			}
		}
		return null;
	}

	// downloads the bundle file (after the bundles it depends on) unless it is kept already, and
	// waits until it is done; a failed download is logged and not kept
	public IEnumerator WaitDownload(string _bundleFileName)
	{
		string bundleName = _bundleFileName.EndsWith(BundleFileExtension)
			? _bundleFileName.Substring(0, _bundleFileName.Length - BundleFileExtension.Length)
			: _bundleFileName;
		BundleData bundle = _FindBundle(bundleName);
		if (bundle != null && bundle.parent != "")
		{
			yield return StartCoroutine(WaitDownload(bundle.parent + BundleFileExtension));
		}

		WWW www;
		if (!m_wwws.TryGetValue(_bundleFileName, out www))
		{
			www = new WWW(s_url + _bundleFileName);
			m_wwws[_bundleFileName] = www;
		}
		yield return www;

		if (!string.IsNullOrEmpty(www.error))
		{
			Debug.LogError("DownloadManager: cannot download " + s_url + _bundleFileName + ": " + www.error);
			DisposeWWW(_bundleFileName);
		}
	}

	// the finished download of that file, null when there is none
	public WWW GetWWW(string _bundleFileName)
	{
		WWW www;
		return m_wwws.TryGetValue(_bundleFileName, out www) && www.isDone ? www : null;
	}

	public void DisposeWWW(string _bundleFileName)
	{
		m_wwws.Remove(_bundleFileName);
	}

	// the share of those files whose download is done, 0..1 (a file not being downloaded counts 0)
	public float ProgressOfBundles(string[] _bundleFileNames)
	{
		if (_bundleFileNames.Length == 0)
		{
			return 0f;
		}
		float sum = 0f;
		foreach (string fileName in _bundleFileNames)
		{
			WWW www;
			if (m_wwws.TryGetValue(fileName, out www))
			{
				sum += www.isDone ? 1f : 0f;
			}
		}
		return sum / _bundleFileNames.Length;
	}

	// the names of the bundles this bundle depends on, nearest parent first (a new list)
	public List<string> getDependList(string _bundleName)
	{
		List<string> list = new List<string>();
		BundleData bundle = _FindBundle(_bundleName);
		while (bundle != null && bundle.parent != "")
		{
			list.Add(bundle.parent);
			bundle = _FindBundle(bundle.parent);
		}
		return list;
	}
}
