/*
 * Runs the settings window: toggles for music, sound, push notices and saved login, plus buttons
 * to switch account, quit, use WeiXin and close. Awake reads each toggle's stored state before it
 * attaches the listener, and every toggle change goes through OnValueChanged. That method plays a
 * click, updates the audio manager or PlayerPrefs by key, and then broadcasts the key and its new
 * value. Game-event handlers are added on enable and removed on disable, with a flag so that each
 * is registered at most once. Switching account clears the stored credentials and login data and
 * puts the user back into the waiting-for-login state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Framework;
using Common.Logic;
using Common.Present;
using UnityEngine.UI;
namespace GamePlaza.Present
{
    public class GamePlaza_SetPanel : Common_UIWindowBase
    {
        /// <summary>
        /// Integer values written to PlayerPrefs for on/off keys.
        /// </summary>
        const int ENABLED = 1;
        const int DISABLED = 0;
        UnityEngine.UI.Toggle m_pcSoundToggle;
        UnityEngine.UI.Toggle m_pcVibrateToggle;
        UnityEngine.UI.Toggle m_pcLanguageToggle;
        UnityEngine.UI.Toggle m_pcOutCardToggle;
        UnityEngine.UI.Toggle m_pcBigOutCardToggle;
        UnityEngine.UI.Toggle m_pcMusicToggle;
        UnityEngine.UI.Toggle m_pcYuYinToggle;
        UnityEngine.UI.Toggle m_pcFuJinToggle;
        UnityEngine.UI.Toggle m_pcLoginToggle;
        UnityEngine.UI.Slider m_pcMusicSlider;
        UnityEngine.UI.Slider m_pcSoundSlider;
        UnityEngine.UI.Button m_pcChangeAccountBtn;
        UnityEngine.UI.Button m_pcOutGameBtn;
        UnityEngine.UI.Button m_pcWeiXinBtn;
        UnityEngine.UI.Button m_pcRuleBtn;
        UnityEngine.UI.Button m_pcAboutBtn;
        UnityEngine.UI.Button m_pcRuleDesBtn;
        UnityEngine.UI.Button m_pcExitBtn;
        UnityEngine.Transform m_pcSetRulePanel;
        UnityEngine.Transform m_pcSetAboutPanel;
        AudioSource m_pcAudioSource_BG;
        AudioSource m_pcAudioSound;

        /// <summary>
        /// True from CheckAddGameEventListener until CheckRemoveGameEventListener; it stops a
        /// handler from being added twice or removed when absent.
        /// </summary>
        private bool m_bIfListenerAdd = false;
        void Awake()
        {
            m_pcMusicToggle = transform.Find("TransparentBg/MusicToggle").GetComponent<UnityEngine.UI.Toggle>();
            // isOn is set before AddListener, so loading the saved state does not run
            // OnValueChanged or write the setting back.
            m_pcMusicToggle.isOn = Common_AudioMgr.Instance.MusicIsOn;
           m_pcMusicToggle.onValueChanged.AddListener((bool arg0) => { OnValueChanged(arg0, "MusicEnabled"); });
            m_pcSoundToggle = transform.Find("TransparentBg/SoundToggle").GetComponent<UnityEngine.UI.Toggle>();
            m_pcSoundToggle.isOn = Common_AudioMgr.Instance.SoundIsOn;
            m_pcSoundToggle.onValueChanged.AddListener((bool arg0) => { OnValueChanged(arg0, "SoundEnabled"); });
            m_pcFuJinToggle = transform.Find("TransparentBg/FuJinToggle")?.GetComponent<UnityEngine.UI.Toggle>();
            // When no value is stored, the toggle defaults to on.
            m_pcFuJinToggle.isOn = Framework_CUtils.ReadPlayerPrefs("GetPushInfo", true);
            m_pcFuJinToggle.onValueChanged.AddListener((bool arg0) => { OnValueChanged(arg0, "GetPushInfo"); });

            m_pcLoginToggle = transform.Find("TransparentBg/LoginToggle")?.GetComponent<UnityEngine.UI.Toggle>();
            m_pcLoginToggle.isOn = Framework_CUtils.ReadPlayerPrefs("bIfSwitchAccount", true);
            m_pcLoginToggle.onValueChanged.AddListener((bool arg0) => { OnValueChanged(arg0, "bIfSwitchAccount"); });

            m_pcChangeAccountBtn = transform.Find("TransparentBg/DiBG/ChangeAccountBtn").GetComponent<Button>();
            m_pcChangeAccountBtn.onClick.RemoveAllListeners();
            m_pcChangeAccountBtn.onClick.AddListener(() => { OnClick_ChangeUserBtn(); });

            m_pcOutGameBtn = transform.Find("TransparentBg/DiBG/OutGameBtn").GetComponent<Button>();
            m_pcOutGameBtn.onClick.RemoveAllListeners();
            m_pcOutGameBtn.onClick.AddListener(() => { OnClick_OutGameBtn(); });

            m_pcWeiXinBtn = transform.Find("TransparentBg/DiBG/BaoDingWeiXin").GetComponent<Button>();
            m_pcWeiXinBtn.onClick.RemoveAllListeners();
            m_pcWeiXinBtn.onClick.AddListener(() => { OnClick_WeiXinBtn(); });
            m_pcExitBtn = transform.Find("TransparentBg/ExitBtn").GetComponent<Button>();
            m_pcExitBtn.onClick.RemoveAllListeners();
            m_pcExitBtn.onClick.AddListener(OnClick_BackBtn);
            // On iPhone the push toggle is hidden, although Awake has already wired it.
            transform.Find("TransparentBg/FuJinToggle")?.gameObject.SetActive(UnityEngine.Application.platform != UnityEngine.RuntimePlatform.IPhonePlayer);
        }
        void Start()
        {
            // The WeiXin button stays visible only when the user did not log in through WeiXin,
            // WeiXin is installed, and the application identifier is one of the two listed.
            if (Common_MainLogic.SelfUser.GameUserLoginPlatform == EGameUserLoginPlatform.eGameUserLoginPlatform_WeiXin
                || (!GameFramework_ECCMgr.IfWeiXinInstalled())
                || ((UnityEngine.Application.identifier != "com.norlanix.dalnotix")
                && (UnityEngine.Application.identifier != "com.norlanix.zadimajiang")))
            {
                m_pcWeiXinBtn.gameObject.SetActive(false);
            }
        }
        void OnEnable()
        {
            CheckAddGameEventListener();
        }
        void OnDestroy()
        {

        }
        void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        private void CheckAddGameEventListener()
        {
            // A second enable without a disable in between returns here instead of subscribing
            // again.
            if (m_bIfListenerAdd)
            {
                return;
            }
            CGameFramework_GameEvent.AddListener((int)EventId.GAMEEVENT_ID_WX_LOGIN_RET, OnGameFrameworkEvent_OnWXLoginRet);
            CGameEvent.AddListener<bool>((int)EGameEvent.GameEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            CGameEvent.AddListener((int)EGameEvent.GameEvent_PushSuccNotifyInfo, OnGamePlazaEvent_PushSuccInfo);
            m_bIfListenerAdd = true;
        }
        private void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }

            CGameFramework_GameEvent.RemoveListener((int)EventId.GAMEEVENT_ID_WX_LOGIN_RET, OnGameFrameworkEvent_OnWXLoginRet);
            CGameEvent.RemoveListener<bool>((int)EGameEvent.GameEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            CGameEvent.RemoveListener((int)EGameEvent.GameEvent_PushSuccNotifyInfo, OnGamePlazaEvent_PushSuccInfo);
            m_bIfListenerAdd = false;
        }
        void OnGamePlazaEvent_PushSuccInfo()
        {
            // Re-reads the saved push flag so the toggle matches it after a successful
            // registration; assigning the value it already has raises no change event.
            m_pcFuJinToggle.isOn = Framework_CUtils.ReadPlayerPrefs("GetPushInfo", true);
        }
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            // As in the rules panel, an app-exit escape is ignored and any other escape closes
            // this window.
            if (IfEscapeAPP)
            {
            }
            else
            {
                OnClick_BackBtn();
            }
        }
        void OnGameFrameworkEvent_OnWXLoginRet(String pszMsg)
        {
        }
        void OnClick_WeiXinBtn()
        {
            GameFramework_ECCMgr.WeiXin_Login();
        }
        void OnClick_OutGameBtn()
        {
            // Application.Quit has no effect when run in the editor.
            UnityEngine.Application.Quit();
        }
        void OnMusicValueChange(float value)
        {
            // Maps a 0 to 1 slider value to a whole number from 0 to 100 and truncates it, so
            // 0.257 is stored as 25.
            int iSoundValue = (int)(value * 100);
            PlayerPrefs.SetInt("MusicEnabled", iSoundValue);

        }
        void OnSoundValueChange(float value)
        {
            int iSoundValue = (int)(value * 100);
            PlayerPrefs.SetInt("SoundEnabled", iSoundValue);

        }
        void OnClick_ChangeUserBtn()
        {
            // Turns saved login off and blanks the stored WeiXin code, ID and verify code before
            // the session is torn down.
            Framework_CUtils.SavePlayerPrefs("bIfSwitchAccount", false);
            Framework_CUtils.SavePlayerPrefs("WeiXinCode", "");
            Framework_CUtils.SavePlayerPrefs("WeiXinID", "");
            Framework_CUtils.SavePlayerPrefs("VerifyCode", 0);
            // Only this application identifier also calls YYB_Logout.
            if (UnityEngine.Application.identifier == "com.tencent.tmgp.dalnotix")
            {
                GameFramework_ECCMgr.YYB_Logout();
            }
            // Closes the open UI, drops the in-memory name, password and login data, and then sets
            // the user state to waiting-for-login.
            Common_UIMgr.Instance.Clear();
            Common_MainLogic.SelfUser.GameUserName = Common_MainLogic.SelfUser.GameUserPwd = "";
            Framework_CUtils.SavePlayerPrefs("bIfSwitchAccount", false);
            Common_MainLogic.LoginData = null;
            Common_MainLogic.SetSelfUserState(EUserState.eUserState_WaitingForLogin);
        }
        void OnValueChanged(bool isSelect, string name)
        {
            // The click sound plays for every toggle, including keys that match no branch below.
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            if (name == "MusicEnabled")
            {
                Common_AudioMgr.Instance.MusicIsOn = isSelect;
            }
            else if (name == "SoundEnabled")
            {
                Common_AudioMgr.Instance.SoundIsOn = isSelect;
            }
            else if (isSelect && name == "YuYinToggle")
            {
                PlayerPrefs.SetInt(name, ENABLED);
            }
            else if (!isSelect && name == "YuYinToggle")
            {
                PlayerPrefs.SetInt(name, DISABLED);
            }
            else if (isSelect && name == "bIfSwitchAccount")
            {
                // Turning saved login on stores the current user's name, password, WeiXin ID and
                // verify code in PlayerPrefs; the off branch below blanks the same entries.
                PlayerPrefs.SetString("UserName", Common_MainLogic.SelfUser.GameUserName);
                PlayerPrefs.SetString("UserPwd", Common_MainLogic.SelfUser.GameUserPwd);
                Framework_CUtils.SavePlayerPrefs("WeiXinID", Common_MainLogic.SelfUser.WeiXinID);
                Framework_CUtils.SavePlayerPrefs("VerifyCode", Common_MainLogic.SelfUser.VerifyCode);
                Framework_CUtils.SavePlayerPrefs("bIfSwitchAccount", true);
            }
            else if (!isSelect && name == "bIfSwitchAccount")
            {
                PlayerPrefs.SetInt(name, DISABLED);
                PlayerPrefs.SetString("UserName", "");
                PlayerPrefs.SetString("UserPwd", "");
                Framework_CUtils.SavePlayerPrefs("VerifyCode", 0);
                Framework_CUtils.SavePlayerPrefs("WeiXinID", "");
                Framework_CUtils.SavePlayerPrefs("bIfSwitchAccount", false);
            }
            else if (isSelect && name == "BigOutCardEnabled")
            {
                PlayerPrefs.SetInt(name, ENABLED);
            }
            else if (!isSelect && name == "BigOutCardEnabled")
            {
                PlayerPrefs.SetInt(name, DISABLED);
            }
            else if (name == "GetPushInfo")
            {
                if (isSelect)
                {
                    // With permission, push registration uses the user's ID, the choice is saved,
                    // and PushSuccNotifyInfo is broadcast so that OnGamePlazaEvent_PushSuccInfo
                    // brings the toggle in line.
                    if (GameFramework_ECCMgr.checkOpenPermission())
                    {
                        GameFramework_ECCMgr.TPNSRegister(Common_MainLogic.SelfUser.GameUserID);
                        Framework_CUtils.SavePlayerPrefs("GetPushInfo", true);
                        CGameEvent.Broadcast((int)EGameEvent.GameEvent_PushSuccNotifyInfo);
                    }
                    else
                    {
                        // Without permission, a two-button box asks the user to enable it;
                        // "GetPushInfo" is not saved on this path.
                        Common_TipsMgr.Instance.ShowMsgBox("提示", $"您当前没有开启通知栏权限{'\n'}无法第一时间获取到游戏活动{'\n'}是否开启？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn,
                            (bIfConfirm) =>
                            {
                                // Records that the prompt was shown, whatever the answer; the "Do"
                                // flag is saved only when the user confirms.
                                Framework_CUtils.SavePlayerPrefs("bifcheckOpenPermission", true);
                                if (bIfConfirm)
                                {
                                    Framework_CUtils.SavePlayerPrefs("bifcheckOpenPermissionDo", true);
                                    // This one application identifier calls RegOppoNotification;
                                    // any other calls OpenPushPermission.
                                    if (UnityEngine.Application.identifier == "com.mivozo.nearme.gamecenter")
                                    {
                                        GameFramework_ECCMgr.RegOppoNotification();
                                    }
                                    else
                                    {
                                        GameFramework_ECCMgr.OpenPushPermission();
                                    }
                                }
                            }, "确 定");
                    }
                }
                else
                {
                    // Turning push off unregisters it and saves false.
                    GameFramework_ECCMgr.TPNSUnRegister();
                    Framework_CUtils.SavePlayerPrefs("GetPushInfo", false);
                }
            }

            // Every change, handled above or not, is broadcast as a one-entry dictionary; for
            // example, turning music off sends {"MusicEnabled": false} with
            // GameEvent_OnChangeSetPanelBtnClick.
            CGameEventData<Dictionary<string, bool>> tempGameEvent = new CGameEventData<Dictionary<string, bool>>();
            tempGameEvent.value = new Dictionary<string, bool>();
            tempGameEvent.value.Add(name, isSelect);
            Common_GameEvent.BroadCast((int)EGameEvent.GameEvent_OnChangeSetPanelBtnClick, tempGameEvent);
        }
    }
}
