/*
 * Shows a share panel that sends either the game plaza or a gameplay screenshot to WeChat friends
 * or the WeChat timeline, and logs each share to analytics. On Start it downloads a thumbnail and
 * a share image from URLs in GamePlaza_MainLogic.Instance.pcJsonData and saves both as PNG files
 * under persistentDataPath. The plaza-state share handlers later pass those files to
 * GameFramework_ECCMgr.WeiXin_Share. Outside the plaza state, a share button instead runs the
 * Screenshot coroutine, which hides the panel, captures the screen into a PNG and shows it in a
 * preview frame. That frame's confirm button is rewired to share the captured file. The escape
 * listener is added and removed through a flag, so repeated enable and disable calls register it
 * only once.
 */
using Common.Logic;
using Common.Present;
using Framework;
using GamePlaza.Logic;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Umeng;


namespace GamePlaza.Present
{
    public class GamePlaza_SharePanel : Common_UIWindowBase
    {
        /// <summary>
        /// Set through PositionStr and not read anywhere else in this class.
        /// </summary>
        private string m_pcPositionStr;
        private Image m_pcAPPImage;
        /// <summary>
        /// Preview frame for a captured screenshot, hidden again by OnClick_ScreenshotExitBtn.
        /// </summary>
        private Image m_pcScreenshotKuang;
        private Image m_pcScreenshotImage;

        /// <summary>
        /// Confirm button inside the preview frame. Each gameplay-state share replaces its
        /// listener, so a press sends to whichever target was chosen last.
        /// </summary>
        private Button m_pcScreenshotShareBtn;
        private Button m_pcScreenshotExitBtn;

        private Button m_pcExitBtn;
        private Button m_pcWXShareBtn;
        private Button m_pcWXShareCircleBtn;
        private Button m_pcQQShareBtn;
        private Button m_pcQQKongJianShareBtn;

        /// <summary>
        /// Holds the exit and share buttons. It is hidden while a screenshot is taken and shown
        /// again when the preview closes.
        /// </summary>
        private Transform m_pcTransparentBg;

        private string m_pcFilename;

        /// <summary>
        /// Path of the last screenshot written by Screenshot, which OnClick_ScreenshotExitBtn
        /// deletes.
        /// </summary>
        private string ScreenFilename;

        /// <summary>
        /// True while the escape listener is registered, so adding or removing it twice in a row
        /// has no extra effect.
        /// </summary>
        private bool m_bIfListenerAdd;

        private Texture2D m_pcQRCode;

        private string m_pcShareURL;

        /// <summary>
        /// Screen-sized RGB24 buffer that ReadPixels refills on every capture. It is created in
        /// Start using the screen size at that moment.
        /// </summary>
        private Texture2D m_pcScreenshotTexture2D;
        private Texture2D m_pcShowTexture2D;

        /// <summary>
        /// Full-screen rect taken in Awake; ReadPixels reads it from the origin.
        /// </summary>
        private Rect m_pcRect;

        /// <summary>
        /// Current user, whose GameUserState picks plaza-state or gameplay-state sharing.
        /// </summary>
        private Common_User SeleGameUser { get { return Common_MainLogic.SelfUser; } }

        public string PositionStr 
        {
            get { return m_pcPositionStr; }
            set { m_pcPositionStr = value; }
        }

        /// <summary>
        /// Caches child UI by hierarchy path and wires the button clicks. Each path must exist in
        /// the prefab, or Find returns null and GetComponent throws.
        /// </summary>
        void Awake()
        {
            m_pcAPPImage = transform.Find("APPImage").GetComponent<Image>();
            m_pcScreenshotKuang = transform.Find("ScreenshotKuang").GetComponent<Image>();
            m_pcScreenshotImage = transform.Find("ScreenshotKuang/ScreenshotImage").GetComponent<Image>();
            m_pcScreenshotShareBtn = transform.Find("ScreenshotKuang/QueDingBtn").GetComponent<Button>();
            m_pcTransparentBg = transform.Find("TransparentBg");
            m_pcExitBtn = transform.Find("TransparentBg/ExitBtn").GetComponent<Button>();
            m_pcExitBtn.onClick.AddListener(() => { OnClick_BackBtn(); });
            m_pcWXShareBtn = transform.Find("TransparentBg/WXShareBtn").GetComponent<Button>();
            m_pcWXShareBtn.onClick.AddListener(() => 
            {
                OnClick_WXShareBtn();
            });
            m_pcWXShareCircleBtn = transform.Find("TransparentBg/WXCircleShareBtn").GetComponent<Button>();
            m_pcWXShareCircleBtn.onClick.AddListener(() =>
            {
                OnClick_WXCircleShareBtn();
            });
            m_pcScreenshotExitBtn = transform.Find("ScreenshotKuang/ScreenshotExitBtn").GetComponent<Button>();
            m_pcScreenshotExitBtn.onClick.AddListener(() => { OnClick_ScreenshotExitBtn(); });
            m_pcRect = new Rect(0,0, Screen.width, Screen.height);
        }
        /// <summary>
        /// OnEnable runs before Start, so the listener check here usually does nothing.
        /// ThumbnailToString starts the downloads that a plaza-state share later expects to find on
        /// disk.
        /// </summary>
        private void Start()
        {
            CheckAddGameEventListener();
            m_pcScreenshotTexture2D = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            StartCoroutine(ThumbnailToString());
        }

        private void OnEnable()
        {
            CheckAddGameEventListener();
        }

        private void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        private void OnDestroy()
        {
            CheckRemoveGameEventListener();
        }

        /// <summary>
        /// The m_bIfListenerAdd guard lets both Start and OnEnable call this while registering the
        /// handler only once.
        /// </summary>
        private void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
            {
                return;
            }
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            m_bIfListenerAdd = true;
        }
        private void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            m_bIfListenerAdd = false;
        }

        /// <summary>
        /// An escape with false closes the panel; with true this handler does nothing.
        /// </summary>
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }
        }

        /// <summary>
        /// In the plaza state this shares at once. Otherwise it starts a capture and defers the
        /// share to the preview's confirm button.
        /// </summary>
        private void OnClick_WXShareBtn()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            
            if (SeleGameUser.GameUserState == EUserState.eUserState_GamePlaza)
            {
                // The share link is wx_url from config, followed by the user id, a fixed source
                // tag and this app's package identifier as query parameters.
                m_pcShareURL = GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_url"] + "/?id=" + 
                SeleGameUser.GameUserID + "&fromzd=gameplaza&package=" + Application.identifier;
                Debug.LogError("m_pcShareURL:" + m_pcShareURL);
                string tPath = Application.persistentDataPath + "/ShareImg.png";
                // An image share is used only when config sharetype is the string 1 and
                // ShareImg.png has been downloaded. Otherwise it falls back to a web-page share
                // that uses the downloaded thumbnail.
                if (GamePlaza_MainLogic.Instance.pcJsonData["data"]["sharetype"] != null && GamePlaza_MainLogic.Instance.pcJsonData["data"]["sharetype"].ToString() == "1" && File.Exists(tPath))
                {
                    // On Android the path is passed as just the file name; on other platforms it
                    // is the full persistentDataPath path.
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        GameFramework_ECCMgr.WeiXin_Share(EShareType.eST_Image, "欢乐游戏", "/ShareImg.png");
                    }
                    else
                    {
                        GameFramework_ECCMgr.WeiXin_Share(EShareType.eST_Image, "欢乐游戏", tPath);
                    }
                }
                else 
                {
                    GameFramework_ECCMgr.WeiXin_Share(EShareType.eST_WebPage, GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_title"].ToString(), GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_desc"].ToString(),
                    Application.persistentDataPath + "/ScaleScreenShot.png", m_pcShareURL);
                }
                dict["scene"] = "GamePlaza";
            }
            else//Gaming场景
            {
                StartCoroutine(Screenshot());
                // Both share handlers reuse this button, so clearing old listeners ensures one
                // press triggers only one share.
                m_pcScreenshotShareBtn.onClick.RemoveAllListeners();
                m_pcScreenshotShareBtn.onClick.AddListener(() =>
                {
                    // The confirm listener restores the buttons that Screenshot hid, shares the
                    // saved PNG, then closes the panel.
                    CGameEvent.Broadcast<bool>((int)EGamePlazaEvent.eGamePlazaEvent_ShowOrHiddenButton, true);
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        GameFramework_ECCMgr.WeiXin_Share(EShareType.eST_Image, "欢乐游戏", "/ScreenShot.png");
                    }
                    else
                    {
                        GameFramework_ECCMgr.WeiXin_Share(EShareType.eST_Image, "欢乐游戏", Application.persistentDataPath + "/ScreenShot.png");
                    }
                    OnClick_BackBtn();
                });
                dict["scene"] = "Gaming";
            }
            dict["type"] = "WxFriend";
            // Analytics are sent only on Android and iOS players, and only there is the user id
            // added.
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                dict["userid"] = Common_MainLogic.SelfUser.GameUserID.ToString();
                Analytics.Event("FriendShare", dict);
            }
        }

        /// <summary>
        /// Same flow as OnClick_WXShareBtn but aimed at the timeline. In the plaza state it also
        /// stores a share time in PlayerPrefs; in the gameplay state the confirm button first sends
        /// a share request.
        /// </summary>
        private void OnClick_WXCircleShareBtn()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            if (SeleGameUser.GameUserState == EUserState.eUserState_GamePlaza)
            {
                int timenow = (int)CTools.GetClientLocalSec();
                // For one specific package the award is claimed on the client immediately and the
                // stored time is set three seconds early. Every other package stores the current
                // local seconds.
                if (Application.identifier == "com.tencent.tmgp.dalnotix")
                {
                    GamePlaza_MainLogic.Instance.GotShareAward();
                    PlayerPrefs.SetInt("sharetime", timenow - 3);
                }
                else
                {
                    PlayerPrefs.SetInt("sharetime", timenow);
                }
                m_pcShareURL = GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_url"] + "/?id=" +
                    SeleGameUser.GameUserID + "&fromzd=gameplaza&package=" + Application.identifier;
                string tPath = Application.persistentDataPath + "/ShareImg.png";
                if (GamePlaza_MainLogic.Instance.pcJsonData["data"]["sharetype"] != null && GamePlaza_MainLogic.Instance.pcJsonData["data"]["sharetype"].ToString() == "1" && File.Exists(tPath))
                {
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        GameFramework_ECCMgr.WeiXin_Share(EShareType.eST_Image, "欢乐游戏", "/ShareImg.png",null,null,EShareTarget.eST_Timeline);
                    }
                    else
                    {
                        GameFramework_ECCMgr.WeiXin_Share(EShareType.eST_Image, "欢乐游戏", tPath,null,null,EShareTarget.eST_Timeline);
                    }
                }
                else
                {
                    GameFramework_ECCMgr.WeiXin_Share(EShareType.eST_WebPage, GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_title"].ToString(), GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_desc"].ToString(),
                    Application.persistentDataPath + "/ScaleScreenShot.png", m_pcShareURL, EShareTarget.eST_Timeline);
                }
                dict["scene"] = "GamePlaza";
            }
            else//Gaming场景
            {
                StartCoroutine(Screenshot());
                m_pcScreenshotShareBtn.onClick.RemoveAllListeners();
                m_pcScreenshotShareBtn.onClick.AddListener(() =>
                {
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskShareGame();
                    CGameEvent.Broadcast<bool>((int)EGamePlazaEvent.eGamePlazaEvent_ShowOrHiddenButton, true);
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        GameFramework_ECCMgr.WeiXin_Share(EShareType.eST_Image, "欢乐游戏", "/ScreenShot.png",null,null,EShareTarget.eST_Timeline);
                    }
                    else
                    {
                        GameFramework_ECCMgr.WeiXin_Share(EShareType.eST_Image, "欢乐游戏", Application.persistentDataPath + "/ScreenShot.png", null, null, EShareTarget.eST_Timeline);
                    }
                    OnClick_BackBtn();
                });
                dict["scene"] = "Gaming";
            }
            dict["type"] = "WxTimeLine";
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                dict["userid"] = Common_MainLogic.SelfUser.GameUserID.ToString();
                Analytics.Event("FriendShare", dict);
            }
        }

        /// <summary>
        /// Both QQ handlers only show a floating tip saying the feature is not open yet.
        /// </summary>
        private void OnClick_QQShareBtn()
        {
            Common_TipsMgr.Instance.ShowFloatTips("敬请该功能的开放！");
        }

        private void OnClick_QQKongJianBtn()
        {
            Common_TipsMgr.Instance.ShowFloatTips("敬请该功能的开放！");
        }

        /// <summary>
        /// Closes the preview by restoring the hidden buttons, background and panel image, then
        /// deletes the screenshot file.
        /// </summary>
        private void OnClick_ScreenshotExitBtn()
        {
            CGameEvent.Broadcast<bool>((int)EGamePlazaEvent.eGamePlazaEvent_ShowOrHiddenButton, true);
            m_pcScreenshotKuang.gameObject.SetActive(false);
            m_pcTransparentBg.gameObject.SetActive(true);
            GetComponent<Image>().enabled = true;
            File.Delete(ScreenFilename);
        }

        /// <summary>
        /// Downloads two images one after the other. The wx_imgurl thumbnail is saved as
        /// ScaleScreenShot.png, then shareimgurl is saved as ShareImg.png. A failed download is
        /// logged and skipped, and the next one still runs.
        /// </summary>
        private IEnumerator ThumbnailToString() 
        {
            Texture2D tex;
            tex = new Texture2D(64, 64);
            var www = new WWW((GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_imgurl"]).ToString());
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.Log(www.error);
            }
            else if (www.isDone)
            {
                // LoadImageIntoTexture resizes the texture to the downloaded image, so the 64x64
                // and 720x1280 sizes are only starting values.
                www.LoadImageIntoTexture(tex);
                string path = Application.persistentDataPath + "/ScaleScreenShot.png";
                tex.Apply();
                File.WriteAllBytes(path, tex.EncodeToPNG());
            }

            tex = new Texture2D(720, 1280);
            www = new WWW((GamePlaza_MainLogic.Instance.pcJsonData["data"]["shareimgurl"]).ToString());
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.Log(www.error);
            }
            else if (www.isDone)
            {
                www.LoadImageIntoTexture(tex);
                string path = Application.persistentDataPath + "/ShareImg.png";
                tex.Apply();
                File.WriteAllBytes(path, tex.EncodeToPNG());
            }
        }

        /// <summary>
        /// Deletes the old file and hides this panel's background and image, and broadcasts false
        /// so other buttons hide too. All of this happens before waiting for end of frame, so the
        /// captured frame leaves them out.
        /// </summary>
        private IEnumerator Screenshot()
        {
            File.Delete(Application.persistentDataPath + "/ScreenShot.png");
            m_pcTransparentBg.gameObject.SetActive(false);
            transform.GetComponent<Image>().enabled = false;
            CGameEvent.Broadcast<bool>((int)EGamePlazaEvent.eGamePlazaEvent_ShowOrHiddenButton, false);
            yield return new WaitForEndOfFrame();
            // ReadPixels has to run after WaitForEndOfFrame, once the frame is fully rendered.
            m_pcScreenshotTexture2D.ReadPixels(m_pcRect, 0, 0);
            ScreenFilename = Application.persistentDataPath + "/ScreenShot.png";
            byte[] bytes = m_pcScreenshotTexture2D.EncodeToPNG();
            File.WriteAllBytes(ScreenFilename, bytes);
            // The frame keeps the screen's aspect at 730 high. For example, 1920x1080 gives a
            // ratio of 1.778, so the width is about 1297.8 plus 10, roughly 1307.8.
            float width = (float)Screen.width / (float)Screen.height;
            m_pcScreenshotKuang.GetComponent<RectTransform>().sizeDelta = new Vector2(width * 730 + 10, 730);
            m_pcScreenshotKuang.gameObject.SetActive(true);
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "ScaleScreenShot");
            // The preview is loaded back from the written file through a file URL, not from the
            // in-memory texture.
            var www = new WWW("file://" + Application.persistentDataPath + "/ScreenShot.png");
            yield return www;
            if (www.error != null)
            {
                Debug.Log(www.error);
            }
            else
            {
                // The sprite covers the whole texture, with its pivot at the bottom-left corner.
                m_pcScreenshotImage.sprite = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), Vector2.zero);
            }
        }
    }
}
