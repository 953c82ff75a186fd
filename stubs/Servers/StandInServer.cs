// Stand-in for the game server and the web back end (neither is here): TCP and HTTP listeners on
// 127.0.0.1 at the addresses of Framework_GFConfig, the client's CMsg framing, and dispatch by
// message id or URL to the handlers of the other files, which answer from StandInState.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Common.Logic;
using Framework;
using LitJson;

namespace StandIn.Servers
{
    /// <summary>Marks a handler of a TCP message id: static void (CSession, CMsg).</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class OnMsgAttribute : Attribute
    {
        public readonly int m_n32ProtocalID;

        public OnMsgAttribute(int n32ProtocalID)
        {
            m_n32ProtocalID = n32ProtocalID;
        }
    }

    /// <summary>Marks a handler of a web URL: static JsonData (form fields). The URL is the value of the named
    /// Framework_GFConfig field followed by the suffix.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class OnHttpAttribute : Attribute
    {
        public readonly string m_strConfigField, m_strSuffix;

        public OnHttpAttribute(string strConfigField, string strSuffix = "")
        {
            m_strConfigField = strConfigField;
            m_strSuffix = strSuffix;
        }
    }

    /// <summary>One client connection; m_pcUser is set once it has logged in. A cut one carries nothing more.</summary>
    public class CSession
    {
        public TcpClient m_pcClient;
        public CUser m_pcUser;
        public bool m_bCut;

        public void Send(CMsg pcMsg)
        {
            if (m_bCut)
            {
                return;
            }
            try
            {
                lock (this)
                {
                    m_pcClient.GetStream().Write(pcMsg.GetMsgBuffer(), 0, pcMsg.GetSize());
                }
            }
            catch (Exception e) when (e is IOException || e is InvalidOperationException || e is ObjectDisposedException)
            {
                StandInServer.Log("send " + pcMsg.GetProtocalID() + " failed: " + e.Message);
            }
        }
    }

    public static partial class StandInServer
    {
        // Handlers run one at a time under this lock, so they read and change the state freely.
        static readonly object s_pcLock = new object();
        static readonly Dictionary<int, Action<CSession, CMsg>> s_dictMsgHandlers = new Dictionary<int, Action<CSession, CMsg>>();
        static readonly Dictionary<string, Func<Dictionary<string, string>, JsonData>> s_dictHttpHandlers = new Dictionary<string, Func<Dictionary<string, string>, JsonData>>();
        static readonly List<CSession> s_listSessions = new List<CSession>();
        static TcpListener s_pcTcp;
        // Made once a process with the handler tables: its port could not be bound again at once (the
        // connections it closed linger), so Stop only makes it answer 503.
        static HttpListener s_pcHttp;

        public static StandInState State { get; private set; }
        public static bool IsRunning { get; private set; }

        /// <summary>Starts both servers with a fresh state; does nothing while they run. Unless the client has read
        /// them already, the addresses come from the settings file it reads (GFConfig.json, by default the one
        /// beside this program), through Framework_GFConfig's own reader.</summary>
        public static void Start(string pszSettingsPath = null)
        {
            lock (s_pcLock)
            {
                if (IsRunning)
                {
                    return;
                }
                if (Framework_GFConfig.s_szHttpServerURL == null)
                {
                    pszSettingsPath = pszSettingsPath ?? Path.Combine(AppContext.BaseDirectory, "StreamingAssets", Framework_GFConfig.SETTINGSNAME);
                    typeof(Framework_GFConfig).GetMethod("ApplySettings", BindingFlags.Static | BindingFlags.NonPublic)
                        .Invoke(null, new object[] { JsonMapper.ToObject(File.ReadAllText(pszSettingsPath)) });
                }
                State = new StandInState();
                Listen();
                if (s_pcHttp == null)
                {
                    var setPrefixes = new HashSet<string> { new Uri(Framework_GFConfig.s_szHttpServerURL).GetLeftPart(UriPartial.Authority) + "/" };
                    foreach (MethodInfo pcMethod in typeof(StandInServer).GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                    {
                        foreach (OnMsgAttribute pcAttr in pcMethod.GetCustomAttributes<OnMsgAttribute>())
                        {
                            s_dictMsgHandlers[pcAttr.m_n32ProtocalID] = pcMethod.CreateDelegate<Action<CSession, CMsg>>();
                        }
                        foreach (OnHttpAttribute pcAttr in pcMethod.GetCustomAttributes<OnHttpAttribute>())
                        {
                            var pcUri = new Uri((string)typeof(Framework_GFConfig).GetField(pcAttr.m_strConfigField).GetValue(null) + pcAttr.m_strSuffix);
                            s_dictHttpHandlers[pcUri.AbsolutePath.TrimEnd('/')] = pcMethod.CreateDelegate<Func<Dictionary<string, string>, JsonData>>();
                            setPrefixes.Add(pcUri.GetLeftPart(UriPartial.Authority) + "/");
                        }
                    }
                    s_pcHttp = new HttpListener();
                    foreach (string strPrefix in setPrefixes)
                    {
                        s_pcHttp.Prefixes.Add(strPrefix);
                    }
                    s_pcHttp.Start();
                    new Thread(HttpLoop) { IsBackground = true, Name = "StandIn HTTP" }.Start(s_pcHttp);
                }
                IsRunning = true;
                Log("listening: tcp 127.0.0.1:" + Framework_GFConfig.s_un32ServerPort + ", http " + string.Join(" ", s_pcHttp.Prefixes));
            }
        }

        public static void Stop()
        {
            lock (s_pcLock)
            {
                if (!IsRunning)
                {
                    return;
                }
                CutConnections(true);
                foreach (CSession pcSession in s_listSessions)
                {
                    pcSession.m_pcClient.Client.Close(0);
                }
                IsRunning = false;
            }
        }

        /// <summary>Opens the TCP port again after CutConnections(true).</summary>
        public static void Listen()
        {
            lock (s_pcLock)
            {
                if (s_pcTcp != null)
                {
                    return;
                }
                s_pcTcp = new TcpListener(IPAddress.Loopback, (int)Framework_GFConfig.s_un32ServerPort);
                s_pcTcp.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                s_pcTcp.Start();
                new Thread(AcceptLoop) { IsBackground = true, Name = "StandIn TCP" }.Start(s_pcTcp);
            }
        }

        /// <summary>The link to every client goes dead, as when the server's network drops: nothing more is
        /// received or answered on them (a client finds out by its heartbeat). With bRefuse the port is closed too,
        /// so connects fail until Listen().</summary>
        public static void CutConnections(bool bRefuse = false)
        {
            lock (s_pcLock)
            {
                if (bRefuse && s_pcTcp != null)
                {
                    s_pcTcp.Stop();
                    s_pcTcp = null;
                }
                foreach (CSession pcSession in s_listSessions)
                {
                    pcSession.m_bCut = true;
                    SetOffline(pcSession);
                }
                Log("cut " + s_listSessions.Count + " connection(s)" + (bRefuse ? ", refusing new ones" : ""));
            }
        }

        public static void Log(string strText)
        {
            Console.WriteLine("[server] " + strText);
        }

        static void AcceptLoop(object pcListener)
        {
            while (true)
            {
                CSession pcSession;
                try
                {
                    pcSession = new CSession { m_pcClient = ((TcpListener)pcListener).AcceptTcpClient() };
                }
                catch (Exception)
                {
                    return;
                }
                lock (s_pcLock)
                {
                    s_listSessions.Add(pcSession);
                }
                new Thread(ReadLoop) { IsBackground = true, Name = "StandIn session" }.Start(pcSession);
            }
        }

        // Reads whole messages (8-byte header: int32 size with the header, int32 id) and hands each to its handler.
        static void ReadLoop(object pcState)
        {
            var pcSession = (CSession)pcState;
            var arrbHeader = new byte[CMsg.s_n32MsgHeaderSize];
            try
            {
                Stream pcStream = pcSession.m_pcClient.GetStream();
                while (ReadFull(pcStream, arrbHeader))
                {
                    int n32Size = BitConverter.ToInt32(arrbHeader, 0), n32ID = BitConverter.ToInt32(arrbHeader, 4);
                    if (n32Size < CMsg.s_n32MsgHeaderSize || n32Size > 1024 * 1024)
                    {
                        break;
                    }
                    var arrbBody = new byte[n32Size - CMsg.s_n32MsgHeaderSize];
                    if (!ReadFull(pcStream, arrbBody))
                    {
                        break;
                    }
                    var pcMsg = new CMsg(n32Size);
                    pcMsg.Add(arrbBody, 0, arrbBody.Length);
                    pcMsg.SetProtocalID(n32ID);
                    lock (s_pcLock)
                    {
                        Action<CSession, CMsg> actHandler;
                        if (s_dictMsgHandlers.TryGetValue(n32ID, out actHandler))
                        {
                            if (!pcSession.m_bCut)
                            {
                                actHandler(pcSession, pcMsg);
                            }
                        }
                        else
                        {
                            Log("no handler for message " + n32ID);
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
            }
            lock (s_pcLock)
            {
                s_listSessions.Remove(pcSession);
                SetOffline(pcSession);
                pcSession.m_pcClient.Close();
            }
        }

        static void SetOffline(CSession pcSession)
        {
            if (pcSession.m_pcUser != null && pcSession.m_pcUser.m_pcSession == pcSession)
            {
                pcSession.m_pcUser.m_pcSession = null;
                Log("user " + pcSession.m_pcUser.m_un32UserID + " offline");
            }
        }

        static bool ReadFull(Stream pcStream, byte[] arrbBuf)
        {
            for (int n32Got = 0, n32Read; n32Got < arrbBuf.Length; n32Got += n32Read)
            {
                if ((n32Read = pcStream.Read(arrbBuf, n32Got, arrbBuf.Length - n32Got)) <= 0)
                {
                    return false;
                }
            }
            return true;
        }

        static void HttpLoop(object pcListener)
        {
            while (true)
            {
                HttpListenerContext pcContext;
                try
                {
                    pcContext = ((HttpListener)pcListener).GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => AnswerHttp(pcContext));
            }
        }

        // Form fields come from the query and from a url-encoded body; the answer is {code,msg,data} JSON.
        static void AnswerHttp(HttpListenerContext pcContext)
        {
            var dictForm = new Dictionary<string, string>();
            string strBody = ReadBody(pcContext.Request.ContentType, pcContext.Request.InputStream, dictForm);
            foreach (string strPart in (pcContext.Request.Url.Query.TrimStart('?') + "&" + strBody).Split('&'))
            {
                int n32Eq = strPart.IndexOf('=');
                if (n32Eq > 0)
                {
                    dictForm[Unescape(strPart.Substring(0, n32Eq))] = Unescape(strPart.Substring(n32Eq + 1));
                }
            }
            string strPath = pcContext.Request.Url.AbsolutePath.TrimEnd('/');
            Func<Dictionary<string, string>, JsonData> funcHandler = null;
            JsonData jdAnswer;
            lock (s_pcLock)
            {
                if (IsRunning)
                {
                    s_dictHttpHandlers.TryGetValue(strPath, out funcHandler);
                }
                jdAnswer = funcHandler != null ? funcHandler(dictForm) : Reply(0, (IsRunning ? "no such page: " : "stopped: ") + strPath, null);
            }
            string strAnswer = jdAnswer.ToJson();
            Log("http " + strPath + " -> " + strAnswer);
            byte[] arrbOut = Encoding.UTF8.GetBytes(strAnswer);
            pcContext.Response.StatusCode = funcHandler != null ? 200 : IsRunning ? 404 : 503;
            pcContext.Response.ContentType = "application/json; charset=utf-8";
            pcContext.Response.OutputStream.Write(arrbOut, 0, arrbOut.Length);
            pcContext.Response.Close();
        }

        static string Unescape(string strText)
        {
            return Uri.UnescapeDataString(strText.Replace('+', ' '));
        }

        public static JsonData Reply(int n32Code, string strMsg, JsonData jdData)
        {
            var jd = new JsonData();
            jd["code"] = n32Code;
            jd["msg"] = strMsg;
            jd["data"] = jdData;
            return jd;
        }

        public static CMsg NewMsg(EMsgToGCFromCS eID)
        {
            var pcMsg = new CMsg(256);
            pcMsg.SetProtocalID((int)eID);
            return pcMsg;
        }

        /// <summary>A string as the client writes and reads it: uint32 (bytes + 1), UTF-8 bytes, 0.</summary>
        public static void AddStr(this CMsg pcMsg, string strText)
        {
            pcMsg.Add(strText ?? "", Encoding.UTF8, Encoding.UTF8);
        }

        public static string GetStr(this CMsg pcMsg)
        {
            uint un32Len = pcMsg.GetUInt32();
            return un32Len == 0 ? "" : (pcMsg.GetString(un32Len) ?? "").TrimEnd('\0');
        }

        /// <summary>AskRet (1): the answer to a request that failed (or, for some ids, succeeded with code 0).</summary>
        public static void SendAskRet(CSession pcSession, int n32AskID, int n32ErrorCode, string strMsg)
        {
            CMsg pcMsg = NewMsg(EMsgToGCFromCS.eMsgToGCFromCS_AskRet);
            pcMsg.Add(n32AskID);
            pcMsg.Add(n32ErrorCode);
            pcMsg.AddStr(strMsg);
            pcSession.Send(pcMsg);
        }
    }
}
