// Stand-in for UnityEngine's web requests (the engine is not here): WWW, WWWForm and UnityEngine.Networking's
// UnityWebRequest really fetch file:// and http(s):// URLs (a path without a scheme is read as a file). A request
// runs to its end when it is made (WWW) or sent (SendWebRequest), so it is done at once; a coroutine that yields a
// WWW still resumes no sooner than the next frame, as after a real request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    /// <summary>The fetch behind WWW and UnityWebRequest.</summary>
    internal sealed class WebFetch
    {
        /// <summary>
        /// Every request waits at most 15 seconds, whatever the caller set. A time-out or failed
        /// connection ends in the catch below as a network error with response code 0.
        /// </summary>
        static readonly HttpClient s_pcClient = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
        public byte[] m_arrData = new byte[0];
        public string m_strError;
        public bool m_bNetworkError;
        public long m_nCode;
        public Dictionary<string, string> m_dictHeaders = new Dictionary<string, string>();

        public WebFetch(string strUrl, string strMethod, byte[] arrBody, Dictionary<string, string> dictHeaders)
        {
            try
            {
                // The address ends at its first NUL, as the native loader reads it (a C string).
                strUrl = strUrl.Split('\0')[0];
                Uri uri;
                if (!Uri.TryCreate(strUrl, UriKind.Absolute, out uri) || uri.IsFile)
                {
                    string strPath = uri != null && uri.IsFile ? uri.LocalPath : strUrl;
                    if (!File.Exists(strPath))
                    {
                        m_strError = "Couldn't open file " + strPath;
                        m_bNetworkError = true;
                        return;
                    }
                    m_arrData = File.ReadAllBytes(strPath);
                    m_nCode = 200;
                    return;
                }
                HttpRequestMessage pcReq = new HttpRequestMessage(new HttpMethod(strMethod), uri);
                if (arrBody != null)
                {
                    pcReq.Content = new ByteArrayContent(arrBody);
                }
                if (dictHeaders != null)
                {
                    foreach (KeyValuePair<string, string> kv in dictHeaders)
                    {
                        if (!pcReq.Headers.TryAddWithoutValidation(kv.Key, kv.Value) && pcReq.Content != null)
                        {
                            pcReq.Content.Headers.Remove(kv.Key);
                            pcReq.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                        }
                    }
                }
                using (HttpResponseMessage pcResp = s_pcClient.SendAsync(pcReq).GetAwaiter().GetResult())
                {
                    m_nCode = (long)pcResp.StatusCode;
                    m_arrData = pcResp.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                    foreach (var h in pcResp.Headers)
                    {
                        m_dictHeaders[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                    }
                    foreach (var h in pcResp.Content.Headers)
                    {
                        m_dictHeaders[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                    }
                    if (m_nCode >= 400)
                    {
                        m_strError = m_nCode + " " + pcResp.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                m_strError = "Cannot connect to destination host (" + e.Message + ")";
                m_bNetworkError = true;
            }
        }

        public string Text
        {
            get
            {
                int nSkip = m_arrData.Length >= 3 && m_arrData[0] == 0xEF && m_arrData[1] == 0xBB && m_arrData[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_arrData, nSkip, m_arrData.Length - nSkip);
            }
        }
    }

    /// <summary>Fields are sent url-encoded, or as multipart/form-data once binary data is added.</summary>
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_listFields = new List<KeyValuePair<string, string>>();
        readonly List<Tuple<string, byte[], string, string>> m_listFiles = new List<Tuple<string, byte[], string, string>>();
        readonly string m_strBoundary = "----StandInBoundary" + Guid.NewGuid().ToString("N");
        public WWWForm() { }
        public void AddField(string fieldName, string value) => m_listFields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
        public void AddBinaryData(string fieldName, byte[] contents) => AddBinaryData(fieldName, contents, fieldName + ".dat", "application/octet-stream");
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) => AddBinaryData(fieldName, contents, fileName, "application/octet-stream");
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) => m_listFiles.Add(Tuple.Create(fieldName, contents ?? new byte[0], fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));

        public Dictionary<string, string> headers
        {
            get
            {
                return new Dictionary<string, string>
                {
                    ["Content-Type"] = m_listFiles.Count == 0 ? "application/x-www-form-urlencoded" : "multipart/form-data; boundary=\"" + m_strBoundary + "\""
                };
            }
        }

        public byte[] data
        {
            get
            {
                if (m_listFiles.Count == 0)
                {
                    List<string> list = m_listFields.ConvertAll(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value));
                    return Encoding.UTF8.GetBytes(string.Join("&", list));
                }
                MemoryStream ms = new MemoryStream();
                void Write(string s)
                {
                    byte[] arr = Encoding.UTF8.GetBytes(s);
                    ms.Write(arr, 0, arr.Length);
                }
                foreach (KeyValuePair<string, string> kv in m_listFields)
                {
                    Write("--" + m_strBoundary + "\r\nContent-Disposition: form-data; name=\"" + kv.Key + "\"\r\n\r\n" + kv.Value + "\r\n");
                }
                foreach (Tuple<string, byte[], string, string> f in m_listFiles)
                {
                    Write("--" + m_strBoundary + "\r\nContent-Disposition: form-data; name=\"" + f.Item1 + "\"; filename=\"" + f.Item3 +
                        "\"\r\nContent-Type: " + f.Item4 + "\r\n\r\n");
                    ms.Write(f.Item2, 0, f.Item2.Length);
                    Write("\r\n");
                }
                Write("--" + m_strBoundary + "--\r\n");
                return ms.ToArray();
            }
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly WebFetch m_pcFetch;
        public WWW(string url) : this(url, null, null, "GET") { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers, "POST") { }
        public WWW(string url, byte[] postData) : this(url, postData, null, "POST") { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url, postData, headers, "POST") { }

        WWW(string url, byte[] postData, Dictionary<string, string> headers, string strMethod)
        {
            this.url = url;
            m_pcFetch = new WebFetch(url, postData == null ? "GET" : strMethod, postData, headers);
            m_nFrame = Time.frameCount;
        }

        readonly int m_nFrame;
        public string url { get; private set; }
        public override bool keepWaiting => Time.frameCount == m_nFrame;
        public bool isDone => true;
        public float progress => 1f;
        public string error => m_pcFetch.m_strError;
        public byte[] bytes => m_pcFetch.m_arrData;
        public string text => m_pcFetch.Text;
        public Dictionary<string, string> responseHeaders => m_pcFetch.m_dictHeaders;

        public Texture2D texture
        {
            get
            {
                Texture2D pcTex = new Texture2D(2, 2);
                pcTex.LoadImage(bytes);
                return pcTex;
            }
        }

        public AssetBundle assetBundle => AssetBundle.LoadFromMemory(bytes);
        public void LoadImageIntoTexture(Texture2D texture) => texture.LoadImage(bytes);
        public static string EscapeURL(string s) => Uri.EscapeDataString(s);
        public static string UnEscapeURL(string s) => Uri.UnescapeDataString(s);
        public void Dispose() { }
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        internal byte[] m_arrData = new byte[0];
        internal bool m_bDone;
        public byte[] data => m_arrData;

        public string text
        {
            get
            {
                int nSkip = m_arrData.Length >= 3 && m_arrData[0] == 0xEF && m_arrData[1] == 0xBB && m_arrData[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_arrData, nSkip, m_arrData.Length - nSkip);
            }
        }

        public bool isDone => m_bDone;
        public void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public class UploadHandler : IDisposable
    {
        public byte[] data { get; internal set; }
        public void Dispose() { }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            this.data = data;
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest pcRequest)
        {
            webRequest = pcRequest;
            Complete();
        }

        public UnityWebRequest webRequest { get; private set; }
    }

    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbPOST = "POST";
        readonly Dictionary<string, string> m_dictHeaders = new Dictionary<string, string>();
        WebFetch m_pcFetch;
        public UnityWebRequest() { }
        public UnityWebRequest(string url) : this(url, kHttpVerbGET) { }

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler) : this(url, method)
        {
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public string method { get; set; } = kHttpVerbGET;
        /// <summary>
        /// This is stored but never read, so the fixed 15 second client limit always applies. Unity
        /// instead aborts a request after this many seconds and treats 0 as no limit.
        /// </summary>
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null);

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            UnityWebRequest pcReq = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(formData.data));
            foreach (KeyValuePair<string, string> kv in formData.headers)
            {
                pcReq.SetRequestHeader(kv.Key, kv.Value);
            }
            return pcReq;
        }

        public static UnityWebRequest Post(string uri, string postData)
        {
            UnityWebRequest pcReq = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(Encoding.UTF8.GetBytes(postData ?? "")));
            pcReq.SetRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            return pcReq;
        }

        public void SetRequestHeader(string name, string value) => m_dictHeaders[name] = value;
        public string GetResponseHeader(string name) => m_pcFetch != null && m_pcFetch.m_dictHeaders.TryGetValue(name.ToUpperInvariant(), out string s) ? s : null;

        /// <summary>
        /// Each call runs the request again and replaces the earlier result, unlike Unity, which
        /// throws InvalidOperationException when a request is sent a second time.
        /// </summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            m_pcFetch = new WebFetch(url, method, uploadHandler?.data, m_dictHeaders);
            if (downloadHandler != null)
            {
                downloadHandler.m_arrData = m_pcFetch.m_arrData;
                downloadHandler.m_bDone = true;
            }
            return new UnityWebRequestAsyncOperation(this);
        }

        public AsyncOperation Send() => SendWebRequest();
        public bool isDone => m_pcFetch != null;
        public bool isNetworkError => m_pcFetch != null && m_pcFetch.m_bNetworkError;
        public bool isHttpError => m_pcFetch != null && m_pcFetch.m_nCode >= 400;
        public string error => m_pcFetch?.m_strError;
        public long responseCode => m_pcFetch != null ? m_pcFetch.m_nCode : -1;
        public float downloadProgress => m_pcFetch != null ? 1f : 0f;
        /// <summary>
        /// Does nothing here. Unity's Dispose releases the native request and by default also
        /// disposes its download and upload handlers.
        /// </summary>
        public void Dispose() { }
        public static string EscapeURL(string s) => Uri.EscapeDataString(s);
        public static string UnEscapeURL(string s) => Uri.UnescapeDataString(s);
    }
}
