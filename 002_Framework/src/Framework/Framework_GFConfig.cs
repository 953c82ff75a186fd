using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;

namespace Framework
{
    /// <summary>
    /// Global framework configuration: socket server, HTTP back-end URLs, resource server,
    /// language and the theme of each model. Framework_Entry fills it at boot from the settings
    /// file shipped in the streaming assets (GFConfig.json), which also names the product.
    /// </summary>
    public static class Framework_GFConfig
    {
        public const string SETTINGSNAME = "GFConfig.json";

        public static string Language = "zh";

        public static string s_szDefaultTheme = "default";
        public static Dictionary<string, string> s_cModelThemeDic = new Dictionary<string, string>();

        public static string GameResServerUrl;

        public static string s_szServerURL;
        public static string s_szTestServerURL;
        public static uint s_un32ServerPort;

        public static string s_szHttpServerURL;
        public static string s_szServiceUrl;
        public static string s_szUploadHeadUrl;
        public static string s_szGetActiveListUrl;
        public static string s_szGetWXAppIDURl;
        public static string s_szGetShareInfoURL;
        public static string s_szWatchADUrl;
        public static string s_szAlipayPayUrl;
        public static string s_szQudaoSdkPayUrl;
        public static string s_szYYBSdkPayUrl;
        public static string s_szTGYInfoUrl;
        public static string s_szCouponSwapUrl;
        public static string s_szCouponRecordUrl;
        public static string s_szCouponItemUrl;

        /// <summary>
        /// Reads the settings file through a web request (the streaming assets are not plain files
        /// on every platform); finished gets false when it is missing or unreadable.
        /// </summary>
        internal static IEnumerator LoadSettings(Action<bool> finished)
        {
            UnityWebRequest webReq = UnityWebRequest.Get(Application.streamingAssetsPath + "/" + SETTINGSNAME);
            yield return webReq.SendWebRequest();
            bool bOk = webReq.error == null;
            if (bOk)
            {
                try
                {
                    ApplySettings(JsonMapper.ToObject(webReq.downloadHandler.text));
                }
                catch (Exception e)
                {
                    Debug.LogError("Framework_GFConfig settings error: " + e.Message);
                    bOk = false;
                }
            }
            finished?.Invoke(bOk);
        }

        /// <summary>
        /// The endpoints of the web back end hang off its base URL.
        /// </summary>
        static void ApplySettings(JsonData cData)
        {
            Framework_Entry.ProductID = (EProductID)Enum.Parse(typeof(EProductID), (string)cData["ProductID"]);
            Language = (string)cData["Language"];
            s_szDefaultTheme = (string)cData["DefaultTheme"];
            s_cModelThemeDic.Clear();
            foreach (string szModel in cData["Themes"].Keys)
            {
                s_cModelThemeDic[szModel] = (string)cData["Themes"][szModel];
            }
            s_szServerURL = (string)cData["ServerURL"];
            s_szTestServerURL = (string)cData["TestServerURL"];
            s_un32ServerPort = (uint)(int)cData["ServerPort"];
            GameResServerUrl = (string)cData["GameResServerUrl"];
            s_szHttpServerURL = (string)cData["HttpServerURL"];
            s_szServiceUrl = s_szHttpServerURL + "/service";
            s_szUploadHeadUrl = s_szHttpServerURL + "/uploadhead";
            s_szGetActiveListUrl = s_szHttpServerURL + "/activelist";
            s_szGetWXAppIDURl = s_szHttpServerURL + "/wxappid";
            s_szGetShareInfoURL = s_szHttpServerURL + "/shareinfo";
            s_szWatchADUrl = s_szHttpServerURL + "/watchad";
            s_szAlipayPayUrl = s_szHttpServerURL + "/alipay";
            s_szQudaoSdkPayUrl = s_szHttpServerURL + "/qudaopay";
            s_szYYBSdkPayUrl = s_szHttpServerURL + "/yybpay";
            s_szTGYInfoUrl = s_szHttpServerURL + "/tgyinfo";
            s_szCouponSwapUrl = s_szHttpServerURL + "/couponswap";
            s_szCouponRecordUrl = s_szHttpServerURL + "/couponrecord";
            s_szCouponItemUrl = s_szHttpServerURL + "/couponitem";
        }

        /// <summary>
        /// The theme part of a model's bundle names; models without an entry use the default.
        /// </summary>
        public static string GetModelThemeName(string pszModelName)
        {
            string szTheme;
            if (pszModelName != null && s_cModelThemeDic.TryGetValue(pszModelName, out szTheme))
            {
                return szTheme;
            }
            return s_szDefaultTheme;
        }
    }
}
