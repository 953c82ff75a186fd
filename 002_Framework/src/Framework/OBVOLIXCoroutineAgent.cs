/*
 * Runs downloads as Unity coroutines on behalf of static callers. Each static starter finds a
 * GameObject named CoroutineAgentGO, or creates one carrying this component and keeps it across
 * scene loads, then starts a coroutine on that component, since coroutines need a MonoBehaviour
 * instance to run on. The local loaders build a path under
 * CGameFramework_Function.GetLocalDataPath(), wait for a WWW request and hand the result to a
 * callback; the JSON loader parses the text first, and the server loader uses the given path as
 * the URL unchanged.
 */
using UnityEngine;
using System.Collections;

namespace Framework
{

    public class OBVOLIXCoroutineAgent : MonoBehaviour
    {
        static public void StartCoroutine_LoadLocalData(string pszLocalDataName, LoadWWWAction pcWWWAction)
        {
            // Looking up by name lets every call share one host object rather than creating a new
            // one each time.
            GameObject pcGameObject = GameObject.Find("CoroutineAgentGO");
            OBVOLIXCoroutineAgent pcOBVOLIXCoroutineAgent = null;
            if (null == pcGameObject)
            {
                pcGameObject = new GameObject();
                pcGameObject.name = "CoroutineAgentGO";
                pcOBVOLIXCoroutineAgent = pcGameObject.AddComponent<OBVOLIXCoroutineAgent>();

                pcGameObject.transform.SetParent(null);
                // Keeping the host across scene loads stops coroutines already running on it from
                // being cut off when the scene changes.
                GameFramework_InitialScreen.Instance.DontDestroyOnLoad(pcGameObject);
            }
            else
            {
                pcOBVOLIXCoroutineAgent = pcGameObject.GetComponent<OBVOLIXCoroutineAgent>();
            }

            pcOBVOLIXCoroutineAgent.StartCoroutine(pcOBVOLIXCoroutineAgent.Cortoutine_LoadLocalData(pszLocalDataName, pcWWWAction));
        }

        static public void StartCoroutine_LoadLocalJsonData(string pszLocalDataName, LoadWWWJsonAction pcLoadWWWJsonAction)
        {
            GameObject pcGameObject = GameObject.Find("CoroutineAgentGO");
            OBVOLIXCoroutineAgent pcOBVOLIXCoroutineAgent = null;
            if (null == pcGameObject)
            {
                pcGameObject = new GameObject();
                pcGameObject.name = "CoroutineAgentGO";
                pcOBVOLIXCoroutineAgent = pcGameObject.AddComponent<OBVOLIXCoroutineAgent>();

                pcGameObject.transform.SetParent(null);
                GameFramework_InitialScreen.Instance.DontDestroyOnLoad(pcGameObject);
            }
            else
            {
                pcOBVOLIXCoroutineAgent = pcGameObject.GetComponent<OBVOLIXCoroutineAgent>();
            }

            pcOBVOLIXCoroutineAgent.StartCoroutine(pcOBVOLIXCoroutineAgent.Cortoutine_LoadLocalJsonData(pszLocalDataName, pcLoadWWWJsonAction));
        }

        static public void StartCoroutine_SeverData(string pszDataPath, LoadWWWAction pcLoadWWWAction)
        {
            GameObject pcGameObject = GameObject.Find("CoroutineAgentGO");
            OBVOLIXCoroutineAgent pcOBVOLIXCoroutineAgent = null;
            if (null == pcGameObject)
            {
                pcGameObject = new GameObject();
                pcGameObject.name = "CoroutineAgentGO";
                pcOBVOLIXCoroutineAgent = pcGameObject.AddComponent<OBVOLIXCoroutineAgent>();

                pcGameObject.transform.SetParent(null);
                // Unlike the two local loaders, this one calls Object.DontDestroyOnLoad directly.
                DontDestroyOnLoad(pcGameObject);
            }
            else
            {
                pcOBVOLIXCoroutineAgent = pcGameObject.GetComponent<OBVOLIXCoroutineAgent>();
            }

            pcOBVOLIXCoroutineAgent.StartCoroutine(pcOBVOLIXCoroutineAgent.Cortoutine_LoadSeverData(pszDataPath, pcLoadWWWAction));
        }

        void Awake()
        {
        }

        /// <summary>
        /// 加载www数据
        /// </summary>
        IEnumerator Cortoutine_LoadLocalData(string pszLocalDataName,LoadWWWAction pcWWWAction)
        {
            string pszPath=null;
            // A slash is added only when missing, so both "cfg/a.json" and "/cfg/a.json" become
            // the data root plus "/cfg/a.json".
            if (pszLocalDataName.StartsWith("/"))
            {
                pszPath = CGameFramework_Function.GetLocalDataPath() + pszLocalDataName;

            }
            else
            {
                pszPath = CGameFramework_Function.GetLocalDataPath() + "/" + pszLocalDataName;
            }

            WWW pcWWW = new WWW(pszPath);
            // Yielding the WWW suspends the coroutine until the download finishes.
            yield return pcWWW;

            if (null != pcWWWAction)
            {
                // The callback receives the WWW even when the request failed, so it must check the
                // error itself.
                pcWWWAction(pcWWW);
            }
        }

        IEnumerator Cortoutine_LoadLocalJsonData(string pszLocalDataName, LoadWWWJsonAction pcLoadWWWJsonAction)
        {
            string pszPath = null;
            if (pszLocalDataName.StartsWith("/"))
            {
                pszPath = CGameFramework_Function.GetLocalDataPath() + pszLocalDataName;

            }
            else
            {
                pszPath = CGameFramework_Function.GetLocalDataPath() + "/" + pszLocalDataName;
            }
            Debug.Log("OBVOLIXCoroutineAgent.Cortoutine_LoadLocalData() pszPath:" + pszPath);
            WWW pcWWW = new WWW(pszPath);
            yield return pcWWW;
            // On a failed load the error is logged and the coroutine stops, so the callback is not
            // invoked at all.
            if (null != pcWWW.error)
            {
                Debug.Log("OBVOLIXCoroutineAgent.Cortoutine_LoadLocalJsonData() error:" + pcWWW.error);
                yield break;
            }

            // Parsing happens here, so the callback receives a JSON tree rather than the raw text.
            OBVOLIXJsonAgent_JsonData pJsonData = OBVOLIXJsonAgent_JsonMapper.ToJsonData(pcWWW.text);


            pcLoadWWWJsonAction(pJsonData);
        }

        ///////////////////////////////////////
        IEnumerator Cortoutine_LoadSeverData(string pszPath, LoadWWWAction pcWWWAction)
        {
            // The path is passed to WWW as given, with no local data root prepended.
            WWW pcWWW = new WWW(pszPath);
            yield return pcWWW;

            if (null != pcWWWAction)
            {
                pcWWWAction(pcWWW);
            }                
        }
    }
}
