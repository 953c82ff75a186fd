// Stand-in for the phone (an Android phone with WeChat installed; the device and its apps are not here): UnityPlayer's
// currentActivity, answering the activity methods GameFramework_ECCMgr calls. It calls back (as UnitySendMessage, to
// the object RegisteToUnityPlugin named, on a later frame) only where the code waits for an answer: WeChat login with
// an auth code that WeChat's stand-in server (on the stand-in servers) issues for the phone's WeChat user, WeChat share
// as shared (once the user is back from WeChat), the ad video once it has played, the album and the camera with a
// picture (a blank PNG); the store build's YSDK (QQ or WeChat, and its auto-login) and the channel builds' SDK login with the phone
// user's id and a token the channel's stand-in server issued; YSDK's logout with its logout notice, the channel
// SDK's exit by ending the game. Pay calls only reach it: nothing here ever answers paid. The rest answer plain values.
using System;
using System.Collections;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading;

namespace UnityEngine
{
    public class StandInPhone : AndroidJavaObject
    {
        /// <summary>Where WeChat's and the channels' servers stand in: the stand-in servers' HTTP address (a setting, read by the start).</summary>
        public static string s_szServerURL;
        public const string s_szWeiXinUser = "phone-weixin-user", s_szChannelUser = "phone-channel-user";
        /// <summary>Seconds the ad video plays; ms the user spends in WeChat sharing (the game in the background).</summary>
        const float s_fVideoSeconds = 15f;
        const int s_n32ShareMs = 4000;
        string m_szListener;

        public StandInPhone() : base("com.unity3d.player.UnityPlayer") { }

        public override void Call(string methodName, params object[] args)
        {
            Debug.Log("StandInPhone." + methodName + "(" + string.Join(", ", args ?? new object[0]) + ")");
            switch (methodName)
            {
                case "RegisteToUnityPlugin":
                    m_szListener = (string)args[0];
                    break;
                case "WeiXin_Login":
                    Answer("OnWeiXinLoginRet", "{\"code\":\"" + Issued("/weixin/code?user=" + s_szWeiXinUser) + "\"}", 0);
                    break;
                case "QQ_Login":
                case "WeiXin_LoginYSDK":
                case "AutoYSDKLogin":
                    Answer("OnYybLoginRet", SignIn(s_szChannelUser), 0);
                    break;
                case "letUserLogout":
                    Answer("OnUserLogoutRet", "", 0);
                    Answer("OnYybLoginRet", "", 0);
                    break;
                case "login":
                    string szChannel = Application.identifier.EndsWith(".aligames") ? "Uc" : Application.identifier.EndsWith(".baidu") ? "Baidu"
                        : Application.identifier.EndsWith(".huawei") ? "Huawei" : Application.identifier.EndsWith(".mi") ? "Xiaomi" : null;
                    if (szChannel != null)
                    {
                        Answer("On" + szChannel + "LoginRet", SignIn(s_szChannelUser), 0);
                    }
                    break;
                case "exit":
                    Application.Quit();
                    break;
                case "WeiXin_Share":
                    Thread.Sleep(s_n32ShareMs);
                    Answer("OnWeiXinShareRet", "0", 0);
                    break;
                case "loadVideo":
                    Answer("OnOPPOVideoFinish", "1", s_fVideoSeconds);
                    break;
                case "openAlbum":
                case "openCamera":
                    string szPicture = Path.Combine((string)args[0], methodName + ".png");
                    File.WriteAllBytes(szPicture, new Texture2D(100, 100).EncodeToPNG());
                    Answer("GetImage", szPicture, 0);
                    break;
            }
        }

        /// <summary>WeChat installed, permissions granted, battery full, full Wi-Fi and signal bars, no wakeup string.</summary>
        public override ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            Call(methodName, args);
            object pcRet = methodName == "GetBatteryLevel" ? 100f : methodName == "ObtainWifiInfo" || methodName == "GetNetSingleStrength" ? 5
                : (object)(methodName == "IfWeiXinInstalled" || methodName == "checkOpenPermission" || methodName == "InstallAPK");
            return pcRet is ReturnType ret ? ret : default(ReturnType);
        }

        /// <summary>The channel's sign-in, as its SDK gives it after the user signs in: the user id and a token that
        /// the channel's stand-in server issued for that user.</summary>
        public static string SignIn(string szUser)
        {
            return "{\"username\":\"" + szUser + "\",\"uid\":\"" + szUser + "\",\"token\":\"" + Issued("/channel/token?user=" + szUser) + "\"}";
        }

        /// <summary>What a sign-in server at that path of the stand-in servers issues (its answer's data).</summary>
        static string Issued(string szPath)
        {
            string szAnswer = new HttpClient().GetStringAsync(s_szServerURL + szPath).Result;
            return JsonDocument.Parse(szAnswer).RootElement.GetProperty("data").GetString();
        }

        void Answer(string szMethod, string szMessage, float fAfter)
        {
            GameObject pcListener = GameObject.Find(m_szListener);
            pcListener.GetComponent<MonoBehaviour>().StartCoroutine(Send(pcListener, szMethod, szMessage, fAfter));
        }

        internal static IEnumerator Send(GameObject pcListener, string szMethod, string szMessage, float fAfter)
        {
            yield return new WaitForSeconds(fAfter);
            pcListener.SendMessage(szMethod, szMessage);
        }
    }
}
