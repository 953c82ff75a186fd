/*
 * Sends HTTP requests by giving each call its own scene-persistent GameObject with a
 * CHttpRequestExt component, which receives the request info and the caller's success and error
 * handlers.
 */
using UnityEngine;

namespace Framework
{
    /**
     * 使用Http进行网络请求的管理器
     * 支持GET和POST请求
     * 使用时构造Framework_NetWrok_HttpRequestInfo来指定具体请求细节
     * 
     * 一般来说，为了保证服务器不会因为大规模并发请求而瘫痪，同时也要时刻注意控制流量
     * 避免出现一些不必要的请求
     * */
    public class Framework_NetWrok_HttpRequestMgr
    {
        private static Framework_NetWrok_HttpRequestMgr instance;

        /// <summary>
        /// Creates the shared instance on first access, and later reads return that same object.
        /// </summary>
        public static Framework_NetWrok_HttpRequestMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Framework_NetWrok_HttpRequestMgr();
                }

                return instance;
            }
        }

        // GET请求方式
        public const string GET = "GET";

        // POST请求方式
        public const string POST = "POST";

        public void SendRequest(Framework_NetWrok_HttpRequestInfo httpRequestInfo, System.Action<string> successHander, System.Action<string> errorHandler)
        {
            // Each request gets a fresh GameObject, kept across scene loads so a scene change does
            // not destroy it mid-request.
            GameObject go = new GameObject();
            GameObject.DontDestroyOnLoad(go);
            CHttpRequestExt _CHttpRequestExt =  go.AddComponent<CHttpRequestExt>();
            _CHttpRequestExt.SendRequest(httpRequestInfo, successHander, errorHandler);
        }
    }
}
