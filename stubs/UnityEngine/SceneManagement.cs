// Stand-in for UnityEngine.SceneManagement (the engine is not here): scenes are built by code that the start
// registers (SceneManager.RegisterScene); a load, done at the end of the frame, destroys the root objects not kept
// with DontDestroyOnLoad and runs the named scene's builder (a scene with no builder is empty).
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public struct Scene
    {
        internal string m_strName;
        internal int m_nBuildIndex;
        public string name => m_strName;
        public int buildIndex => m_nBuildIndex;
        public bool isLoaded => m_strName != null;
        public bool IsValid() => m_strName != null;
        public GameObject[] GetRootGameObjects() => EngineLoop.GetRootObjects();
    }

    public static class SceneManager
    {
        sealed class PendingLoad
        {
            public string m_strName;
            public LoadSceneMode m_eMode;
            public AsyncOperation m_pcOp;
        }

        static readonly List<string> s_listNames = new List<string>();
        static readonly Dictionary<string, Action> s_dictBuilders = new Dictionary<string, Action>();
        static readonly List<PendingLoad> s_listPending = new List<PendingLoad>();
        static Scene s_active = new Scene { m_strName = "", m_nBuildIndex = -1 };
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        /// <summary>Adds a scene to the table (its build index is the order of registration).</summary>
        public static void RegisterScene(string name, Action build)
        {
            if (!s_listNames.Contains(name))
            {
                s_listNames.Add(name);
            }
            s_dictBuilders[name] = build;
        }

        public static Scene GetActiveScene() => s_active;
        public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => LoadSceneAsync(sceneName, mode);
        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation pcOp = new AsyncOperation();
            pcOp.m_pollProgress = () => 0.9f;
            s_listPending.Add(new PendingLoad { m_strName = sceneName, m_eMode = mode, m_pcOp = pcOp });
            return pcOp;
        }

        /// <summary>Runs the loads asked for during the frame (called by EngineLoop at the end of a frame).</summary>
        internal static void ProcessPending()
        {
            foreach (PendingLoad pcLoad in s_listPending.ToArray())
            {
                if (!pcLoad.m_pcOp.allowSceneActivation)
                {
                    continue;
                }
                s_listPending.Remove(pcLoad);
                if (pcLoad.m_eMode == LoadSceneMode.Single)
                {
                    foreach (GameObject pcGO in EngineLoop.GetRootObjects())
                    {
                        if (!pcGO.m_bDontDestroy)
                        {
                            EngineLoop.DestroyNow(pcGO);
                        }
                    }
                    s_active = new Scene { m_strName = pcLoad.m_strName, m_nBuildIndex = s_listNames.IndexOf(pcLoad.m_strName) };
                    Time.LevelLoaded();
                }
                if (s_dictBuilders.TryGetValue(pcLoad.m_strName, out Action build) && build != null)
                {
                    try
                    {
                        build();
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
                else
                {
                    Debug.Log("Scene '" + pcLoad.m_strName + "' has no builder: it is empty.");
                }
                sceneLoaded?.Invoke(s_active, pcLoad.m_eMode);
                pcLoad.m_pcOp.Complete();
            }
        }
    }
}
