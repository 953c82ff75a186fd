/*
 * Manages Unity AssetBundles for game models. It keeps three bundle lists, each entry holding a
 * name, an MD5 and a size: the packaged StreamingAssets list, the persistent local cache list and
 * the server list. From these it works out which bundles must be downloaded, downloads them with
 * MD5 checks, loads them, and serves assets from them through per-type caches. At startup
 * LoadFrameworkRes reads the local and packaged lists, copies packaged bundles into the cache when
 * the app version changes, loads the manifest and then loads the framework and common bundles.
 * Later calls such as LoadSceneAsync, LoadAssetAsyn and DownAsset map a model or resource to
 * bundle names, add their manifest dependencies, download what CheckUpdate flags and then load the
 * bundles before the scene or asset is used. RunningModel selects the path: Editor bypasses
 * bundles, Local reads only the packaged list, and Remote compares against the server list and
 * rewrites ABList.txt after changes.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;

namespace Framework
{
    /// <summary>
    /// The AB-list dictionaries are keyed by the bare bundle name, for example
    /// "fish_blue_en_configs". m_assetBundleDic is keyed by the same name plus bundleEX, and each
    /// Try* method builds its lookup key in that form.
    /// </summary>
    public class Framework_GameModelMgr : MonoBehaviour
    {
        /// <summary>
        /// Returns the instance that claimed the singleton in Awake. It is null until the first
        /// Awake has run.
        /// </summary>
        public static Framework_GameModelMgr Instance
        {
            get
            {
                return s_pcModelMgrInstance;
            }
        }

        /// <summary>
        /// When false, Awake destroys any scene object named "Reporter"; when true, that object is
        /// kept.
        /// </summary>
        public bool isDevelopment = false;
        /// <summary>
        /// Remote compares bundles against m_serverABInfoDic and downloads changes. Local reads
        /// only the packaged list. Editor loads through LoadAssetFromEditor and skips all bundle
        /// work.
        /// </summary>
        public EGameRunningModel RunningModel = EGameRunningModel.eGameRunningModel_Remote;

        internal List<ABInfo> m_needUpdateBaseABInfos = new List<ABInfo>();

        //内网服务器中的ABList
        internal Dictionary<string, ABInfo> m_serverABInfoDic = new Dictionary<string, ABInfo>();

        //当前本地的ABList
        internal Dictionary<string, ABInfo> m_localABInfoDic = new Dictionary<string, ABInfo>();

        //本地包的ABList
        internal Dictionary<string, ABInfo> m_streamABInfoDic = new Dictionary<string, ABInfo>();

        //已缓存的AssetBundle
        internal Dictionary<string, ABInfo> m_assetBundleDic = new Dictionary<string, ABInfo>();
        internal List<ABInfo> m_baseBundels = new List<ABInfo>();



        /// <summary>
        /// A single shared yield instruction that every polling loop reuses, so waiting a frame
        /// does not allocate a new object each time.
        /// </summary>
        internal UnityEngine.WaitForEndOfFrame m_waitEndOfFrame = new UnityEngine.WaitForEndOfFrame();
        internal UnityEngine.WaitForSeconds m_wait100 = new UnityEngine.WaitForSeconds(0.1f);

        //已缓存的预设列表
        private Dictionary<string, GameObject> m_prafabsDic = new Dictionary<string, GameObject>();
        //已缓存的Texture
        private Dictionary<string, Sprite> m_texturesDic = new Dictionary<string, Sprite>();

        //已缓存的音效
        private Dictionary<string, Object> m_audioDic = new Dictionary<string, Object>();

        //已缓存的材质
        private Dictionary<string, Object> m_matDic = new Dictionary<string, Object>();
        //已缓存的其他资源
        private Dictionary<string, Object> m_otherDic = new Dictionary<string, Object>();

        /// <summary>
        /// File name of the manifest bundle. It carries no bundleEX extension in the cache or in
        /// StreamingAssets, which is why CopyStreamABToLocal omits the extension for this key.
        /// </summary>
        internal const string MANIFESTNAME = "assetsbundles";

        /// <summary>
        /// Appended to bare bundle names to form file names on disk, download URLs and
        /// m_assetBundleDic keys. It is never part of the AB-list keys.
        /// </summary>
        internal const string bundleEX = ".bundle";

        /// <summary>
        /// Set in Awake to persistentDataPath + "/Res/". Downloaded and copied bundles, the cached
        /// manifest and ABList.txt are written here.
        /// </summary>
        public static string m_localPath;
        /// <summary>
        /// Set in Awake to streamingAssetsPath + "/Res/". This is the read-only packaged copy of
        /// the bundles and of ABList.txt.
        /// </summary>
        public static string m_streamPath;

        /// <summary>
        /// Assigned by LoadFrameworkRes. GetAllDependenciesByBundleName dereferences it, so in
        /// Local and Remote modes any dependency lookup needs LoadFrameworkRes to have reached its
        /// manifest step first.
        /// </summary>
        internal AssetBundleManifest m_manifest;

        private static Framework_GameModelMgr s_pcModelMgrInstance = null;

        /// <summary>
        /// The first instance becomes the singleton, persists across scenes, sets both paths and
        /// makes sure the cache directory exists. Any later instance leaves the singleton and the
        /// paths unchanged and is not destroyed.
        /// </summary>
        private void Awake()
        {
            var s = RunningModel;
            // Every instance sets this, including ones that do not become the singleton. It keeps
            // the player updating, and so keeps downloads and coroutines running, while the app is
            // unfocused.
            Application.runInBackground = true;

            if (null == s_pcModelMgrInstance)
            {
                s_pcModelMgrInstance = this;

                // The caches and loaded bundles live on this object. LoadSceneAsync replaces the
                // active scene, so without this call they would be destroyed along with it.
                DontDestroyOnLoad(this);

                m_localPath = Application.persistentDataPath + "/Res/";
                m_streamPath = Application.streamingAssetsPath + "/Res/";

                // Downloads and copies write into this folder with File.WriteAllBytes, which does
                // not create missing directories.
                if (!Directory.Exists(m_localPath))
                {
                    Directory.CreateDirectory(m_localPath);
                }

                GameObject gameStepReporter = GameObject.Find("Reporter");
                if (gameStepReporter != null && !isDevelopment)
                {
                    Object.Destroy(gameStepReporter);
                }
            }
        }

        /// <summary>
        /// Downloads only the bundles that CheckUpdate flags for the resource's bundle and its
        /// dependencies. It loads nothing, because the load list is null and LoadBundles then
        /// finishes at once. onComplete fires only after every download succeeds, since failures
        /// are retried by DownAndLoadBundles. In Editor and Local modes the update list is null and
        /// onComplete fires immediately.
        /// </summary>
        public void DownAsset(string pszModelName, string pszResourceName, System.Action onComplete)
        {
            string bundleName = GetBundleNameByRes(pszModelName, pszResourceName);
            List<ABInfo> bundlesInfo = GetAllDependenciesByBundleName(bundleName);
            List<ABInfo> updateList = GetUpdateListByModelRes(bundlesInfo);
            DownAndLoadBundles(updateList, null, success =>
            {
                onComplete?.Invoke();
            });
        }

        /// <summary>
        /// Sums the sizes of the bundles CheckGameResUpdate flags for the whole model. Flagged
        /// bundles of 100, 250 and 50 bytes give 400. The result is 0 outside Remote mode or when
        /// nothing is flagged. The uint sum wraps if the total exceeds uint.MaxValue.
        /// </summary>
        public uint DownAssetSize(string pszModelName)
        {
            uint un32TotalSize = 0;
            if (RunningModel == EGameRunningModel.eGameRunningModel_Remote)
            {
                List<ABInfo> updateList = CheckGameResUpdate(pszModelName);
                if (updateList.Count > 0)
                {
                    foreach (var item in updateList)
                    {
                        un32TotalSize += item.size;
                    }
                }
            }
            return un32TotalSize;
        }

        /// <summary>
        /// 异步加载游戏资源，如果本地没有先去下载
        /// </summary>
        /// <param name="modelName"></param>
        /// <param name="resourceName"></param>
        /// <param name="onComplete"></param>
        public void LoadAssetAsyn(string pszModelName, string pszResourceName, System.Action<Object> onComplete)
        {
            // A cache hit or an already loaded bundle answers synchronously. Only a null result
            // triggers the download-and-load path.
            Object obj = LoadAsset(pszModelName, pszResourceName);
            if (obj != null)
            {
                onComplete?.Invoke(obj);
            }
            else
            {
                string bundleName = GetBundleNameByRes(pszModelName, pszResourceName);
                List<ABInfo> bundlesInfo = GetAllDependenciesByBundleName(bundleName);
                List<ABInfo> updateList = GetUpdateListByModelRes(bundlesInfo);

                // After the bundle and its dependencies are downloaded and loaded, LoadAsset is
                // tried once more, and its result, which may be null, is passed to onComplete.
                DownAndLoadBundles(updateList, bundlesInfo, success =>
                {
                    onComplete?.Invoke(LoadAsset(pszModelName, pszResourceName));
                });
            }
        }

        /// <summary>
        /// Downloads updateList with at most five concurrent requests, then loads loadList, then
        /// calls onComplete(true). If any download fails, it calls itself with only the failed
        /// bundles and the byte count already completed, and it does this with no retry limit, so
        /// onComplete is never called with false. Example: a first pass over 1000 bytes finishes
        /// 600 and fails 400; the retry starts its progress at 600 of 1000, i.e. 0.6. The download
        /// and load phases both report to the same progress callback, each running from low values
        /// up to 1.
        /// </summary>
        private void DownAndLoadBundles(List<ABInfo> updateList, List<ABInfo> loadList, System.Action<bool> onComplete, System.Action<float> progress = null, uint un32StartSize = 0)
        {
            Framework_Entry.Instance.StartCoroutine(DownLoadBundlesBat(updateList, () =>
            {
                Framework_Entry.Instance.StartCoroutine(LoadBundles(loadList, () =>
                {
                    onComplete?.Invoke(true);
                }, pro =>
                {
                    progress?.Invoke(pro);
                }));
            }, (faildList, un32OverSize) =>
            {
                if (faildList != null && faildList.Count > 0)
                {
                    DownAndLoadBundles(faildList, loadList, onComplete, progress, un32OverSize);
                }
            }, f =>
            {
                progress?.Invoke(f);
            }, 5, un32StartSize));
        }

        /// <summary>
        /// 通过资源名字获取所在Bundle名字
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        private string GetBundleNameByRes(string pszModelName, string pszResourceName)
        {
            // Maps a resource to the lowercased bundle that holds it, chosen by extension. Each
            // prefab has its own bundle; the other types share one bundle per model, theme and
            // language. Example: model "Fish", theme "Blue", Language "EN" and "Boss.prefab" give
            // "fish_blue_en_boss_prefab", while "Hit.wav" gives "fish_blue_en_audios". These names
            // match the ones the Try* methods look up, minus bundleEX.
            string themeName = Framework_GFConfig.GetModelThemeName(pszModelName);

            string bundleName = "";
            string extension = Path.GetExtension(pszResourceName).ToLower();
            switch (extension)
            {
                //预设
                case ".prefab":
                    bundleName = pszModelName + "_" + themeName + "_" + Framework_GFConfig.Language + "_" + Path.GetFileNameWithoutExtension(pszResourceName) + "_prefab";
                    break;
                case ".mp3":
                case ".ogg":
                case ".wav":
                    bundleName = pszModelName + "_" + themeName + "_" + Framework_GFConfig.Language + "_audios";
                    // The comparison ignores case, so audio of "Common", "common" or "COMMON"
                    // always maps to the single shared audio bundle.
                    if (pszModelName.Equals("Common", System.StringComparison.OrdinalIgnoreCase))
                    {
                        bundleName = "common_commons_public_audios";
                    }
                    //音频
                    break;
                case ".png":
                case ".jpg":
                case ".tga":
                    //纹理
                    bundleName = pszModelName + "_" + themeName + "_" + Framework_GFConfig.Language + "_Dynamic_Textures";
                    break;
                case ".mat":
                    //材质
                    bundleName = pszModelName + "_" + themeName + "_" + Framework_GFConfig.Language + "_Dynamic_Mat";
                    break;
                case ".json":
                case ".txt":
                case ".xml":
                case ".csv":
                    bundleName = pszModelName + "_" + themeName + "_" + Framework_GFConfig.Language + "_Configs";
                    break;
                case ".fontsettings":
                    bundleName = pszModelName + "_" + themeName + "_" + Framework_GFConfig.Language + "_Font";
                    break;
                case ".asset":
                    bundleName = pszModelName + "_" + themeName + "_" + Framework_GFConfig.Language + "_Dynamic_Asset";
                    break;
                default:
                    bundleName = pszModelName + "_" + themeName + "_" + Framework_GFConfig.Language + "_Dynamic_Other";
                    break;

            }

            // Dictionary lookups on the lists are case-sensitive, so this name only matches list
            // entries stored in lowercase.
            return bundleName.ToLower();
        }

        /// <summary>
        /// 同步加载游戏资源，如果资源没有资源，尝试从AssetBundle中加载
        /// </summary>
        /// <param name="modelName"></param>
        /// <param name="resourceName"></param>
        /// <param name="budlePath"></param>
        /// <returns></returns>
        public Object LoadAsset(string pszModelName, string pszResourceName)
        {
            // A name with no dot is treated as a prefab, so "Hero" is looked up as "Hero.prefab".
            if (!pszResourceName.Contains(@"."))
            {
                pszResourceName += ".prefab";
            }

            // The theme is looked up with the model name as passed, before it is lowered on the
            // next step.
            string themeName = Framework_GFConfig.GetModelThemeName(pszModelName);

            // Only the model name is lowered here. Each Try* method lowers the full bundle name
            // itself, and their caches are keyed by the resource name, with the model name added
            // for prefabs and textures.
            pszModelName = pszModelName.ToLower();

            //从编辑器加载
            if (RunningModel == EGameRunningModel.eGameRunningModel_Editor)
            {
                // pszModelName is already lowercased at this point, so the editor path is built
                // from the lowered model name.
                return LoadAssetFromEditor(pszModelName, themeName, pszResourceName);
            }
            else
            {
                // This switch mirrors GetBundleNameByRes, so each Try* method searches the same
                // bundle that LoadAssetAsyn downloads and loads on a cache miss.
                string extension = Path.GetExtension(pszResourceName).ToLower();
                switch (extension)
                {
                    //预设
                    case ".prefab":
                        return TryGetPrefab(pszModelName, themeName, pszResourceName);
                    case ".mp3":
                    case ".ogg":
                    case ".wav":
                        //音频
                        return TryGetAudios(pszModelName, themeName, pszResourceName);
                    case ".png":
                    case ".jpg":
                    case ".tga":
                        //纹理
                        return TryGetTexture(pszModelName, themeName, pszResourceName);
                    case ".mat":
                        //材质
                        return TryGetMat(pszModelName, themeName, pszResourceName);
                    case ".json":
                    case ".txt":
                    case ".xml":
                    case ".csv":
                        return TryConfig(pszModelName, themeName, pszResourceName);
                    case ".fontsettings":
                        return TryFont(pszModelName, themeName, pszResourceName);
                    case ".asset":
                        return TryAsset(pszModelName, themeName, pszResourceName);
                    default:
                        return TryOther(pszModelName, themeName, pszResourceName);
                }

            }
        }

        /// <summary>
        /// Builds Assets/GameRes/&lt;model&gt;/&lt;theme&gt;/&lt;Language&gt; as the search folder.
        /// The one exception is "Language.txt", which is looked for directly under the model root.
        /// </summary>
        private Object LoadAssetFromEditor(string pszModelName, string pszThemeName, string pszResourceName)
        {
            string pszModeRoot = @"Assets/GameRes/" + pszModelName + @"/";
            string pszBasePath = @"";
            if (pszResourceName == "Language.txt")
            {
                pszBasePath = pszModeRoot;
            }
            else
            {
                pszBasePath = pszModeRoot + pszThemeName + @"/" + Framework_GFConfig.Language;
            }

            return LoadMainAssetAtPath(pszModelName, pszModeRoot, pszBasePath, pszResourceName, pszThemeName);
        }


        /// <summary>
        /// 加载精灵
        /// </summary>
        /// <param name="resourceName">The name of resource.</param>
        /// <param name="cBorder">US c border.</param>
        public Sprite LoadSpriteCommon(string pszResourceName, CBorder cBorder = null)
        {
            return LoadSprite("Common", pszResourceName, cBorder);
        }

        /// <summary>
        /// Like LoadSpriteCommon, this and the next two methods only fix the model name passed to
        /// LoadSprite.
        /// </summary>
        public Sprite LoadSpriteFramework(string pszResourceName, CBorder cBorder = null)
        {
            return LoadSprite("Framework", pszResourceName, cBorder);
        }

        public Sprite LoadSpritePlaza(string pszResourceName, CBorder cBorder = null)
        {
            return LoadSprite("GamePlaza", pszResourceName, cBorder);
        }

        public Sprite LoadSpriteGameItem(string pszModelName, string pszResourceName, CBorder cBorder = null)
        {
            return LoadSprite(pszModelName, pszResourceName, cBorder);
        }

        /// <summary>
        /// The ".png" suffix is added whenever the name does not end in ".png": "icon" becomes
        /// "icon.png", and "icon.jpg" becomes "icon.jpg.png". In Local and Remote modes the model
        /// name goes to TryGetTexture unlowered, so its cache key differs from the one LoadAsset
        /// builds with the lowered name, and the same texture is cached under both keys.
        /// </summary>
        public Sprite LoadSprite(string pszModelName, string pszResourceName, CBorder cBorder = null)
        {
            if (!pszResourceName.EndsWith(".png"))
            {
                pszResourceName = pszResourceName + ".png";
            }

            string themeName = Framework_GFConfig.GetModelThemeName(pszModelName);
            if (RunningModel == EGameRunningModel.eGameRunningModel_Editor)
            {
                Sprite resultSprite = null;
                string pszModeRoot = @"Assets/GameRes/" + pszModelName + @"/";
                string pszBasePath = pszModeRoot + themeName + @"/" + Framework_GFConfig.Language;
                Object objLoaded = LoadMainAssetAtPath(pszModelName, pszModeRoot, pszBasePath, pszResourceName, themeName);
                if (objLoaded == null)
                {
                    Debug.LogError(@"try to load pszBasePath:" + pszBasePath + "    pszResourceName = " + pszResourceName);
                    return null;
                }

                // This is a direct cast, so a loaded asset of any other type throws
                // InvalidCastException instead of yielding null.
                Texture2D objTexture2d = (Texture2D)objLoaded;
                if (objTexture2d != null)
                {
                    if (cBorder == null)
                    {
                        // With no border, the pivot is the bottom-left corner and Unity's default
                        // pixels-per-unit applies.
                        resultSprite = Sprite.Create(objTexture2d, new Rect(0, 0, objTexture2d.width, objTexture2d.height), Vector2.zero);
                    }
                    else
                    {
                        // With a border, the sprite gets a centred pivot, 100 pixels per unit,
                        // extrude 1, a tight mesh and the border held in cBorder.m_cBorder, which
                        // makes it usable for nine-slice drawing.
                        resultSprite = Sprite.Create(objTexture2d, new Rect(0, 0, objTexture2d.width, objTexture2d.height), 0.5f * Vector2.one, 100.0f, 1, SpriteMeshType.Tight, cBorder.m_cBorder);
                    }
                    // The sprite is named after the resource, including the ".png" suffix.
                    resultSprite.name = pszResourceName;
                }
                else
                {
                    return null;
                }

                return resultSprite;

            }
            else
            {
                return TryGetTexture(pszModelName, themeName, pszResourceName);
            }
        }

        /// <summary>
        /// 获取目录下所有的文件 不包含meta
        /// </summary>
        /// <param name="dirRoot"></param>
        /// <returns></returns>
        private List<string> GetAllFileExcludeMeta(string dirRoot)
        {
            List<string> result = new List<string>();

            string[] files = Directory.GetFiles(dirRoot, "*.*", SearchOption.AllDirectories);
            for (int i = 0; i < files.Length; i++)
            {
                if (!files[i].EndsWith(".meta"))
                {
                    result.Add(files[i]);
                }
            }

            return result;
        }

        /// <summary>
        /// 查找匹配文件名的资源
        /// </summary>
        private Object GetEditorAssetsByDir(string dirRoot, string modelName, string fileName, Dictionary<string, Object> catchDic = null)
        {
            return null;
        }

        private Object LoadMainAssetAtPath(string modelName, string modeRoot, string path, string fileName, string themeName)
        {
            return null;
        }

        /// <summary>
        /// The greedy ".*" makes the captured group start at the last "Assets" in the path, matched
        /// without regard to case. "C:\Proj\Assets\GameRes\a.png" becomes "Assets/GameRes/a.png".
        /// The result is null when the path contains no "Assets".
        /// </summary>
        private string GetRelativePath(string path)
        {
            string result = null;
            if (Regex.IsMatch(path, @"^.*(Assets.*)$", RegexOptions.IgnoreCase))
            {
                result = System.Text.RegularExpressions.Regex.Match(path, @"^.*(Assets.*)$", RegexOptions.IgnoreCase).Groups[1].ToString();
            }

            return result?.Replace("\\", "/");
        }

        /// <summary>
        /// The startup sequence. It reads the local list (Remote only) and the packaged list,
        /// copies packaged bundles into the cache after a version change, and loads the manifest.
        /// In Editor mode finished fires immediately with no bundle work.
        /// </summary>
        internal IEnumerator LoadFrameworkRes(System.Action finished)
        {
            if (RunningModel == EGameRunningModel.eGameRunningModel_Editor)
            {
                finished?.Invoke();
                yield break;
            }

            // In Local mode the cache list starts empty, and _LoadFramworkRes then draws from
            // m_streamABInfoDic instead.
            m_localABInfoDic = RunningModel == EGameRunningModel.eGameRunningModel_Remote ? LoadLocalABList() : new Dictionary<string, ABInfo>();

            yield return LoadStreamABList();

            // "LastVersion" is empty before the first successful copy, so a fresh install always
            // copies. Any change of Application.version triggers another copy.
            if (RunningModel == EGameRunningModel.eGameRunningModel_Remote && !Application.version.Equals(PlayerPrefs.GetString("LastVersion", "")))
            {
                yield return CopyStreamABToLocal();
            }

            //加载本地存储的manifest
            yield return LoadManifest((manifest) =>
            {
                m_manifest = manifest;
            });

            // The framework bundles load in a separate coroutine. Anything yielding on
            // LoadFrameworkRes resumes before they are loaded, so callers must wait for finished.
            Framework_Entry.Instance.StartCoroutine(_LoadFramworkRes(finished));
        }

        /// <summary>
        /// Copies each packaged bundle whose MD5 differs from, or is missing in, the local list,
        /// then deletes cached framework bundles that are no longer packaged. Files are read
        /// through UnityWebRequest because it can read StreamingAssets on platforms where file APIs
        /// cannot, such as Android. All copies start together with no concurrency cap.
        /// </summary>
        private IEnumerator CopyStreamABToLocal()
        {
            int number = 0;
            //拷贝包内ab到persistDataPath中
            foreach (var pair in m_streamABInfoDic)
            {
                // The manifest is stored without bundleEX, so its path gets no extension.
                string pathMark = pair.Key.Equals(MANIFESTNAME) ? "" : bundleEX;
                string pszLocalPath = m_localPath + pair.Value.name + pathMark;

                if (m_localABInfoDic != null)
                {
                    // When the MD5 already matches, the cached file is kept and no copy is made.
                    m_localABInfoDic.TryGetValue(pair.Key, out var localInfo);
                    if (localInfo != null && localInfo.md5.Equals(pair.Value.md5))
                    {
                        continue;
                    }
                }

                if (File.Exists(pszLocalPath))
                {
                    File.Delete(pszLocalPath);
                }

                string streamPath = m_streamPath + pair.Value.name + pathMark;
                streamPath = m_streamPath + pair.Value.name + pathMark;
                // Counts pending copies. Each callback decrements it whether or not the read
                // succeeded, so the wait loop below always ends once every read has returned.
                number++;
                Instance.StartCoroutine(DownloadFile(streamPath, null, downloadHandler =>
                {
                    if (downloadHandler != null)
                    {
                        File.WriteAllBytes(pszLocalPath, downloadHandler.data);

                        // The local entry becomes the same ABInfo object as the packaged entry.
                        // Setting isStream to false therefore also changes the packaged list's
                        // entry, and later loads read the cached file.
                        m_localABInfoDic[pair.Key] = pair.Value;
                        pair.Value.isStream = false;
                    }
                    number--;
                }));

            }

            while (number > 0)
            {
                yield return null;
            }

            //把在内存中存在但不在流中的文件(多余的文件)从内存中删除
            var removelist = new List<string>();
            // Only keys starting with "framework" are pruned. Cached bundles of other models stay
            // on disk and in the list.
            foreach (var item in m_localABInfoDic)
            {
                if (item.Key.StartsWith("framework") && !m_streamABInfoDic.ContainsKey(item.Key))
                {
                    removelist.Add(item.Key);
                }
            }

            foreach (var item in removelist)
            {
                string pszLocalPath = GetBundleCachePath(item);
                if (File.Exists(pszLocalPath))
                {
                    File.Delete(pszLocalPath);
                }

                m_localABInfoDic.Remove(item);
            }

            //记录启动版本
            PlayerPrefs.SetString("LastVersion", Application.version);
            PlayerPrefs.Save();

            // Persists the updated cache list so that the next start's LoadLocalABList sees the
            // copied entries.
            SaveABList();

            Debug.Log("CheckFirstStartNewVersion has success");
        }

        /// <summary>
        /// Collects every bundle whose key starts with framework_&lt;theme&gt;_&lt;lang&gt; or
        /// "framework_commons", taking them from the cache list in Remote mode or the packaged list
        /// in Local mode. It loads them one at a time and registers them in m_assetBundleDic. A
        /// failed load lowers totalCount instead of stopping the rest, so finished still fires.
        /// </summary>
        private IEnumerator _LoadFramworkRes(System.Action finished)
        {
            var bundles = new Dictionary<string, ABInfo>();
            string theme = Framework_GFConfig.GetModelThemeName("Framework");
            string frameworkRoot = GetFullName("Framework", theme);
            string commonRoot = "framework_commons";
            int totalCount = 0;
            if (RunningModel == EGameRunningModel.eGameRunningModel_Remote)
            {
                if (m_localABInfoDic != null)
                {
                    foreach (var item in m_localABInfoDic)
                    {
                        if (item.Key.StartsWith(frameworkRoot) || item.Key.StartsWith(commonRoot))
                        {
                            bundles.Add(item.Key, item.Value);
                            totalCount++;
                        }
                    }
                }
            }
            else if (RunningModel == EGameRunningModel.eGameRunningModel_Local)
            {
                if (m_streamABInfoDic != null)
                {
                    foreach (var item in m_streamABInfoDic)
                    {
                        if (item.Key.StartsWith(frameworkRoot) || item.Key.StartsWith(commonRoot))
                        {
                            bundles.Add(item.Key, item.Value);
                            totalCount++;
                        }
                    }
                }
            }

            int loadedCount = 0;
            foreach (var item in bundles)
            {
                string abPath = "";
                ABInfo info = item.Value;
                // isStream selects the source: false reads the copy in the cache, true reads the
                // packaged copy in StreamingAssets.
                if (!info.isStream)
                {
                    abPath = GetBundleCachePath(info.name);
                }
                else
                {
                    //AB依赖信息
                    abPath = m_streamPath + info.name + bundleEX;
                }

                AssetBundleCreateRequest abRequst = AssetBundle.LoadFromFileAsync(abPath);
                yield return abRequst;

                if (abRequst.assetBundle != null)
                {
                    info.bundle = abRequst.assetBundle;
                    string bundleKey = info.name + bundleEX;
                    // Add throws on a duplicate key, so loading a framework bundle that is already
                    // in m_assetBundleDic raises an ArgumentException.
                    m_assetBundleDic.Add(bundleKey, info);
                    loadedCount++;
                }
                else
                {
                    Debug.LogError("AssetBundle Load Fail:" + info.name + "  path = " + abPath);
                    // A failed bundle is removed from the expected total so that the wait below
                    // does not hang on it.
                    totalCount--;
                }
            }

            while (loadedCount < totalCount)
            {
                yield return m_waitEndOfFrame;
            }

            finished?.Invoke();
        }

        /// <summary>
        /// Parses ABList.txt from the cache, one "name|md5|size" entry per line. A later line with
        /// the same name overwrites an earlier one, and malformed lines are logged and skipped. A
        /// missing file gives an empty dictionary.
        /// </summary>
        private Dictionary<string, ABInfo> LoadLocalABList()
        {
            var result = new Dictionary<string, ABInfo>();
            string localPath = m_localPath + "ABList.txt";
            if (File.Exists(localPath))
            {
                var allInfoStr = File.ReadAllLines(localPath);
                for (int i = 0; i < allInfoStr.Length; i++)
                {
                    ABInfo abInfo = ParseABInfo(allInfoStr[i]);
                    if (abInfo != null)
                    {
                        result[abInfo.name] = abInfo;
                    }
                    else
                    {
                        Debug.LogError("parse local ABList.txt faild, please check is have empty line or other");
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Reads the packaged ABList.txt through UnityWebRequest and marks each entry with isStream
        /// set to true. On a request error it only logs, and m_streamABInfoDic keeps whatever it
        /// held before.
        /// </summary>
        private IEnumerator LoadStreamABList()
        {
            string streamABListPath = m_streamPath + "ABList.txt";

            UnityWebRequest webReq = UnityWebRequest.Get(streamABListPath);
            yield return webReq.SendWebRequest();

            if (webReq.error != null)
            {
                Debug.LogError("load ABList.txt error:" + webReq.error + "Path:" + streamABListPath);
            }
            else
            {
                if (webReq != null && webReq.isDone)
                {
                    // Trim drops a trailing newline that would otherwise become an empty,
                    // unparseable line. Removing "\r" handles files with CRLF line endings.
                    string[] lines = webReq.downloadHandler.text.Trim().Replace("\r", "").Split('\n');
                    for (int i = 0; i < lines.Length; i++)
                    {
                        ABInfo abInfo = ParseABInfo(lines[i]);
                        if (abInfo != null)
                        {
                            m_streamABInfoDic[abInfo.name] = abInfo;
                            abInfo.isStream = true;
                        }
                        else
                        {
                            Debug.LogError("parse stream ABList.txt faild, please check is have empty line or other");
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Loads the scene "&lt;model&gt;_Init" after its bundles are ready. Every bundle of the
        /// model's theme plus "&lt;model&gt;_commons" is checked for download. If firstLoadList is
        /// empty, all of them are loaded. Otherwise only the named resources' bundles with their
        /// dependencies are loaded, plus every bundle not ending in "_prefab". Example:
        /// ["Boss.prefab", "Configs"] loads fish_blue_en_boss_prefab, fish_blue_en_configs, their
        /// dependencies and all non-prefab bundles, while other prefab bundles are downloaded but
        /// left unloaded.
        /// </summary>
        public void LoadSceneAsync(string modeName, List<string> firstLoadList, System.Action<bool> finished, System.Action<float> progress = null)
        {
            string theme = Framework_GFConfig.GetModelThemeName(modeName);
            string sceneName = modeName + "_Init";

            List<ABInfo> allResByModel = GetAllResByModel(modeName, theme);
            List<ABInfo> updaeList = GetUpdateListByModelRes(allResByModel);
            List<ABInfo> resThatNeedFirstLoad;
            if (firstLoadList == null || firstLoadList.Count <= 0)
            {
                resThatNeedFirstLoad = allResByModel;
            }
            else
            {
                resThatNeedFirstLoad = GetResByModel(modeName, theme, firstLoadList);

                foreach (var item in allResByModel)
                {
                    if (!item.name.EndsWith("_prefab") && !resThatNeedFirstLoad.Contains(item))
                    {
                        resThatNeedFirstLoad.Add(item);
                    }
                }
            }

            TryLoadSceneBundles(sceneName, resThatNeedFirstLoad, updaeList, finished, progress);
        }

        /// <summary>
        /// Returns the bundles of the model's theme and commons that need downloading. In Remote
        /// mode the list may be empty; outside Remote mode the result is null.
        /// </summary>
        public List<ABInfo> CheckGameResUpdate(string modeName)
        {
            List<ABInfo> allResByModel = GetAllResByModel(modeName, Framework_GFConfig.GetModelThemeName(modeName));
            return GetUpdateListByModelRes(allResByModel);
        }

        /// <summary>
        /// Downloads only, with at most five concurrent requests. Failed bundles are retried
        /// silently with no limit, and the completed byte count is carried forward so progress
        /// continues from where it stopped. finished(true) fires only after a full success.
        /// </summary>
        public void TryDownloadBundlesByModel(List<ABInfo> updateList, System.Action<bool> finished, System.Action<float> progress = null, uint un32StartSize = 0)
        {
            Framework_Entry.Instance.StartCoroutine(DownLoadBundlesBat(updateList, () =>
            {
                finished?.Invoke(true);

            }, (faildList, un32OverSize) =>
            {
                //更新失败重试
                if (faildList != null && faildList.Count > 0)
                {
                    TryDownloadBundlesByModel(faildList, finished, progress, un32OverSize);
                }
            }, pro =>
            {
                progress?.Invoke(pro);

            }, 5, un32StartSize)
            ); ;
        }

        /// <summary>
        /// Returns null outside Remote mode, and callers hand that null to DownLoadBundlesBat,
        /// which treats it as nothing to download. A null modelRes gives an empty list.
        /// </summary>
        private List<ABInfo> GetUpdateListByModelRes(List<ABInfo> modelRes)
        {
            List<ABInfo> updaeList = new List<ABInfo>();
            if (RunningModel != EGameRunningModel.eGameRunningModel_Remote)
            {
                return null;
            }

            if (modelRes == null)
            {
                return updaeList;
            }

            foreach (var item in modelRes)
            {
                if (CheckUpdate(item.name, bundleEX))
                {
                    updaeList.Add(item);
                }
            }

            return updaeList;
        }

        /// <summary>
        /// Downloads, then loads, then switches scenes. On a failed download the user sees a tip
        /// panel asking them to check the network and retry. Its first callback repeats the whole
        /// call with the full update list, not only the failed bundles, and its second callback
        /// quits the application.
        /// </summary>
        private void TryLoadSceneBundles(string sceneName, List<ABInfo> modelRes, List<ABInfo> updaeList, System.Action<bool> finished, System.Action<float> progress = null, uint un32StartSize = 0)
        {
            Framework_Entry.Instance.StartCoroutine(DownLoadBundlesBat(updaeList, () =>
            {
                Framework_Entry.Instance.StartCoroutine(LoadBundles(modelRes, () =>
                {
                    // finished(true) fires only from the scene's completed event, after the new
                    // scene has loaded.
                    SceneManager.LoadSceneAsync(sceneName).completed += obj =>
                    {
                        if (obj.isDone)
                        {
                            finished?.Invoke(true);
                        }
                    };


                }, pro =>
                {
                    progress?.Invoke(pro);
                }));

            }, (faildList, un32OverSize) =>
            {
                //更新失败重试
                if (faildList != null && faildList.Count > 0)
                {
                    Framework_Entry.Instance.ShowTipPanel("资源更新失败，请检查网络后重试", () =>
                    {
                        TryLoadSceneBundles(sceneName, modelRes, updaeList, finished, progress, un32OverSize);
                    }, () =>
                    {
                        Application.Quit();
                    });


                }
            }, f =>
            {
                progress?.Invoke(f);

            }, 5, un32StartSize));
        }

        /// <summary>
        /// 检查是否需要更新资源
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="suffix"></param>
        /// <returns></returns>
        internal bool CheckUpdate(string fileName, string suffix)
        {
            if (RunningModel != EGameRunningModel.eGameRunningModel_Remote)
            {
                return false;
            }

            bool result = false;
            m_serverABInfoDic.TryGetValue(fileName, out var serverInfo);
            if (serverInfo != null)
            {
                if (File.Exists(m_localPath + fileName + suffix))
                {
                    ABInfo localInfo = null;
                    if (m_localABInfoDic != null && m_localABInfoDic.TryGetValue(fileName, out localInfo) && !localInfo.md5.Equals(serverInfo.md5))
                    {
                        result = true;
                    }
                }
                else
                {
                    m_streamABInfoDic.TryGetValue(fileName, out var streamInfo);
                    if (streamInfo != null)
                    {
                        if (!streamInfo.md5.Equals(serverInfo.md5))
                        {
                            result = true;
                        }
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
            else
            {
                Debug.LogError("ServerABInfoDic not find " + fileName);
            }

            return result;
        }

        /// <summary>
        /// Returns an already registered bundle at once. Otherwise it loads the file from
        /// StreamingAssets or from the cache and registers a new ABInfo keyed and named with
        /// bundleEX. On failure it only logs and never calls finished, and LoadBundleAndReport
        /// depends on this to detect the failure.
        /// </summary>
        internal IEnumerator LoadAssetBundleAsync(string bundleName, bool fromStream, System.Action<AssetBundle> finished)
        {
            if (!bundleName.EndsWith(bundleEX))
            {
                bundleName += bundleEX;
            }

            if (m_assetBundleDic.TryGetValue(bundleName, out var abInfo))
            {
                finished?.Invoke(abInfo.bundle);
                yield break;
            }

            string pszBundlePath;
            if (fromStream)
            {
                pszBundlePath = m_streamPath + bundleName;
            }
            else
            {
                pszBundlePath = m_localPath + bundleName;
            }

            AssetBundleCreateRequest requst = AssetBundle.LoadFromFileAsync(pszBundlePath);
            yield return requst;

            if (requst.isDone && requst.assetBundle != null)
            {
                ABInfo loadingInfo = new ABInfo();
                loadingInfo.name = bundleName;
                loadingInfo.bundle = requst.assetBundle;
                // The registered ABInfo is a new object, not the list entry, so the list entry's
                // state and isStream are unaffected by this call.
                m_assetBundleDic.Add(bundleName, loadingInfo);
                finished?.Invoke(requst.assetBundle);
            }
            else
            {
                Debug.LogError("bundle loadAsync faild. name = " + bundleName);
            }

        }

        /// <summary>
        /// 尝试从Bundles中获取游戏资源
        /// </summary>
        /// <param name="modeName">模块名字</param>
        /// <param name="themeName">主题名字</param>
        /// <param name="prefabName">预设名字</param>
        /// <returns></returns>
        internal GameObject TryGetPrefab(string modeName, string themeName, string prefabName)
        {
            // The prefab cache key includes the model name, so prefabs of the same name in
            // different models are kept apart.
            string key = modeName + "/" + prefabName;
            if (m_prafabsDic.TryGetValue(key, out var obj))
            {
                return obj;
            }

            // 准备AssetBundle的名字
            string bundleName = modeName + "_" + themeName + "_" + Framework_GFConfig.Language + "_" + Path.GetFileNameWithoutExtension(prefabName) + "_prefab" + ".bundle";
            bundleName = bundleName.ToLower();

            if (!m_assetBundleDic.TryGetValue(bundleName, out var ab))
            {
                return null;
            }

            obj = ab.bundle.LoadAsset(prefabName) as GameObject;
            if (obj != null)
            {
                m_prafabsDic.Add(key, obj);
            }
            return obj;
        }

        /// <summary>
        /// 获取纹理
        /// </summary>
        /// <param name="modeName"></param>
        /// <param name="themeName"></param>
        /// <param name="textureName"></param>
        /// <returns></returns>
        internal Sprite TryGetTexture(string modeName, string themeName, string textureName)
        {
            Sprite sprite = null;
            // The key joins the model name and the texture name with no separator, for example
            // "fish" + "coin.png" gives "fishcoin.png".
            string key = modeName + textureName;
            if (m_texturesDic.TryGetValue(key, out sprite))
            {
                return sprite;
            }

            string bundleName = modeName + "_" + themeName + "_" + Framework_GFConfig.Language + "_Dynamic_Textures" + ".bundle";
            bundleName = bundleName.ToLower();

            if (!m_assetBundleDic.TryGetValue(bundleName, out var abInfo))
            {
                Debug.LogError("bundle is not loaded. name = " + bundleName);
                return sprite;
            }

            var assetResource = abInfo.bundle.LoadAsset(textureName);
            if (assetResource != null)
            {

                // A sprite stored in the bundle is used as it is. Otherwise the asset is treated
                // as a Texture2D and wrapped in a sprite with a bottom-left pivot. An asset that
                // is neither makes the `as` cast yield null, and reading its width then throws
                // NullReferenceException.
                Sprite spriteResource = assetResource as Sprite;
                if (spriteResource == null)
                {
                    Texture2D textureResource = assetResource as Texture2D;
                    spriteResource = Sprite.Create(textureResource, new Rect(0, 0, textureResource.width, textureResource.height), Vector2.zero);
                }
                sprite = spriteResource;

                m_texturesDic[key] = sprite;
            }
            else
            {
                Debug.LogError("load texture faild! name = " + textureName);
            }

            return sprite;
        }

        /// <summary>
        /// Audio is cached by resource name alone, so equally named clips from different models
        /// share one entry. A null load result is cached too, and later calls return that null
        /// without touching the bundle again.
        /// </summary>
        internal Object TryGetAudios(string modeName, string themeName, string audioName)
        {
            Object result = null;
            if (m_audioDic.TryGetValue(audioName, out result))
            {
                return result;
            }


            // Uses the same naming as GetBundleNameByRes, including the shared
            // "common_commons_public_audios" bundle for the Common model.
            string bundleName = modeName + "_" + themeName + "_" + Framework_GFConfig.Language + "_audios" + ".bundle";
            if (modeName.Equals("Common", System.StringComparison.OrdinalIgnoreCase))
            {
                bundleName = "common_commons_public_audios" + ".bundle";
            }

            bundleName = bundleName.ToLower();

            Debug.Log("========= TryGetAudios bundleName = " + bundleName);
            if (!m_assetBundleDic.TryGetValue(bundleName, out var audioInfo))
            {
                Debug.LogError("bundle is not loaded. name = " + bundleName);
                return result;
            }

            result = audioInfo.bundle.LoadAsset(audioName);
            m_audioDic[audioName] = result;

            return result;
        }

        /// <summary>
        /// Materials are cached by resource name alone. As with audio, a null result is stored and
        /// returned on later calls.
        /// </summary>
        internal Object TryGetMat(string modeName, string themeName, string matName)
        {
            Object result = null;
            if (m_matDic.TryGetValue(matName, out result))
            {
                return result;
            }

            string bundleName = modeName + "_" + themeName + "_" + Framework_GFConfig.Language + "_Dynamic_Mat" + ".bundle";
            bundleName = bundleName.ToLower();
            Debug.Log("========= TryGetMat bundleName = " + bundleName);
            if (!m_assetBundleDic.TryGetValue(bundleName, out var matInfo))
            {
                Debug.LogError("bundle is not loaded. name = " + bundleName);
                return result;
            }

            result = matInfo.bundle.LoadAsset(matName);
            m_matDic[matName] = result;

            return result;
        }

        /// <summary>
        /// Nothing is cached here, so every call loads the config asset from its bundle again.
        /// </summary>
        internal Object TryConfig(string modeName, string themeName, string matName)
        {
            Object result = null;

            string bundleName = modeName + "_" + themeName + "_" + Framework_GFConfig.Language + "_Configs" + ".bundle";
            bundleName = bundleName.ToLower();
            Debug.Log("========= TryConfig bundleName = " + bundleName);
            if (!m_assetBundleDic.TryGetValue(bundleName, out var configInfo))
            {
                Debug.LogError("bundle is not loaded. name = " + bundleName);
                return null;
            }

            result = configInfo.bundle.LoadAsset(matName);

            return result;
        }

        /// <summary>
        /// Fonts, .asset resources and other types all share m_otherDic keyed by resource name
        /// alone. A name loaded by any of the three methods is returned by the others.
        /// </summary>
        internal Object TryFont(string modeName, string themeName, string resName)
        {
            Object result = null;
            if (m_otherDic.TryGetValue(resName, out result))
            {
                return result;
            }

            string bundleName = modeName + "_" + themeName + "_" + Framework_GFConfig.Language + "_Font" + ".bundle";
            bundleName = bundleName.ToLower();
            Debug.Log("========= TryFont bundleName = " + bundleName);

            if (!m_assetBundleDic.TryGetValue(bundleName, out var fontInfo))
            {
                Debug.LogError("bundle is not loaded. name = " + bundleName);
                return null;
            }

            result = fontInfo.bundle.LoadAsset(resName);
            m_otherDic[resName] = result;

            return result;
        }

        internal Object TryAsset(string modeName, string themeName, string resName)
        {
            Object result = null;
            if (m_otherDic.TryGetValue(resName, out result))
            {
                return result;
            }

            string bundleName = modeName + "_" + themeName + "_" + Framework_GFConfig.Language + "_Dynamic_Asset" + ".bundle";
            bundleName = bundleName.ToLower();
            Debug.Log("========= TryAsset bundleName = " + bundleName);
            if (!m_assetBundleDic.TryGetValue(bundleName, out var info))
            {
                Debug.LogError("bundle is not loaded. name = " + bundleName);
                return null;
            }

            result = info.bundle.LoadAsset(resName);
            m_otherDic[resName] = result;

            return result;
        }

        internal Object TryOther(string modeName, string themeName, string resName)
        {
            Object result = null;
            if (m_otherDic.TryGetValue(resName, out result))
            {
                return result;
            }

            string bundleName = modeName + "_" + themeName + "_" + Framework_GFConfig.Language + "_Dynamic_Other" + ".bundle";
            bundleName = bundleName.ToLower();
            Debug.Log("========= TryOther bundleName = " + bundleName);

            if (!m_assetBundleDic.TryGetValue(bundleName, out var info))
            {
                Debug.LogError("bundle is not loaded. name = " + bundleName);
                return null;
            }

            result = info.bundle.LoadAsset(resName);
            m_otherDic[resName] = result;

            return result;
        }

        /// <summary>
        /// Downloads each bundle from &lt;GameResServerUrl&gt;&lt;app
        /// version&gt;/&lt;name&gt;.bundle, keeping at most maxTask requests in flight. A download
        /// counts as a success only if the saved file's MD5 matches the server list. Progress is
        /// (completed bytes + in-flight bytes) / total bytes, with un32OverSize counted in both.
        /// Example: a total of 1000, with 300 done and a 200-byte bundle half fetched, reports 0.4.
        /// If every size is 0, the ratio is 0/0 and reports NaN.
        /// </summary>
        internal IEnumerator DownLoadBundlesBat(List<ABInfo> bundles, System.Action finished, System.Action<List<ABInfo>, uint> failds, System.Action<float> progress, int maxTask = 1, uint un32OverSize = 0)
        {
            // A null or empty list reports progress 1 and calls finished at once. This is how
            // Editor and Local modes, whose update lists are null, skip downloading.
            if (bundles != null && bundles.Count > 0)
            {
                int totalCount = bundles.Count;
                int downloadCount = 0;
                int curTask = 0;

                var downloadFaildList = new List<ABInfo>();

                if (m_localABInfoDic == null)
                {
                    m_localABInfoDic = new Dictionary<string, ABInfo>();
                }

                uint un32TotalSize = un32OverSize;
                uint un32CompleteSize = un32OverSize;
                var cDownloadingDic = new Dictionary<ABInfo, uint>();
                foreach (var item in bundles)
                {
                    un32TotalSize += item.size;
                }

                for (int i = 0; i < bundles.Count; i++)
                {
                    while (curTask >= maxTask)
                    {
                        yield return m_waitEndOfFrame;
                    }

                    // abInfo is declared inside the loop body, so each callback captures its own
                    // bundle.
                    ABInfo abInfo = bundles[i];

                    string url = Framework_GFConfig.GameResServerUrl + Application.version + "/" + abInfo.name + bundleEX;

                    abInfo.state = EModelResourceState.eModelResourceState_Updating;

                    Framework_Entry.Instance.StartCoroutine(DownloadFile(url, f =>
                    {
                        // Records this bundle's in-flight bytes as its size times the request's
                        // progress fraction. The entry is removed when the request ends.
                        cDownloadingDic[abInfo] = (uint)(abInfo.size * f);

                        uint un32CurComplete = un32CompleteSize;
                        foreach (var item in cDownloadingDic)
                        {
                            un32CurComplete += item.Value;
                        }
                        progress?.Invoke((float)un32CurComplete / un32TotalSize);
                    }, downloadHandler =>
                    {

                        if (downloadHandler == null)
                        {
                            downloadFaildList.Add(abInfo);
                        }
                        else
                        {
                            string savePath = GetBundleCachePath(abInfo.name);
                            File.WriteAllBytes(savePath, downloadHandler.data);
                            string localMD5 = GetFileMD5(savePath);
                            // The indexer throws KeyNotFoundException if the bundle is missing
                            // from m_serverABInfoDic.
                            string remoteMD5 = m_serverABInfoDic[abInfo.name].md5;
                            if (!localMD5.Equals(remoteMD5))
                            {
                                Debug.LogError("file name = " + abInfo.name + ".prefab md5 error: local md5 = " + localMD5 + "    remote md5 = " + remoteMD5);

                                // A mismatched file is deleted, so CheckUpdate sees no cached file
                                // and falls back to comparing the packaged MD5.
                                File.Delete(savePath);
                                downloadFaildList.Add(abInfo);
                            }
                            else
                            {
                                // The local list takes this ABInfo object, so its server-side MD5
                                // is what SaveABList writes out.
                                if (m_localABInfoDic.ContainsKey(abInfo.name))
                                {
                                    m_localABInfoDic[abInfo.name] = abInfo;
                                }
                                else
                                {
                                    m_localABInfoDic.Add(abInfo.name, abInfo);
                                }

                                //下载成功
                                un32CompleteSize += abInfo.size;
                                // Failed bundles keep the Updating state. Successful ones move to
                                // WaitingForLoad, which LoadBundles treats as loadable.
                                abInfo.state = EModelResourceState.eModelResourceState_WaitingForLoad;
                            }

                        }

                        cDownloadingDic.Remove(abInfo);
                        downloadCount++;
                        // Frees a task slot, which releases the wait in the loop above.
                        curTask--;

                    }));
                    curTask++;
                }

                while (downloadCount < totalCount)
                {
                    yield return m_waitEndOfFrame;
                }

                //保存ABList
                SaveABList();

                if (downloadFaildList.Count > 0)
                {
                    // The completed byte count passed here already includes un32OverSize. Callers
                    // pass it back unchanged as the next start size.
                    failds?.Invoke(downloadFaildList, un32CompleteSize);
                }
                else
                {
                    progress?.Invoke(1);
                    finished?.Invoke();
                }

            }
            else
            {
                progress?.Invoke(1);
                finished?.Invoke();
            }

        }


        /// <summary>
        /// Polls the request every frame and reports downloadProgress. On any error, including HTTP
        /// error codes, finished gets null; on success it reports 1 and then hands over the
        /// download handler.
        /// </summary>
        internal IEnumerator DownloadFile(string url, System.Action<float> progress, System.Action<DownloadHandler> finished)
        {
            UnityWebRequest webReq = UnityWebRequest.Get(url);
            webReq.SendWebRequest();

            while (!webReq.isDone)
            {
                progress?.Invoke(webReq.downloadProgress);
                yield return m_waitEndOfFrame;
            }

            if (webReq.error != null)
            {
                finished?.Invoke(null);
            }
            else
            {
                progress?.Invoke(1);
                finished?.Invoke(webReq.downloadHandler);
            }
        }

        /// <summary>
        /// Expects exactly three "|"-separated fields. An empty line or a line with any other field
        /// count gives null. A size that is not a valid uint makes uint.Parse throw instead of
        /// returning null. Example: "fish_blue_en_configs|&lt;md5&gt;|2048" gives size 2048.
        /// </summary>
        internal ABInfo ParseABInfo(string pszABInfoLine)
        {
            string[] arrInfos = pszABInfoLine.Split('|');
            if (3 != arrInfos.Length)
            {
                return null;
            }

            return new ABInfo { name = arrInfos[0], md5 = arrInfos[1], size = uint.Parse(arrInfos[2]) };
        }

        /// <summary>
        /// "fish_blue_en_configs" maps to m_localPath + "fish_blue_en_configs.bundle".
        /// </summary>
        internal string GetBundleCachePath(string bundleName)
        {
            return m_localPath + bundleName + bundleEX;
        }

        /// <summary>
        /// Returns the 16-byte MD5 as 32 lowercase hex characters. The comparison in
        /// DownLoadBundlesBat is case-sensitive, so it matches only list MD5s written in lowercase.
        /// Any failure is rethrown as a plain Exception carrying the original message.
        /// </summary>
        internal string GetFileMD5(string file)
        {
            try
            {
                FileStream fstream = new FileStream(file, FileMode.Open);
                //MD5CryptoServiceProvider：提供MD5加密算法的运算
                //HashAlgorithm：表示所有加密哈希算法实现均必须从其中派生的基类
                HashAlgorithm hashAlgorithm = new MD5CryptoServiceProvider();
                //ComputeHash：返回指定Stream对象的MD5哈希值
                byte[] hash = hashAlgorithm.ComputeHash(fstream);
                fstream.Close();
                //String.Empty:存储一个空字符串,StringBuilder：可变字符串类，创建后长度和内容均可变
                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    stringBuilder.Append(hash[i].ToString("x2"));
                }

                string strResult = stringBuilder.ToString();
                return strResult;
            }
            catch (System.Exception e)
            {
                throw new System.Exception("md5file() fail, error:" + e.Message);
            }
        }

        /// <summary>
        /// ("Framework", "Blue") with Language "EN" gives "framework_blue_en". _LoadFramworkRes
        /// uses it as a key prefix.
        /// </summary>
        internal string GetFullName(string modelName, string theme)
        {
            return (modelName + "_" + theme + "_" + Framework_GFConfig.Language).ToLower();
        }

        /// <summary>
        /// Prefers the cached manifest and falls back to the packaged one. finished is always
        /// called, with null if the bundle could not be loaded.
        /// </summary>
        internal IEnumerator LoadManifest(System.Action<AssetBundleManifest> finished)
        {
            string manifestPath = m_localPath + MANIFESTNAME;
            if (!File.Exists(manifestPath))
            {
                manifestPath = m_streamPath + MANIFESTNAME;
            }

            Debug.Log("=========LoadManifest = " + manifestPath);

            AssetBundleCreateRequest requst = AssetBundle.LoadFromFileAsync(manifestPath);
            yield return requst;
            AssetBundleManifest manifest = null;
            if (requst.isDone && requst.assetBundle != null)
            {
                manifest = requst.assetBundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
                // Unload(false) releases the manifest bundle but keeps the loaded
                // AssetBundleManifest object usable.
                requst.assetBundle.Unload(false);
            }
            else
            {
                Debug.LogError("load manifest faild, path = " + manifestPath);
            }

            finished?.Invoke(manifest);
        }

        /// <summary>
        /// A name ending in ".prefab" maps to that prefab's own bundle; any other name is used as
        /// the bundle suffix, so "Configs" gives
        /// "&lt;model&gt;_&lt;theme&gt;_&lt;lang&gt;_configs". Each bundle's dependencies are
        /// merged in without duplicates, and names not found in the list add nothing.
        /// </summary>
        private List<ABInfo> GetResByModel(string modelName, string theme, List<string> names)
        {
            var result = new List<ABInfo>();
            string prefabBundleNameInfo = modelName + "_" + theme + "_" + Framework_GFConfig.Language + "_{0}" + @"_prefab";
            string treeBundleNameInfo = modelName + "_" + theme + "_" + Framework_GFConfig.Language + "_{0}";
            foreach (var name in names)
            {
                string bundleName;
                if (name.EndsWith(".prefab"))
                {
                    bundleName = string.Format(prefabBundleNameInfo, Path.GetFileNameWithoutExtension(name));
                }
                else
                {
                    bundleName = string.Format(treeBundleNameInfo, name);
                }

                var infos = GetAllDependenciesByBundleName(bundleName.ToLower());
                if (infos != null)
                {
                    foreach (var item in infos)
                    {
                        if (!result.Contains(item))
                        {
                            result.Add(item);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same mapping for a single name. It returns null when the bundle is not in the active
        /// list.
        /// </summary>
        private List<ABInfo> GetResByModel(string modelName, string theme, string name)
        {
            string prefabBundleNameInfo = modelName + "_" + theme + "_" + Framework_GFConfig.Language + "_{0}" + @"_prefab";
            string treeBundleNameInfo = modelName + "_" + theme + "_" + Framework_GFConfig.Language + "_{0}";

            string bundleName;
            if (name.EndsWith(".prefab"))
            {
                bundleName = string.Format(prefabBundleNameInfo, Path.GetFileNameWithoutExtension(name));
            }
            else
            {
                bundleName = string.Format(treeBundleNameInfo, name);
            }

            return GetAllDependenciesByBundleName(bundleName.ToLower());
        }

        /// <summary>
        /// Returns the bundle followed by every dependency the manifest lists for it, all direct
        /// and indirect. In Local mode the entries come from the packaged list, in Remote mode from
        /// the server list. Dependencies absent from that list are skipped. The result is null in
        /// Editor mode or when the bundle itself is not listed.
        /// </summary>
        private List<ABInfo> GetAllDependenciesByBundleName(string bundleName)
        {
            if (RunningModel == EGameRunningModel.eGameRunningModel_Editor)
            {
                return null;
            }

            var targetDic = RunningModel == EGameRunningModel.eGameRunningModel_Local ? m_streamABInfoDic : m_serverABInfoDic;
            var result = new List<ABInfo>();
            if (targetDic.TryGetValue(bundleName, out ABInfo abInfo))
            {
                result.Add(abInfo);
                var dependencies = m_manifest.GetAllDependencies(bundleName + bundleEX);
                for (int i = 0; i < dependencies.Length; i++)
                {
                    // Manifest names carry bundleEX, so the extension is stripped to form the list
                    // key.
                    if (targetDic.TryGetValue(Path.GetFileNameWithoutExtension(dependencies[i]), out var dependencie))
                    {
                        result.Add(dependencie);
                    }
                }
                return result;
            }

            return null;
        }

        /// <summary>
        /// Collects every listed bundle whose name starts, ignoring case, with
        /// "&lt;model&gt;_&lt;theme&gt;" or "&lt;model&gt;_commons". This is a plain prefix test,
        /// so for theme "Blue" a bundle named "fish_bluesky_..." also matches. Editor mode returns
        /// null.
        /// </summary>
        private List<ABInfo> GetAllResByModel(string modelName, string theme)
        {
            if (RunningModel == EGameRunningModel.eGameRunningModel_Editor)
            {
                return null;
            }

            Dictionary<string, ABInfo> cTargetDic;
            if (RunningModel == EGameRunningModel.eGameRunningModel_Local)
            {
                cTargetDic = m_streamABInfoDic;
            }
            else
            {
                cTargetDic = m_serverABInfoDic;
            }

            List<ABInfo> result = new List<ABInfo>();
            string modelThemeRoot = modelName + "_" + theme;
            string commonRoot = modelName + @"_commons";

            foreach (var item in cTargetDic)
            {
                string bundleName = item.Key;
                if (bundleName.StartsWith(modelThemeRoot, System.StringComparison.OrdinalIgnoreCase) || bundleName.StartsWith(commonRoot, System.StringComparison.OrdinalIgnoreCase))
                {
                    result.Add(item.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Loads up to five bundles at a time. Bundles already marked Loaded count at once. Bundles
        /// being loaded by another caller are waited on until their state is no longer Loading.
        /// </summary>
        internal IEnumerator LoadBundles(List<ABInfo> bundlesInfo, System.Action finished, System.Action<float> progress)
        {
            if (bundlesInfo != null && bundlesInfo.Count > 0)
            {
                List<ABInfo> cWaitLoadEndList = new List<ABInfo>();
                int totalCount = bundlesInfo.Count;
                int loadedCount = 0;
                // The cap of five concurrent loads is fixed here and is independent of the
                // download cap.
                int maxTask = 5;
                int curTask = 0;

                for (int i = 0; i < bundlesInfo.Count; i++)
                {
                    while (curTask >= maxTask)
                    {
                        yield return m_waitEndOfFrame;
                    }

                    ABInfo cABInfo = bundlesInfo[i];
                    if (cABInfo.state == EModelResourceState.eModelResourceState_Loaded)
                    {
                        loadedCount++;
                    }
                    else
                    {
                        if (cABInfo.state == EModelResourceState.eModelResourceState_Loading)
                        {
                            cWaitLoadEndList.Add(cABInfo);
                        }
                        else
                        {
                            // The previous state is kept so that a failed load restores it,
                            // letting a later LoadBundles call try again.
                            var ePrevState = cABInfo.state;
                            cABInfo.state = EModelResourceState.eModelResourceState_Loading;
                            Framework_Entry.Instance.StartCoroutine(LoadBundleAndReport(cABInfo, bLoaded =>
                            {
                                cABInfo.state = bLoaded ? EModelResourceState.eModelResourceState_Loaded : ePrevState;
                                loadedCount++;
                                // The ratio counts bundles already loaded and finished bundles
                                // alike. With 10 bundles of which 4 are already loaded, the first
                                // load this call finishes reports 0.5.
                                progress?.Invoke((float)loadedCount / totalCount);
                                curTask--;
                            }));
                            curTask++;
                        }
                    }
                }
                // A waited-on bundle counts as done once it leaves Loading, whether it ended
                // Loaded or failed. finished therefore fires even when some bundles did not load.
                while (loadedCount < totalCount)
                {
                    for (int i = cWaitLoadEndList.Count - 1; i >= 0; i--)
                    {
                        if (cWaitLoadEndList[i].state != EModelResourceState.eModelResourceState_Loading)
                        {
                            loadedCount++;
                            cWaitLoadEndList.RemoveAt(i);
                        }
                    }
                    yield return m_waitEndOfFrame;
                }

                finished?.Invoke();
            }
            else
            {
                finished?.Invoke();
            }
        }

        /// <summary>
        /// Runs LoadAssetBundleAsync for the bundle and then reports whether it was loaded.
        /// </summary>
        private IEnumerator LoadBundleAndReport(ABInfo cABInfo, System.Action<bool> finished)
        {
            bool bLoaded = false;
            // bLoaded becomes true only if LoadAssetBundleAsync calls back, which it does for a
            // bundle that was already registered or that loaded successfully.
            yield return LoadAssetBundleAsync(cABInfo.name, cABInfo.isStream, bundle =>
            {
                bLoaded = true;
            });
            finished?.Invoke(bLoaded);
        }

        /// <summary>
        /// 保存ABInfo在磁盘上
        /// </summary>
        private void SaveABList()
        {
            string localPath = m_localPath + @"/ABList.txt";

            if (File.Exists(localPath))
            {
                File.Delete(localPath);
            }

            var localABInfoDic = m_localABInfoDic;

            var fileContents = new List<string>();
            foreach (var item in localABInfoDic)
            {
                string info = FormatABInfoStr(item.Value);
                fileContents.Add(info);
            }

            File.WriteAllLines(localPath, fileContents.ToArray());
        }

        /// <summary>
        /// Produces "name|md5|size", the exact form ParseABInfo reads back.
        /// </summary>
        private string FormatABInfoStr(ABInfo abInfo)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(abInfo.name);
            sb.Append("|");
            sb.Append(abInfo.md5);
            sb.Append("|");
            sb.Append(abInfo.size);
            return sb.ToString();
        }
    }
}
