using System;
using System.Collections;
using UnityEngine;

namespace Framework
{
    /// <summary>
    /// Runs one HTTP request on its own GameObject, calls back with the response text or the
    /// error, then destroys that GameObject.
    /// </summary>
    public class CHttpRequestExt : MonoBehaviour
    {
        public void SendRequest(Framework_NetWrok_HttpRequestInfo httpRequestInfo, Action<string> successHander, Action<string> errorHandler)
        {
            StartCoroutine(Cortoutine_SendRequest(httpRequestInfo, successHander, errorHandler));
        }

        private IEnumerator Cortoutine_SendRequest(Framework_NetWrok_HttpRequestInfo httpRequestInfo, Action<string> successHander, Action<string> errorHandler)
        {
            // A POST without a form goes out as a GET, as WWW does with no post data.
            WWW pcWWW;
            if (Framework_NetWrok_HttpRequestMgr.POST == httpRequestInfo.Method && null != httpRequestInfo.wwwForm)
            {
                pcWWW = new WWW(httpRequestInfo.Url, httpRequestInfo.wwwForm);
            }
            else
            {
                pcWWW = new WWW(httpRequestInfo.Url);
            }
            yield return pcWWW;

            if (null != pcWWW.error)
            {
                Debug.LogError("CHttpRequestExt url:" + httpRequestInfo.Url + " error:" + pcWWW.error);
                if (null != errorHandler)
                {
                    errorHandler(pcWWW.error);
                }
            }
            else if (null != successHander)
            {
                successHander(pcWWW.text);
            }
            Destroy(this.gameObject);
        }
    }
}
