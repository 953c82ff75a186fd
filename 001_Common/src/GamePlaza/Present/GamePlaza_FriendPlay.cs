/*
 * Runs the friend-room lobby window, which has three child panels: an initial menu, a create-room
 * panel and a join-room panel. Awake finds the child objects and wires the buttons, then each
 * OnEnable registers game events, refreshes the currency labels, returns to the initial menu and
 * makes sure the four mahjong rule views have their rule component. On the create panel, a column
 * of eight tabs chooses a game view and the last choice is kept in player prefs; confirming sends
 * the chosen view's rule to GamePlazaInstance. On the join panel, an on-screen keypad fills six
 * one-character fields, and a join is requested once all six are filled.
 */
using Framework;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Logic;
using Common.Present;
using GamePlaza.Logic;
using DG.Tweening;
using GamePlaza.Present;

namespace GamePlaza.Present
{
	/// <summary>
	/// The window finds InitPanel, CreatePanel and JoinPanel and all its other widgets by path from
	/// its own transform, so the prefab must contain those paths or the GetComponent calls on a
	/// null Transform throw.
	/// </summary>
	public class GamePlaza_FriendPlay : Common_UIWindowBase
    {
         /// <summary>
         /// InitPanel is the base view; DoShowPanel shows CreatePanel and JoinPanel on top of it.
         /// </summary>
         private Transform        mInitPanel;
         private Transform        mCreatePanel;
         private Transform        mJoinPanel;

         private Button           m_pcCreateBtn;
         private Button           m_pcInitJoinBtn;
         private Button           m_pcClubBtn;
         private Button           m_pcFightRecordQueryBtn;
         private Button           m_pcCancelBtn;

         /// <summary>
         /// Currency labels under GameHeadRight. They are filled from SelfUser on enable and again
         /// when a change event fires.
         /// </summary>
         private Text             mGoldText;
         private Text             mDiaText;
         private Text             mRoomCard;

         private List<Button>     mTabs;
         private Transform        m_pcChooseView1;
         private Transform        m_pcChooseView2;
         private Transform        m_pcChooseView3;
         private Transform        m_pcChooseView4;
         private Button           mChooseTab;
         private Transform        mChooseView;

         private Button           m_pcJoinCancelBtn;
         private Button           m_pcJoinBtn;
         /// <summary>
         /// The six join fields, each holding one keypad character; read in order 1 to 6 they form
         /// the room number.
         /// </summary>
         private InputField       m_pcInputField1;
         private InputField       m_pcInputField2;
         private InputField       m_pcInputField3;
         private InputField       m_pcInputField4;
         private InputField       m_pcInputField5;
         private InputField       m_pcInputField6;

         private Button           m_pcDiaAddBtn;
         private Button           m_pcYuMiAddBtn;

         private Button           m_pcZhaoJiBtn;
         private Button           m_RenWuBtn;
         private Button           m_TuiGuangYuanBtn;
         private Button           m_MailBtn;
         private Button           m_SetBtn;
         private Button           m_pcQinYouQuanBtn;

        /// <summary>
        /// Guards event registration so that each OnEnable/OnDisable pair adds and removes every
        /// listener exactly once.
        /// </summary>
        private bool              m_bIfListenerAdd = false;

         private GameObject       m_pcCurChildPanel;
         private Vector3          m_pcTmepV3;

         private Common_User      m_SelfUser;

         //-------------------------------------------------------------------------
         private Common_User      SelfUser { get { return Common_MainLogic.SelfUser; } }

        /// <summary>
        /// Left-column toggles Tab1 to Tab8 under Tabs/Viewport/Content. Only Tab1 to Tab4 are tied
        /// to TotalMJ_BasePanel rule views.
        /// </summary>
        private Toggle m_pcJLMJToggle;
        private Toggle m_pcJLHHToggle;
        private Toggle m_pcXLCHToggle;
        private Toggle m_pcXZDDToggle;
        private Toggle m_pcHSToggle;
        private Toggle m_pcDDZToggle;
        private Toggle m_pcHeiJianToggle;
        private Toggle m_pcNiangNiangToggle;

        //-------------------------------------------------------------------------
        private void Awake()
        {
            m_pcCurChildPanel = null;

            // Every later Find in Awake goes through one of these three panels or through this
            // transform.
            mInitPanel      = transform.Find("InitPanel");
            mCreatePanel    = transform.Find("CreatePanel");
            mJoinPanel      = transform.Find("JoinPanel");

            m_pcCreateBtn               = mInitPanel.Find("bigBtns/CreateGameRoomBtn").GetComponent<Button>();
            m_pcInitJoinBtn             = mInitPanel.Find("bigBtns/JoinGameRoomBtn").GetComponent<Button>();

            m_pcClubBtn                 = mInitPanel.Find("bigBtns/ClubBtn").GetComponent<Button>();
            m_pcClubBtn.onClick.RemoveAllListeners();
            m_pcClubBtn.onClick.AddListener(OnClick_ClubBtn);
            // The club button is hidden only when the JSON data exists, has data.qyqbtn, and that
            // value prints as "0". Any other value leaves the button visible.
            if (GamePlaza_MainLogic.Instance.pcJsonData != null &&
                GamePlaza_MainLogic.Instance.pcJsonData["data"]["qyqbtn"] != null &&
                GamePlaza_MainLogic.Instance.pcJsonData["data"]["qyqbtn"].ToString() == "0")
            {
                m_pcClubBtn.gameObject.SetActive(false);
            }

            m_pcFightRecordQueryBtn     = mInitPanel.Find("FightRecordQueryBtn").GetComponent<Button>();
            m_pcCancelBtn               = mInitPanel.Find("ExitBtn").GetComponent<Button>();
            m_pcCancelBtn.onClick.RemoveAllListeners();
            m_pcCancelBtn.onClick.AddListener(OnClick_BackBtn);


            // GamePlaza_Createpanel
			m_pcChooseView1             = mCreatePanel.Find("ChooseView1");
			m_pcChooseView2             = mCreatePanel.Find("ChooseView2");
			m_pcChooseView3             = mCreatePanel.Find("ChooseView3");
            m_pcChooseView4             = mCreatePanel.Find("ChooseView4");


            // GamePlaza_JoinPanel
			m_pcJoinCancelBtn           = mJoinPanel.Find("Cancel").GetComponent<Button>();


            // The first six children of Pwd, in sibling order, become fields 1 to 6. OnClickNum
            // fills them in that order and OnClickDel clears them in reverse.
            Transform pd_JoinInputListTrans = mJoinPanel.Find("Pwd");
			m_pcInputField1 = pd_JoinInputListTrans.GetChild(0).GetComponent<InputField>();
			m_pcInputField2 = pd_JoinInputListTrans.GetChild(1).GetComponent<InputField>();
			m_pcInputField3 = pd_JoinInputListTrans.GetChild(2).GetComponent<InputField>();
			m_pcInputField4 = pd_JoinInputListTrans.GetChild(3).GetComponent<InputField>();
			m_pcInputField5 = pd_JoinInputListTrans.GetChild(4).GetComponent<InputField>();
			m_pcInputField6 = pd_JoinInputListTrans.GetChild(5).GetComponent<InputField>();


            // Player information
            Transform   mCreatePanelUser = mCreatePanel.Find("GoldCard");

            mGoldText   = transform.Find("GameHeadRight/CoinInfo/Text").GetComponent<Text>();
            mDiaText    = transform.Find("GameHeadRight/DiaInfo/Text").GetComponent<Text>();
            mRoomCard   = transform.Find("GameHeadRight/YumiInfo/Text").GetComponent<Text>();

            m_pcDiaAddBtn = transform.Find("GameHeadRight/DiaInfo/AddBtn").GetComponent<Button>();
            m_pcDiaAddBtn.onClick.RemoveAllListeners();
            m_pcDiaAddBtn.onClick.AddListener(() => CGameEvent.Broadcast<EShopPanelType>((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_Dia));
            m_pcYuMiAddBtn = transform.Find("GameHeadRight/YumiInfo/AddBtn").GetComponent<Button>();
            m_pcYuMiAddBtn.onClick.RemoveAllListeners();
            m_pcYuMiAddBtn.onClick.AddListener(()=> CGameEvent.Broadcast<EShopPanelType>((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_YuMi));

            // The keypad is wired only when GamePlazaInstance exists. Each key sends its
            // GameObject name to OnClick_Key, so the names "Del" and "Reset" pick actions and any
            // other name is typed as a character.
            if (null != Common_MainLogic.GamePlazaInstance)
            {
                Transform m_pcJoinKeyboardRoot = mJoinPanel.Find("keyboard");
                for (int i = 0; i < m_pcJoinKeyboardRoot.childCount; i++)
                {
                    // m_pcTmpBtn is declared inside the loop body, so each lambda captures its own
                    // button and not the last one in the loop.
                    Button  m_pcTmpBtn      = m_pcJoinKeyboardRoot.GetChild(i).GetComponent<Button>();
                    m_pcTmpBtn.onClick.RemoveAllListeners();
                    m_pcTmpBtn.onClick.AddListener(()=>OnClick_Key(m_pcTmpBtn.gameObject.name));
                }
            }

            m_pcZhaoJiBtn = transform.Find("InitPanel/Btns/ZhanJiBtn").GetComponent<Button>();
            m_pcZhaoJiBtn.onClick.RemoveAllListeners();
            m_pcZhaoJiBtn.onClick.AddListener(()=> { OnClick_ZhaojiBtn(); });

            m_TuiGuangYuanBtn = transform.Find("InitPanel/Btns/TuiGuangYuanBtn").GetComponent<Button>();
            m_TuiGuangYuanBtn.onClick.RemoveAllListeners();
            m_TuiGuangYuanBtn.onClick.AddListener(()=> { OnClick_TuiGuangYuanBtn(); });
            // Same rule as the club button, applied to data.tgybtn.
            if (GamePlaza_MainLogic.Instance.pcJsonData != null &&
                GamePlaza_MainLogic.Instance.pcJsonData["data"]["tgybtn"] != null &&
                GamePlaza_MainLogic.Instance.pcJsonData["data"]["tgybtn"].ToString() == "0")
            {
                m_TuiGuangYuanBtn.gameObject.SetActive(false);
            }
            m_MailBtn = transform.Find("GameHeadRight/MailBtn").GetComponent<Button>();
            m_MailBtn.onClick.RemoveAllListeners();
            m_MailBtn.onClick.AddListener(()=> { OnClick_MailBtn(); });

            m_SetBtn = transform.Find("GameHeadRight/SetBtn").GetComponent<Button>();
            m_SetBtn.onClick.RemoveAllListeners();
            m_SetBtn.onClick.AddListener(()=> { OnClick_SetBtn(); });
            //----------------------------
            //column left toggles
            m_pcJLMJToggle = mCreatePanel.Find("Tabs/Viewport/Content/Tab1").GetComponent<Toggle>();
            // The handler ignores the event argument and reads the toggle's isOn. It passes the
            // toggle's name, for example "Tab3", so OnClick_LeftToggle can find the matching
            // "Tab3View".
            m_pcJLMJToggle.onValueChanged.AddListener((bool IsOn) => OnClick_LeftToggle(m_pcJLMJToggle.isOn, m_pcJLMJToggle.name));
            m_pcJLHHToggle = mCreatePanel.Find("Tabs/Viewport/Content/Tab2").GetComponent<Toggle>();
            m_pcJLHHToggle.onValueChanged.AddListener((bool IsOn) => OnClick_LeftToggle(m_pcJLHHToggle.isOn, m_pcJLHHToggle.name));
            m_pcXLCHToggle = mCreatePanel.Find("Tabs/Viewport/Content/Tab3").GetComponent<Toggle>();
            m_pcXLCHToggle.onValueChanged.AddListener((bool IsOn) => OnClick_LeftToggle(m_pcXLCHToggle.isOn, m_pcXLCHToggle.name));
            m_pcXZDDToggle = mCreatePanel.Find("Tabs/Viewport/Content/Tab4").GetComponent<Toggle>();
            m_pcXZDDToggle.onValueChanged.AddListener((bool IsOn) => OnClick_LeftToggle(m_pcXZDDToggle.isOn, m_pcXZDDToggle.name));
            m_pcDDZToggle = mCreatePanel.Find("Tabs/Viewport/Content/Tab5").GetComponent<Toggle>();
            m_pcDDZToggle.onValueChanged.AddListener((bool IsOn) => OnClick_LeftToggle(m_pcDDZToggle.isOn, m_pcDDZToggle.name));
            m_pcHSToggle = mCreatePanel.Find("Tabs/Viewport/Content/Tab6").GetComponent<Toggle>();
            m_pcHSToggle.onValueChanged.AddListener((bool IsOn) => OnClick_LeftToggle(m_pcHSToggle.isOn, m_pcHSToggle.name));
            m_pcHeiJianToggle = mCreatePanel.Find("Tabs/Viewport/Content/Tab7").GetComponent<Toggle>();
            m_pcHeiJianToggle.onValueChanged.AddListener((bool IsOn) => OnClick_LeftToggle(m_pcHeiJianToggle.isOn, m_pcHeiJianToggle.name));
            m_pcNiangNiangToggle = mCreatePanel.Find("Tabs/Viewport/Content/Tab8").GetComponent<Toggle>();
            m_pcNiangNiangToggle.onValueChanged.AddListener((bool IsOn) => OnClick_LeftToggle(m_pcNiangNiangToggle.isOn, m_pcNiangNiangToggle.name));

            // Added without RemoveAllListeners. Awake runs once per component instance, so this
            // listener is registered only once.
            mCreatePanel.Find("CreateBtn").GetComponent<Button>().onClick.AddListener(() => OnClick_QueDingBtn());
        }

        //-------------------------------------------------------------------------
        private void Start()
		{
            // Start runs after Awake and after the first OnEnable, so the listeners added here are
            // not in place until then.
            CGameFramework_Function.ToScaleView(transform);

			m_pcCreateBtn.onClick.AddListener(()=>OnClick_CreateBtn());
			m_pcFightRecordQueryBtn.onClick.AddListener(()=>OnClick_FightRecordQueryBtn());

			Button m_BackCreateRoomBtn =  mCreatePanel.Find("Bg/BackCreateRoom").GetComponent<Button>();
			m_BackCreateRoomBtn.onClick.RemoveAllListeners();
			m_BackCreateRoomBtn.onClick.AddListener(()=>OnClick_BackCreateRoomBtn());
            
			m_pcJoinCancelBtn.onClick.RemoveAllListeners();
			m_pcJoinCancelBtn.onClick.AddListener(OnClick_JoinCancelBtn);
        }

        /// <summary>
        /// Confirms room creation. It plays a click and stops if CheckUserInGameRoom returns false.
        /// Otherwise it takes the GameRule of whichever of the first four views is selected; when
        /// none of toggles 1 to 4 is on, gameRule stays null and null is passed to
        /// OnUIAsk_CreateGameRoom.
        /// </summary>
        private void OnClick_QueDingBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            if (!GamePlaza_Function.CheckUserInGameRoom())
            {
                return;
            }
            CGameKindRule   gameRule = null;
            if (m_pcJLMJToggle.isOn)
            {
                gameRule = mCreatePanel.transform.Find("Tab1View/Mask/Concent").GetComponent<TotalMJ_BasePanel>().GameRule;
            }
            if (m_pcJLHHToggle.isOn)
            {
                gameRule = mCreatePanel.transform.Find("Tab2View/Mask/Concent").GetComponent<TotalMJ_BasePanel>().GameRule;
            }
            if (m_pcXLCHToggle.isOn)
            {
                gameRule = mCreatePanel.transform.Find("Tab3View/Mask/Concent").GetComponent<TotalMJ_BasePanel>().GameRule;
            }
            if (m_pcXZDDToggle.isOn)
            {
                gameRule = mCreatePanel.transform.Find("Tab4View/Mask/Concent").GetComponent<TotalMJ_BasePanel>().GameRule;
            }

           Common_MainLogic.GamePlazaInstance.OnUIAsk_CreateGameRoom(gameRule);
        }

        /// <summary>
        /// Switching toggles fires twice: the old toggle turns off and the new one turns on. Only
        /// the turn-on call acts. It saves the toggle name so DoShowPanel can reopen the same tab,
        /// then makes exactly one of Tab1View to Tab8View visible.
        /// </summary>
        private void OnClick_LeftToggle(bool IsOn ,string ToggeName)
        {
            if (!IsOn)
                return;
            Framework_CUtils.SavePlayerPrefs("FriendPlayGame", ToggeName);
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "changepage");
            // Hides all eight views by name, so the prefab must contain Tab1View through Tab8View.
            for (int n = 1; n <= 8; ++n)
            {
                mCreatePanel.Find("Tab" + n + "View").gameObject.SetActive(false);
            }
            mCreatePanel.Find(ToggeName + "View").gameObject.SetActive(true);
            // Uses an exact float comparison: only when Tab8 is picked and the tab list content is
            // at local y 0 is the content tweened to y 140 over 0.2 seconds. Any other scroll
            // position skips the tween.
            if (mCreatePanel.Find("Tabs").GetComponent<ScrollRect>().content.localPosition.y == 0 && ToggeName== "Tab8")
            {
                OBVOLIXDoTweenAgent.DOLocalMoveY(mCreatePanel.Find("Tabs").GetComponent<ScrollRect>().content, 140f, 0.2f);
            }
        }

        //----------------点击俱乐部------------------------------------------------
        private void OnClick_ClubBtn()
        {
            CheckPlaySound_Click("sound_click");

            Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_ClubPanel,
                (GameObject panel) =>
                {
                    return panel.AddComponent<GamePlaza_Clubpanel>();
                }
                , eCanvesOrder: ECanvesOrder.eCanvesOrder_Normal);
        }

        /// <summary>
        /// Sets all three currency labels at once. The three Notify*Change handlers below repeat
        /// the same formatting, one label each.
        /// </summary>
        private void initUserScore()
        {
            mGoldText.text      = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Gold, true);
            mDiaText.text       = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Diamond, true);
            mRoomCard.text      = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.GameRoomCard, true);
        }

        private void OnClick_ZhaojiBtn()
        {
            CheckPlaySound_Click("sound_click");
            // Opens the record window with the same factory pattern as the club, but at middle
            // canvas order with the small panel animation.
            Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_ZhanjiPanel,
               (GameObject panel) =>
               {
                   return panel.AddComponent<GamePlaza_ZhanjiPanel>();
               }
               , eCanvesOrder: ECanvesOrder.eCanvesOrder_Middle
               , ePanelAnimationType: EPanelAnimationType.ePanelAnimationType_Small);
        }
        /// <summary>
        /// Only broadcasts an event and, unlike the other buttons, plays no click sound.
        /// </summary>
        private void OnClick_TuiGuangYuanBtn()
        {
            CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_NotifyTuiGuanYuanBtn);
        }
        private void OnClick_MailBtn()
        {
            CheckPlaySound_Click("sound_click");
            GamePlaza_Function.OpenMailPanel();
        }
        private void OnClick_SetBtn()
        {
            CheckPlaySound_Click("sound_click");
            GamePlaza_Function.OpenSetPanel();
        }

        private void OnClick_GotoCreateBtn()
        {
            DoShowPanel(HallPanelType_MivoZo.CreateType);
        }

        //---------------------------------------------------------
        private void OnClick_CofirmJoinBtn()
        {
            GamePlaza_Function.CheckUserInGameRoom();
        }
        //---------------------------------------------------------
        private void OnClick_CofirmCancelBtn()
        {
            DoShowPanel(HallPanelType_MivoZo.JoinType);
        }
        //---------------------------------------------------------
        private void OnClick_JoinCancelBtn()
        {
            OnClickReset();
            mJoinPanel.gameObject.SetActive(false);
        }
        //---------------------------------------------------------
        private void OnClick_JoinBtn()
        {
            if (!GamePlaza_Function.CheckUserInGameRoom())
                return;

            // For example, with only fields 1 to 3 filled as "1", "2" and "3", the string is "123"
            // with length 3, so the method returns and waits for more keys.
            string k_pnEditValue = m_pcInputField1.text + m_pcInputField2.text+m_pcInputField3.text + m_pcInputField4.text + m_pcInputField5.text + m_pcInputField6.text;
            if (k_pnEditValue == null || k_pnEditValue.Length != 6)
            {
                return;
            }

            // "012345" parses to 12345. int.Parse throws if any field holds a non-digit, so keypad
            // keys other than Del and Reset must be named with digits. The parsed number goes as
            // the second argument, with 0 as the first.
            int     pn32GameRoomID  = int.Parse(k_pnEditValue);
            int     controlToKind   = pn32GameRoomID / GamePlaza_ConstDefine.s_n32MaxGameRoomNumInGS;
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskJoinGameRoom(0, pn32GameRoomID);
        }



        //-------------------------------------------------------------------------
        private void DoShowPanel(HallPanelType_MivoZo type)
        {
            mCreatePanel.gameObject.SetActive(false);
            mJoinPanel.gameObject.SetActive(false);

            switch (type)
            {
                case HallPanelType_MivoZo.InitType:
                    mInitPanel.gameObject.SetActive(true);
                    break;
                case HallPanelType_MivoZo.CreateType:
                    mCreatePanel.gameObject.SetActive(true);
                    Common_UIMgr.PaenlVibration(mCreatePanel);
                    // Defaults to Tab1 unless prefs hold a non-empty saved toggle name from
                    // OnClick_LeftToggle, such as "Tab6".
                    string showMode = "Tab1";
                    if (Framework_CUtils.ReadPlayerPrefs("FriendPlayGame", "") != "")
                    {
                        showMode = Framework_CUtils.ReadPlayerPrefs("FriendPlayGame","");
                    }
                    // Setting isOn raises onValueChanged only when the value actually changes. If
                    // the toggle is already on, OnClick_LeftToggle does not run and the visible
                    // view stays as it was.
                    mCreatePanel.Find("Tabs/Viewport/Content/" + showMode).GetComponent<Toggle>().isOn = true;
                    // Only Tab1 to Tab4 views carry a TotalMJ_BasePanel (added in OnEnable), so
                    // only those views are reloaded.
                    if(showMode == "Tab1" || showMode == "Tab2" || showMode == "Tab3" || showMode == "Tab4")
                        mCreatePanel.transform.Find(showMode+"View/Mask/Concent").GetComponent<TotalMJ_BasePanel>().ReloadPanel();
                    break;

                case HallPanelType_MivoZo.JoinType:
                    // The join path plays the click sound here; the create path plays none inside
                    // DoShowPanel.
                    CheckPlaySound_Click("sound_click");
                    mJoinPanel.gameObject.SetActive(true);
                    Common_UIMgr.PaenlVibration(mJoinPanel);
                    break;
            }
        }

        //-------------------------------------------------------------------------
        private void OnClick_Key(string pszKeyName)
        {
            switch (pszKeyName)
            {
                case "Del":
                    OnClickDel();
                    break;

                case "Reset":
                    OnClickReset();
                    break;

                default:
                    OnClickNum(pszKeyName);
                    OnClick_JoinBtn();
                    break;
            }
        }

        //-------------------------------------------------------------------------
        private void OnClickNum(string str)
       {
            CheckPlaySound_Click("sound_click");
            if (m_pcInputField1.text == "")
            {
                m_pcInputField1.text = str;
            }
            else if (m_pcInputField2.text == "")
            {
                m_pcInputField2.text = str;
            }
            else if (m_pcInputField3.text == "")
            {
                m_pcInputField3.text = str;
            }
            else if (m_pcInputField4.text == "")
            {
                m_pcInputField4.text = str;
            }
            else if (m_pcInputField5.text == "")
            {
                m_pcInputField5.text = str;
            }
            else if (m_pcInputField6.text == "")
            {
                m_pcInputField6.text = str;
            }
        }

        //-------------------------------------------------------------------------
        private void OnClickDel()
        {
            CheckPlaySound_Click("sound_click");
            if (m_pcInputField6.text != "")
            {
                m_pcInputField6.text = "";
            }
            else if (m_pcInputField5.text != "")
            {
                m_pcInputField5.text = "";
            }
            else if (m_pcInputField4.text != "")
            {
                m_pcInputField4.text = "";
            }
            else if (m_pcInputField3.text != "")
            {
                m_pcInputField3.text = "";
            }
            else if (m_pcInputField2.text != "")
            {
                m_pcInputField2.text = "";
            }
            else if (m_pcInputField1.text != "")
            {
                m_pcInputField1.text = "";
            }
        }

        //-------------------------------------------------------------------------
        private void OnClickReset()
        {
            CheckPlaySound_Click("sound_click");
			m_pcInputField6.text = "";
			m_pcInputField5.text = "";
			m_pcInputField4.text = "";
			m_pcInputField3.text = "";
			m_pcInputField2.text = "";
			m_pcInputField1.text = "";
        }

     	private void OnClick_CreateBtn()
     	{
     		DoShowPanel(HallPanelType_MivoZo.CreateType);
     	}

    	private void OnClick_FightRecordQueryBtn()
    	{
            CheckPlaySound_Click("sound_click");
    		Common_MainLogic.GamePlazaInstance.OnUIAsk_QueryGameRoundRecord();
    	}

		/// <summary>
		/// Destroys the tracked child panel if there is one and clears the reference, so a second
		/// call does nothing.
		/// </summary>
		private void OnClick_ChildPanelExit()
		{
			if(null != m_pcCurChildPanel)
			{
				Destroy(m_pcCurChildPanel);
				m_pcCurChildPanel = null;
			}
		}

        /// <summary>
        /// Bound to the join button by InitFriendPlay only when the user has no established rooms.
        /// </summary>
        private void OnClick_InitJoinBtn()
        {
                DoShowPanel(HallPanelType_MivoZo.JoinType);
        }

        private void OnClick_CreateRoomBtn(Transform pcChooseViewTrans)
        {
            CheckPlaySound_Click("sound_click");
            GamePlaza_Function.CheckUserInGameRoom();
           
        }

        /// <summary>
        /// Leaves the create panel and returns to the initial menu.
        /// </summary>
        private void OnClick_BackCreateRoomBtn() 
        {
            DoShowPanel(HallPanelType_MivoZo.InitType);
        }

        //-------------------------------------------------------------------------
        private void OnEnable()
        {
            CheckAddGameEventListener();

            // 初始化
            initUserScore();
            InitFriendPlay();
            // column left init
            if (mCreatePanel.transform.Find("Tab1View/Mask/Concent").GetComponent<TotalMJ_BasePanel>() == null)
                mCreatePanel.transform.Find("Tab1View/Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>().PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ;
            if (mCreatePanel.transform.Find("Tab2View/Mask/Concent").GetComponent<TotalMJ_BasePanel>() == null)
                mCreatePanel.transform.Find("Tab2View/Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>().PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ;
            if (mCreatePanel.transform.Find("Tab4View/Mask/Concent").GetComponent<TotalMJ_BasePanel>() == null)
                mCreatePanel.transform.Find("Tab4View/Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>().PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD;
            if (mCreatePanel.transform.Find("Tab3View/Mask/Concent").GetComponent<TotalMJ_BasePanel>() == null)
                mCreatePanel.transform.Find("Tab3View/Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>().PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH;
        }

        //-------------------------------------------------------------------------
        private void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        //-------------------------------------------------------------------------
        private void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
            {
                return;
            }

            // This listener is registered by the raw id 200018. CheckRemoveGameEventListener must
            // use the same id and handler to remove it.
            CGameEvent.AddListener<List<RecordInfo>>(200018, OnFriendPlayEvent_GameClientAskRecordRet);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyDiamondChange);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyGoldChange);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyRoomCardChange, OnGamePlazaEvent_NotifyGameRoomCardChange);

            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            m_bIfListenerAdd = true;
        }

        private void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }

            CGameEvent.RemoveListener<List<RecordInfo>>(200018, OnFriendPlayEvent_GameClientAskRecordRet);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyDiamondChange);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyGoldChange);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyRoomCardChange, OnGamePlazaEvent_NotifyGameRoomCardChange);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            m_bIfListenerAdd = false;
        }

        /// <summary>
        /// Shows the mail button's Image child only when bIfMailTips is set. InitFriendPlay applies
        /// the same rule on enable.
        /// </summary>
        private void OnGamePlazaEvent_NotifyMailList(CGameEventDataBase cData)
        {
            m_MailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
        }

        /// <summary>
        /// Does nothing when the flag is true. Otherwise escape closes an open create or join panel
        /// back to the initial menu. If none is open and a club, mail, set or shop window exists in
        /// show state, this handler does nothing. Only when none of those applies does it call
        /// OnClick_BackBtn, the same handler as ExitBtn.
        /// </summary>
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                if (mCreatePanel.gameObject.activeInHierarchy || mJoinPanel.gameObject.activeInHierarchy)
                {
                   DoShowPanel(HallPanelType_MivoZo.InitType);
                }
                else
                {
                    if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_ClubPanel) != null && 
                         Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_ClubPanel).m_eStatus == EWindowStatus.eWindowStatus_ShowState)
                    {
                    }
                    else if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_MailPanel) != null && 
                              Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_MailPanel).m_eStatus == EWindowStatus.eWindowStatus_ShowState)
                    {
                    }
                    else if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_SetPanel) != null && 
                              Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_SetPanel).m_eStatus == EWindowStatus.eWindowStatus_ShowState)
                    {
                    }
                    else if (Common_UIMgr.Instance.GetWindow(EWindowType.ECommon_Common_ShopPanel) != null && 
                        Common_UIMgr.Instance.GetWindow(EWindowType.ECommon_Common_ShopPanel).m_eStatus == EWindowStatus.eWindowStatus_ShowState)
                    {
                    }
                    else
                    {
                        OnClick_BackBtn();
                    }
                }
            }
        }

        /// <summary>
        /// Updates only the gold label; the diamond and room-card handlers below do the same for
        /// their own label.
        /// </summary>
        private void OnGamePlazaEvent_NotifyGoldChange(CGameEventDataBase cdata)
        {
            mGoldText.text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Gold,true);
        }

        private void OnGamePlazaEvent_NotifyDiamondChange(CGameEventDataBase cdata)
        {
            mDiaText.text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Diamond,true);
        }

        private void OnGamePlazaEvent_NotifyGameRoomCardChange(CGameEventDataBase cdata)
        {
            mRoomCard.text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.GameRoomCard,true);
        }

        private void OnFriendPlayEvent_GameClientAskRecordRet(List<RecordInfo> pcListRecordInfo)
        {
        }

        /// <summary>
        /// Returns to the initial menu and updates the mail marker. It then rebinds the join button
        /// according to whether SelfUser has any entries in EstablishGameRoomDic.
        /// </summary>
        private void InitFriendPlay()
        {
            DoShowPanel(HallPanelType_MivoZo.InitType);

            m_MailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);

            // With no rooms, create is enabled and the join button opens the keypad. Otherwise
            // create is disabled and the join button shows FanHuiImge and rejoins an existing
            // room. Listeners are removed before adding, so repeated enables do not stack
            // handlers.
            if (SelfUser.EstablishGameRoomDic.Count <= 0)
            {
                m_pcCreateBtn.interactable = true;
                m_pcInitJoinBtn.transform.Find("JiaRuImge").gameObject.SetActive(true);
                m_pcInitJoinBtn.transform.Find("FanHuiImge").gameObject.SetActive(false);
                m_pcInitJoinBtn.onClick.RemoveAllListeners();
                m_pcInitJoinBtn.onClick.AddListener(() => OnClick_InitJoinBtn());
            }
            else
            {
                m_pcCreateBtn.interactable = false;
                m_pcInitJoinBtn.transform.Find("JiaRuImge").gameObject.SetActive(false);
                m_pcInitJoinBtn.transform.Find("FanHuiImge").gameObject.SetActive(true);
                m_pcInitJoinBtn.onClick.RemoveAllListeners();
                m_pcInitJoinBtn.onClick.AddListener(()=> {
                    // The loop overwrites GameRoomInfo on each pass, so it ends as the last value
                    // the dictionary enumerates; with a single room, that room.
                    SOPGameRoomInfo GameRoomInfo = null;
                    foreach (SOPGameRoomInfo item in SelfUser.EstablishGameRoomDic.Values)
                    {
                        GameRoomInfo = item;
                    }
                    ulong un64GameRoomID = GameRoomInfo.un64GameRoomID;
                    uint un32GameRoomPwd = GameRoomInfo.un32GameRoomPwd;
                    // The room's uint password is cast to int to fit the join call's second
                    // parameter.
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskJoinGameRoom(un64GameRoomID, (int)un32GameRoomPwd);
                });
            }
        }

        /// <summary>
        /// Every click sound in this window goes through this helper with the "GamePlaza" sound
        /// set.
        /// </summary>
        public void CheckPlaySound_Click(string SoundName)
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", SoundName);
        }
    }
}
