/*
 * Bridges game code to Java methods on the current Android activity through Unity's
 * AndroidJavaObject interop. Every public method except ScaleTexture and CaptureScreen repeats the
 * same lazy setup: on its first call it fetches the static currentActivity from
 * com.unity3d.player.UnityPlayer into m_pcJO and sets m_bInited, then, on Android only, invokes a
 * Java method by name with its arguments. Off Android those calls do nothing, and the
 * value-returning ones return fixed defaults. ScaleTexture and CaptureScreen instead write PNG
 * files under persistentDataPath and return their paths, and the texture from CaptureScreen can be
 * fed into ScaleTexture.
 */
using UnityEngine;
using System.IO;

namespace Framework
{
    /// <summary>
    /// Static only, so the two fields below are shared by every caller for the life of the process,
    /// and any method may be called first.
    /// </summary>
    public class GameFramework_ECCMgr
    {
        /// <summary>
        /// Set true by whichever bridge method runs first, on every platform, so the activity
        /// lookup happens at most once; off Android it becomes true while m_pcJO stays null, which
        /// causes no call only because every use of m_pcJO sits behind its own Android check.
        /// </summary>
        private static bool m_bInited = false;
        /// <summary>
        /// Cached Java activity that every Java call goes through; once m_bInited is true it is
        /// never fetched again.
        /// </summary>
        private static AndroidJavaObject m_pcJO;

        public static void RegAgreeMent()
        {
            // Lazy setup repeated in every bridge method: the platform test sits inside the flag
            // test, so a first call on a non-Android platform still marks setup as done without
            // fetching anything.
            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    // UnityPlayer's static currentActivity field holds the running Android
                    // activity; fetching it here means callers need no separate init step before
                    // using any bridge method.
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            // The platform is tested again instead of m_pcJO, because m_pcJO is only assigned on
            // Android.
            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("AgreeMent");
            }
        }

        /// <summary>
        /// Returns the int from the Java method ObtainWifiInfo; off Android it returns 0, so
        /// callers cannot tell a real 0 from an unsupported platform.
        /// </summary>
        public static int GetObtainWifiInfo()
        {
            int iRet = 0;

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                iRet = m_pcJO.Call<int>("ObtainWifiInfo");
            }

            return iRet;            
        }

        // 相册
        public static void openAlbum()
        {
            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                // Passes persistentDataPath as the only argument, the same directory in which
                // ScaleTexture and CaptureScreen write their PNG files.
                m_pcJO.Call("openAlbum", Application.persistentDataPath);
            }
        }

        // camera
        public static void openCamera()
        {
            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                // Same argument as openAlbum: the app's persistentDataPath string.
                m_pcJO.Call("openCamera", Application.persistentDataPath);
            }
        }

        /// <summary>
        /// Off Android returns 0; on Android returns whatever int the Java method of the same name
        /// gives, with no range check here.
        /// </summary>
        public static int GetNetSingleStrength()
        {
            int iRet = 0;

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                iRet = m_pcJO.Call<int>("GetNetSingleStrength");
            }

            return iRet;
        }

        /// <summary>
        /// Returns the Java float unchanged, or 0f off Android.
        /// </summary>
        public static float GetBatteryLevel()
        {
            float fRet = 0f;

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                fRet = m_pcJO.Call<float>("GetBatteryLevel");
            }

            return fRet;
        }

        /// <summary>
        /// Returns false off Android; on Android the Java boolean is passed back as is.
        /// </summary>
        public static bool IfWeiXinInstalled()
        {
            bool bRet = false;

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                bRet = m_pcJO.Call<bool>("IfWeiXinInstalled");
            }

            return bRet;
        }

        // UnityPlugin注册消息接受回调
        public static void UnityPlugin_Registe(string pszMessageObjName)
        {
            Debug.Log("UnityPlugin_Registe() pszMessageObjName:" + pszMessageObjName);

            if(m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                // pszMessageObjName is forwarded unchanged to RegisteToUnityPlugin, including a
                // null value; it is logged first.
                m_pcJO.Call("RegisteToUnityPlugin", pszMessageObjName);
            }
        }

        public static void WeiXin_Registe(string pszAppID)
        {
            // The app ID is written to the device log before being forwarded.
            Debug.Log("WeiXin_Registe() pszAppID:" + pszAppID);

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("WeiXin_Registe", pszAppID);
            }
        }

        /// <summary>
        /// The Java method is named WeiXin_Xcx rather than after this method; arguments keep their
        /// order, Appid then Path.
        /// </summary>
        public static void Open_Weixin_Xcx(string Appid, string Path) 
        {
            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("WeiXin_Xcx", Appid, Path);
            }
        }

        /// <summary>
        /// Invokes the Java method loadVideo, whose name differs from this method's.
        /// </summary>
        public static void oppo_video()
        {
            Debug.Log("oppo_video()");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("loadVideo");
            }
        }

        /// <summary>
        /// Invokes the Java method AutoYSDKLogin with no arguments.
        /// </summary>
        public static void ysdk_AutoLogin()
        {
            Debug.Log("ysdk_AutoLogin()");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("AutoYSDKLogin");
            }
        }

        /// <summary>
        /// Invokes the Java method QQ_Login with no arguments.
        /// </summary>
        public static void ysdkQQ_Login()
        {
            Debug.Log("ysdkQQ_Login()");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("QQ_Login");
            }
        }

        public static void WeiXin_LoginYSDK()
        {
            Debug.Log("WeiXin_LoginYSDK()");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("WeiXin_LoginYSDK");
            }
        }

        /// <summary>
        /// Invokes the Java method named plainly login.
        /// </summary>
        public static void qudao_login()
        {
            Debug.Log("qudao_Login()");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("login");
            }
        }

        public static void qudao_exit()
        {
            Debug.Log("qudao_exit()");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                // The call form depends on the build's application identifier: two specific
                // identifiers go through the overload given an explicit null argument list, every
                // other identifier calls exit with no arguments.
                if (Application.identifier == "com.norlanix.dalnotix.aligames" || Application.identifier == "com.norlanix.mivozo.baidu")
                {
                    m_pcJO.Call("exit", null);
                }
                else
                {
                    m_pcJO.Call("exit");
                }
            }
        }

        /// <summary>
        /// Invokes the Java method checkPay, not a method named after this one.
        /// </summary>
        public static void checkHuaweiIAP()
        {
            Debug.Log("checkHuaweiIAP()");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("checkPay");
            }
        }

        //支付宝支付
        public static void AliPay(string www)
        {
            Debug.Log("AliPay Start()");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                // www is the sole string argument to Alipay_Pay; nothing here checks or encodes
                // it.
                m_pcJO.Call("Alipay_Pay", www);
            }
        }

        /// <summary>
        /// money goes to doPay as a Java int and payid as a string, in that order.
        /// </summary>
        public static void OtherQudaoPay(int money, string payid)
        {
            Debug.Log("OtherQudaoPay()");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("doPay", money, payid);
            }
        }

        public static void WeiXin_Login()
        {
            Debug.Log("WeiXin_Login()");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("WeiXin_Login");
            }
        }

        /// <summary>微信分享</summary>
        /// <param name="pszTitle">标题</param>
        /// <param name="pszContent">内容</param>
        /// <param name="pszThumbImagePath">略缩图路径</param>
        /// <param name="pszURL">分享跳转URL</param>
        public static void WeiXin_Share(EShareType          eShareType, 
                                        string              pszTitle,
                                        string              pszContent, 
                                        string              pszThumbImagePath = null, 
                                        string              pszURL = null, 
                                        EShareTarget        eShareTarget = EShareTarget.Session)
        {
            Debug.Log("GameFramework_ECCMgr.WeiXin_Share() step1");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                // Both enums are cast to their underlying int values, so the Java side receives
                // plain numbers that must agree with EShareType and EShareTarget; omitted optional
                // strings arrive as null and the target defaults to Session.
                m_pcJO.Call("WeiXin_Share", (int)eShareType, pszTitle, pszContent, pszThumbImagePath, pszURL, (int)eShareTarget);
            }
        }

        /// <summary>
        /// Sends three ints in the order money, number, userid.
        /// </summary>
        public static void YYb_Pay(int money, int number, int userid)
        {
            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("YYb_Pay", money, number, userid);
            }
        }

        /// <summary>
        /// Invokes the Java method change_user.
        /// </summary>
        public static void qudao_changeuser()
        {
            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("change_user");
            }
        }

        /// <summary>
        /// Invokes the Java method letUserLogout.
        /// </summary>
        public static void YYB_Logout()
        {
            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("letUserLogout");
            }
        }

        //微信支付
        public static void WeiXin_Pay(string pszAppID,
                                      string pszPartnerId,      // 微信支付分配的商户号
                                      string szPrepayId,        // 微信返回的支付交易会话ID
                                      string pszNonceStr,       // 随机字符串，不长于32位
                                      string pszTimeStamp,      // 时间戳
                                      string pszPackage,        // 商家根据财付通文档填写的数据和签名
                                      string pszSign)
        {
            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                // The arguments reach Java in the order app ID, partner ID, prepay ID, package,
                // nonce, timestamp, sign, so pszPackage is fourth although it is the sixth
                // parameter here; the Java method's parameter order must match this call, not this
                // method's signature.
                m_pcJO.Call("WeiXin_Pay", pszAppID, pszPartnerId, szPrepayId, pszPackage, pszNonceStr, pszTimeStamp, pszSign);
            }            
        }


        /// <summary>
        /// Resamples any texture to 256x128 and saves it as a PNG; the source must be CPU-readable
        /// for GetPixelBilinear, which holds for the texture that CaptureScreen creates.
        /// </summary>
        public static string ScaleTexture(Texture2D texture2D)
        {
            // The output size is fixed regardless of the input's aspect ratio, so a 1920x1080
            // capture is squeezed from 16:9 to 2:1.
            Texture2D texSource = new Texture2D(256, 128, TextureFormat.ARGB32, false);
            string pszPath = Application.persistentDataPath + "/" + "ScaleScreenShot" + ".png";
            Color newColor;

            int dstWith = texSource.width;
            int dstHeight = texSource.height;

            // Rows map to v and columns to u, both starting at 0 at the bottom left, matching
            // SetPixel's coordinate origin.
            for (int i = 0; i < dstHeight; ++i)
            {
                for (int j = 0; j < dstWith; ++j)
                {
                    // Coordinates are j/256 and i/128, so column 0 samples u=0, column 128 samples
                    // u=0.5 and the last column 255 samples u≈0.996; bilinear sampling blends the
                    // nearest source pixels, and u=1 is never sampled exactly.
                    newColor = texture2D.GetPixelBilinear((float)j / (float)dstWith, (float)i / (float)dstHeight);
                    texSource.SetPixel(j, i, newColor);
                }
            }

            // Apply commits the SetPixel writes to the texture before encoding.
            texSource.Apply();

            byte[] ImageData = texSource.EncodeToPNG();
            // The file name is fixed, so each call overwrites the previous scaled image; the full
            // path is returned.
            File.WriteAllBytes(pszPath, ImageData);

            return pszPath;
        }

        /// <summary>
        /// Copies the whole screen into a new texture and writes it to ScreenShot.png, handing the
        /// texture back through the out parameter so ScaleTexture can use it without reloading the
        /// file.
        /// </summary>
        public static string CaptureScreen(out Texture2D texture2D)
        {
            // RGB24 has no alpha channel, so the saved screenshot is fully opaque.
            texture2D = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            // ReadPixels copies the Screen.width by Screen.height rectangle from the currently
            // active render target, starting at the texture's origin.
            texture2D.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);

            string szScreenShotName = Application.persistentDataPath + "/" + "ScreenShot" + ".png";
            byte[] ImageData = texture2D.EncodeToPNG();
            // The fixed name means each capture overwrites the previous one.
            File.WriteAllBytes(szScreenShotName, ImageData);

            return szScreenShotName;
        }

        /// <summary>
        /// Forwards content to copyTextToClipboard; apart from extra log lines it follows the same
        /// lazy setup as the other bridge methods.
        /// </summary>
        public static void DoCopyTextToClipboard(string content)
        {
            Debug.Log("jalnevan->DoCopyTextToClipboard");
            if(m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    Debug.Log("jalnevan->Application.platform1" + Application.platform);
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");      
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                    Debug.Log("jalnevan->Android1");
                }
   
                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                Debug.Log("jalnevan->Application.platform2" + Application.platform);
                Debug.Log("valneria_>Android3");
                m_pcJO.Call("copyTextToClipboard", content);
                Debug.Log("jalnevan->Android2");
            }
        }

        /// <summary>
        /// Invokes TPNSUnRegister with no arguments.
        /// </summary>
        public static void TPNSUnRegister()
        {
            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("TPNSUnRegister");
            }
        }


        /// <summary>
        /// The uint user ID is converted with ToString before the call, so Java receives a decimal
        /// string; for example 42 arrives as "42".
        /// </summary>
        public static void TPNSRegister(uint userid)
        {
            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("TPNSRegister", userid.ToString());
            }
        }

        /// <summary>
        /// Invokes RegOppoNotification with no arguments.
        /// </summary>
        public static void RegOppoNotification()
        {
            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("RegOppoNotification");
            }
        }

        /// <summary>
        /// Invokes OpenPushPermission with no arguments.
        /// </summary>
        public static void OpenPushPermission()
        {
            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                m_pcJO.Call("OpenPushPermission");
            }
        }

        public static bool checkOpenPermission()
        {
            // Unlike the other queries, the fallback is true, so off Android callers see the
            // permission as granted.
            bool iRet = true;

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                iRet = m_pcJO.Call<bool>("checkOpenPermission");
            }

            return iRet;
        }

        /// <summary>获取唤醒字符串</summary>
        public static string GetWakeupString()
        {
            // Stays null off Android; on Android the string returned by the Java method is passed
            // back unchanged.
            string pszRet = null;

            Debug.Log("GameFramework_ECCMgr.GetWakeupStr()");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    Debug.Log("jalnevan->Application.platform1" + Application.platform);
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                    Debug.Log("jalnevan->Android1");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                Debug.Log("GameFramework_ECCMgr.GetWakeupString() in android step1 pszObjName:");
                pszRet = m_pcJO.Call<string>("GetWakeupString");
                Debug.Log("sGameFramework_ECCMgr.GetWakeupString() in android step2");
            }

            return pszRet;
        }

        /// <summary>拉起应用或文本页面</summary>
        /// <param name="pszUri"> 应用包名</param>
        /// <param name="pszPara">1. 拉取应用传入应用的包名，如同时传入了path将会根据path打开当前应用的二级路由；
        ///                       2. 拉取指定的文本页面传入文本的uri，其中当pszUri为web路由时，会打开web页面，为intent路由时打开native页面，为deeplink时同时有对应应用拉起并走对应应用的二级路由；
        ///                       3. 当需要传入参数时，需要将参数键值对拼接成key=value&key=value...的形式传递给path。</param>
        public static void Wakeup(string pszUri, string pszPara)
        {
            Debug.Log("GameFramework_ECCMgr.Wakeup()");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    Debug.Log("jalnevan->Application.platform1" + Application.platform);
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                    Debug.Log("jalnevan->Android1");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                Debug.Log("GameFramework_ECCMgr.Wakeup() in android step1 pszUri:" + pszUri);
                // pszUri and pszPara go to the Java method in that order; only pszUri is logged.
                m_pcJO.Call("Wakeup", pszUri, pszPara);
                Debug.Log("sGameFramework_ECCMgr.Wakeup() in android step2");
            }
        }

        /// <summary>拨打客服电话</summary>
        public static void CallPhone(string pszNumber)
        {
            Debug.Log("GameFramework_ECCMgr.CallPhone()");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                Debug.Log("GameFramework_ECCMgr.CallPhone() in android step1 pszNumber:" + pszNumber);
                // The number is logged and forwarded as a string with no formatting or checks
                // here.
                m_pcJO.Call("CallPhone", pszNumber);
                Debug.Log("sGameFramework_ECCMgr.CallPhone() in android step2");
            }
        }

        /// <summary>安装apk</summary>
        public static void InstallAPK(string pszPath)
        {
            Debug.Log("GameFramework_ECCMgr.InstallAPK()");

            if (m_bInited == false)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    m_pcJO = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }

                m_bInited = true;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                Debug.Log("GameFramework_ECCMgr.InstallAPK() in android step1 pszPath:" + pszPath);
                // The boolean that the Java method returns is discarded, so callers get no success
                // or failure signal from this method.
                m_pcJO.Call<bool>("InstallAPK", pszPath);
                Debug.Log("sGameFramework_ECCMgr.InstallAPK() in android step2");
            }
        }
    }
}
