using UnityEngine;

namespace Framework
{
    /// <summary>
    /// One HTTP request for Framework_NetWrok_HttpRequestMgr: the URL, the method
    /// (Framework_NetWrok_HttpRequestMgr.GET or POST) and the form posted with a POST.
    /// </summary>
    public class Framework_NetWrok_HttpRequestInfo
    {
        public string Url;
        public string Method = Framework_NetWrok_HttpRequestMgr.GET;
        public WWWForm wwwForm;
    }
}
