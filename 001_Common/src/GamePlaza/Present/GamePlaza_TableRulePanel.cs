/*
 * A Unity window that shows the mahjong rule settings of one table and lets club members above
 * Normal edit and submit them. Awake caches four play-way panels and wires the submit and back
 * buttons, and OnEnable gives each panel's "Mask/Concent" node a TotalMJ_BasePanel tagged with its
 * play way. The caller sets pcGameKindRule, unGameRoomNo and pcEMyCurrentIdentity, then calls
 * InitTableRulePanel, which shows the matching panel, hands the rule to its base panel and sets
 * toggle interactability. SetTableRul sends that base panel's GameRule for the room and closes the
 * window.
 */
using Common.Logic;
using Common.Present;
using Framework;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GamePlaza.Logic;

namespace GamePlaza.Present
{
    public class GamePlaza_TableRulePanel : Common_UIWindowBase
    {
        /// <summary>
        /// Each of these four panels holds a "Mask/Concent" content node that carries the
        /// TotalMJ_BasePanel for one play way.
        /// </summary>
        private Transform m_pcJLMJPlaySetPanel;
        private Transform m_pcJLHHPlaySetPanel;
        private Transform m_pcXZDDPlaySetPanel;
        private Transform m_pcXLCHPlaySetPanel;
        private Transform m_pcToggleGroup;
        private Transform mDianFenTra;
        private Transform mHuanFenTra;
        private Transform mJLHHPlaySetPanelToggleGroup;
        private Button m_pcSetGameRoomRuleBtn;
        /// <summary>
        /// Decides edit rights in InitTableRulePanel, so it must be set before that call.
        /// </summary>
        private EClubMemberPosition m_pcEMyCurrentIdentity;
        public EClubMemberPosition pcEMyCurrentIdentity
        {
            get { return m_pcEMyCurrentIdentity; }
            set { m_pcEMyCurrentIdentity = value; }
        }
        /// <summary>
        /// Read by InitTableRulePanel through its eGameKindID, so it must be assigned and non-null
        /// before that call.
        /// </summary>
        private CGameKindRule m_pcGameKindRule;
        /// <summary>
        /// Sent in SetTableRul as the only entry of the table ID list.
        /// </summary>
        private uint m_unGameRoomNo;
        public uint unGameRoomNo
        {
            get { return m_unGameRoomNo; }
            set { m_unGameRoomNo = value; }
        }
        public CGameKindRule pcGameKindRule
        {
            get { return m_pcGameKindRule; }
            set { m_pcGameKindRule = value; }
        }

        /// <summary>
        /// Content node of the panel being shown; InitTableRulePanel walks its children to set
        /// toggle interactability.
        /// </summary>
        private Transform curTransForm;
        /// <summary>
        /// Set only for the TotalMJ kind; SetTableRul sends nothing while it is null.
        /// </summary>
        TotalMJ_BasePanel m_pcBasePanel;

        void Awake()
        {
            // Paths are fixed, so a renamed child in the prefab makes these lookups or the
            // GetComponent calls below throw.
            m_pcJLMJPlaySetPanel = transform.Find("BG/JLMJPlaySetPanel");
            m_pcJLHHPlaySetPanel = transform.Find("BG/JLHHPlaySetPanel");
            m_pcXZDDPlaySetPanel = transform.Find("BG/XZDDPlaySetPanel");
            m_pcXLCHPlaySetPanel = transform.Find("BG/XLCHPlaySetPanel");


            m_pcSetGameRoomRuleBtn = transform.Find("BG/SetGameRoomRuleBtn").GetComponent<Button>();
        
            m_pcSetGameRoomRuleBtn.onClick.AddListener(() => { SetTableRul(); });
            Button Btn_BackBtn = transform.Find("BG/EixtBtn").GetComponent<Button>();
            // Clears any listeners already on the back button so that only OnClick_BackBtn runs.
            Btn_BackBtn.onClick.RemoveAllListeners();
            Btn_BackBtn.onClick.AddListener(OnClick_BackBtn);
        }

        void Start()
        {
            CGameFramework_Function.ToScaleView(this.transform);
        }

        void OnEnable()
        {
            Common_UIMgr.PaenlVibration(this.transform);

            // A component is added only when missing, so later enables reuse the same component
            // and the play way it was given first.
            if (m_pcJLMJPlaySetPanel.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>() == null)
            {
                m_pcJLMJPlaySetPanel.Find("Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>().PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ;
            }

            if (m_pcJLHHPlaySetPanel.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>() == null)
            {
                m_pcJLHHPlaySetPanel.Find("Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>().PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ;
            }

            if (m_pcXZDDPlaySetPanel.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>() == null)
            {
                m_pcXZDDPlaySetPanel.Find("Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>().PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD;
            }

            if (m_pcXLCHPlaySetPanel.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>() == null)
            {
                m_pcXLCHPlaySetPanel.Find("Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>().PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH;
            }
            // Paired with the removal in OnDisable, so escape is handled only while the window is
            // active.
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
        }

        void OnDisable()
        {
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
        }

        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            // A true flag means the app itself is being left, which this window ignores.
            if (!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }
        }

        public void InitTableRulePanel()
        {
            // All four are hidden first so that at most one panel shows after the match below.
            m_pcJLMJPlaySetPanel.gameObject.SetActive(false);
            m_pcJLHHPlaySetPanel.gameObject.SetActive(false);
            m_pcXLCHPlaySetPanel.gameObject.SetActive(false);
            m_pcXZDDPlaySetPanel.gameObject.SetActive(false);

            // Only the TotalMJ kind fills curTransForm; for any other kind it keeps its last value
            // (null on first use), and the toggle loop below then touches that stale transform or
            // is skipped when it is null.
            if (pcGameKindRule.eGameKindID == EGameKindID.eGameKindID_TotalMJ)
            {
                CGameKindRule_TotalMJ pcGameKindRule_TotalMJ = (CGameKindRule_TotalMJ)pcGameKindRule;
                // n32GamePlayWayID is an int, so each enum value is cast for the comparison; a
                // value matching none of the four leaves curTransForm unchanged.
                if (pcGameKindRule_TotalMJ.n32GamePlayWayID == (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
                {
                    m_pcJLMJPlaySetPanel.gameObject.SetActive(true);
                    curTransForm = m_pcJLMJPlaySetPanel.Find("Mask/Concent");
                }
                else if (pcGameKindRule_TotalMJ.n32GamePlayWayID == (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ)
                {
                    m_pcJLHHPlaySetPanel.gameObject.SetActive(true);
                    curTransForm = m_pcJLHHPlaySetPanel.Find("Mask/Concent");
                }
                else if (pcGameKindRule_TotalMJ.n32GamePlayWayID == (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH)
                {
                    m_pcXLCHPlaySetPanel.gameObject.SetActive(true);

                    curTransForm = m_pcXLCHPlaySetPanel.Find("Mask/Concent");
                }
                else if (pcGameKindRule_TotalMJ.n32GamePlayWayID == (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD)
                {
                    m_pcXZDDPlaySetPanel.gameObject.SetActive(true);
                    curTransForm = m_pcXZDDPlaySetPanel.Find("Mask/Concent");
                }

                m_pcBasePanel = curTransForm.GetComponent<TotalMJ_BasePanel>();

                // Without a base panel there is no rule to edit, so the window closes and the
                // toggle setup is skipped.
                if (m_pcBasePanel == null)
                {
                    OnClick_BackBtn();
                    return;
                }
                // The caller's rule is handed over before InitPanel runs.
                m_pcBasePanel.GameTempRule = (CGameKindRule_TotalMJ)pcGameKindRule;
                m_pcBasePanel.InitPanel();
            }

            bool IfCanModify = false;
            // For example, a Normal member gets a hidden submit button and read-only toggles; any
            // other position gets the button and editable toggles.
            if (pcEMyCurrentIdentity == EClubMemberPosition.eClubMemberPosition_Normal)
            {
                m_pcSetGameRoomRuleBtn.gameObject.SetActive(false);
                IfCanModify = false;
            }
            else
            {
                m_pcSetGameRoomRuleBtn.gameObject.SetActive(true);
                IfCanModify = true;
            }

            // Only two levels are scanned, the content node's children and their children, so a
            // Toggle nested any deeper keeps its state.
            for (int j = 0; curTransForm != null && j < curTransForm.childCount; j++)
            {
                for (int i = 0; i < curTransForm.GetChild(j).childCount; i++)
                {
                    if (curTransForm.GetChild(j).GetChild(i).GetComponent<Toggle>() != null)
                    {
                        curTransForm.GetChild(j).GetChild(i).GetComponent<Toggle>().interactable = IfCanModify;
                    }
                }
            }
        }

        private void SetTableRul()
        {
            // The request API takes a list, but this window always sends a single table.
            List<uint> unTableIDs = new List<uint>();
            unTableIDs.Add(unGameRoomNo);

            if (m_pcBasePanel != null)
            {
                // The pay way is written on the base panel's own rule object, so it stays None
                // there after the request.
                m_pcBasePanel.GameRule.eFriendPayWay = EFriendPayWay.eFriendPayWay_None;
                // The window closes right after sending, whatever the outcome of the request.
                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskSetGameRule(m_pcBasePanel.GameRule, unTableIDs);
                OnClick_BackBtn();
            }
        }
    }
}
