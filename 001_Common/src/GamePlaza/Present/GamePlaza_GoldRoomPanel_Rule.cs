/*
 * Shows the rule pages for one game kind and play way. A caller sets GameKindID and GamePlayWayID
 * and then calls initRulePanelUI. That method hides every rule group, activates the child named by
 * the numeric kind id and, inside it, the child named by the play-way id, then wires that page's
 * GamePlaza_PageView with its dot toggles and arrow buttons. The back key closes the window while
 * it is enabled, and a button opens the fuller GamePlaza_RulePanel for the same kind and play way.
 */
using UnityEngine;
using UnityEngine.UI;
using GamePlaza.Logic;
using Common.Present;
using Common.Logic;

namespace GamePlaza.Present
{
    /// <summary>
    /// 金币房规则界面
    /// </summary>
    class GamePlaza_GoldRoomPanel_Rule : Common_UIWindowBase
    {
        EGameKindID m_eGameKindID;//当前游戏ID
        int m_n32GamePlayWayID;//当前玩法ID

        private Button m_pcMoreBtn;//更多规则按钮
        private Button m_pcLeftBtn;//左按钮
        private Button m_pcRightBtn;//右按钮

        /// <summary>
        /// Holds the currently shown rule page, found by the path "kind/playway", e.g. "3/2" for
        /// kind 3 and play way 2.
        /// </summary>
        Transform tempTra;

        //类型
        public int GamePlayWayID
        {
            get { return m_n32GamePlayWayID; }
            set { m_n32GamePlayWayID = value; }
        }
        //游戏ID
        public EGameKindID GameKindID
        {
            get { return m_eGameKindID; }
            set { m_eGameKindID = value; }
        }

        void Awake()
        {

            transform.Find("ExitBtn").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);

        }

        private void OnEnable()
        {
            // Registered only while enabled, so the back key closes this window just while it is
            // visible.
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);//添加物理按键监听
        }

        private void OnDisable()
        {
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);//移除物理按键监听
        }

        /// <summary>
        /// 点击返回键
        /// </summary>
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }
        }

        public void initRulePanelUI()
        {
            //规则状态
            for (int k = 0; k < transform.childCount; k++)
            {
                // Every child except the title and exit button is a kind group; it and all its
                // pages are hidden, and each page gets a GamePlaza_PageView if it lacks one.
                if (transform.GetChild(k).name != "LeftTitle" && transform.GetChild(k).name != "ExitBtn")
                {
                    transform.GetChild(k).gameObject.SetActive(false);
                    for (int j = 0; j < transform.GetChild(k).childCount; j++)
                    {
                        transform.GetChild(k).GetChild(j).gameObject.SetActive(false);
                        if(transform.GetChild(k).GetChild(j).GetComponent<GamePlaza_PageView>()==null)
                        {
                            transform.GetChild(k).GetChild(j).gameObject.AddComponent<GamePlaza_PageView>();
                        }
                    }
                }
            }
            // If no child matches the kind or play-way id, Find returns null and the following
            // calls throw.
            transform.Find(((int)GameKindID).ToString()).gameObject.SetActive(true);
            tempTra = transform.Find(((int)GameKindID).ToString()+"/"+GamePlayWayID.ToString());
            tempTra.gameObject.SetActive(true);

            GamePlaza_PageView tempPageView = tempTra.GetComponent<GamePlaza_PageView>();

            
            m_pcMoreBtn = tempTra.Find("Bottom/GuizeBtn").GetComponent<Button>();
            m_pcMoreBtn.onClick.RemoveAllListeners();
            m_pcMoreBtn.onClick.AddListener(OnClick_RulePanel);

            

            // The number of children under point sets how many page-indicator toggles the page
            // view gets.
            int pointCount = tempTra.Find("point").childCount;

            tempPageView.toggleArray = new Toggle[pointCount];
            for(int i=0;i<pointCount;i++)
            {
                tempPageView.toggleArray[i] = tempTra.Find("point").GetChild(i).GetComponent<Toggle>();
            }
            
            

            m_pcRightBtn = tempTra.Find("RightBtn").GetComponent<Button>();
            tempPageView.RightBtn = m_pcRightBtn;

            m_pcLeftBtn = tempTra.Find("LeftBtn").GetComponent<Button>();
            tempPageView.LeftBtn = m_pcLeftBtn;

            // InitUI runs last, after the toggles and both arrow buttons have been assigned.
            tempPageView.InitUI();
        }

    

        private void OnClick_RulePanel()
        {
            // The fuller rule window gets the same kind and play way before its own
            // initRulePanelUI is called.
            GamePlaza_RulePanel pcCDkeyPanel = (GamePlaza_RulePanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_RulePanel, (panel) => { return panel.AddComponent<GamePlaza_RulePanel>(); }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);
            pcCDkeyPanel.GameKindID = m_eGameKindID;
            pcCDkeyPanel.GamePlayWayID = m_n32GamePlayWayID;
            pcCDkeyPanel.initRulePanelUI();
        }
    }
}
