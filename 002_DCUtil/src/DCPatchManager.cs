using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using UnityEngine;

using DCError = DCErrorHandling.DCError;

/// <summary>
/// Fetches the server content version, downloads every built bundle into the cache, and builds the
/// asset-path to bundle-name table that both loaders depend on. Errors are reported through the
/// DCError passed in, never thrown.
/// </summary>
public class DCPatchManager : MonoBehaviour
{
    public enum State
    {
        Ready,
        Download,
        Complete,
    }

    private State                   m_eState;
    
    public delegate void OnChangeState(State _eState);
    private OnChangeState           m_fnOnChangeState;

    // 패치매니져가 다운로드중인 에셋번들
    private string                  m_currentDownloadingFileName;

    // 패치에서 처리해야될 총 파일개수
    private int                     m_totalFileCount;

    // 해당 개수중 다운로드된 파일개수
    private int                     m_curDownloadedCount;

    // 어셋이름과 해당 에셋번들 이름이 맵핑
    private Hashtable               m_assetNameHashTable;

    // 클라이언트에 패치된 bm.Data의 버전
    private int                     m_LocalAssetBundleVersion;
    
    public Hashtable AssetHashTable
    {
        get
        {
            return m_assetNameHashTable;
        }
    }
    
    // 현재 상태값
    public State StateValue
    {
        get
        {
            return  m_eState;
        }
    }

    public int TotalCount
    {
        get { return m_totalFileCount; }
    }

    public int DownloadCount
    {
        get { return m_curDownloadedCount; }
    }
    
    public OnChangeState OnChangeStateDelegate
    {
        set { m_fnOnChangeState = value; }
    }
    
    public float Progress
    {
        get
        {
            // 최신패치 중에만 실제 진행도 반영 
            if(m_eState == State.Download && m_currentDownloadingFileName != null)
            {
                if( null != DownloadManager.Instance )
                {
                    return DownloadManager.Instance.ProgressOfBundles(new string[]{ m_currentDownloadingFileName });
                }
            }

            return 0.0f;
        }
    }

    // 클라이언트에 패치된 bm.Data의 버전
    public int LocalAssetBundleVersion
    {
        get
        {
            return m_LocalAssetBundleVersion;
        }
    }

    /// <summary>
    /// The order matters. The version is read first, the old manager is unloaded, the cache is
    /// awaited, version and URL are set before Instance is touched, the config is awaited, and only
    /// then is the table built. On any error the coroutine stops in Ready or Download, with the
    /// table null and the local version unchanged.
    /// </summary>
    private IEnumerator StartLatestPatch( DCError _error , string _patchUrl)
    {
        // 패치 씬으로 전환
        if( Global.SceneManager.CurrentScene != DCScene.patch )
        {
            Global.SceneManager.OpenScene( DCScene.patch );
        }
        SetState(State.Ready);

        int iLatestVersionFromPatchServer = 0;
        {
            // The file name is appended directly, so _patchUrl must already end with a path
            // separator.
            WWW www = new WWW(_patchUrl + "version.txt");
            yield return www;
            if (false == www.isDone || string.IsNullOrEmpty(www.error) == false)
            {
                string sErrorMessage = "failed to download version of bm.data.\n" + _patchUrl + "version.txt" + "\n" + www.error;
                _error.SetError(DCError.ErrorType.FAILED_TO_GET_VERSION_FROM_PATCHSERVER, sErrorMessage);
                yield break;
            }

            try
            {
                // 브라우저에서 version.txt 다운로드 하면 바이트오더마크(UTF-8) + 개행문자(CR)가 뒤에 붙음.
                // 바이트오더마크(UTF-8; 3bytes)를 읽지 않고 개행문자(CR; 1byte)만 붙여줘도 브라우저에서 다운로드 한 것과 동일함.
                // 현재 아래와 같이 버전을 읽을 시 String.Length = 12가 반환 되지만 char형 배열을 조사하보면 유효버전이 앞쪽으로 붙어있고
                // 바이트오더마크 문자와 개행문자는 마지막 인덱스에 존재함.
                // 어쨌든 String.Empty와 비교하면 같지 않다고 나오니 파싱은 된다.
                string decodedStr = Encoding.UTF8.GetString(www.bytes);
                // The body must parse as a decimal integer. A FormatException is reported as a
                // read error rather than a download error.
                iLatestVersionFromPatchServer = int.Parse(decodedStr);
            }
            catch(FormatException)
            {
                _error.SetError(DCError.ErrorType.FAILED_TO_READ_VERSION_FROM_PATCHSERVER, "failed to read version of bm.data :" + www.text);
                yield break;
            }
        }


        // The table is cleared here, so loaders report PATCH_MANAGER_IS_NOT_INIT during a patch.
        // If the patch fails, the table stays null and the next non-forced check patches again.
        DownloadManager.UnLoad();

        m_assetNameHashTable = null;

        // 캐시가 로딩이 끝나지 않은 경우 에러남.
        while (Caching.ready == false)
        {
            yield return new WaitForSeconds(0.1f);
        }

        // Both values must be set before DownloadManager.Instance is first read on the next line.
        DownloadManager.CachedBMDataVersion = iLatestVersionFromPatchServer;
        DownloadManager.SetManualUrl(_patchUrl);

        DownloadManager downloadManager = DownloadManager.Instance;
    
        // 매니페니스 로드 시간 때문에 타임아웃을 체크한다.
        float fTimeOut = 10.0f;
        // Polled in 0.1 s steps, so a 10 s timeout gives about 100 checks. Elapsed time drifts
        // with frame timing.
        float fElapsedTime = 0.0f;
        while(downloadManager.ConfigLoaded == false)
        {
            yield return new WaitForSeconds(0.1f);
            fElapsedTime += 0.1f;
            if(fTimeOut < fElapsedTime)
            {
                _error.SetError(DCError.ErrorType.FAILED_TO_DOWNLOADMANAGER_INIT, "failed to downloadManager init");
                yield break;
            }
        }
        
        // 최신 버전으로 업데이트 시작
        ConstructAssetHashTable();

        SetState( State.Download );

        // 빌드된 모든 에셋번들을 체크한다.
        BundleData[] buildBundles = DownloadManager.Instance.BuiltBundles;
        m_totalFileCount = buildBundles.Length;
        m_curDownloadedCount = 0;
        foreach( BundleData bundleData in buildBundles )
        {
            // Incremented before the download, so DownloadCount is the 1-based index of the bundle
            // in progress, e.g. 3 of 10 while the third downloads.
            m_curDownloadedCount += 1;

            // 최신버전의 파일명과 캐시되어있는 파일명과 비교한다.
            string bundleDataFileName = bundleData.name + ".assetBundle";
            
            // 전체 진행 상황을 표시하는 값 중 현재 다운로드 할 파일의 다운로드값을 체크하기 위함
            m_currentDownloadingFileName = bundleDataFileName;

            yield return StartCoroutine(DownloadManager.Instance.WaitDownload(bundleDataFileName));
            WWW www = DownloadManager.Instance.GetWWW(bundleDataFileName);
            if (www == null || string.IsNullOrEmpty(www.error) == false)
            {
                m_assetNameHashTable = null;
                _error.SetError(DCError.ErrorType.FAILED_TO_LOAD_ASSETBUNDLE, "failed to download " + bundleDataFileName);
                yield break;
            }

            List<string> listLoadedAssetBundleName = DownloadManager.Instance.getDependList(bundleData.name);
            listLoadedAssetBundleName.Add(bundleData.name);

            foreach (string loadedAssetBundle in listLoadedAssetBundleName)
            {
                string assetBundleFileName = loadedAssetBundle + ".assetBundle";
                // The bundle and its dependencies are released right after caching. The patch only
                // fills the cache, and loaders fetch the bundle again through WaitDownload.
                DownloadManager.Instance.DisposeWWW(assetBundleFileName);
            }

            m_currentDownloadingFileName = null;
        }
        // Updated only once every bundle has finished. The version feeds the resourceVersionMin
        // check in CheckLatestVersionAndDownload.
        m_LocalAssetBundleVersion = iLatestVersionFromPatchServer;


        SetState( State.Complete );

        yield return null;
    }
    
    // DownloadManager.AssetHashTable 함수를 대체하겠습니다.
    // 빌드된 모든 번들에서 캐시되어있는 번들을 확인한다
    // 이 때 우선 순위는 캐시에만 있는 패치된 번들이 있다면
    // 그 해시값대로 redirect 시킨다.
    // 이해는 이미 이 함수 이전에 진행되었다고 본다.
    // 에셋패스를 해시테이블에 넣어주고 번들이름을 밸류값으로.
    private void ConstructAssetHashTable()
    {
        m_assetNameHashTable = new Hashtable();

            // 빌드된 모든 번들을 체크한다.
        BundleData[] bundles = DownloadManager.Instance.BuiltBundles;
        foreach( BundleData bundle in bundles )
        {
            // 번들에 포함된 모든 에셋을 체크해본다.
            foreach( string file in bundle.includs )
            {
                // 확장자숨김
                string keyWord = DCUtil.DCStringUtil.RemoveFileExtension(file);

                // Included assets overwrite, so the last bundle that includes a path wins. An
                // include also replaces a dependency entry added earlier by another bundle.
                m_assetNameHashTable[keyWord] = bundle.name; // 해시키 값 비교 안하고 덮어씀... 근데 에셋번들이 키 값이 같을 수가 있나?
            }

            // 의존하는 에셋들도 마땅한 번들이 없으면 넣어준다.
            foreach( string file in bundle.dependAssets )
            {
                string keyWord = DCUtil.DCStringUtil.RemoveFileExtension(file);
                {
                    // A dependency is mapped only when no bundle has claimed the path yet. Among
                    // dependencies the first bundle wins, and any later include still overrides
                    // it.
                    if (m_assetNameHashTable.ContainsKey(keyWord) == false)
                    {
                        m_assetNameHashTable.Add(keyWord, bundle.name);
                    }
                }

            }
        }

        foreach( DictionaryEntry entry in m_assetNameHashTable )
        {
        }
    }

    /// <summary>
    /// The callback is called without a null check, so OnChangeStateDelegate must be set before any
    /// patch starts.
    /// </summary>
    private void SetState(State _eState)
    {
        m_eState = _eState;
        m_fnOnChangeState(m_eState);
    }
    
    /// <summary>
    /// Waits for the network API to initialise. A forced call always patches. Otherwise it patches
    /// when the server minimum exceeds the local version, or when no table exists yet, which is
    /// always true on the first call.
    /// </summary>
    public IEnumerator CheckLatestVersionAndDownload(DCError _error, bool _bForceLastest)
    {
        // 서버와의 통신이 접속해야 초기화가 완료 된다.
        while( Global.instance.Network.flag_init_api_complete == false )
        {
            yield return new WaitForSeconds(0.1f);
        }

        string patchUrl = Global.instance.Network.patchUrl; // 패치용 URL

        // 서버 스키마 버전이 달라야만 한다.
        int resourceMin = Global.instance.Network.resourceVersionMin; // 서버에 패치된 bm.data의 버전

        // 생명주기로 _bForceLatest의 값에 따라 조건 설정
        if( _bForceLastest )
        {
            yield return StartCoroutine( StartLatestPatch( _error , patchUrl ) );
        }
        else
        {
            if( resourceMin > m_LocalAssetBundleVersion )
            {
                yield return StartCoroutine( StartLatestPatch(_error , patchUrl) );
            }
            else if( m_assetNameHashTable == null)
            {
                yield return StartCoroutine( StartLatestPatch(_error , patchUrl) );
            }
        }

        if(_error.IsError() == true)
        {
            yield break;
        }
    }
    
    ///<summary>
    /// 파일 로드
    ///</summary>
    public IEnumerator LoadFromAssetBundle( DCLoadingRequest _requestHandle, string _assetPath, System.Type _type)
    {

        // UNDEFINED marks the request as unfinished while it waits on the download below. Every
        // exit path then sets its own result.
        _requestHandle.SetError( DCError.ErrorType.UNDEFINED );


        // 패치매니져가 초기화되지 않은 경우
        if( m_assetNameHashTable == null )
        {
            string errorMsg = string.Format("PatchManager is not initialized.");
            _requestHandle.SetError( DCError.ErrorType.PATCH_MANAGER_IS_NOT_INIT, errorMsg );
            yield break;
        }

        // 해당 어셋의 번들이 어디있는지 모른다. 
        if( m_assetNameHashTable[ _assetPath ] == null )
        {
            string errorMsg = string.Format("Asset Path is not found ({0}).", _assetPath);
            _requestHandle.SetError( DCError.ErrorType.ASSET_PATH_IS_NOT_FOUND, errorMsg );
            yield break;
        }

        // 어셋번들
        string assetFileName = Path.GetFileNameWithoutExtension(_assetPath);
        string assetBundleName = m_assetNameHashTable[ _assetPath ].ToString();
        string assetBundleFileName = assetBundleName + ".assetBundle";
        DownloadManager downloadManager = DownloadManager.Instance;
        {
            // 다운로딩이 완료될 때 까지 블럭
            yield return StartCoroutine( downloadManager.WaitDownload(assetBundleFileName) );
        }

        // 바로 로딩이 가능한 처리
        WWW www = DownloadManager.Instance.GetWWW(assetBundleFileName);
        if (www != null)
        {
            UnityEngine.Object loadedObject = www.assetBundle.Load(assetFileName, _type);
            List<string> listLoadedAssetBundleName = DownloadManager.Instance.getDependList(assetBundleName);
            listLoadedAssetBundleName.Add(assetBundleName);
            // The bundle and its dependencies are recorded on the handle, which is then
            // responsible for unloading them.
            _requestHandle.AddLoadedAssetBundle(listLoadedAssetBundleName);
            _requestHandle.LoadedObject = loadedObject;

            // 해당 어셋이 번들에 포함되어 있지 않은 경우
            if (loadedObject == null)
            {
                string errorMsg = string.Format("Load asset({0}) failed from assetBundle({1}).", assetFileName, assetBundleName);

                // 에셋번들로부터 로드에 실패했기 때문에 로드되었던 에셋번들들 파기
                _requestHandle.UnloadAssetBundle();

                _requestHandle.SetError(DCError.ErrorType.FAILED_TO_LOAD_ASSET_FROM_ASSETBUNDLE, errorMsg);
            }
            else
            {
                _requestHandle.SetError(DCError.ErrorType.SUCCESS);
            }
        }
        else
        {
            string errorMsg = string.Format("Load assetBundle({0}) failed.", assetBundleName);
            _requestHandle.SetError(DCError.ErrorType.FAILED_TO_LOAD_ASSETBUNDLE, errorMsg);
        }

        yield return null;
    }

    ///<summary>
    /// 씬 로드용
    ///</summary>
    public IEnumerator LoadSceneAssetBundle(DCLoadingRequest _requestHandle, string _assetPath)
    {
        _requestHandle.SetError( DCError.ErrorType.UNDEFINED );


        // 패치매니져가 초기화되지 않은 경우
        if (m_assetNameHashTable == null)
        {
            string errorMsg = string.Format("PatchManager is not initialized.");
            _requestHandle.SetError(DCError.ErrorType.PATCH_MANAGER_IS_NOT_INIT, errorMsg);
            yield break;
        }

        // 해당 어셋의 번들이 어디있는지 모른다. 
        if (m_assetNameHashTable[_assetPath] == null)
        {
            string errorMsg = string.Format("Asset Path is not found ({0}).", _assetPath);
            _requestHandle.SetError(DCError.ErrorType.ASSET_PATH_IS_NOT_FOUND, errorMsg);
            yield break;
        }

        // 어셋번들
        string assetFileName = Path.GetFileNameWithoutExtension(_assetPath);
        string assetBundleName = m_assetNameHashTable[_assetPath].ToString();
        string assetBundleFileName = assetBundleName + ".assetBundle";
        DownloadManager downloadManager = DownloadManager.Instance;
        {
            // 다운로딩이 완료될 때 까지 블럭
            yield return StartCoroutine(downloadManager.WaitDownload(assetBundleFileName));
        }

        // 바로 로딩이 가능한 처리
        WWW www = DownloadManager.Instance.GetWWW(assetBundleFileName);
        if (www != null)
        {
            // For scenes the loaded object is the AssetBundle itself, which keeps it loaded so the
            // scene can be opened by name.
            _requestHandle.LoadedObject = www.assetBundle;
            List<string> listLoadedAssetBundleName = DownloadManager.Instance.getDependList(assetBundleName);
            listLoadedAssetBundleName.Add(assetBundleName);
            _requestHandle.AddLoadedAssetBundle(listLoadedAssetBundleName);
            _requestHandle.SetError(DCError.ErrorType.SUCCESS);
        }
        else
        {
            string errorMsg = string.Format("Load assetBundle({0}) failed.", assetBundleName);
            _requestHandle.SetError(DCError.ErrorType.FAILED_TO_LOAD_ASSETBUNDLE, errorMsg);
        }

        yield return null;
    }

}
