/*
 * Shows the treasure-tree state and lets the user either save gold for today or withdraw once
 * seven consecutive days are reached. On enable it takes the cached TreasureInfo from
 * GamePlaza_MainLogic, redraws the buttons and a day-progress slider, and registers for the
 * treasure-info reply and escape events. A save click checks the user's gold, sends the save
 * request and hides the save button; the server's info reply then stores the new TreasureInfo both
 * here and in the shared cache and redraws. Withdraw requests go out with no local checks.
 */
using Common.Logic;
using Common.Present;
using DG.Tweening;
using Framework;
using GamePlaza.Logic;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    public class GamePlaza_TreasurePanel : Common_UIWindowBase
    {
        /// <summary>
        /// Must be non-null by the time OnEnable calls UpdateUI; it keeps its previous value when
        /// the shared cache is null.
        /// </summary>
        public TreasureInfo m_pcTreasureInfo;
        private Button m_pcSaveGoldBtn;
        private Button m_pcTakeGoldBtn;
        private Slider m_pcSlider;
        private Text m_pcSliderText;

        /// <summary>
        /// Tracks registration so repeated enable calls don't add the handlers twice and disable
        /// doesn't remove handlers never added.
        /// </summary>
        private bool m_bIfListenerAdd;
        private void Awake()
        {
            m_pcSaveGoldBtn = transform.Find("TransparentBg/SaveGoldBtn").GetComponent<Button>();
            m_pcTakeGoldBtn = transform.Find("TransparentBg/TakeGoldBtn").GetComponent<Button>();
            m_pcSlider = transform.Find("TransparentBg/Slider").GetComponent<Slider>();
            m_pcSliderText = m_pcSlider.transform.Find("Text").GetComponent<Text>();
            Button tButton = transform.Find("TransparentBg/ExitBtn").GetComponent<Button>();
            tButton.onClick.AddListener(OnClick_BackBtn);
        }
        private void Start()
        {
            // Punches the scale by 0.2 on x and y over 0.3 seconds with one vibration.
            transform.DOPunchScale(new Vector3(0.2f, 0.2f, 0f), 0.3f, 1, 1);
            m_pcSaveGoldBtn.onClick.AddListener(delegate {
                OnClick_SaveGoldBtn();
            });
            m_pcTakeGoldBtn.onClick.AddListener(delegate {
                OnClick_TakeGoldBtn();
            });
        }
        private void OnEnable()
        {
            CheckAddGameEventListener();
            if (GamePlaza_MainLogic.Instance.pcTreasureInfo != null)
            {
               m_pcTreasureInfo = GamePlaza_MainLogic.Instance.pcTreasureInfo;
            }
            UpdateUI();
        }
        private void UpdateUI()
        {
            Debug.Log(m_pcTreasureInfo.bIfTodayCouldIrrigation + " " + m_pcTreasureInfo.dRemainTreasureTreeAward + " " + m_pcTreasureInfo.n32ContinueIrrigationDays);
            // Example: a flag of 1 with 3 days shows save and hides take; 7 days with an award of
            // 0 hides save and shows take.
            m_pcSaveGoldBtn.gameObject.SetActive(m_pcTreasureInfo.bIfTodayCouldIrrigation > 0
                && m_pcTreasureInfo.n32ContinueIrrigationDays < 7);//今天还没土过，并且小于7天
            m_pcTakeGoldBtn.gameObject.SetActive(m_pcTreasureInfo.dRemainTreasureTreeAward >= 0
                && m_pcTreasureInfo.n32ContinueIrrigationDays >= 7);
            //传入浇水天数计算进度条
            m_pcSlider.value = (float)m_pcTreasureInfo.n32ContinueIrrigationDays / 7 * 100;
            // The float cast above keeps days/7 from being integer division; 3 days gives a slider
            // value of about 42.86 and the label 3/7.
            m_pcSliderText.text = m_pcTreasureInfo.n32ContinueIrrigationDays + "/7";

        }
        private void OnDisable()
        {
            CheckRemoveGameEventListener();
        }
        private void OnClick_SaveGoldBtn()
        {
            //今天需要交60000，并且自己金豆低于6w报错，
            //金豆低于一万也报错
            if(Common_MainLogic.SelfUser.Gold < 60000L && m_pcTreasureInfo.bIfTodayCouldIrrigation < 0)
            {
                Common_TipsMgr.Instance.ShowFloatTips("老兄，你的金豆还不够6万，再攒攒吧");
                return;
            }
            // Any gold below 10,000 is refused here whatever the first check decided.
            if(Common_MainLogic.SelfUser.Gold < 10000L)
            {
                Common_TipsMgr.Instance.ShowFloatTips("老兄，你的金豆还不够1万，再攒攒吧");
                return;
            }
            Common_MainLogic.GamePlazaInstance.OnUIAsk_TreasureTreeSaveMoney();
            // Hidden right away so a second tap can't send another request before the info reply
            // redraws the panel.
            m_pcSaveGoldBtn.gameObject.SetActive(false);
        }
        public void OnClick_TakeGoldBtn()
        {
            Common_MainLogic.GamePlazaInstance.OnUIAsk_TreasureTreeWidthdrawMoney();
        }
        #region 游戏事件
        private void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd) return;
            m_bIfListenerAdd = true;
            CGameEvent.AddListener<TreasureInfo>((int)EGamePlazaEvent.eGamePlazaEvent_GameClientAskTreasureInfoRet, OnGamePlazaEvent_GameClientAskTreasureInfosRet);
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
        }
        private void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd) return;
            m_bIfListenerAdd = false;
            CGameEvent.RemoveListener<TreasureInfo>((int)EGamePlazaEvent.eGamePlazaEvent_GameClientAskTreasureInfoRet, OnGamePlazaEvent_GameClientAskTreasureInfosRet);
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
        }
        #endregion
        /// <summary>
        /// Ignores the saved amount and just redraws from the current m_pcTreasureInfo.
        /// </summary>
        public void GameClientAskTreasureSaveGoldRet(int un32SaveGold)
        {
            UpdateUI();
        }
        private void OnGamePlazaEvent_GameClientAskTreasureInfosRet(TreasureInfo pcTreasureInfo)
        {
            // Updating the shared cache as well means the next OnEnable starts from this reply.
            m_pcTreasureInfo = GamePlaza_MainLogic.Instance.pcTreasureInfo = pcTreasureInfo;
            UpdateUI();
        }
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }
        }
    }
}
