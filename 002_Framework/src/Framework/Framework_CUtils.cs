/*
 * Static helpers used across the game: QR-code sprites built with ZXing, lookups and resizing of
 * the scene's video and canvas objects, Unix-epoch time conversions, network and device queries,
 * number and rich-text formatting, XML deep copies and an embedded web view. The PlayerPrefs
 * section puts three static caches (int, double, string) in front of Unity's PlayerPrefs. Each
 * Save overload writes and flushes only when the cached value differs, and each Read overload
 * returns a cached value before it falls back to PlayerPrefs. The generic Read and Save forms
 * dispatch on T to those typed overloads. Several helpers look up scene objects by name, so they
 * need objects called MainCanvas, Common_VideoManager or upper_layer to exist.
 */
using UnityEngine;
using System;


using ZXing;
using ZXing.Common;
using System.Collections.Generic;
using ZXing.QrCode.Internal;
using System.IO;
using DG.Tweening;
using UnityEngine.UI;
using System.Xml.Serialization;
using System.Collections;

namespace Framework
{
    public class Framework_CUtils
    {

        // 获取平台信息
        public static RuntimePlatform GetPlatform()
        {
            // The result is the same on every device and does not query Application.platform.
            return RuntimePlatform.Android;
        }


        #region 二维码

        /// <summary>
        /// Nearest-neighbour resize: each output pixel copies the source pixel at its coordinates
        /// divided by ratio. With a 512x512 source and ratio 0.25 the result is 128x128, and output
        /// pixel (10,10) reads source pixel (40,40). A null texture gives null, and a ratio of zero
        /// or less returns the input texture unchanged. The result is not Apply'd, so its pixels
        /// are only in the CPU copy; that is enough for GetPixel readers such as CreateQRCode.
        /// </summary>
        public static Texture2D ScaleTexture(Texture2D tex, float ratio)
        {
            if (tex == null)
                return null;
            if (ratio <= 0)
                return tex;
            int width = (int)(tex.width * ratio);
            int height = (int)(tex.height * ratio);
            Texture2D result = new Texture2D(width, height, TextureFormat.RGBA32, false);
            for (int y = 0; y < result.height; y++)
            {
                for (int x = 0; x < result.width; x++)
                {
                    Color newColor = tex.GetPixel((int)(x * (1 / ratio)), (int)(y * (1 / ratio)));
                    result.SetPixel(x, y, newColor);
                }
            }
            return result;
        }

        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="content">内容</param>
        /// <param name="width">大小</param>
        /// <param name="height">高度</param>
        /// <param name="centerIcon">中心图标</param>
        public static Sprite CreateQRCode(string content, int width = 512, int height = 512, Texture2D centerIcon = null)
        {
            // On Android the icon is always drawn below, so a missing icon is replaced by the
            // "app" sprite shrunk to a quarter of its size. On other platforms a null icon is
            // never touched.
            if (centerIcon == null && Application.platform == RuntimePlatform.Android)
            {
                // 替换 ICON(图片大小可能会有问题,用资源的会好一些)
                centerIcon = ScaleTexture(Framework_GameModelMgr.Instance.LoadSprite("Framework", "app").texture, 0.25f);

            }
            MultiFormatWriter writer = new MultiFormatWriter();
            // UTF-8 lets non-ASCII content be encoded, the margin is one module of quiet zone, and
            // error correction H is the highest QR level, so the code can still be read after the
            // icon covers its centre.
            Dictionary<EncodeHintType, object> _hintType = new Dictionary<EncodeHintType, object>()
        { 
            {EncodeHintType.CHARACTER_SET, "UTF-8"},
            {EncodeHintType.MARGIN, 1},
            {EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.H},
        };
            BitMatrix bitMatrix = writer.encode(content, BarcodeFormat.QR_CODE, width, height, _hintType);
            int w = bitMatrix.Width;
            int h = bitMatrix.Height;
            Texture2D texture2D = new Texture2D(w, h);
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    // Set modules become black pixels and clear modules white, which gives a w by
                    // h image at the size ZXing returns for the requested width and height.
                    if (bitMatrix[y, x])
                        texture2D.SetPixel(x, y, Color.black);
                    else
                        texture2D.SetPixel(x, y, Color.white);
                }
            }

            // Overlays the icon centred on the code. With a 512 code and a 128 icon, the centre is
            // 256 and the half-size is 64, so pixels 192 through 320 on each axis are replaced.
            // Pixel (200,300) takes icon pixel (8,108).
            if (Application.platform == RuntimePlatform.Android)
            {
                // 中心图标
                int x_1 = texture2D.width / 2;
                int y_1 = texture2D.height / 2;
                int centerX = centerIcon.width / 2;
                int centerY = centerIcon.height / 2;
                int x_2 = 0;
                int y_2 = 0;
                for (int x = 0; x < h; x++)
                {
                    for (int y = 0; y < w; y++)
                    {
                        x_2 = x - x_1;
                        y_2 = y - y_1;

                        if (Mathf.Abs(x_2) <= centerX && Mathf.Abs(y_2) <= centerY)
                        {
                            // Shifting the offset from the code centre by the icon's half-size
                            // maps the overlay square onto the icon's own 0-based coordinates.
                            texture2D.SetPixel(x, y, centerIcon.GetPixel(x_2 + centerX, y_2 + centerY));
                        }
                    }
                }
            }

            texture2D.Apply();
            // Apply uploads the SetPixel changes to the GPU before the sprite is built. The pivot
            // Vector2.zero puts the sprite origin at its bottom-left corner.
            return Sprite.Create(texture2D, new Rect(0, 0, texture2D.width, texture2D.height), Vector2.zero);

        }

        #endregion


        #region 视频

        public static RectTransform GetVideoRectTransform()
        {

            // GameObject.Find sees only active objects, so this throws a NullReferenceException
            // when Common_VideoManager is missing or inactive.
            return GameObject.Find("Common_VideoManager").transform as RectTransform;
        }

        // video满屏
        public static void SetFullScreen(float width, float height)
        {
            GameObject cVideoUIManagerGo = GameObject.Find("Common_VideoManager");
            if (cVideoUIManagerGo == null)
            {
                Debug.LogError("<color=#ff0000>SetFullScreen() cVideoUIManagerGo is null</color>");
                return;
            }

            // Resets scale and position first, so the size set next fills the parent exactly and
            // is not offset or magnified.
            cVideoUIManagerGo.GetComponent<RectTransform>().localScale = Vector3.one;
            cVideoUIManagerGo.transform.localPosition = Vector3.zero;

            RectTransform paranRect = cVideoUIManagerGo.transform.parent as RectTransform;
            // The target size comes from the parent RectTransform's rect, so the video matches
            // whatever area its parent currently covers.
            cVideoUIManagerGo.GetComponent<RectTransform>().sizeDelta = new Vector2(paranRect.rect.width, paranRect.rect.height);
        }

        public static void HideVideoComponent(bool bShow)
        {
            // The lookup starts at the active parent upper_layer, and transform.Find then reaches
            // the video child even when it is inactive. GameObject.Find alone could not find an
            // inactive child to show it again.
            GameObject cVideoUIManagerGo = GameObject.Find("upper_layer");
            if (cVideoUIManagerGo == null)
            {
                Debug.LogError("<color=#ff0000>SetFullScreen() cVideoUIManagerGo is null</color>");
                return;
            }
            cVideoUIManagerGo.transform.Find("Common_VideoManager").gameObject.SetActive(bShow);
            return;
        }
        #endregion


        #region 计时器

        // 获取当前时间戳
        public static long GetCurrentTimeUnix()
        {
            // Subtracts 1970-01-01 converted to local time from local now, so the time-zone offset
            // cancels and the result is whole seconds since the Unix epoch, with the fraction
            // truncated.
            long cha = (long)(System.DateTime.Now - System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1))).TotalSeconds;
            return cha;
        }
        // 实例化一个物体
        public static GameObject Instantiate(GameObject go, Transform parent)
        {
            GameObject tempGo = UnityEngine.GameObject.Instantiate(go);
            // SetParent keeps the world position by default, so the local position and scale are
            // reset afterwards to place the copy at the parent's origin at unit scale.
            tempGo.transform.SetParent(parent);

            // 位置
            tempGo.transform.localPosition = Vector3.zero;
            tempGo.transform.localScale = Vector3.one;
            return tempGo;
        }

        public static long GetLocalTime()
        {
            // Milliseconds since the Unix epoch taken from UTC, unlike GetCurrentTimeUnix, which
            // returns seconds.
            return (new DateTimeOffset(DateTime.UtcNow)).ToUnixTimeMilliseconds();
        }

        #endregion


        #region 本地存储
        /// <summary>
        /// Caches of values already written, keyed by PlayerPrefs key. They fill only through the
        /// Save overloads and are never cleared, so a PlayerPrefs change made outside these helpers
        /// is hidden once its key is cached. The bool and int overloads share the int cache.
        /// </summary>
        static Dictionary<string, int> s_cPlayerPrefsIntDic = new Dictionary<string, int>();
        static Dictionary<string, double> s_cPlayerPrefsDoubleDic = new Dictionary<string, double>();
        static Dictionary<string, string> s_cPlayerPrefsStrDic = new Dictionary<string, string>();


        public static void SavePlayerPrefs(string szKey, bool val)
        {
            int iValue = val ? 1 : 0;
            bool bSave = true;
            // Writing is skipped when the cache already holds the same value, which avoids a
            // PlayerPrefs.Save disk flush for repeated saves. A new key always writes.
            if (s_cPlayerPrefsIntDic.ContainsKey(szKey))
            {
                if (s_cPlayerPrefsIntDic[szKey] == iValue)
                {
                    bSave = false;
                }
            }

            if (bSave)
            {
                s_cPlayerPrefsIntDic[szKey] = iValue;
                PlayerPrefs.SetInt(szKey, iValue);
                PlayerPrefs.Save();
            }
        }

        public static void SavePlayerPrefs(string szKey, int n32Value)
        {
            bool bSave = true;
            if (s_cPlayerPrefsIntDic.ContainsKey(szKey))
            {
                if (s_cPlayerPrefsIntDic[szKey] == n32Value)
                {
                    bSave = false;
                }
            }

            if (bSave)
            {
                s_cPlayerPrefsIntDic[szKey] = n32Value;
                PlayerPrefs.SetInt(szKey, n32Value);
                PlayerPrefs.Save();
            }

        }

        public static void SavePlayerPrefs(string szKey, double dValue)
        {
            bool bSave = true;
            if (s_cPlayerPrefsDoubleDic.ContainsKey(szKey))
            {
                if (s_cPlayerPrefsDoubleDic[szKey] == dValue)
                {
                    bSave = false;
                }
            }

            if (bSave)
            {
                s_cPlayerPrefsDoubleDic[szKey] = dValue;
                // PlayerPrefs stores only floats, so the disk copy loses precision, while the
                // cache keeps the full double for later compares.
                PlayerPrefs.SetFloat(szKey, (float)dValue);
                PlayerPrefs.Save();
            }
        }

        public static void SavePlayerPrefs(string key, string szValue)
        {
            bool bSave = true;
            if (s_cPlayerPrefsStrDic.ContainsKey(key))
            {
                if (s_cPlayerPrefsStrDic[key].Equals(szValue))
                {
                    bSave = false;
                }
            }

            if (bSave)
            {
                s_cPlayerPrefsStrDic[key] = szValue;
                PlayerPrefs.SetString(key, szValue);
                PlayerPrefs.Save();
            }
        }


        /// <summary>
        /// The bool default is mapped to 1 or 0 so it can pass through PlayerPrefs.GetInt. The
        /// stored int comes from the cache if the key is there, otherwise from PlayerPrefs.
        /// </summary>
        public static bool ReadPlayerPrefs(string szKey, bool bDefault = false)
        {
            int temp = 0;
            if (bDefault)
            {
                temp = 1;
            }

            if (s_cPlayerPrefsIntDic.ContainsKey(szKey))
            {
                temp = s_cPlayerPrefsIntDic[szKey];
            }
            else
            {
                temp = PlayerPrefs.GetInt(szKey, temp);
            }

            // Any positive stored int reads as true and zero or negative as false, so 2 gives true
            // and -1 gives false.
            if (temp <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// A cached value wins over PlayerPrefs. nDefaultValue applies only when the key is neither
        /// cached nor stored.
        /// </summary>
        public static int ReadPlayerPrefs(string szKey, int nDefaultValue = 0)
        {
            int bDefault = 0;
            if (s_cPlayerPrefsIntDic.ContainsKey(szKey))
            {
                bDefault = s_cPlayerPrefsIntDic[szKey];

            }
            else
            {
                bDefault = PlayerPrefs.GetInt(szKey, nDefaultValue);
            }
            return bDefault;
        }

        public static string ReadPlayerPrefs(string szKey, string szDefaultValue = null)
        {
            string szValue = null;
            if (s_cPlayerPrefsStrDic.ContainsKey(szKey))
            {
                szValue = s_cPlayerPrefsStrDic[szKey];
            }
            else
            {
                szValue = PlayerPrefs.GetString(szKey, szDefaultValue);
            }


            return szValue;
        }

        public static double ReadPlayerPrefs(string szKey, double bDefault = 0.0f)
        {
            double temp = 0;
            if (s_cPlayerPrefsIntDic.ContainsKey(szKey))
            {
                temp = s_cPlayerPrefsIntDic[szKey];

            }
            else
            {
                temp = PlayerPrefs.GetFloat(szKey, (float)bDefault);
            }
            return temp;
        }

        /// <summary>
        /// Generic forms of the overloads above, for hot-fix calls such as ReadPlayerPrefs&lt;bool&gt;(key)
        /// and SavePlayerPrefs(key, defaultvalue: true); other number types go through the double
        /// overload, as they would without these.
        /// </summary>
        public static T ReadPlayerPrefs<T>(string szKey, T defaultvalue = default(T))
        {
            object oValue = defaultvalue;
            if (typeof(T) == typeof(bool))
            {
                oValue = ReadPlayerPrefs(szKey, (bool)oValue);
            }
            else if (typeof(T) == typeof(int))
            {
                oValue = ReadPlayerPrefs(szKey, (int)oValue);
            }
            else if (typeof(T) == typeof(string))
            {
                oValue = ReadPlayerPrefs(szKey, (string)oValue);
            }
            else
            {
                // Types other than bool, int and string are read through the double overload and
                // converted back with Convert.ChangeType. For T = float and a default of 1.5f, the
                // call reads a double with a default of 1.5 and returns it as a float.
                oValue = Convert.ChangeType(ReadPlayerPrefs(szKey, Convert.ToDouble(oValue)), typeof(T));
            }
            return (T)oValue;
        }

        public static void SavePlayerPrefs<T>(string szKey, T defaultvalue)
        {
            object oValue = defaultvalue;
            if (typeof(T) == typeof(bool))
            {
                SavePlayerPrefs(szKey, (bool)oValue);
            }
            else if (typeof(T) == typeof(int))
            {
                SavePlayerPrefs(szKey, (int)oValue);
            }
            else if (typeof(T) == typeof(string))
            {
                SavePlayerPrefs(szKey, (string)oValue);
            }
            else
            {
                SavePlayerPrefs(szKey, Convert.ToDouble(oValue));
            }
        }

        // 保存模式名
        public static void SaveBJLCurrentModeName(string key, string name)
        {
            SavePlayerPrefs(key, name);
        }

        public static string GetBJLCurrentModeName(string key)
        {
            return ReadPlayerPrefs(key, (string)null);
        }

        /// <summary>
        /// Reads PlayerPrefs directly and skips the cache. Only a stored value of exactly 1 is
        /// true, whereas ReadPlayerPrefs for bool treats any positive value as true.
        /// </summary>
        public static bool ReadStatus(string name, bool defaultVal = false)
        {
            return PlayerPrefs.GetInt(name, defaultVal ? 1 : 0) == 1;
        }
        public static int ReadCountStatus(string zsName)
        {
            // GetInt returns 0 for a missing key, so a missing or zero count becomes 1 and is
            // written back with SetInt. PlayerPrefs.Save is not called here.
            int coutdts = PlayerPrefs.GetInt(zsName);
            if (coutdts == 0)
            {
                coutdts = 1;
                PlayerPrefs.SetInt(zsName, coutdts);
            }

            return coutdts;
        }

        #endregion

        #region Time

        /// <summary>
        /// 时间戳value 转int时间
        /// </summary>
        /// <param name="n64TimeStamp"></param>
        /// <returns></returns>
        public static DateTime GetDateTime(long n64TimeStamp)
        {
            DateTime dt = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0));
            // The timestamp is in milliseconds. Integer division by 1000 drops the sub-second
            // part, so 1500 adds 1 second to the local-time epoch.
            dt = dt.AddSeconds((n64TimeStamp / 1000));
            return dt;
        }

        /// <summary>
        /// datetime.today 转换为毫秒
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static long GetDateMilliseconds(DateTime cDateTime)
        {
            // The inverse of GetDateTime: the span from the local-time epoch to cDateTime, in
            // whole milliseconds.
            DateTime d1 = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0));
            TimeSpan ts = cDateTime - d1;
            return (long)(ts.TotalMilliseconds);
        }
        #endregion

        #region 网络

        /// <summary>
        /// Reports only whether the device has a network route. It does not test whether any server
        /// can be reached.
        /// </summary>
        public static bool NetAvailable
        {
            // 是否有网络
            get { return Application.internetReachability != NetworkReachability.NotReachable; }
        }

        public static bool IsWifi
        {
            // 是否是无线
            get
            {
                // ReachableViaLocalAreaNetwork covers Wi-Fi and cable connections, so carrier data
                // counts as false.
                return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
            }
        }

        #endregion


        /// <summary>
        /// 设置钱的表达模式,保留两位小数。同时不进位
        /// </summary>
        public static string SetFormatGoldNumber(double dNumber)
        {
            // "{0:N}" rounds to two decimals and adds group separators, so positive amounts are
            // lowered by 0.005 first to make the rounding act as truncation. For example, 1.239
            // becomes 1.234, which gives "1.23". Zero and negative values are rounded normally.
            return string.Format("{0:N}", dNumber > 0 ? dNumber - 0.005 : dNumber);
        }

        /// <summary>
        /// A coroutine that must be started with StartCoroutine on an active MonoBehaviour.
        /// WaitForSeconds uses scaled time, so the action waits longer when Time.timeScale is
        /// lowered and never runs while it is 0.
        /// </summary>
        public static IEnumerator DelatTimeFunc(float fDelayTime,Action cAction)
        {
            yield return new WaitForSeconds(fDelayTime);
            cAction();
        }

        #region 游戏分辨大小的自适应


        /// <summary>
        /// 获取屏幕尺寸
        /// </summary>
        /// <returns>The screen size.</returns>
        public static Vector2 GetScreenSize()
        {
            return new Vector2(Screen.width, Screen.height);
        }

        /// <summary>
        /// 获取UI尺寸
        /// </summary>
        /// <returns>The canvas size.</returns>
        public static Vector2 GetCanvasSize()
        {
            Vector2 uiSize = new Vector2();
            // The size is the MainCanvas RectTransform's rect in canvas units, which can differ
            // from the pixel size that GetScreenSize returns.
            RectTransform uiRectTrans = GetCanvasTrans().GetComponent<RectTransform>();
            uiSize = uiRectTrans.rect.size;
            return uiSize;
        }


        /// <summary>
        /// Returns null and logs an error when no active object named MainCanvas exists, so callers
        /// have to handle a null result.
        /// </summary>
        public static Transform GetCanvasTrans()
        {
            Transform newTransform = null;
            GameObject uiobj = GameObject.Find("MainCanvas");

            if (uiobj == null)
            {
                Debug.LogError("[UIMgr] not found MainCanvas in current scene !!!");
            }
            else
            {
                newTransform = uiobj.transform;
            }

            return newTransform;
        }

        #endregion
        public static string GetDeviceID()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        public static int GetDeviceType()
        {
            // The editor returns the same code as an Android device.
            if (Application.isEditor)
                return 4;
            int value = -1;
            if (Application.platform == RuntimePlatform.WebGLPlayer)
            {
                value = 1;
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                value = 3;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                value = 4;
            }
            else
            {
                value = 5;
            }
            return value;
        }

        public static string GetDeviceModel()
        {
            return SystemInfo.deviceModel;
        }




        #region CSHARP Tools



        /// <summary>
        /// long转日期格式
        /// </summary>
        /// <param name="n64ServerNowTime"></param>
        /// <returns></returns>
        public static DateTime LongToDate(long n64ServerNowTime)
        {
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The argument is in milliseconds since the UTC epoch, and the result is converted to
            // the device's local time zone.
            return startTime.AddMilliseconds(n64ServerNowTime).ToLocalTime();
        }


        /// <summary>
        /// 打开内部webiew
        /// </summary>
        /// <param name="HttpUrl"></param>
        public static void WebViewShow(string HttpUrl)
        {
            GameObject gameObject = new GameObject("UniWebView");
            UniWebView webView = gameObject.AddComponent<UniWebView>();
            // Clears the web cache before loading, so each opening fetches the page again.
            webView.CleanCache();
            // The frame covers the whole screen in screen pixels.
            webView.Frame = new Rect(0, 0, Screen.width, Screen.height);

            webView.Load(HttpUrl);
            webView.Show();
            webView.OnPageFinished += (view, statusCode, url) =>
            {
                if (statusCode == 200)
                {
                    Debug.Log("webview loading success");
                    return;
                }
                else
                {
                    Debug.LogError("webview loading error,code:" + statusCode + " url:" + url);
                    return;
                }
            };
            // Runs when the view asks to close, for example after a back action. It destroys the
            // component and returns true to allow the close.
            webView.OnShouldClose += (view) =>
            {
                Debug.Log("webview close");
                WebViewClose(webView);
                return true;
            };
            // The page can close the view itself by sending a message whose path is "status" and
            // whose action argument is "close".
            webView.OnMessageReceived += (view, message) =>
            {
                if (message.Path.Equals("status"))
                {
                    if (message.Args["action"] == "close")
                    {
                        WebViewClose(webView);
                    }
                }
            };
        }

        /// <summary>
        /// 关闭webiew
        /// </summary>
        /// <param name="webView"></param>
        public static void WebViewClose(UniWebView webView)
        {
            // Destroys only the UniWebView component. The "UniWebView" GameObject created in
            // WebViewShow stays in the scene.
            GameObject.Destroy(webView);
            webView = null;
        }

        public static bool IsSpecialScale()
        {
            float height = (float)Screen.width / Screen.height;
            // Tests whether the width-to-height ratio is wider than 16:9 (about 1.778). 2340x1080
            // gives 2.17 and returns true, while 1920x1080 gives 1.778 and returns false.
            return height > 1.78;
        }




        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <typeparam name="T">泛型类型</typeparam>
        /// <param name="obj">要拷贝的对象</param>
        /// <returns>拷贝出来的新对象</returns>
        public static T DeepCopy<T>(T obj)
        {
            object retval;
            using (MemoryStream ms = new MemoryStream())
            {
                // Copies by an XML round-trip, so only what XmlSerializer handles is copied:
                // public read/write fields and properties of a type with a public parameterless
                // constructor.
                XmlSerializer xml = new XmlSerializer(typeof(T));
                //序列化成流
                xml.Serialize(ms, obj);
                ms.Seek(0, SeekOrigin.Begin);
                //反序列化成对象
                retval = xml.Deserialize(ms);
                ms.Close();
            }
            return (T)retval;
        }


        /// <summary>
        /// 获取real屏幕宽度
        /// </summary>
        /// <returns></returns>
        public static float RealScreenWidth()
        {
            // Multiplies the width by the height's ratio to 1080. A 2340x1080 screen gives 2340,
            // and 1170x540 gives 585.
            return (UnityEngine.Screen.height / 1080f) * UnityEngine.Screen.width;
        }

        /// <summary>
        /// 将大额数值转换为中文文本显示
        /// </summary>
        public static string BIgNumberToZHStr(long number, bool floatA = true)
        {
            string numStr = number.ToString();
            if (floatA)
            {
                if (number >= 100000000)
                {
                    // Hundreds of millions get one decimal: 123456789 gives "1.2亿".
                    numStr = (number * 1.0f / 100000000).ToString("F1") + "亿";
                }
                else if (number >= 1000000)
                {
                    // From one million up to 100 million, integer division drops the fraction:
                    // 2560000 gives "256万".
                    numStr = (number / 10000).ToString() + "万";
                }
                else if (number >= 100000)
                {
                    // From 100000 up to one million, one decimal is kept: 150000 gives "15.0万".
                    // Smaller numbers stay as plain digits.
                    numStr = (number * 1.0f / 10000).ToString("F1") + "万";
                }
            }
            else
            {
                if (number >= 100000000)
                {
                    // Without decimals the unit is chosen from 10000 upward and the fraction is
                    // dropped: 25000 gives "2万" and 350000000 gives "3亿".
                    numStr = (number / 100000000).ToString() + "亿";
                }
                else if (number >= 10000)
                {
                    numStr = (number / 10000).ToString() + "万";
                }
            }
            return numStr;
        }
        #endregion




        #region 文字颜色
        public static string GetColorStr_Red(string szMsg)
        {
            // Wraps the text in a Unity rich-text color tag with an RGBA hex value. It shows as
            // colored only where rich text is enabled, as in the Unity console and UI Text.
            return "<color=" + "#ff0000ff>" + szMsg + "</color>";
        }

        public static string GetColorStr_Green(string szMsg)
        {
            return "<color=" + "#00ff00ff>" + szMsg + "</color>";
        }

        public static string GetColorStr_Blue(string szMsg)
        {
            return "<color=" + "#0000ffff>" + szMsg + "</color>";
        }

        public static string GetColorStr_Yellow(string szMsg)
        {
            return "<color=" + "#ffff00ff>" + szMsg + "</color>";
        }

        public static string GetColorStr_Purple(string szMsg)
        {
            return "<color=" + "#800080ff>" + szMsg + "</color>";
        }

        public static string GetColorStr_Cyan(string szMsg)
        {
            return "<color=" + "#00FFFFff>" + szMsg + "</color>";
        }

        public static string GetColorStr_Orange(string szMsg)
        {
            return "<color=" + "#FFA500ff>" + szMsg + "</color>";
        }

        public static string GetColorStr_Pink(string szMsg)
        {
            return "<color=" + "#FF1493ff>" + szMsg + "</color>";
        }


        #endregion
    }
}
