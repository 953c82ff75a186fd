/*
 * Drives the plaza login screen. Awake looks up the buttons, input fields and panels under this
 * transform and wires their clicks. Start picks which login buttons show for the current build and
 * replays the last login type stored in PlayerPrefs, while OnEnable and OnDisable add and remove
 * event listeners. Every login path ends in
 * Common_MainLogic.GamePlazaInstance.OnUIAsk_LoginConfirm with a name and password, called either
 * directly (guest, saved account, account panel) or after LoginPHP posts a channel SDK result to
 * the HTTP server. Most paths first pass CheckAgreeToggleOn and record LastLoginType so the next
 * Start can repeat them, and the register panel doubles as a password-recovery panel.
 */
using DG.Tweening;
using Common.Present;
using Common.Logic;
using Framework;
using GamePlaza.Logic;
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Spine;
using AnimationState = Spine.AnimationState;
using CUtils = Framework.Framework_CUtils;

namespace GamePlaza.Present
{
    /// <summary>
    /// Login window component. Awake must run before Start, because Start reads the buttons and the
    /// toggle that Awake looks up.
    /// </summary>
    public class GamePlaza_LoginPanel : Common_UIWindowBase
    {
        /// <summary>
        /// Set in Awake to the most recently awakened panel, so with more than one instance only
        /// the last one is referenced here.
        /// </summary>
        public static GamePlaza_LoginPanel instace;
        Button m_pcGuestLoginBtn;   // 游客登入按钮
        Button m_pcWeiXinLoginBtn;
        Button m_pcQQLoginBtn;
        Button m_pcAgreementBtn;   // 协议按钮
        Button m_pcQuickBtn;
        Button m_pcAccBtn;//账号按键

        Button m_pcAccExitBtn;          // 账号退出按键
        Button m_pcAccountLoginBtn;     // 点击账号密码登录
        Transform m_pcAccountLoginPanelTrans;   // 账号密码登录面板

        Toggle m_pcAgreeToggle;
        GameObject m_pcAgreementPanel;
        bool ifPan1active = false;

        Button m_pcAccounNumberLogin;
        Transform m_pAccountLoginPanel;
        Button m_pcAccounNumberLoginBtn;
        Button m_pcRegisterButton;//账号注册按钮
        Transform m_pcRegisterPanel;

        Button m_pcAccountLoginPanel_Return;
        Button m_pcRegisterPanel_Return;
        Button m_pcRegisterPanel_FindPwd;

        /// <summary>
        /// Saved account credentials, read from the UserName and UserPwd prefs. They are reset to
        /// empty in Awake and copied into the account input fields for non-LIPU28 products.
        /// </summary>
        string m_UserName = "", m_UserPwd = "";
        public Toggle m_pcSavepsd;

        Button m_pcForgetPwd;

        InputField pcUserNameInput;
        InputField pcUserPwdInput;

        public Transform m_pcLoadPanel;
        Text m_pcTipText;
        float m_pcfLoadPanelTimer;

        GameObject m_pcBreakLinePanel;

        InputField m_pcUserAccountInputField;
        InputField m_pcVerifyInputField;
        InputField m_pcUserPwdInputField;
        Button m_pcSendVerifyBtn;
        Text m_pcWaitingforValidation;
        Button m_pcRegisterBtn;
        /// <summary>
        /// Only element 0 is read. CheckPhoneNumberIsLegal rejects a phone number whose first digit
        /// differs from it, so with 1 here "12345678901" passes and "22345678901" fails.
        /// </summary>
        int[] m_secondNumber = new int[] { 1, 2, 0 };
        /// <summary>
        /// Holds the phone number captured during validation. It is reused when the registration
        /// result arrives, so it must still hold the submitted value when
        /// OnGamePlazaEvent_NotifyGCRegister runs.
        /// </summary>
        string newUserPhone;
        /// <summary>
        /// Password captured by OnClick_RegisterBtn and used later by the registration result
        /// handler to log the new account in.
        /// </summary>
        string m_userPwd;
        /// <summary>
        /// True means the phone number was rejected. CheckPhoneNumberIsLegal resets it to false and
        /// sets it true on each failure.
        /// </summary>
        bool isLegal = false;
        int UserPhoneFirstNumber, UserPhoneSecondNumber;
        /// <summary>
        /// One-second wait object reused on every tick of the TimeRemaining countdown instead of
        /// being allocated per loop.
        /// </summary>
        WaitForSeconds delay_10 = new WaitForSeconds(1f);
        bool m_bGameEventListenerAdded = false;
        private ECommonConnectFailCause m_eCommonConnectFailCause;
        Button m_pcRetryBtn;
        Button m_pcAgreeBtn;
        Button m_pcYinsiBtn;

        List<string> m_WeChatUserInfo = new List<string>();//保存微信登录成功后的信息
        bool m_isWeChatLogin = false;

        Transform m_pcRegisterTitle;
        Transform m_pcFindPwdTitle;
        AudioSource m_pcAudio_BG;
        AudioSource m_pcAudio_Btn;
        GameObject m_pcLoadScenePanel;
        bool m_bifLogin;

        void Awake()
        {
            instace = this;
            m_isWeChatLogin = false;
            Debug.Log("GamePlaza_LoginPanel------->" + Time.realtimeSinceStartup);
            m_UserName = "";
            m_UserPwd = "";

            // Paths are relative to this panel. A missing child makes Find return null, and the
            // following GetComponent call then throws and stops Awake.
            Transform pcTrans_Top = transform.Find("Login/Layout/GuestLoginBtn");
            m_pcGuestLoginBtn = pcTrans_Top.GetComponent<Button>();
            m_pcWeiXinLoginBtn = transform.Find("Login/Layout/WeiXinLoginBtn").GetComponent<Button>();
            m_pcQQLoginBtn = transform.Find("Login/Layout/QQLoginBtn").GetComponent<Button>();

            m_pcAccountLoginBtn = transform.Find("AccountLoginBtn").GetComponent<Button>();
            m_pcAccountLoginPanelTrans = transform.Find("AccountLoginPanel");

            m_pcQuickBtn = transform.Find("Login/Layout/QuicksdkBtn").GetComponent<Button>();

            m_pcAgreeBtn = transform.Find("CautionPanel/AgreeToggle/Agreement").GetComponent<Button>();
            m_pcYinsiBtn = transform.Find("CautionPanel/AgreeToggle/Yinsi").GetComponent<Button>();
            // Both agreement buttons open fixed pages in the in-app web view through
            // CUtils.WebViewShow.
            m_pcAgreeBtn.onClick.AddListener(() =>
            {
                CUtils.WebViewShow("https://admin.agent.example/index/webview?title=55So5oi35Y2P6K6u&url=aHR0cHM6Ly93d3cueW91c2VuOC5jb20vemFkaXFpcGFpYWdyZWU=");
            });
            m_pcYinsiBtn.onClick.AddListener(() =>
            {
                CUtils.WebViewShow("https://admin.agent.example/index/webview?title=6ZqQ56eB5Y2P6K6u&url=aHR0cHM6Ly93d3cueW91c2VuOC5jb20vemFkaXFpcGFp");
            });


            // For LIPU28 the account input fields are never looked up and stay null. The
            // assignment at the end of Awake is guarded by the same check.
            if (Framework_Entry.ProductID != Framework.EProductID.EProductID_LIPU28)
            {
                pcUserNameInput = m_pcAccountLoginPanelTrans.Find("UserNameInputField").GetComponent<InputField>();
                pcUserPwdInput = m_pcAccountLoginPanelTrans.Find("UserPwdInputField").GetComponent<InputField>();
            }

            m_pcGuestLoginBtn.onClick.AddListener(() =>
            {
                OnClick_GuestLoginBtn();
            });

            m_pcWeiXinLoginBtn.onClick.AddListener(() =>
            {
                OnClick_WeiXinLoginBtn();
            });

            m_pcQQLoginBtn.onClick.AddListener(() =>
            {
                OnClick_QQLoginBtn();
            });

            m_pcAccountLoginBtn.onClick.AddListener(() =>
            {
                OnClick_AccountLoginBtn();
            });

            m_pcQuickBtn.onClick.AddListener(() =>
            {
                OnClick_QuickBtn();
            });

            //Account登录面板
            m_pcAccountLoginPanelTrans.Find("ConfirmBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                OnClick_AccountLoginPanel_Confirm();
            });

            m_pcAccountLoginPanelTrans.Find("CancelBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                OnClick_AccountLoginPanel_Cancel();
            });

            //注册/找回密码面板
            m_pcRegisterPanel = transform.Find("RegisterPanel");
            // Register and find-password share this panel; IsShowRegisterPanel switches which
            // title and submit button are visible.
            m_pcRegisterTitle = m_pcRegisterPanel.Find("RegisterTitle");
            m_pcFindPwdTitle = m_pcRegisterPanel.Find("FindPwdTitle");
            m_pcUserAccountInputField = m_pcRegisterPanel.Find("UserAccountInputField").GetComponent<InputField>();
            m_pcVerifyInputField = m_pcRegisterPanel.Find("VerifyInputField").GetComponent<InputField>();
            m_pcUserPwdInputField = m_pcRegisterPanel.Find("UserPwdInputField").GetComponent<InputField>();
            m_pcWaitingforValidation = m_pcRegisterPanel.Find("WaitingforValidation").GetComponent<Text>();
            m_pcSendVerifyBtn = m_pcRegisterPanel.Find("SendVerifyBtn").GetComponent<Button>();
            m_pcSendVerifyBtn.onClick.AddListener(() =>
            {
                OnClick_SendVerifyBtn();
            });
            m_pcRegisterBtn = m_pcRegisterPanel.Find("RegisterBtn").GetComponent<Button>();
            m_pcRegisterBtn.onClick.AddListener(() =>
            {
                // Both submit buttons run the same validation routine, and the EAskType argument
                // alone decides whether a register or a retrieve-password request is sent.
                OnClick_RegisterBtn(EAskType.EAskType_Register);
            });
            m_pcRegisterPanel_FindPwd = m_pcRegisterPanel.Find("FindPwdBtn").GetComponent<Button>();
            m_pcRegisterPanel_FindPwd.onClick.AddListener(() =>
            {
                OnClick_RegisterBtn(EAskType.EAskType_FindPwd);
            });
            m_pcRegisterPanel_Return = m_pcRegisterPanel.Find("ReturnBtn").GetComponent<Button>();
            m_pcRegisterPanel_Return.onClick.AddListener(() =>
            {
                ReturnLoginPanel();
            });
            m_pcRegisterButton = m_pcAccountLoginPanelTrans.Find("RegisterBtn").GetComponent<Button>();
            m_pcRegisterButton.onClick.AddListener(() =>
            {
                // Opening the panel in register mode also calls Connect(null) on the plaza logic,
                // before any verification-code or register request can be issued from it.
                m_pcRegisterPanel.gameObject.SetActive(true);
                IsShowRegisterPanel(true);
                Common_MainLogic.GamePlazaInstance.Connect(null);
            });
            m_pcForgetPwd = m_pcAccountLoginPanelTrans.Find("ForgetPwdBtn").GetComponent<Button>();
            m_pcForgetPwd.onClick.AddListener(() =>
            {
                m_pcRegisterPanel.gameObject.SetActive(true);
                // Same panel in find-password mode: false hides the register title and button and
                // shows the find-password ones.
                IsShowRegisterPanel(false);
                Common_MainLogic.GamePlazaInstance.Connect(null);
            });


            m_pcAgreeToggle = transform.Find("CautionPanel/AgreeToggle").GetComponent<Toggle>();
            // Every change of the toggle is saved. Turning it on also calls RegAgreeMent, while
            // turning it off only saves false.
            m_pcAgreeToggle.onValueChanged.AddListener((arg0) =>
            {
                CUtils.SavePlayerPrefs("LocalAgreementCheckMark", arg0);
                if (arg0)
                {
                    RegAgreeMent();
                }
            });

            // The saved choice defaults to false when it was never saved. Assigning isOn below
            // fires the listener above whenever the value differs from the toggle's current state,
            // which saves it again and, when true, calls RegAgreeMent.
            bool bIfAgree = CUtils.ReadPlayerPrefs("LocalAgreementCheckMark", false);

            // 该包同意默认开关为true
            if (Application.identifier == "com.norlanix.dalnotix")
            {
                // This package forces agreement on, whatever value was saved.
                m_pcAgreeToggle.isOn = true;
            }
            else
            {
                m_pcAgreeToggle.isOn = bIfAgree;
            }

            if (Framework_Entry.ProductID != Framework.EProductID.EProductID_LIPU28)
            {
                // Fills the account fields from m_UserName and m_UserPwd, which were just reset to
                // empty, so the fields start blank.
                pcUserNameInput.text = m_UserName;
                pcUserPwdInput.text = m_UserPwd;
            }
        }

        void RegAgreeMent()
        {
            // Delegates to GameFramework_ECCMgr; runs whenever the agreement toggle turns on.
            GameFramework_ECCMgr.RegAgreeMent();
        }

        void IsShowRegisterPanel(bool isShow)
        {
            // true shows the register title and register button, false shows the find-password
            // title and button, so exactly one of each pair is visible.
            m_pcRegisterTitle.gameObject.SetActive(isShow);
            m_pcFindPwdTitle.gameObject.SetActive(!isShow);
            m_pcRegisterBtn.gameObject.SetActive(isShow);
            m_pcRegisterPanel_FindPwd.gameObject.SetActive(!isShow);
        }

        //微信登录
        void OnClick_WeiXinLoginBtn()
        {
            // Nothing happens unless agreement is on. The type is saved before the SDK call, so
            // the next Start replays WeChat even if this attempt never returns.
            if (CheckAgreeToggleOn())
            {
                CUtils.SavePlayerPrefs("LastLoginType", (int)LoginType.LoginType_Wechat);

                // One package uses the YSDK form of WeChat login. Two others first clear the
                // stored account credentials and WeChat-related prefs so an old account login is
                // not replayed, and all other packages call WeiXin_Login directly.
                if (Application.identifier == "com.tencent.tmgp.dalnotix")
                {
                    GameFramework_ECCMgr.WeiXin_LoginYSDK();
                }
                else if (Application.identifier == "com.norlanix.dalnotix" || Application.identifier == "com.norlanix.zadimajiang")
                {
                    PlayerPrefs.DeleteKey("UserName");
                    PlayerPrefs.DeleteKey("UserPwd");
                    CUtils.SavePlayerPrefs("WeiXinID", "");
                    CUtils.SavePlayerPrefs("VerifyCode", "");
                    GameFramework_ECCMgr.WeiXin_Login();
                }
                else
                {
                    GameFramework_ECCMgr.WeiXin_Login();
                }

            }

        }

        bool CheckAgreeToggleOn()
        {
            // Returns the toggle state as it was when called. If it was off, the box is shown and
            // false is returned; confirming the box turns the toggle on (saved by its listener),
            // so the player must press the login button again to proceed.
            if (!m_pcAgreeToggle.isOn)
            {

                Common_TipsMgr.Instance.ShowMsgBox("提示", "您还没有同意协议\n请仔细阅读并同意协议方可使用本游戏", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
                {
                    if (bIfConfirm)
                    {
                        m_pcAgreeToggle.isOn = true;
                    }
                }, "已读并同意", MsgBoxType.None);
            }
            return m_pcAgreeToggle.isOn;
        }

        void Start()
        {
            //适配全面屏
            RectTransform rect = GetComponent<RectTransform>();
            // The full-screen adjustment runs first. The anchored position and zero offsets after
            // it then stretch the panel over its parent.
            CGameFramework_Function.AdjustFullScreen(rect);

            rect.anchoredPosition3D = GamePlaza_ConstDefine.s_DefaultUIPanelPos;
            rect.offsetMax = Vector2.zero;
            rect.offsetMin = Vector2.zero;

            CheckPlayBackgroundMusic();
            InitPlayerPrefsValue();

            // Guest and WeChat buttons are exclusive: WeChat is offered only when the app is
            // installed, and guest login otherwise.
            if (GameFramework_ECCMgr.IfWeiXinInstalled())
            {
                m_pcGuestLoginBtn.gameObject.SetActive(false);
                m_pcWeiXinLoginBtn.gameObject.SetActive(true);
            }
            else
            {
                m_pcGuestLoginBtn.gameObject.SetActive(true);
                m_pcWeiXinLoginBtn.gameObject.SetActive(false);
            }

            if (Application.identifier == "com.tencent.tmgp.dalnotix")
            {
                m_pcQQLoginBtn.gameObject.SetActive(true);
            }

            //渠道包显示Quicksdk按钮
            if (Framework_Entry.Instance.m_bIfOpenChannel || Application.identifier == "com.norlanix.dalnotix.mi" || Application.identifier == "com.norlanix.dalnotix.huawei" || Application.identifier == "com.norlanix.dalnotix.vivo" || Application.identifier == "com.norlanix.dalnotix.aligames" || Application.identifier == "com.norlanix.mivozo.baidu")
            {
                // Runs after the WeChat/guest choice and overrides it, so channel builds and the
                // listed packages show only the quick-SDK button.
                m_pcGuestLoginBtn.gameObject.SetActive(false);
                m_pcWeiXinLoginBtn.gameObject.SetActive(false);
                m_pcQuickBtn.gameObject.SetActive(true);
            }

            // 自动登录
            if (CUtils.ReadPlayerPrefs("bIfSwitchAccount", true))
            {
                // Auto-login runs when bIfSwitchAccount is true, which is also the default when it
                // is unset. One package with agreement on uses the SDK's own auto-login; every
                // other case replays LastLoginType.
                if (Application.identifier == "com.tencent.tmgp.dalnotix" && m_pcAgreeToggle.isOn == true)
                {
                    GameFramework_ECCMgr.ysdk_AutoLogin();
                }
                else
                {
                    // Defaults to Guest when no type was saved. LoginType_Account has no case, so
                    // a stored 4 starts no login.
                    int lastLoginType = CUtils.ReadPlayerPrefs("LastLoginType", (int)LoginType.LoginType_Guest);
                    switch (lastLoginType)
                    {
                        case (int)LoginType.LoginType_Guest://上次是游客登录
                            {
                                m_UserName = PlayerPrefs.GetString("UserName");
                                m_UserPwd = PlayerPrefs.GetString("UserPwd");
                                // An empty saved name means no account was stored, so guest
                                // auto-login is skipped and the player must press a button.
                                if (m_UserName != "")
                                {
                                    Common_MainLogic.GamePlazaInstance.OnUIAsk_LoginConfirm(m_UserName, m_UserPwd, GamePlaza_ConstDefine.s_DefaultGuestMerchent, (int)Framework_Entry.ProductID);
                                }
                            }
                            break;
                        case (int)LoginType.LoginType_QQ://上次是QQ登录
                            {
                                OnClick_QQLoginBtn();
                            }
                            break;

                        case (int)LoginType.LoginType_Wechat://上次是微信登录
                            {
                                // WeChat replay needs a stored code. Two packages send it straight
                                // to OnUIAsk_AskThirdLogin_WeiXin; the others rerun the button
                                // handler after LoginTime's two-second delay, which passes the
                                // agreement check again.
                                string tempWeChatCode = CUtils.ReadPlayerPrefs("WeiXinCode", "");
                                if (tempWeChatCode != "")
                                {
                                    if (Application.identifier == "com.norlanix.dalnotix" || Application.identifier == "com.norlanix.zadimajiang")
                                    {
                                        GamePlaza_MainLogic.Instance.OnUIAsk_AskThirdLogin_WeiXin(CUtils.ReadPlayerPrefs("WeiXinCode", ""));
                                    }
                                    else
                                    {
                                        StartCoroutine(LoginTime(OnClick_WeiXinLoginBtn));
                                    }

                                    CUtils.SavePlayerPrefs("LastLoginType", (int)LoginType.LoginType_Wechat);
                                }

                            }
                            break;
                        case (int)LoginType.LoginType_Qudao://上次是渠道账号登录
                            {
                                OnClick_QuickBtn();
                            }
                            break;
                    }
                }
            }
            else
            {
                // 注销YSDK
                if (Application.identifier == "com.tencent.tmgp.dalnotix")
                {
                    // With bIfSwitchAccount false, no auto-login happens; for this one package the
                    // SDK session is logged out instead.
                    GameFramework_ECCMgr.YYB_Logout();
                }
            }
        }

        private IEnumerator LoginTime(Action act)
        {
            // Waits two seconds of scaled game time before invoking the action, and skips the call
            // if the action is null.
            yield return new WaitForSeconds(2);
            act?.Invoke();
        }

        void InitPlayerPrefsValue()
        {
        }

        void OnDestroy()
        {
            // OnDisable and OnDestroy both remove listeners; the guard flag turns the second call
            // into a no-op.
            CheckRemoveGameEventListener();
        }

        void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        void OnEnable()
        {
            // Re-enabling the panel adds the listeners again, so they are active only while the
            // panel is enabled.
            CheckAddGameEventListener();
        }


        /// <summary>
        /// Pairs add and remove so each listener is registered at most once, even though OnEnable,
        /// OnDisable and OnDestroy can call these methods repeatedly.
        /// </summary>
        bool m_bIfListenerAdd = false;
        void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
            {
                return;
            }

            // Each event ID and its generic arguments must match the call in
            // CheckRemoveGameEventListener, or the removal will not find the delegate.
            CGameEvent.AddListener<bool>(200076, OnGamePlazaEvent_NotifySendVerificationCode);   // 获取验证码
            CGameEvent.AddListener<int, string>((int)ECommonEvent.eCommonEvent_ShowToastPanel, OnGameEvent_ShowToastPanel);
            CGameEvent.AddListener<int>(200086, OnGamePlazaEvent_NotifyGCRegister);

            // 修改密码
            CGameEvent.AddListener<bool, string>(200060, NotifyChangePassWord);

            // 查询当前手机号是否被注册
            CGameEvent.AddListener<bool>(200090, NotifyCheckGameUserExist);

            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);

            // quicksdk sdk接口回调
            if (Framework_Entry.Instance.m_bIfOpenChannel)
            {
                // Channel listeners depend on m_bIfOpenChannel and the application identifier. The
                // remove method repeats the same conditions, so exactly the handlers added here
                // are removed.
                CGameFramework_GameEvent.AddListener((int)EventId.GAMEEVENT_ID_QUICK_LOGIN_RET, OnGameFrameworkEvent_QuickLoginSuccess);
            }

            //UC账号初始化，本渠道不再接入QuickSDK，现改用线上SDK。
            if (Application.identifier == "com.norlanix.dalnotix.aligames")
            {
                CGameFramework_GameEvent.AddListener((int)EventId.GAMEEVENT_ID_UC_LOGIN_RET, OnGameFrameworkEvent_UcLoginSuccess);
            }

            if (Application.identifier == "com.norlanix.mivozo.baidu")
            {
                CGameFramework_GameEvent.AddListener((int)EventId.GAMEEVENT_ID_BAIDU_LOGIN_RET, OnGameFrameworkEvent_BaiduLoginSuccess);
            }

            if (Application.identifier == "com.tencent.tmgp.dalnotix")
            {
                CGameFramework_GameEvent.AddListener((int)EventId.GAMEEVENT_ID_YYB_LOGIN_RET, OnGameFrameworkEvent_YybLoginSuccess);
            }

            if (Application.identifier == "com.norlanix.dalnotix.huawei")
            {
                CGameFramework_GameEvent.AddListener((int)EventId.GAMEEVENT_ID_HUAWEI_LOGIN_RET, OnGameFrameworkEvent_HuaweiLoginSuccess);
            }

            if (Application.identifier == "com.norlanix.dalnotix.mi")
            {
                CGameFramework_GameEvent.AddListener((int)EventId.GAMEEVENT_ID_XIAOMI_LOGIN_RET, OnGameFrameworkEvent_MiLoginSuccess);
            }


            m_bIfListenerAdd = true;
        }

        void CheckRemoveGameEventListener()
        {
            if (m_bIfListenerAdd == false)
            {
                return;
            }

            // Mirrors CheckAddGameEventListener one for one. A listener added there must also be
            // removed here, or a disabled or destroyed panel would keep receiving events.
            CGameEvent.RemoveListener<bool>(200076, OnGamePlazaEvent_NotifySendVerificationCode);
            CGameEvent.RemoveListener<int, string>((int)ECommonEvent.eCommonEvent_ShowToastPanel, OnGameEvent_ShowToastPanel);
            CGameEvent.RemoveListener<int>(200086, OnGamePlazaEvent_NotifyGCRegister);

            // 修改密码回调
            CGameEvent.RemoveListener<bool, string>(200060, NotifyChangePassWord);

            // 查询当前手机号是否被注册
            CGameEvent.RemoveListener<bool>(200090, NotifyCheckGameUserExist);

            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);


            //UC账号初始化，本渠道不再接入QuickSDK，现改用线上SDK。
            if (Application.identifier == "com.norlanix.dalnotix.aligames")
            {
                CGameFramework_GameEvent.RemoveListener((int)EventId.GAMEEVENT_ID_UC_LOGIN_RET, OnGameFrameworkEvent_UcLoginSuccess);
            }

            if (Application.identifier == "com.norlanix.mivozo.baidu")
            {
                CGameFramework_GameEvent.RemoveListener((int)EventId.GAMEEVENT_ID_BAIDU_LOGIN_RET, OnGameFrameworkEvent_BaiduLoginSuccess);
            }

            // quicksdk sdk接口回调
            if (Framework_Entry.Instance.m_bIfOpenChannel)
            {
                CGameFramework_GameEvent.RemoveListener((int)EventId.GAMEEVENT_ID_QUICK_LOGIN_RET, OnGameFrameworkEvent_QuickLoginSuccess);
            }

            if (Application.identifier == "com.tencent.tmgp.dalnotix")
            {
                CGameFramework_GameEvent.RemoveListener((int)EventId.GAMEEVENT_ID_YYB_LOGIN_RET, OnGameFrameworkEvent_YybLoginSuccess);
            }

            if (Application.identifier == "com.norlanix.dalnotix.huawei")
            {
                CGameFramework_GameEvent.RemoveListener((int)EventId.GAMEEVENT_ID_HUAWEI_LOGIN_RET, OnGameFrameworkEvent_HuaweiLoginSuccess);
            }

            if (Application.identifier == "com.norlanix.dalnotix.mi")
            {
                CGameFramework_GameEvent.RemoveListener((int)EventId.GAMEEVENT_ID_XIAOMI_LOGIN_RET, OnGameFrameworkEvent_MiLoginSuccess);
            }

            m_bIfListenerAdd = false;
        }





        // 百度渠道
        void OnGameFrameworkEvent_BaiduLoginSuccess(string LoginInfo)
        {
            // Channel result handlers wrap the SDK's login string under a channel-specific form
            // field and post it through LoginPHP, which performs the actual game login.
            WWWForm wForm = new WWWForm();
            wForm.AddField("baidudata", LoginInfo);

            StartCoroutine(LoginPHP(wForm));
        }

        //UC账号登录回调
        void OnGameFrameworkEvent_UcLoginSuccess(string LoginInfo)
        {
            WWWForm wForm = new WWWForm();
            wForm.AddField("ucdata", LoginInfo);

            StartCoroutine(LoginPHP(wForm));
        }

        //华为渠道登录回调
        void OnGameFrameworkEvent_HuaweiLoginSuccess(string LoginInfo)
        {
            WWWForm wForm = new WWWForm();
            wForm.AddField("huaweidata", LoginInfo);

            StartCoroutine(LoginPHP(wForm));
        }

        void OnGameFrameworkEvent_MiLoginSuccess(string LoginInfo)
        {
            WWWForm wForm = new WWWForm();
            wForm.AddField("xiaomidata", LoginInfo);

            StartCoroutine(LoginPHP(wForm));
        }

        void OnGameFrameworkEvent_YybLoginSuccess(string LoginInfo)
        {
            // A stored biflogout flag swallows one login result: the flag is cleared and that
            // result is ignored, so the next result logs in normally.
            bool biflogout = CUtils.ReadPlayerPrefs("biflogout", false);
            if (biflogout == false)
            {
                WWWForm wForm = new WWWForm();
                wForm.AddField("yybdata", LoginInfo);

                StartCoroutine(LoginPHP(wForm));
            }
            else
            {
                CUtils.SavePlayerPrefs("biflogout", false);
            }
        }

        //quick渠道Sdk接入后，反馈回来的PHP登入信息
        void OnGameFrameworkEvent_QuickLoginSuccess(string LoginInfo)
        {
            // The channel type is sent in the form as qudao, together with a constant msg of 0.
            int _channelType = GamePlaza_QuickSdkMgr.Instance.channelType();

            WWWForm wForm = new WWWForm();
            // Copies username, uid and token from the SDK's JSON string into form fields; only the
            // token is masked in the log.
            JsonData jd = JsonMapper.ToObject(LoginInfo);
            string str = jd["username"].ToString();
            Debug.LogError("TypeStr1" + str);
            wForm.AddField("username", str);
            str = jd["uid"].ToString();
            Debug.LogError("TypeStr2" + str);
            wForm.AddField("uid", str);
            str = jd["token"].ToString();
            Debug.LogError("TypeStr3:***");
            wForm.AddField("token", str);
            wForm.AddField("msg", 0);
            wForm.AddField("qudao", _channelType);
            Debug.Log("wwwform:" + wForm);

            StartCoroutine(LoginPHP(wForm));

        }

        IEnumerator LoginPHP(WWWForm LoginPHPInfo)
        {
            Debug.LogError("LoginPHP()");
            // Posts the form to the configured HTTP server's /quick/login path and waits for the
            // response inside the coroutine.
            string URLLoginPHP = Framework_GFConfig.s_szHttpServerURL + "/quick/login";
            Debug.LogError("url:" + URLLoginPHP);
            WWW www = new WWW(URLLoginPHP, LoginPHPInfo);
            yield return www;
            // Network failures are only logged. No tip is shown, and the player stays on this
            // panel.
            if (www.error != null)
            {
                Debug.Log("LoginPHP www访问失败！！！！www.error：" + www.error);
            }
            else
            {
                Debug.LogError("LoginPHP()else");
                JsonData jsonData = JsonMapper.ToObject(www.text);
                // A code of 1 means success, and data must then hold szUserName and szUserPwd,
                // which become the game login credentials. int.Parse throws if code is not
                // numeric, which ends the coroutine.
                if (int.Parse(jsonData["code"].ToString()) == 1)
                {
                    string szUserName = jsonData["data"]["szUserName"].ToString();
                    string szUserPwd = jsonData["data"]["szUserPwd"].ToString();
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_LoginConfirm(szUserName, szUserPwd, GamePlaza_ConstDefine.s_DefaultGuestMerchent, (int)Framework_Entry.ProductID);
                    // Records Qudao so that the next Start replays OnClick_QuickBtn.
                    CUtils.SavePlayerPrefs("LastLoginType", (int)LoginType.LoginType_Qudao);

                    //渠道包，登录成功后判断防沉迷时间，准备弹窗提示
                    if (Framework_Entry.Instance.m_bIfOpenChannel)
                    {
                        // Only channel builds running on Android call FangChenMi after a
                        // successful login.
                        if (Application.platform == RuntimePlatform.Android)
                        {
                            GamePlaza_QuickSdkMgr.Instance.FangChenMi();
                        }
                    }
                }
                else
                {
                    Debug.Log("msg：" + jsonData["msg"].ToString());
                }
            }
            yield return null;
        }



        // 点击了退出APP按钮
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            // The bool argument is ignored. The app quits only outside channel builds, and only
            // for two packages.
            if (Framework_Entry.Instance.m_bIfOpenChannel == false)
            {
                if (Application.identifier == "com.norlanix.dalnotix" || Application.identifier == "com.norlanix.zadimajiang")
                {
                    Application.Quit();
                }
            }
        }

        void NotifyCheckGameUserExist(bool isRet)
        {
            // Only a positive result is reported; false leaves the panel silent.
            if (isRet)
            {
                Common_TipsMgr.Instance.ShowFloatTips("该手机已经绑定了账号");
            }
        }

        // 修改密码
        void NotifyChangePassWord(bool isRet, string newPwd)
        {
            Debug.LogError("是否修改成功：" + isRet);
            if (isRet)
            {
                // On success the new password goes into the account login field and the register
                // panel is closed and cleared, so the player can log in straight away.
                pcUserPwdInput.text = newPwd;
                ReturnLoginPanel();
            }
        }

        void OnGameEvent_ShowToastPanel(int n32ErrorCode, string pszMsg)
        {
            // The error code and message are ignored; the handler only hides the scene-loading
            // panel when one is set.
            if (m_pcLoadScenePanel != null)
            {
                m_pcLoadScenePanel.gameObject.SetActive(false);
            }
        }

        void ReturnLoginPanel()
        {
            // Closing also clears all three fields, so the next open starts empty in either mode.
            m_pcRegisterPanel.gameObject.SetActive(false);
            m_pcUserAccountInputField.text = "";
            m_pcVerifyInputField.text = "";
            m_pcUserPwdInputField.text = "";
        }

        void OnGamePlazaEvent_NotifyGCRegister(int n32RetFlag)
        {
            // 0 means success. The login then uses newUserPhone and m_userPwd as they were saved
            // when the submit button was pressed, and LoginMode records an account login.
            if (n32RetFlag == 0)
            {
                Common_TipsMgr.Instance.ShowFloatTips("注册成功");
                Common_MainLogic.GamePlazaInstance.OnUIAsk_LoginConfirm(newUserPhone, m_userPwd, GamePlaza_ConstDefine.s_DefaultGuestMerchent, (int)Framework_Entry.ProductID);
                PlayerPrefs.SetInt("LoginMode", (int)ELoginMode.ELM_AccountLogin);
            }
            else
            {
                Common_TipsMgr.Instance.ShowFloatTips("注册失败");
            }

            Debug.LogError("注册结果:   ->" + n32RetFlag);
        }

        void OnGamePlazaEvent_NotifySendVerificationCode(bool isRet)
        {
            // Only failure is reported; on success the countdown already started by
            // OnClick_SendVerifyBtn keeps running.
            if (!isRet)
            {
                Common_TipsMgr.Instance.ShowFloatTips("验证码输入错误，请重新输入");
            }
        }

        void CheckPhoneNumberIsLegal()
        {
            // Checks run in order: non-empty, exactly 11 characters, first digit equal to
            // m_secondNumber[0]. Each failure shows a tip, sets isLegal true and stops.
            isLegal = false;
            newUserPhone = m_pcUserAccountInputField.text.ToString();

            if (newUserPhone == "")
            {
                isLegal = true;
                Common_TipsMgr.Instance.ShowFloatTips("手机号不能为空");
                return;
            }

            if (newUserPhone.Length != 11)
            {
                Common_TipsMgr.Instance.ShowFloatTips("手机号不符合规范!");
                isLegal = true;
                return;
            }
            // Parses the first two characters, so a non-digit there makes int.Parse throw; only
            // the first digit is compared afterwards.
            UserPhoneFirstNumber = int.Parse(newUserPhone.Substring(0, 1));
            UserPhoneSecondNumber = int.Parse(newUserPhone.Substring(1, 1));

            if (UserPhoneFirstNumber != m_secondNumber[0])
            {
                Common_TipsMgr.Instance.ShowFloatTips("手机号不符合规范");
                isLegal = true;
            }
        }

        void OnClick_SendVerifyBtn()
        {
            CheckPhoneNumberIsLegal();
            if (!isLegal)
            {
                // For a valid number the code request is sent, always with EProductID_LIPU28, and
                // the send button is hidden for the length of the countdown.
                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskSendVerificationCode(newUserPhone, EProductID.EProductID_LIPU28);

                Debug.LogError("发送验证成功");
                m_pcSendVerifyBtn.gameObject.SetActive(false);

                // 60 gives 59 one-second ticks before the send button returns.
                StartCoroutine(TimeRemaining(60));
            }
        }

        IEnumerator TimeRemaining(uint un32WaitTime)
        {
            // Post-decrement: with 60 the check sees 60 and the body sees 59, so the label counts
            // from 59S down to 1S. When the check sees 1 the loop ends with the value at 0, so the
            // uint never wraps.
            while (un32WaitTime-- > 1)
            {
                yield return delay_10;
                // % 60 leaves values below 60 unchanged, so the label shows the remaining seconds
                // followed by S.
                m_pcWaitingforValidation.text = string.Format("重新发送{0:D2}", (un32WaitTime % 60) + "S");
            }

            m_pcSendVerifyBtn.gameObject.SetActive(true);
        }

        public string Md5Encipherment(string input)
        {
            // Hashes the ASCII bytes of a fixed prefix plus the input and returns 32 uppercase hex
            // characters, two per hash byte.
            MD5 md5 = MD5.Create();
            byte[] bytesMi = Encoding.ASCII.GetBytes("339Game" + input);
            byte[] result = md5.ComputeHash(bytesMi);
            StringBuilder resultStr = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                resultStr.Append(result[i].ToString("X2"));
            }
            return resultStr.ToString();
        }

        void OnClick_RegisterBtn(EAskType eAskType)
        {
            // Validation order: phone number, then a verification code that is non-empty and
            // exactly 4 characters, then a non-empty password. The first failure shows a tip and
            // returns without sending anything.
            CheckPhoneNumberIsLegal();
            uint v32Channel = (uint)Framework_Entry.ProductID;
            if (isLegal)
            {
                Common_TipsMgr.Instance.ShowFloatTips("手机不符合规范,请重新输入");
                return;
            }

            if (m_pcVerifyInputField.text == "")
            {
                Common_TipsMgr.Instance.ShowFloatTips("验证码不能为空");
                return;
            }
            if (m_pcVerifyInputField.text.Length != 4)
            {
                Common_TipsMgr.Instance.ShowFloatTips("验证码不符合规范，请重新输入。");
                return;
            }

            // Kept in a field because the registration result handler logs in with it later.
            m_userPwd = m_pcUserPwdInputField.text;

            if (m_userPwd == "")
            {
                Common_TipsMgr.Instance.ShowFloatTips("密码不能为空");
                return;
            }

            Debug.LogError("游戏账号: " + newUserPhone);

            string verification = m_pcVerifyInputField.text;
            // The request type picks the call. The channel sent is the current ProductID, unlike
            // the fixed LIPU28 used for the code request.
            if (!isLegal)
            {
                if (eAskType == EAskType.EAskType_Register)
                {
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskRegister(newUserPhone, m_userPwd, verification, v32Channel);
                    Debug.LogError("注册");
                }
                else if (EAskType.EAskType_FindPwd == eAskType)
                {
                    Debug.LogError("找回密码");
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskRetrievePassword(newUserPhone, m_userPwd, verification, v32Channel);
                }
            }
        }

        void OnClick_AccounNumberLoginBtn()
        {
            // If both a saved name and password exist, this either fills in the account panel
            // (bIfSwitchAccount false) or logs in directly and sets LoginMode. Otherwise the empty
            // panel is shown.
            m_UserName = PlayerPrefs.GetString("UserName");
            m_UserPwd = PlayerPrefs.GetString("UserPwd");
            if (m_UserName != "" && m_UserPwd != "")
            {
                if (!CUtils.ReadPlayerPrefs("bIfSwitchAccount", true))
                {
                    pcUserNameInput.text = m_UserName;
                    pcUserPwdInput.text = m_UserPwd;
                    m_pcAccountLoginPanelTrans.gameObject.SetActive(true);
                }
                else
                {
                    m_eCommonConnectFailCause = ECommonConnectFailCause.eCommonConnectFailCause_LoginConfirm;
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_LoginConfirm(m_UserName, m_UserPwd, GamePlaza_ConstDefine.s_DefaultGuestMerchent, (int)Framework_Entry.ProductID);
                    PlayerPrefs.SetInt("LoginMode", (int)ELoginMode.ELM_AccountLogin);
                }
            }
            else
            {
                m_pcAccountLoginPanelTrans.gameObject.SetActive(true);
            }
        }

        // 游客登录
        void OnClick_GuestLoginBtn()
        {
            // On Android, guest login is blocked when CheckFangChenMiTime returns false. The box's
            // button opens a WeChat download page in the browser, and the login is abandoned.
            if (Application.platform == RuntimePlatform.Android)
            {
                if (!CGamePlaza_Function.CheckFangChenMiTime())
                {
                    Common_TipsMgr.Instance.ShowMsgBox("提示", "根据新闻出版署相关规定\n本游戏不在规定时间外开启游客登陆\n请使用微信登陆", EMsgBoxStyle.eMsgBoxStyle_OneBtn, (bool bol) =>
                    {
                        Application.OpenURL("https://weixin.qq.com");
                    }, "下载微信", MsgBoxType.None);
                    return;
                }
            }
            if (CheckAgreeToggleOn())
            {

                m_eCommonConnectFailCause = ECommonConnectFailCause.eCommonConnectFailCause_GuestLogin;
                // Missing stored guest credentials, or ones shorter than 3 characters, are
                // replaced by fixed defaults before login.
                string szDevice_USERName = CUtils.ReadPlayerPrefs("LocalGuestUserName", "");
                if (szDevice_USERName == null || szDevice_USERName.Length < 3)
                {
                    szDevice_USERName = "Guest_";
                }
                string szDevice_USERPWD = CUtils.ReadPlayerPrefs("LocalGuestUserPwd", "");
                if (szDevice_USERPWD == null || szDevice_USERPWD.Length < 3)
                {
                    szDevice_USERPWD = "111111";
                }
                Common_MainLogic.GamePlazaInstance.OnUIAsk_LoginConfirm(szDevice_USERName, szDevice_USERPWD, GamePlaza_ConstDefine.s_DefaultGuestMerchent, (int)Framework_Entry.ProductID);
                // Recorded after the request is sent. Start's Guest branch replays from the
                // UserName and UserPwd prefs.
                CUtils.SavePlayerPrefs("LastLoginType", (int)LoginType.LoginType_Guest);
            }

        }

        void OnClick_QQLoginBtn()
        {
            if (CheckAgreeToggleOn())
            {
                // One package logs in through the SDK's QQ login. Other packages make no login
                // call here, and LastLoginType becomes QQ either way.
                if (Application.identifier == "com.tencent.tmgp.dalnotix")
                {
                    GameFramework_ECCMgr.ysdkQQ_Login();
                }
                else if (m_pcAgreeToggle.isOn == false)
                {
                    return;
                }

                CUtils.SavePlayerPrefs("LastLoginType", (int)LoginType.LoginType_QQ);
            }
        }

        void OnClick_QuickBtn()
        {
            if (CheckAgreeToggleOn())
            {
                // Channel builds log in through GamePlaza_QuickSdkMgr, whose result arrives in
                // OnGameFrameworkEvent_QuickLoginSuccess; other builds go through qudao_login.
                if (Framework_Entry.Instance.m_bIfOpenChannel)
                {
                    GamePlaza_QuickSdkMgr.Instance.LoginQuickSDK();
                }
                else
                {
                    qudao_login();
                }

                CUtils.SavePlayerPrefs("LastLoginType", (int)LoginType.LoginType_Qudao);
            }

        }

        void qudao_login()
        {
            // Repeats the agreement check. Coming from OnClick_QuickBtn the toggle is already on,
            // so no second box appears.
            if (CheckAgreeToggleOn())
            {
                GameFramework_ECCMgr.qudao_login();
            }

        }



        void OnClick_AccountLoginBtn()
        {
            if (CheckAgreeToggleOn())
            {
                // Only shows the panel; the login itself happens when its Confirm button is
                // pressed.
                m_pcAccountLoginPanelTrans.gameObject.SetActive(true);
            }
        }

        void OnClick_AccountLoginPanel_Confirm()
        {
            if (Framework_Entry.ProductID == EProductID.EProductID_LIPU28)
            {
                // For LIPU28, the connect-fail cause is recorded as account login before the
                // request is sent.
                m_eCommonConnectFailCause = ECommonConnectFailCause.eCommonConnectFailCause_AccountLogin;
            }

            string szUserAccount = pcUserNameInput.text;
            string szUserPwd = pcUserPwdInput.text;
            // Saved as Guest, so Start's Guest branch is the one that later replays this login
            // from the UserName and UserPwd prefs.
            CUtils.SavePlayerPrefs("LastLoginType", (int)LoginType.LoginType_Guest);
            Common_MainLogic.GamePlazaInstance.OnUIAsk_LoginConfirm(szUserAccount, szUserPwd, GamePlaza_ConstDefine.s_DefaultGuestMerchent, (int)Framework_Entry.ProductID);
        }

        void OnClick_AccountLoginPanel_Cancel()
        {
            // Hides the panel without clearing its fields.
            m_pcAccountLoginPanelTrans.gameObject.SetActive(false);
        }

        void OnClick_TestLoginBtn()
        {
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskSign();
        }


        void OnClick_AgreementBtn()
        {
            m_pcAgreementPanel.SetActive(true);
        }

        void OnClick_ExitAgreementBtn()
        {
            m_pcAgreementPanel.SetActive(false);
        }


        /// <summary>
        /// Passed from the two submit buttons to OnClick_RegisterBtn to choose which request is
        /// sent.
        /// </summary>
        public enum EAskType
        {
            EAskType_Register,      // 注册
            EAskType_FindPwd,       // 找回密码
        }

        /// <summary>
        /// These values are stored in PlayerPrefs under LastLoginType as ints, so renumbering them
        /// would make Start replay the wrong login for players with saved values.
        /// </summary>
        public enum LoginType
        {
            LoginType_Guest = 0,
            LoginType_Wechat = 1,
            LoginType_QQ = 2,
            LoginType_Qudao = 3,
            LoginType_Account = 4
        }

        void CheckPlayBackgroundMusic()
        {
            // Starts the plaza background music when the panel starts.
            Common_AudioMgr.Instance.PlayBGMClip("GamePlaza", "music_bg");
        }
    }
}
