/*
 * Settings window that mirrors the audio switches and several gameplay preference toggles. Awake
 * looks up each toggle and sets its initial state from the audio manager or from a saved
 * preference with a default for each key. It attaches the listener only after that, so loading the
 * values fires no callbacks. Every toggle change goes through OnValueChanged, which stores the
 * value under the toggle's key and then broadcasts a one-entry key/value dictionary as a
 * settings-change event. The window also closes itself on the escape event for as long as it
 * exists.
 */
using System.Collections.Generic;
using Common.Logic;
using Common.Present;
using Framework;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    // 游戏设置窗体
    public class GamePlaza_GameSetPanel : Common_UIWindowBase
    {
        const int ENABLED = 1;
        const int DISABLED = 0;

        private Toggle m_pcSoundToggle;
        private Toggle m_pcVibrateToggle;
        private Toggle m_pcOutCardToggle;
        private Toggle m_pcBigOutCardToggle;
        private Toggle m_pcMusicToggle;
        private Toggle m_pcYuYinToggle;
        private Toggle m_pcHeadToggle;
        private Toggle m_pcTipsToggle;
        private Toggle m_pcJipaiToggle;
        private Slider m_pcMusicSlider;
        private Slider m_pcSoundSlider;

        

        private Button m_pcChangeAccountBtn;
        private Button m_pcExitBtn;
        private Button m_pcRuleBtn;
        private Button m_pcAboutBtn;
        private Button m_pcRuleDesBtn;

        private Transform m_pcSetRulePanel;
        private Transform m_pcSetAboutPanel;

        private AudioSource m_pcAudioSource_BG;
        private AudioSource m_pcAudioSound;

        private void Awake()
        {
            m_pcExitBtn = transform.Find("TransparentBg/ExitBtn").GetComponent<Button>();
            m_pcExitBtn.onClick.AddListener(() => {OnClick_BackBtn();});

            m_pcMusicToggle = transform.Find("TransparentBg/Left/MusicToggle").GetComponent<Toggle>();
            m_pcMusicToggle.isOn = Common_AudioMgr.Instance.MusicIsOn;
            // Each listener passes its toggle's key name, which OnValueChanged uses both to choose
            // where to store the value and as the key in the broadcast.
            m_pcMusicToggle.onValueChanged.AddListener(arg0 => OnValueChanged(arg0, "MusicEnabled"));

            //声音按钮。麻将游戏handle！
            var tmpTransform = transform.Find("TransparentBg/Left/SoundToggle");
            // The sound toggle may be absent from the layout, so it is wired only when found; the
            // other lookups assume their child exists.
            if (null != tmpTransform)
            {
                m_pcSoundToggle = tmpTransform.GetComponent<Toggle>();
                m_pcSoundToggle.isOn = Common_AudioMgr.Instance.SoundIsOn;
                m_pcSoundToggle.onValueChanged.AddListener(arg0 => OnValueChanged(arg0, "SoundEnabled"));
            }
   
            m_pcOutCardToggle = transform.Find("TransparentBg/Right/OutCardToggle").GetComponent<Toggle>();
            // The default applies only when nothing is stored yet, and it differs by key: this one
            // starts off, while BigOutCardEnabled starts on.
            m_pcOutCardToggle.isOn = Framework.Framework_CUtils.ReadPlayerPrefs("OutCardEnabled", false);
            m_pcOutCardToggle.onValueChanged.AddListener(arg0 => OnValueChanged(arg0, "OutCardEnabled"));

            m_pcBigOutCardToggle = transform.Find("TransparentBg/Right/BigOutCardToggle").GetComponent<Toggle>();
            m_pcBigOutCardToggle.isOn = Framework.Framework_CUtils.ReadPlayerPrefs("BigOutCardEnabled", true);
            m_pcBigOutCardToggle.onValueChanged.AddListener(arg0 => OnValueChanged(arg0, "BigOutCardEnabled"));
          
            m_pcYuYinToggle = transform.Find("TransparentBg/Left/YuYinToggle").GetComponent<Toggle>();
            m_pcYuYinToggle.isOn = Framework.Framework_CUtils.ReadPlayerPrefs("YuYinToggle", true);
            m_pcYuYinToggle.onValueChanged.AddListener(arg0 => OnValueChanged(arg0, "YuYinToggle"));     

            m_pcHeadToggle = transform.Find("TransparentBg/Right/HeadToggle").GetComponent<Toggle>();
            m_pcHeadToggle.isOn = Framework.Framework_CUtils.ReadPlayerPrefs("HeadToggle", false);
            m_pcHeadToggle.onValueChanged.AddListener(arg0 => OnValueChanged(arg0, "HeadToggle"));

            m_pcJipaiToggle = transform.Find("TransparentBg/Right/JipaiToggle").GetComponent<Toggle>();
            m_pcJipaiToggle.isOn = Framework.Framework_CUtils.ReadPlayerPrefs("JipaiToggle", true);
            m_pcJipaiToggle.onValueChanged.AddListener(arg0 => OnValueChanged(arg0, "JipaiToggle"));

            m_pcTipsToggle = transform.Find("TransparentBg/Right/TipsToggle").GetComponent<Toggle>();
            m_pcTipsToggle.isOn = Framework.Framework_CUtils.ReadPlayerPrefs("TipsToggle", true);
            m_pcTipsToggle.onValueChanged.AddListener(arg0 => OnValueChanged(arg0, "TipsToggle"));
        }

        private void Start()
        {
            // Registered in Start and removed in OnDestroy, so the escape handler stays active
            // while the window is hidden but not yet destroyed.
            CGameEvent.AddListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
        }

        private void OnDestroy()
        {
            CGameEvent.RemoveListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
        }

        private void OnClick_ExitBtn()
        {
            Destroy(gameObject);
        }

        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (IfEscapeAPP == false)
                OnClick_BackBtn();
        }

        /// <summary>
        /// Routes the new value by key: audio keys go to the audio manager, and card and toggle
        /// keys go to saved preferences. Keys that match no branch are not stored but are still
        /// broadcast.
        /// </summary>
        private void OnValueChanged(bool isSelect, string name)
        {
            if (name == "MusicEnabled")
            {
                Common_AudioMgr.Instance.MusicIsOn = isSelect;
            }
            else if (name == "SoundEnabled")
            {
                Common_AudioMgr.Instance.SoundIsOn = isSelect;
            }
            else if (isSelect && name == "LanguageEnabled")
            {
                PlayerPrefs.SetInt(name, 1);
            }
            else if (!isSelect && name == "LanguageEnabled")
            {
                PlayerPrefs.SetInt(name, DISABLED);
            }
            else if (isSelect && name == "BigOutCardEnabled")
            {
                Framework_CUtils.SavePlayerPrefs("BigOutCardEnabled", true);
            }
            else if (!isSelect && name == "BigOutCardEnabled")
            {
                Framework_CUtils.SavePlayerPrefs("BigOutCardEnabled", false);
            }
            else if (isSelect && name == "OutCardEnabled")
            {
                Framework_CUtils.SavePlayerPrefs("OutCardEnabled", true);
                // A change to OutCardEnabled in either direction also broadcasts this numeric
                // event id.
                CGameEvent.Broadcast(300071);
            }
            else if (!isSelect && name == "OutCardEnabled")
            {
                Framework_CUtils.SavePlayerPrefs("OutCardEnabled", false);
                CGameEvent.Broadcast(300071);
            }
            else if (name == "HeadToggle" || name == "YuYinToggle" || name == "TipsToggle" || name== "JipaiToggle")
            {
                // These four keys save the value as given, so one branch covers both states.
                Framework_CUtils.SavePlayerPrefs(name, isSelect);
            }
            // 统一发送消息
            var data = new CGameEventData<Dictionary<string, bool>>();
            data.value = new Dictionary<string, bool>();
            data.value.Add(name, isSelect);
            Common_GameEvent.BroadCast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_SetToggleChange, data);
        }
    }

}
