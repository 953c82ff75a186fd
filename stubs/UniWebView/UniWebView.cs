// Stand-in for UniWebView 3 (the native web view is not here): the view keeps its frame and URL,
// prints the address of the page it opens, shows nothing and raises no events.
using System.Collections.Generic;
using UnityEngine;

public class UniWebViewMessage
{
    public string Path;
    public Dictionary<string, string> Args = new Dictionary<string, string>();
}

public class UniWebView : MonoBehaviour
{
    public delegate void PageFinishedDelegate(UniWebView webView, int statusCode, string url);
    public delegate bool ShouldCloseDelegate(UniWebView webView);
    public delegate void MessageReceivedDelegate(UniWebView webView, UniWebViewMessage message);

    public event PageFinishedDelegate OnPageFinished;
    public event ShouldCloseDelegate OnShouldClose;
    public event MessageReceivedDelegate OnMessageReceived;

    public Rect Frame { get; set; }
    public string Url { get; private set; }

    public void CleanCache()
    {
    }

    public void Load(string url, bool skipEncoding = false, string readAccessURL = null)
    {
        Url = url;
        Debug.Log("UniWebView.Load " + url);
    }

    /// <summary>The real one also takes fade/edge/duration/handler; nothing is shown here.</summary>
    public bool Show()
    {
        return false;
    }
}
