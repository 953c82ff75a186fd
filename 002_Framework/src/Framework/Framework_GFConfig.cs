using System.Collections.Generic;

namespace Framework
{
    /// <summary>
    /// Global framework configuration: socket server, HTTP back-end URLs, resource server,
    /// language and the theme of each model. The defaults point at 127.0.0.1; a settings file
    /// will fill them later.
    /// </summary>
    public static class Framework_GFConfig
    {
        public static string Language = "zh";

        public static string s_szDefaultTheme = "default";
        public static Dictionary<string, string> s_cModelThemeDic = new Dictionary<string, string>();

        public static string GameResServerUrl = "http://127.0.0.1:8080/res/";

        public static string s_szServerURL = "127.0.0.1";
        public static string s_szTestServerURL = "127.0.0.1";
        public static uint s_un32ServerPort = 9000;

        public static string s_szHttpServerURL = "http://127.0.0.1:8080";
        public static string s_szServiceUrl = s_szHttpServerURL + "/service";
        public static string s_szUploadHeadUrl = s_szHttpServerURL + "/uploadhead";
        public static string s_szGetActiveListUrl = s_szHttpServerURL + "/activelist";
        public static string s_szGetWXAppIDURl = s_szHttpServerURL + "/wxappid";
        public static string s_szGetShareInfoURL = s_szHttpServerURL + "/shareinfo";
        public static string s_szWatchADUrl = s_szHttpServerURL + "/watchad";
        public static string s_szAlipayPayUrl = s_szHttpServerURL + "/alipay";
        public static string s_szQudaoSdkPayUrl = s_szHttpServerURL + "/qudaopay";
        public static string s_szYYBSdkPayUrl = s_szHttpServerURL + "/yybpay";
        public static string s_szTGYInfoUrl = s_szHttpServerURL + "/tgyinfo";
        public static string s_szCouponSwapUrl = s_szHttpServerURL + "/couponswap";
        public static string s_szCouponRecordUrl = s_szHttpServerURL + "/couponrecord";
        public static string s_szCouponItemUrl = s_szHttpServerURL + "/couponitem";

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
