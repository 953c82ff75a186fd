/*
 * Drives the club teahouse screen. Awake caches every child transform, button and seat sprite
 * once. OnEnable subscribes to the plaza's club events and OnDisable unsubscribes them.
 * InitTeahousePanel and most event handlers read the Common_Club held in GamrPlazaClubInfo and
 * redraw from it: RefreshClubBasicInfo fills the title, card count, floor buttons, floor directory
 * and scrolling notice, and RefreshTableInfo lays out the eight tables of the current floor.
 * Server notifications first write their data into that Common_Club and then call a refresh.
 * Button handlers either send requests through Common_MainLogic.GamePlazaInstance or open child
 * windows through Common_UIMgr, handing them the same Common_Club.
 */
using Common.Logic;
using Common.Present;
using DG.Tweening;
using Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    /// <summary>
    /// Window component for one floor of a club; window behaviour comes from Common_UIWindowBase,
    /// and of its members only the back-button handler is overridden here.
    /// </summary>
    public class GamePlaza_TeahousePanel : Common_UIWindowBase
    {
        /// <summary>
        /// Backing field for GamrPlazaClubInfo. RefreshClubBasicInfo also reads this field
        /// directly, but earlier property reads in that method have already created an object if it
        /// was null.
        /// </summary>
        Common_Club m_pcClubInfo;
        /// <summary>
        /// Never returns null: a missing club is replaced with a new Common_Club on first read, and
        /// assigning null makes the next read create another one.
        /// </summary>
        public Common_Club GamrPlazaClubInfo
        {
            get
            {
                if(m_pcClubInfo==null)
                {
                    m_pcClubInfo = new Common_Club();
                }
                return m_pcClubInfo;
            }
            set
            {
                m_pcClubInfo = value;
            }
        }
        Common_User m_SelfUser;
        /// <summary>
        /// Cached on first read from Common_MainLogic.SelfUser, so this panel keeps using the
        /// object it got then, even if that static later refers to a different user object.
        /// </summary>
        public Common_User SelfUser
        {
            get
            {
                if(m_SelfUser==null)
                {
                    m_SelfUser = Common_MainLogic.SelfUser;
                }
                return m_SelfUser;
            }
        }
        /// <summary>
        /// Containers found in Awake. The explain, play and floor-directory popups are children of
        /// this window and are shown or hidden by toggling their GameObjects, not by opening
        /// windows.
        /// </summary>
        Transform m_pcTablePanel;
        Transform m_pcGamePlayInfo;
        Transform m_pcYumiInfo;
        Transform m_pcExplainPanel;
        Transform m_pcPlayPanel;
        Transform m_pcQinYouDaoHangPanel;
        Transform m_broadCastInfo;
        //播出楼层图片
        Transform m_pcDownstairsImage;

        private Text m_pcGameUserName;
        private Text m_pcGameUserID;
        private Text m_pcTeahouseTitle;
        private Text m_pcTeahouseID;
        private Text m_pcClubInfoTeahouseName;
        private Text m_pcClubInfoTeahouseID;

        private Button m_pcEixtBtn;
        private Button m_pcQinYouQuanGuanLiBtn;
        private Button m_pcShareBtn;
        private Button m_pcPlayBtn;
        private Button m_pcExplainBtn;
        private Button m_pcSetBtn;
        private Button m_pcRecordPlayBackBtn;
        private Button m_pcUpstairsBtn;
        private Button m_pcDownstairsBtn;
        private Button m_pcClubBtn;
        private Button m_pcZhanJiBtn;
        private Button m_pcQinYouDaoHangBtn;
        private Button m_pcExplainEixtBtn;
        private Button m_pcPlayEixtBtn;
        private Button m_pcQinYouDaoHangEixtBtn;
        private Button m_pcYuMiAddBtn;
        private GameObject m_pcCurChildPanel;

        /// <summary>
        /// For each key "Table_1" to "Table_8", six transforms in a fixed order: seats 1-4 at
        /// indexes 0-3, the table at 4 and the ChaJi node at 5. RefreshTableInfo and
        /// RefreshTableGameSeat index into these lists by those positions.
        /// </summary>
        Dictionary<string, List<Transform>> m_pcTableDic;
        UnityEngine.UI.Image m_pcHaed;
        /// <summary>
        /// Seat sprites keyed "YiZi", "Boy" and "Girl", each a list of four indexed by seat ID
        /// minus one, so seat 3 uses element 2.
        /// </summary>
        Dictionary<string, List<Sprite>> pcGaneSeatSpriteDic;
        /// <summary>
        /// The eight rule rows inside the play panel, one per table of a floor, filled by
        /// OnClick_PlayBtn.
        /// </summary>
        List<Transform> pcGamePlayInfoList;
        /// <summary>
        /// Five floor slots of the directory panel. Entry i and NoEntry i are two views of floor
        /// i+1, and RefreshQinYouDaoHangPanel leaves one of each pair active.
        /// </summary>
        List<Transform> m_pcQinYouDaoHangPanelEntryList;
        List<Transform> m_pcQinYouDaoHangPanelNoEntryList;
        /// <summary>
        /// Unity runs Awake once per component, before the first OnEnable, so every cached
        /// reference and listener below exists before OnEnable and the refresh methods use them.
        /// Each Find uses a fixed child path, and a renamed child makes the GetComponent call that
        /// follows it throw.
        /// </summary>
        private void Awake()
        {
            m_pcTablePanel = transform.Find("TablePanel");
            m_pcGamePlayInfo = transform.Find("GamePlayInfo");
            m_pcYumiInfo = transform.Find("YumiInfo");
            m_pcExplainPanel = transform.Find("ExplainPanel");
            m_pcPlayPanel = transform.Find("PlayPanel");
            m_pcQinYouDaoHangPanel = transform.Find("QinYouDaoHangPanel");
            //播出楼层图片
            m_pcDownstairsImage = transform.Find("UpstairsImage");

            m_pcGameUserName = m_pcGamePlayInfo.Find("GameUserName").GetComponent<Text>();
            m_pcGameUserID = m_pcGamePlayInfo.Find("GameUserID").GetComponent<Text>();

            m_pcTeahouseTitle = transform.Find("TeahouseTitle").GetComponent<Text>();
            m_pcTeahouseID = transform.Find("TeahouseID").GetComponent<Text>();

            m_pcEixtBtn = transform.Find("EixtBtn").GetComponent<Button>();
            // Button listeners are added only here, once in the component's life, so enabling the
            // window again does not stack handlers.
            m_pcEixtBtn.onClick.AddListener(() => { OnClick_BackBtn(); });

            m_broadCastInfo = transform.Find("Message/MessageContent/Text");

            m_pcQinYouQuanGuanLiBtn = transform.Find("QinYouQuanGuanLiBtn").GetComponent<Button>();
            m_pcQinYouQuanGuanLiBtn.onClick.AddListener(() => { OnClick_QinYouQuanGuanLiBtn(); });

            m_pcUpstairsBtn = transform.Find("UpstairsBtn").GetComponent<Button>();
            m_pcUpstairsBtn.onClick.AddListener(() => { onClick_UpstairsBtn(); });

            m_pcDownstairsBtn = transform.Find("DownstairsBtn").GetComponent<Button>();
            m_pcDownstairsBtn.onClick.AddListener(() => { onClick_DownstairsBtn(); });

            m_pcShareBtn = transform.Find("FunctionBG/ShareBtn").GetComponent<Button>();
            m_pcShareBtn.onClick.AddListener(() => { OnClick_ShareBtn(); });

            m_pcPlayBtn = transform.Find("FunctionBG/PlayBtn").GetComponent<Button>();
            m_pcPlayBtn.onClick.AddListener(() => { OnClick_PlayBtn(); });

            m_pcExplainBtn = transform.Find("FunctionBG/ExplainBtn").GetComponent<Button>();
            m_pcExplainBtn.onClick.AddListener(() => { OnClick_ExplainBtn(); });

            m_pcSetBtn = transform.Find("FunctionBG/SetBtn").GetComponent<Button>();
            m_pcSetBtn.onClick.AddListener(()=> { OnClick_SetBtn(); });

            m_pcRecordPlayBackBtn = transform.Find("FunctionBG/RecordPlayBackBtn").GetComponent<Button>();
            m_pcRecordPlayBackBtn.onClick.AddListener(() => { OnClick_RecordPlayBackBtn(); });

            m_pcClubBtn = transform.Find("ClubBtn").GetComponent<Button>();
            m_pcClubBtn.onClick.AddListener(() => { OnClick_ClubBtn(); });

            m_pcZhanJiBtn = transform.Find("ZhanJiBtn").GetComponent<Button>();
            m_pcZhanJiBtn.onClick.AddListener(() => { OnClick_ZhanJiBtn(); });

            m_pcQinYouDaoHangBtn = transform.Find("QinYouDaoHangBtn").GetComponent<Button>();
            m_pcQinYouDaoHangBtn.onClick.AddListener(() => { OnClick_QinYouDaoHangBtn(); });

            m_pcExplainEixtBtn = m_pcExplainPanel.Find("BG/EixtBtn").GetComponent<Button>();
            m_pcExplainEixtBtn.onClick.AddListener(() => { onClick_ExplainEixtBtn(); });

            m_pcPlayEixtBtn= m_pcPlayPanel.Find("BG/EixtBtn").GetComponent<Button>();
            m_pcPlayEixtBtn.onClick.AddListener(() => { onClick_PlayEixtBtn(); });

            // The directory panel's own Button closes it, so a click on the panel that no child
            // button takes hides it.
            m_pcQinYouDaoHangEixtBtn= m_pcQinYouDaoHangPanel.GetComponent<Button>();
            m_pcQinYouDaoHangEixtBtn.onClick.AddListener(() => { onClick_QinYouDaoHangEixtBtn(); });

            m_pcYuMiAddBtn = m_pcYumiInfo.Find("AddBtn").GetComponent<Button>();
            m_pcYuMiAddBtn.onClick.AddListener(() => { OnClick_YuMiAddBtn(); });

            m_pcHaed = m_pcGamePlayInfo.Find("Haed").GetComponent<Image>();
            // The avatar image has its own Button: it plays the click sound and opens the user
            // info panel with the argument 0u.
            m_pcHaed.GetComponent<Button>().onClick.AddListener(() =>
            {
                Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                GamePlaza_Function.OpenUserInfoPanel(0u);
            });

            m_pcTableDic = new Dictionary<string, List<Transform>>();
            string m_sTableName = null;
            // The loop runs i = 1 to 8, so the dictionary keys and child names are one-based, like
            // table numbers within a floor.
            for (int i = 1; i < 9; i++)
            {
                m_sTableName = "Table_" + i;
                Transform pcGameTable = m_pcTablePanel.Find("GameTable_" + i);
                Transform m_pcSeat_00001 = pcGameTable.transform.Find("Seat_1");
                Transform m_pcSeat_00002 = pcGameTable.transform.Find("Seat_2");
                Transform m_pcSeat_00003 = pcGameTable.transform.Find("Seat_3");
                Transform m_pcSeat_00004 = pcGameTable.transform.Find("Seat_4");
                Transform m_pcTable = pcGameTable.transform.Find("Table");
                Transform m_pcBtnAddSeat = pcGameTable.transform.Find("ChaJi");

                // The order of these Adds fixes the indexes used later: 0-3 for the seats, 4 for
                // the table, 5 for ChaJi.
                List<Transform> pcSeatAndTableList = new List<Transform>();
                pcSeatAndTableList.Add(m_pcSeat_00001);
                pcSeatAndTableList.Add(m_pcSeat_00002);
                pcSeatAndTableList.Add(m_pcSeat_00003);
                pcSeatAndTableList.Add(m_pcSeat_00004);
                pcSeatAndTableList.Add(m_pcTable);
                pcSeatAndTableList.Add(m_pcBtnAddSeat);

                m_pcTableDic.Add(m_sTableName, pcSeatAndTableList);
            }

            pcGaneSeatSpriteDic = new Dictionary<string, List<Sprite>>();

            List<Sprite> pcBoySpriteList = new List<Sprite>();
            List<Sprite> pcGirlSpriteList = new List<Sprite>();
            List<Sprite> pcYiZiSpriteList = new List<Sprite>();
            // Sprite asset names are one-based (YiZi_1 to YiZi_4), while the list indexes are
            // zero-based.
            for (int i = 0; i < 4; i++)
            {
                Sprite pcSprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "YiZi_" + (i + 1), null);
                pcYiZiSpriteList.Add(pcSprite);
            }
            for (int i = 0; i < 4; i++)
            {
                Sprite pcSprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "Boy_" + (i + 1), null);
                pcBoySpriteList.Add(pcSprite);
            }
            for (int i = 0; i < 4; i++)
            {
                Sprite pcSprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "Girl_" + (i + 1), null);
                pcGirlSpriteList.Add(pcSprite);
            }

            m_pcQinYouDaoHangPanelEntryList = new List<Transform>();
            m_pcQinYouDaoHangPanelNoEntryList = new List<Transform>();
            // Finds Pagoda/Entry_1 to Entry_5 and NoEntry_1 to NoEntry_5, so the directory has
            // slots for five floors.
            for (int i = 0; i<5;i++)
            {
                m_pcQinYouDaoHangPanelEntryList.Add(m_pcQinYouDaoHangPanel.Find("Pagoda/Entry_"+(i+1)));
                m_pcQinYouDaoHangPanelNoEntryList.Add(m_pcQinYouDaoHangPanel.Find("Pagoda/NoEntry_" + (i + 1)));
            }

            pcGaneSeatSpriteDic.Add("YiZi", pcYiZiSpriteList);
            pcGaneSeatSpriteDic.Add("Boy", pcBoySpriteList);
            pcGaneSeatSpriteDic.Add("Girl", pcGirlSpriteList);

            pcGamePlayInfoList = new List<Transform>();
            // Rows GamePlayInfo_1 to GamePlayInfo_8 under the play panel's scroll content;
            // OnClick_PlayBtn expects all eight.
            for (int i = 0; i < 8; i++)
            {
                pcGamePlayInfoList.Add(m_pcPlayPanel.Find("BG/HongDG/ScrollView/Mask/Concent/GamePlayInfo_" + (i + 1)));
            }

        }
        /// <summary>
        /// Rescales the panel root once, on the first frame the component is active.
        /// </summary>
        private void Start()
        {
            CGameFramework_Function.ToScaleView(this.transform);
        }
        /// <summary>
        /// Runs on every activation. It subscribes to club events (the flag inside prevents
        /// doubles) and redraws the user header. A cached avatar sprite is used directly; otherwise
        /// a coroutine loads the image from HeaderIconURL into m_pcHaed.
        /// </summary>
        private void OnEnable()
        {
            CheckAddGameEventListener();
            if (SelfUser.GameUserHaed!=null)
            {
                m_pcHaed.sprite = SelfUser.GameUserHaed;
            }
            else
            {
                StartCoroutine(CUtils.SetHeadImage(SelfUser.HeaderIconURL, m_pcHaed));
            }
            m_pcGameUserName.text = SelfUser.NickName;
            m_pcGameUserID.text = "ID："+ SelfUser.GameUserID;
        }
        /// <summary>
        /// Public entry point, meant to run after GamrPlazaClubInfo is assigned. Basic info is
        /// drawn first, then the tables. OnGameEvent_NotfyClubOpenFloor also calls it to redraw
        /// everything.
        /// </summary>
        public void InitTeahousePanel()
        {
            RefreshClubBasicInfo();
            RefreshTableInfo();
        }
        /// <summary>
        /// Asks the plaza logic to leave the club and drops the user's club reference. This method
        /// does not close the window itself.
        /// </summary>
        protected override void OnClick_BackBtn()
        {
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskLeaveClub();
            SelfUser.GamePlazaClubInfo = null;
        }
        //刷新亲友大厅面板
        private void RefreshQinYouDaoHangPanel()
        {
            // Floors 1 to n32OpenFloors get an active Entry slot with the game name and a jump
            // button; the remaining slots up to five show NoEntry. Example: with 3 open floors,
            // Entry_1 to Entry_3 and NoEntry_4 and NoEntry_5 are visible.
            string pcGameCnName = "";
            
            for (int n32Nun = 0; n32Nun < GamrPlazaClubInfo.n32OpenFloors; n32Nun++)
            {
                // The closure captures this copy of the loop counter. A for-loop variable is one
                // variable shared by all iterations, so capturing n32Nun directly would make every
                // button see its final value.
                int Nun = n32Nun;
                m_pcQinYouDaoHangPanelEntryList[n32Nun].gameObject.SetActive(true);
                pcGameCnName = Common_Function.GetGameCNName(GamrPlazaClubInfo.OpenFloorsTypeList[n32Nun].eGameKindID, GamrPlazaClubInfo.OpenFloorsTypeList[n32Nun].n32GamePlayWayID);
                m_pcQinYouDaoHangPanelEntryList[n32Nun].Find("Text").GetComponent<Text>().text = pcGameCnName;
                
                Button btn = m_pcQinYouDaoHangPanelEntryList[n32Nun].GetComponent<Button>();
                // Removes the listener from the previous refresh, so each entry button keeps a
                // single handler.
                btn.onClick.RemoveAllListeners();
                btn.onClick.AddListener(
                () =>
                {
                    OnClick_QinYouDaoHangPanelEntry(Nun);
                }
                );
                m_pcQinYouDaoHangPanelNoEntryList[n32Nun].gameObject.SetActive(false);
            }
            for (int n32Nun = GamrPlazaClubInfo.n32OpenFloors; n32Nun < 5;n32Nun++)
            {
                m_pcQinYouDaoHangPanelEntryList[n32Nun].gameObject.SetActive(false);
                m_pcQinYouDaoHangPanelNoEntryList[n32Nun].gameObject.SetActive(true);
                // Only the owner gets a clickable locked slot, which opens the rule setup panel
                // for this club. The null check adds the Button once, so repeated refreshes add no
                // extra components or listeners. A slot that got a Button keeps it even if the
                // identity changes later.
                if (GamrPlazaClubInfo.eMyCurrentIdentity==EClubMemberPosition.eClubMemberPosition_Owner&& m_pcQinYouDaoHangPanelNoEntryList[n32Nun].gameObject.GetComponent<Button>()==null)
                {
                    Button btn = m_pcQinYouDaoHangPanelNoEntryList[n32Nun].gameObject.AddComponent<Button>();
                    btn.onClick.RemoveAllListeners();
                    btn.onClick.AddListener(
                      () =>
                      {
                          Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                          ((GamePlaza_EstablishClubRulePanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_EstablishClubRulePanel, (panel) => { return panel.AddComponent<GamePlaza_EstablishClubRulePanel>(); }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_None)).GamePlazaClub = GamrPlazaClubInfo;
                      }
                    );
                }

            }
        }
        /// <summary>
        /// Switches to floor Nun+1 (Nun is the zero-based slot). The current floor is set before
        /// the server is asked, so the floor-filtered event handlers only accept data for the new
        /// floor from then on.
        /// </summary>
        private void OnClick_QinYouDaoHangPanelEntry(int Nun)
        {
            GamrPlazaClubInfo.n32CurrentFloor = Nun + 1;
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskEnterClub((uint)GamrPlazaClubInfo.ClubInfo.ClubID, (uint)(Nun+1));
        }
        //刷新亲友圈基本信息
        private void RefreshClubBasicInfo()
        {
            // The title needs at least one rule template; with none, it keeps its previous text.
            // Example: on floor 2 it shows "2楼 " followed by the name of template 0's game.
            if (GamrPlazaClubInfo.GameRoomRuleTemplateList!=null&& GamrPlazaClubInfo.GameRoomRuleTemplateList.Count>0)
            {
                string str = GamrPlazaClubInfo.n32CurrentFloor + "楼 " + Common_Function.GetGameCNName(GamrPlazaClubInfo.GameRoomRuleTemplateList[0].eGameKindID, GamrPlazaClubInfo.GameRoomRuleTemplateList[0].n32GamePlayWayID);
                m_pcTeahouseTitle.text = str;
            }

            // Shows the club's room-card count formatted by BIgNumberToZHStr;
            // OnGameEvent_NotifyClubGameRoomCardChange updates the same label later.
            m_pcYumiInfo.Find("Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(GamrPlazaClubInfo.n32GameRoomCard,true);
            // The card count is visible for every identity except Normal. The add button is hidden
            // for Manager only, and nothing in this method shows it again, so it stays hidden if
            // the same panel later redraws for another identity.
            if (GamrPlazaClubInfo.eMyCurrentIdentity != EClubMemberPosition.eClubMemberPosition_Normal)
            {
                m_pcYumiInfo.gameObject.SetActive(true);
            }
            else
            {
                m_pcYumiInfo.gameObject.SetActive(false);
            }
            if (GamrPlazaClubInfo.eMyCurrentIdentity == EClubMemberPosition.eClubMemberPosition_Manager)
            {
                m_pcYuMiAddBtn.gameObject.SetActive(false);
            }



            // Pads ClubPwd to six digits: 42 becomes "ID:000042".
            m_pcTeahouseID.text = "ID:" + string.Format("{0:D6}", GamrPlazaClubInfo.ClubInfo.ClubPwd);

            //是否达到最大楼层数
            if (GamrPlazaClubInfo.n32CurrentFloor == GamrPlazaClubInfo.n32OpenFloors)
            {
                // On the top open floor, the up button and the UpstairsImage object are hidden.
                // Otherwise the button is labelled with the next floor; for example, floor 2 of 4
                // shows "3".
                m_pcUpstairsBtn.gameObject.SetActive(false);
                m_pcDownstairsImage.gameObject.SetActive(false);
            
            }
            else
            {
                m_pcUpstairsBtn.gameObject.SetActive(true);
                m_pcDownstairsImage.gameObject.SetActive(true);
                m_pcUpstairsBtn.transform.Find("Text").GetComponent<Text>().text = (GamrPlazaClubInfo.n32CurrentFloor + 1).ToString();
            }

            //是否达到最小楼层数
            if (GamrPlazaClubInfo.n32CurrentFloor == 1)
            {
                // Floor 1 has no down button; on floor 3 it is labelled "2".
                m_pcDownstairsBtn.gameObject.SetActive(false);
            }

            else
            {
                m_pcDownstairsBtn.gameObject.SetActive(true);
                m_pcDownstairsBtn.transform.Find("Text").GetComponent<Text>().text = (GamrPlazaClubInfo.n32CurrentFloor - 1).ToString();
            }

            //贵宾没有管理账户按钮

            if (m_pcClubInfo.eMyCurrentIdentity == EClubMemberPosition.eClubMemberPosition_Normal)
            {
                // Normal members never see the management button. Their club and record buttons
                // are hidden when IfViewMembers or IfViewRecord is true and shown when it is
                // false. For other identities, those two buttons keep whatever state they had.
                m_pcQinYouQuanGuanLiBtn.gameObject.SetActive(false);

                if (m_pcClubInfo.IfViewMembers)
                {
                    m_pcClubBtn.gameObject.SetActive(false);
                }
                else
                {
                    m_pcClubBtn.gameObject.SetActive(true);
                }

                if (m_pcClubInfo.IfViewRecord)
                {
                    m_pcZhanJiBtn.gameObject.SetActive(false);
                }
                else
                {
                    m_pcZhanJiBtn.gameObject.SetActive(true);
                }
            }
            else
            {
                m_pcQinYouQuanGuanLiBtn.gameObject.SetActive(true);
            }

            // The floor directory and the notice scroller are rebuilt on every basic-info refresh,
            // because club-info and floor events can change the fields they read.
            RefreshQinYouDaoHangPanel();
            //滚动条
            ChangeGameBroadCastInfo();
        }
        //刷新桌子信息
        private void RefreshTableInfo()
        {
            // Returns early when there are no templates, leaving the tables as last drawn. The
            // loop below reads GameRoomRuleTemplateList[i] and FloorTableInfo[i] for i from 0 to
            // 7, so both need eight entries.
            uint n32RoomPlayerNum = 0;
            if(GamrPlazaClubInfo.GameRoomRuleTemplateList.Count<=0)
            {
                return;
            }
            for (int i = 0; i < 8; i++)
            {
                if (m_pcTableDic.ContainsKey("Table_" + (i + 1)))
                {
                    // Room numbers count across floors as (floor-1)*8 + i + 1, so floor 2, table
                    // index 3 is room 12. Storing the number in FloorTableInfo lets the seat and
                    // table buttons pass it on.
                    GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[i].un32GameRoomNO = (uint)((this.GamrPlazaClubInfo.n32CurrentFloor - 1) * 8 + i + 1);
                    List<Transform> m_pcSeat_0000List = m_pcTableDic["Table_" + (i + 1)];
                    // All four seats are switched on and ChaJi off before the player count is
                    // applied, so a table that drops from four players to two does not keep its
                    // old visibility.
                    m_pcSeat_0000List[0].gameObject.SetActive(true);
                    m_pcSeat_0000List[1].gameObject.SetActive(true);
                    m_pcSeat_0000List[2].gameObject.SetActive(true);
                    m_pcSeat_0000List[3].gameObject.SetActive(true);
                    m_pcSeat_0000List[5].gameObject.SetActive(false);
                    // GameBegins holds one marker per seat. All four are hidden here and switched
                    // back on only for the seats the player count uses.
                    Transform m_pcBegings1 = m_pcSeat_0000List[4].transform.Find("GameBegins/Seat_1");
                    Transform m_pcBegings2 = m_pcSeat_0000List[4].transform.Find("GameBegins/Seat_2");
                    Transform m_pcBegings3 = m_pcSeat_0000List[4].transform.Find("GameBegins/Seat_3");
                    Transform m_pcBegings4 = m_pcSeat_0000List[4].transform.Find("GameBegins/Seat_4");
                    m_pcBegings1.gameObject.SetActive(false);
                    m_pcBegings2.gameObject.SetActive(false);
                    m_pcBegings3.gameObject.SetActive(false);
                    m_pcBegings4.gameObject.SetActive(false);
                    n32RoomPlayerNum = GamrPlazaClubInfo.GameRoomRuleTemplateList[i].un32PlayerNum;
                    // Three players hides seat 4 and shows ChaJi. Two players hides seats 2 and 4
                    // and shows ChaJi. Four players keeps all seats. Any other count leaves all
                    // four seats visible, skips RefreshTableGameSeat and shows no GameBegins
                    // markers.
                    if (n32RoomPlayerNum == 3)
                    {
                        m_pcSeat_0000List[3].gameObject.SetActive(false);
                        m_pcSeat_0000List[5].gameObject.SetActive(true);
                        RefreshTableGameSeat(m_pcSeat_0000List, GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[i], n32RoomPlayerNum);
                        m_pcBegings1.gameObject.SetActive(true);
                        m_pcBegings2.gameObject.SetActive(true);
                        m_pcBegings3.gameObject.SetActive(true);
                    }
                    else if (n32RoomPlayerNum == 2)
                    {
                        m_pcSeat_0000List[1].gameObject.SetActive(false);
                        m_pcSeat_0000List[3].gameObject.SetActive(false);
                        m_pcSeat_0000List[5].gameObject.SetActive(true);
                        RefreshTableGameSeat(m_pcSeat_0000List, GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[i], n32RoomPlayerNum);
                        m_pcBegings1.gameObject.SetActive(true);
                        m_pcBegings3.gameObject.SetActive(true);
                    }
                    else if (n32RoomPlayerNum == 4)
                    {
                        RefreshTableGameSeat(m_pcSeat_0000List, GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[i], n32RoomPlayerNum);
                        m_pcBegings1.gameObject.SetActive(true);
                        m_pcBegings2.gameObject.SetActive(true);
                        m_pcBegings3.gameObject.SetActive(true);
                        m_pcBegings4.gameObject.SetActive(true);
                    }

                    // The whole GameBegins group follows bIfPlaying. The per-seat markers set
                    // above appear only while their parent is active.
                    if (GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[i].bIfPlaying)
                    {
                        m_pcSeat_0000List[4].transform.Find("GameBegins").gameObject.SetActive(true);
                    }
                    else
                    {
                        m_pcSeat_0000List[4].transform.Find("GameBegins").gameObject.SetActive(false);
                    }

                }
            }
        }
        //刷新桌子上的座位
        private void RefreshTableGameSeat(List<Transform> TableList, TableInfo pcTableInfo, uint un32PlayerNum)
        {
            // Hold the local position and size chosen for the current seat. They are assigned only
            // in the branches for seat IDs 1 to 4.
            Vector3 pcVector3 = default(Vector3);
            Vector2 pcVector2 = default(Vector2);
            // Each seat record is handled on its own. The one-based seat ID picks both the
            // transform in TableList and the sprite, so ID 2 uses TableList[1] and sprite element
            // 1.
            for (int i = 0; i < pcTableInfo.pcGameSeatInfoList.Length; i++)
            {
                // Declared inside the loop body, so each seat's click closure captures its own
                // room and seat numbers.
                uint un32GameRoomNO = pcTableInfo.un32GameRoomNO;
                uint un32GameSeatID = pcTableInfo.pcGameSeatInfoList[i].un32GameSeatID;
                // Seat ID 0 marks an unused record; it is skipped and that seat transform keeps
                // its state.
                if (un32GameSeatID == 0)
                {
                    continue;
                }
                // A seat is empty when it has no name (null or "") and user ID 0, the state
                // OnGameEvent_NotifyGameUserLeaveClubTable writes. An empty seat shows the chair
                // sprite and becomes a join button.
                if ((pcTableInfo.pcGameSeatInfoList[i].GameUserName == null || pcTableInfo.pcGameSeatInfoList[i].GameUserName == "") && pcTableInfo.pcGameSeatInfoList[i].un32GameUserID == 0)
                {
                    TableList[(int)un32GameSeatID - 1].GetComponent<Image>().sprite = pcGaneSeatSpriteDic["YiZi"][(int)(un32GameSeatID - 1)];
                    // Fixed local positions and sizes for the chair sprite of each seat. The Girl
                    // and Boy branches below use their own values for the seated sprites.
                    if (un32GameSeatID - 1 == 0)
                    {
                        pcVector3 = Vector3.zero;
                        pcVector3.x = -94;
                        pcVector3.y = -71;
                        pcVector3.z = 0;
                        pcVector2.x = 145;
                        pcVector2.y = 224;
                    }
                    else if (un32GameSeatID - 1 == 1)
                    {
                        pcVector3 = Vector3.zero;
                        pcVector3.x = -70;
                        pcVector3.y = 34.6f;
                        pcVector3.z = 0;
                        pcVector2.x = 115.37f;
                        pcVector2.y = 188.88f;

                    }
                    else if (un32GameSeatID - 1 == 2)
                    {
                        pcVector3 = Vector3.zero;
                        pcVector3.x = 76.3f;
                        pcVector3.y = 31.527f;
                        pcVector3.z = 0;
                        pcVector2.x = 129.29f;
                        pcVector2.y = 195.03f;
                    }
                    else if (un32GameSeatID - 1 == 3)
                    {
                        pcVector3 = Vector3.zero;
                        pcVector3.x = 95;
                        pcVector3.y = -70.495f;
                        pcVector3.z = 0;
                        pcVector2.x = 142;
                        pcVector2.y = 223;
                    }
                    TableList[(int)un32GameSeatID - 1].localPosition = pcVector3;
                    // For an empty chair, the name tag is hidden, the image becomes a raycast
                    // target, and the button's listener is replaced with a join request for this
                    // room and seat.
                    TableList[(int)un32GameSeatID - 1].Find("NameText").gameObject.SetActive(false);
                    TableList[(int)un32GameSeatID - 1].GetComponent<RectTransform>().sizeDelta = pcVector2;
                    TableList[(int)un32GameSeatID - 1].GetComponent<Image>().raycastTarget = true;
                    TableList[(int)un32GameSeatID - 1].GetComponent<Button>().onClick.RemoveAllListeners();
                    TableList[(int)un32GameSeatID - 1].GetComponent<Button>().onClick.AddListener(() =>
                    {
                        OnClick_EnterGameRoom(un32GameRoomNO, un32GameSeatID);
                    });

                    // Skips the occupied-seat code that follows.
                    continue;
                }
                // m_bSex 0 selects the Girl sprites and any other value the Boy sprites. The two
                // layout tables match except for seat 2's position.
                if (pcTableInfo.pcGameSeatInfoList[i].m_bSex == 0)
                {
                    TableList[(int)un32GameSeatID - 1].GetComponent<Image>().sprite = pcGaneSeatSpriteDic["Girl"][(int)(un32GameSeatID - 1)];
                    if (un32GameSeatID - 1 == 0)
                    {
                        pcVector3 = Vector3.zero;
                        pcVector3.x = -88.7f;
                        pcVector3.y = -11.728f;
                        pcVector3.z = 0;
                        pcVector2.x = 131.42f;
                        pcVector2.y = 258;
                    }
                    else if (un32GameSeatID - 1 == 1)
                    {
                        pcVector3 = Vector3.zero;
                        pcVector3.x = -57.21999f;
                        pcVector3.y = 52.68f;
                        pcVector3.z = 0;
                        pcVector2.x = 114.44f;
                        pcVector2.y = 194.64f;

                    }
                    else if (un32GameSeatID - 1 == 2)
                    {
                        pcVector3 = Vector3.zero;
                        pcVector3.x = 71.3f;
                        pcVector3.y = 45.686f;
                        pcVector3.z = 0;
                        pcVector2.x = 123.3f;
                        pcVector2.y = 209.02f;
                    }
                    else if (un32GameSeatID - 1 == 3)
                    {
                        pcVector3 = Vector3.zero;
                        pcVector3.x = 81.24f;
                        pcVector3.y = -20.4f;
                        pcVector3.z = 0;
                        pcVector2.x = 162.48f;
                        pcVector2.y = 267.36f;
                    }
                }
                else
                {
                    TableList[(int)un32GameSeatID - 1].GetComponent<Image>().sprite = pcGaneSeatSpriteDic["Boy"][(int)(un32GameSeatID - 1)];
                    if (un32GameSeatID - 1 == 0)
                    {
                        pcVector3 = Vector3.zero;
                        pcVector3.x = -88.7f;
                        pcVector3.y = -11.728f;
                        pcVector3.z = 0;
                        pcVector2.x = 131.42f;
                        pcVector2.y = 258;
                    }
                    else if (un32GameSeatID - 1 == 1)
                    {
                        pcVector3 = Vector3.zero;
                        pcVector3.x = -51f;
                        pcVector3.y = 55f;
                        pcVector3.z = 0;
                        pcVector2.x = 114.44f;
                        pcVector2.y = 194.64f;

                    }
                    else if (un32GameSeatID - 1 == 2)
                    {
                        pcVector3 = Vector3.zero;
                        pcVector3.x = 71.3f;
                        pcVector3.y = 45.686f;
                        pcVector3.z = 0;
                        pcVector2.x = 123.3f;
                        pcVector2.y = 209.02f;
                    }
                    else if (un32GameSeatID - 1 == 3)
                    {
                        pcVector3 = Vector3.zero;
                        pcVector3.x = 81.24f;
                        pcVector3.y = -20.4f;
                        pcVector3.z = 0;
                        pcVector2.x = 162.48f;
                        pcVector2.y = 267.36f;
                    }
                }
                // For an occupied seat, the name tag is shown with the player's name,
                // raycastTarget is switched off, and the button's listener is replaced with a tip
                // saying the seat is taken.
                TableList[(int)un32GameSeatID - 1].localPosition = pcVector3;
                TableList[(int)un32GameSeatID - 1].Find("NameText").gameObject.SetActive(true);
                TableList[(int)un32GameSeatID - 1].Find("NameText/Text").GetComponent<Text>().text = pcTableInfo.pcGameSeatInfoList[i].GameUserName;
                TableList[(int)un32GameSeatID - 1].GetComponent<RectTransform>().sizeDelta = pcVector2;
                TableList[(int)un32GameSeatID - 1].GetComponent<Image>().raycastTarget = false;
                TableList[(int)un32GameSeatID - 1].GetComponent<Button>().onClick.RemoveAllListeners();
                TableList[(int)un32GameSeatID - 1].GetComponent<Button>().onClick.AddListener(() =>
                {
                    Common_TipsMgr.Instance.ShowFloatTips("这个座位已经有人了");
                });
            }
                // After the seats, the table transform (index 4) is wired to open the rule panel
                // for this table's room number, taken from pcTableInfo when clicked.
                TableList[4].GetComponent<Button>().onClick.RemoveAllListeners();
                TableList[4].GetComponent<Button>().onClick.AddListener(() =>
                 {
                     OnClick_TableRuleBtn(pcTableInfo.un32GameRoomNO);
                 });

        }
        //进入游戏房间
        private void OnClick_EnterGameRoom(uint un32GameRoomNo, uint un32GameSeatID)
        {
            // Sends the join request, then records the room on SelfUser without waiting for a
            // reply.
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubGameRoom(un32GameRoomNo, un32GameSeatID);
            SelfUser.un32GameRoomNO = un32GameRoomNo;
        }
        //桌子规则
        private void OnClick_TableRuleBtn(uint un32GameRoomNO)
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            GamePlaza_TableRulePanel pcTableRulePanel = (GamePlaza_TableRulePanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_TableRulePanel, (panel) => { return panel.AddComponent<GamePlaza_TableRulePanel>(); }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_None);
            // Maps the room number back to the floor's template index. Room 16: 16%8 is 0, so
            // index 7. Room 12: 12%8-1 = 3.
            if(un32GameRoomNO!=0&&un32GameRoomNO%8==0)
            {
                pcTableRulePanel.pcGameKindRule = GamrPlazaClubInfo.GameRoomRuleTemplateList[7];
            }
            else
            {
                pcTableRulePanel.pcGameKindRule = GamrPlazaClubInfo.GameRoomRuleTemplateList[(int)un32GameRoomNO % 8 - 1];
            }
            // These fields are set after ShowWnd returns and before InitTableRulePanel runs.
            pcTableRulePanel.unGameRoomNo = un32GameRoomNO;
            pcTableRulePanel.pcEMyCurrentIdentity = GamrPlazaClubInfo.eMyCurrentIdentity;
            pcTableRulePanel.InitTableRulePanel();
        }
        //关闭桌子规则界面
        private void OnClick_TableRulePanelExitBtn()
        {
            // Destroys the stored child panel object and clears the field, so a second call does
            // nothing.
            if (null != m_pcCurChildPanel)
            {
                Destroy(m_pcCurChildPanel);
                m_pcCurChildPanel = null;
            }
        }
        private void OnDisable()
        {
            CheckRemoveGameEventListener();
        }
        private void Update()
        {
        }
        bool m_bIfListenerAdd;
        /// <summary>
        /// The m_bIfListenerAdd flag makes repeat calls return early, so an OnEnable that is not
        /// preceded by an OnDisable does not register the handlers twice.
        /// </summary>
        private void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
            {
                return;
            }

            // Each registration here has a twin in CheckRemoveGameEventListener with the same id,
            // type arguments and handler. A listener added without its twin is not removed by
            // OnDisable.
            CGameEvent.AddListener<List<TableInfo>>(200116, OnGameEvent_NotifyClubGamRoomChange);
            CGameEvent.AddListener<int, int, List<CGameKindRule>>(200121, OnGameEvent_NotifyCurrentFloorGameRoomRuleTemplate);
            CGameEvent.AddListener<ClubFloorInfo>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyClubFloorInfo, OnGameEvent_NotifyClubFloorInfo);
            CGameEvent.AddListener<uint, uint, GameSeatInfo>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserEnterClubTabl, OnGameEvent_NotifyGameUserEnterClubTabl);//NotifyGameUserEnterClubTable（DWORD un32ClubID, DWORD un32ClubRoomNo, DWORD un32GameSeatID, DWORD un32GameUserID）O
            CGameEvent.AddListener<uint, uint, uint, uint>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserLeaveClubTable, OnGameEvent_NotifyGameUserLeaveClubTable);//NotifyGameUserLeaveClubTable（DWORD un32ClubID,DWORD un32ClubRoomNo,DWORD un32GameSeatID,DWORD un32GameUserID）O
            CGameEvent.AddListener<uint, List<uint>, List<CGameKindRule>>(200124, OnGameEvent_NotifyClubTalbeGameRule);//NotifyClubTalbeGameRule(DWORD un32ClubID, List<DWORD>un32GameRoomNO, List<CGameKindRule>pcGameKindRuleList);
            CGameEvent.AddListener<uint, int, int>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyClubGameRoomCardChange, OnGameEvent_NotifyClubGameRoomCardChange);//NotifyClubGameRoomCardChange（DWORD un32Clubid, INT n32ConsumeRoomCardNum, n32GameRoomCardNum);
            CGameEvent.AddListener<uint, uint, bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotfyClubRoomStateChange, OnGameEvent_NotfyClubRoomStateChange);//NotfyClubRoomStateChange
            CGameEvent.AddListener((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OutClue, OnGameEvent_OutClue);//OutClue
            CGameEvent.AddListener<uint, uint, bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotfyDissolutionClubSituation, OnGameEvent_NotfyDissolutionClubSituation);//NotfyDissolutionClubSituation（DWORD un32ClubID，DWORD un32ClubPwd，bool bIfDissolution）
            CGameEvent.AddListener<uint, uint>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotfyClubOpenFloor, OnGameEvent_NotfyClubOpenFloor);//NotfyClubOpenFloor
            // These two go through Common_GameEvent, and their handlers take a CGameEventDataBase
            // instead of typed arguments.
            Common_GameEvent.AddListener((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_GameStatePlaza, OnGameEvent_GameStatePlaza);//NotifyGameStateGamePlaza
            Common_GameEvent.AddListener((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyEnterClub, OnGameEvent_NotifyClubInfoChange);
            CGameEvent.AddListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            m_bIfListenerAdd = true;
        }

        private void CheckRemoveGameEventListener()
        {
            // Returns at once when nothing is registered, for example on a disable that comes
            // before any enable.
            if (!m_bIfListenerAdd)
            {
                return;
            }

            CGameEvent.RemoveListener<List<TableInfo>>(200116, OnGameEvent_NotifyClubGamRoomChange);
            CGameEvent.RemoveListener<int, int, List<CGameKindRule>>(200121, OnGameEvent_NotifyCurrentFloorGameRoomRuleTemplate);
            CGameEvent.RemoveListener<ClubFloorInfo>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyClubFloorInfo, OnGameEvent_NotifyClubFloorInfo);
            CGameEvent.RemoveListener<uint, uint, GameSeatInfo>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserEnterClubTabl, OnGameEvent_NotifyGameUserEnterClubTabl);//NotifyGameUserEnterClubTable（DWORD un32ClubID, DWORD un32ClubRoomNo, DWORD un32GameSeatID, DWORD un32GameUserID）O
            CGameEvent.RemoveListener<uint, uint, uint, uint>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserLeaveClubTable, OnGameEvent_NotifyGameUserLeaveClubTable);//NotifyGameUserLeaveClubTable（DWORD un32ClubID,DWORD un32ClubRoomNo,DWORD un32GameSeatID,DWORD un32GameUserID）O
            CGameEvent.RemoveListener<uint, List<uint>, List<CGameKindRule>>(200124, OnGameEvent_NotifyClubTalbeGameRule);//NotifyClubTalbeGameRule(DWORD un32ClubID, List<DWORD>un32GameRoomNO, List<CGameKindRule>pcGameKindRuleList);
            CGameEvent.RemoveListener<uint, int, int>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyClubGameRoomCardChange, OnGameEvent_NotifyClubGameRoomCardChange);//NotifyClubGameRoomCardChange（DWORD un32Clubid, INT n32ConsumeRoomCardNum, n32GameRoomCardNum);
            CGameEvent.RemoveListener<uint,uint,bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotfyClubRoomStateChange, OnGameEvent_NotfyClubRoomStateChange);//NotfyClubRoomStateChange
            CGameEvent.RemoveListener((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OutClue , OnGameEvent_OutClue);//OutClue
            CGameEvent.RemoveListener<uint,uint,bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotfyDissolutionClubSituation, OnGameEvent_NotfyDissolutionClubSituation);//NotfyDissolutionClubSituation（DWORD un32ClubID，DWORD un32ClubPwd，bool bIfDissolution）
            CGameEvent.RemoveListener<uint, uint>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotfyClubOpenFloor, OnGameEvent_NotfyClubOpenFloor);//NotfyClubOpenFloor
            Common_GameEvent.RemoveListener((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_GameStatePlaza, OnGameEvent_GameStatePlaza);//NotifyGameStateGamePlaza
            Common_GameEvent.RemoveListener((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyEnterClub, OnGameEvent_NotifyClubInfoChange);
            CGameEvent.RemoveListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            m_bIfListenerAdd = false;
        }

        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
        }
        /// <summary>
        /// Closes this window when the plaza raises its game-state event.
        /// </summary>
        private void OnGameEvent_GameStatePlaza( CGameEventDataBase cData)
        {
            Common_UIMgr.Instance.CloseWindow(EWindowType.EGamePlaza_GamePlaza_TeahousePanel);
        }
        //开通楼层面板
        private void OnGameEvent_NotfyClubOpenFloor(uint un32ClubID, uint un32FloorID)
        {
            // Events for other clubs are ignored. The floor ID becomes the open-floor count, and
            // InitTeahousePanel then redraws the floor buttons, the directory and the tables.
            if (GamrPlazaClubInfo.ClubInfo.ClubID !=un32ClubID)
            {
                return;
            }
            GamrPlazaClubInfo.n32OpenFloors = (int)un32FloorID;
            InitTeahousePanel();

        }
        //解散亲友圈返回
        private void OnGameEvent_NotfyDissolutionClubSituation(uint un32ClubID, uint un32ClubPwd, bool bIfDissolution)
        {
            // Both the club ID and ClubPwd must match. The three checks below cover owner success,
            // owner failure and non-owner success; a failed dissolution seen by a non-owner shows
            // nothing.
            if (GamrPlazaClubInfo.ClubInfo.ClubID != un32ClubID)
            {
                return;
            }
            if (GamrPlazaClubInfo.ClubInfo.ClubPwd != un32ClubPwd)
            {
                return;
            }
            if (GamrPlazaClubInfo.eMyCurrentIdentity==EClubMemberPosition.eClubMemberPosition_Owner && bIfDissolution)
            {
                Common_TipsMgr.Instance.ShowFloatTips("亲友圈解散成功，即将自动退出！");
                // The user's club fields are cleared at once. After the tip is shown, DestroyPanel
                // closes the windows three seconds later.
                SelfUser.ClubName = "";
                SelfUser.un32ClubID = 0;
                SelfUser.un32FloorID = 0;
                SelfUser.un32GameRoomNO = 0;
                StartCoroutine(DestroyPanel());
            }
            if (GamrPlazaClubInfo.eMyCurrentIdentity == EClubMemberPosition.eClubMemberPosition_Owner && !bIfDissolution)
            {
                Common_TipsMgr.Instance.ShowFloatTips("亲友圈解散失败！");
            }
            if (GamrPlazaClubInfo.eMyCurrentIdentity != EClubMemberPosition.eClubMemberPosition_Owner && bIfDissolution)
            {
                Common_TipsMgr.Instance.ShowFloatTips("当前亲友圈已被老板解散了，即将自动退出！");
                SelfUser.ClubName = "";
                SelfUser.un32ClubID = 0;
                SelfUser.un32FloorID = 0;
                SelfUser.un32GameRoomNO = 0;
                StartCoroutine(DestroyPanel());
            }
        }
        /// <summary>
        /// Waits three seconds, then closes both the teahouse window and the management window that
        /// OnClick_QinYouQuanGuanLiBtn opens.
        /// </summary>
        IEnumerator DestroyPanel()
        {
            yield return new WaitForSeconds(3f);
            Common_UIMgr.Instance.CloseWindow(EWindowType.EGamePlaza_GamePlaza_TeahousePanel);
            Common_UIMgr.Instance.CloseWindow(EWindowType.EGamePlaza_GamePlaza_TeahouseManagePanel);
        }
        //踢出亲友圈
        private void OnGameEvent_OutClue()
        {
            // Clears the user's club state, including GamePlazaClubInfo, and closes the window at
            // once, with no tip or delay.
            SelfUser.un32ClubID = 0;
            SelfUser.un32FloorID = 0;
            SelfUser.un32GameRoomNO = 0;
            SelfUser.ClubName = null;
            SelfUser.GamePlazaClubInfo = null;
            Common_UIMgr.Instance.CloseWindow(EWindowType.EGamePlaza_GamePlaza_TeahousePanel);
        }
        //通知桌子游戏状态改变
        private void OnGameEvent_NotfyClubRoomStateChange(uint un32ClubID, uint un32ClubRoomNo, bool bIfPlaying)
        {
            // Status changes from other clubs are ignored.
            if (GamrPlazaClubInfo.ClubInfo.ClubID!=un32ClubID)
            {
                return;
            }
            // The room is on the current floor only if it falls in ((floor-1)*8, floor*8]. For
            // room 16 on floor 2, 16/8+1 is 3, so the second test (16/8 == 2) is what keeps the
            // last table of a floor. The rule and seat handlers test (room-1)/8+1 instead.
            if ((un32ClubRoomNo / 8 + 1) != GamrPlazaClubInfo.n32CurrentFloor && (un32ClubRoomNo / 8) != GamrPlazaClubInfo.n32CurrentFloor)
            {
                return;
            }
            // Gets the table index from the room number: room 16 gives 7, room 11 gives 11%8-1 =
            // 2. bIfPlaying is stored only when that slot already holds the same room number, and
            // the tables are redrawn either way.
            int n32PlayerInfoNum;
            if (un32ClubRoomNo % 8 == 0)
            {
                n32PlayerInfoNum = 7;
            }
            else
            {
                n32PlayerInfoNum = (int)un32ClubRoomNo % 8-1;
            }
            if (GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[n32PlayerInfoNum].un32GameRoomNO==un32ClubRoomNo)
            {
                GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[n32PlayerInfoNum].bIfPlaying = bIfPlaying;
            }
            RefreshTableInfo();
        }
        //通知亲友圈房卡改变
        private void OnGameEvent_NotifyClubGameRoomCardChange(uint un32ClubID, int n32ConsumeRoomCardNum, int n32GameRoomCardNum)
        {
            if (GamrPlazaClubInfo.ClubInfo.ClubID != un32ClubID)
            {
                return;
            }
            GamrPlazaClubInfo.n32GameRoomCard = n32GameRoomCardNum;
            m_pcYumiInfo.Find("Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(GamrPlazaClubInfo.n32GameRoomCard, true);
        }
        //通知桌子规则改变
        private void OnGameEvent_NotifyClubTalbeGameRule(uint un32ClubID, List<uint> un32GameRoomNOList, List<CGameKindRule> pcGameKindRuleList)
        {
            // Ignores other clubs, and drops the whole update if the room and rule lists differ in
            // length, because they are paired by index.
            if (un32ClubID!=GamrPlazaClubInfo.ClubInfo.ClubID)
            {
                return;
            }
            if (un32GameRoomNOList.Count!=pcGameKindRuleList.Count)
            {
                return;
            }
            int n32PlayerInfoNum;
            for (int i = 0; i < un32GameRoomNOList.Count; i++)
            {
                //此处判断是不是当前楼层的房间           
                if (((un32GameRoomNOList[i] - 1) / 8 + 1) == GamrPlazaClubInfo.n32CurrentFloor)
                {
                    // Uses the same room-to-index mapping as the state handler. Room 24 on floor 3
                    // passes the floor test (23/8+1 = 3) and lands at index 7.
                    if (un32GameRoomNOList[i] % 8 == 0)
                    {
                        n32PlayerInfoNum = 7;
                    }
                    else
                    {
                        n32PlayerInfoNum = (int)un32GameRoomNOList[i] % 8 - 1;
                    }
                    GamrPlazaClubInfo.GameRoomRuleTemplateList[n32PlayerInfoNum] = pcGameKindRuleList[i];
                }
            }
            // The success tip appears for any non-Normal identity in this club. Rules for rooms on
            // other floors are skipped without notice.
            if (GamrPlazaClubInfo.eMyCurrentIdentity != EClubMemberPosition.eClubMemberPosition_Normal)
            {
                Common_TipsMgr.Instance.ShowFloatTips("房间规则修改成功！");
            }
            
            RefreshTableInfo();
        }
        //通知亲友圈游戏玩家离开桌子
        private void OnGameEvent_NotifyGameUserLeaveClubTable(uint un32ClubID, uint un32ClubRoomNo, uint un32GameSeatID, uint un32GameUserID)
        {
            if (un32ClubID!=GamrPlazaClubInfo.ClubInfo.ClubID)
            {
                return;
            }
            // (room-1)/8+1 gives the floor: room 8 gives floor 1, room 9 gives floor 2.
            if (((un32ClubRoomNo - 1) / 8 + 1) != GamrPlazaClubInfo.n32CurrentFloor)
            {
                return;
            }
            int n32PlayerInfoNum;
            if (un32ClubRoomNo % 8 == 0)
            {
                n32PlayerInfoNum = 7;
            }
            else
            {
                n32PlayerInfoNum  = (int)un32ClubRoomNo % 8-1;
            }
            // Every seat record holding that user ID is reset to an empty name, m_bSex 0 and user
            // ID 0. Its seat ID stays, so RefreshTableGameSeat redraws it as an empty chair.
            for (int i = 0; i < GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[n32PlayerInfoNum].pcGameSeatInfoList.Length; i++)
            {
                if (GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[n32PlayerInfoNum].pcGameSeatInfoList[i].un32GameUserID == un32GameUserID)
                {
                    GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[n32PlayerInfoNum].pcGameSeatInfoList[i].GameUserName = "";
                    GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[n32PlayerInfoNum].pcGameSeatInfoList[i].m_bSex = 0;
                    GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[n32PlayerInfoNum].pcGameSeatInfoList[i].un32GameUserID = 0;
                }
            }
            RefreshTableInfo();
        }
        //通知亲友圈游戏玩家进入桌子
        private void OnGameEvent_NotifyGameUserEnterClubTabl(uint un32ClubID, uint un32ClubRoomNo, GameSeatInfo pcGameSeatInfo)
        {
            if (un32ClubID != GamrPlazaClubInfo.ClubInfo.ClubID)
            {
                return;
            }
            if (((un32ClubRoomNo - 1) / 8 + 1) != GamrPlazaClubInfo.n32CurrentFloor)
            {
                return;
            }
            int n32PlayerInfoNum;
            if (un32ClubRoomNo % 8 == 0)
            {
                n32PlayerInfoNum = 7;
            }
            else
            {
                n32PlayerInfoNum = (int)un32ClubRoomNo % 8-1;
            }
            // The record is addressed by the incoming seat ID minus one, so seat ID 1 writes
            // pcGameSeatInfoList[0]. The four fields are copied one by one into the existing
            // record.
            GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[n32PlayerInfoNum].pcGameSeatInfoList[pcGameSeatInfo.un32GameSeatID - 1].un32GameSeatID = pcGameSeatInfo.un32GameSeatID;
            GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[n32PlayerInfoNum].pcGameSeatInfoList[pcGameSeatInfo.un32GameSeatID - 1].GameUserName = pcGameSeatInfo.GameUserName;
            GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[n32PlayerInfoNum].pcGameSeatInfoList[pcGameSeatInfo.un32GameSeatID - 1].m_bSex = pcGameSeatInfo.m_bSex;
            GamrPlazaClubInfo.pcClubFloorInfo.FloorTableInfo[n32PlayerInfoNum].pcGameSeatInfoList[pcGameSeatInfo.un32GameSeatID - 1].un32GameUserID = pcGameSeatInfo.un32GameUserID;
            RefreshTableInfo();

        }
        private void OnGameEvent_NotifyClubFloorInfo(ClubFloorInfo m_pcClubFloorInfo)
        {
            // Replaces the whole floor snapshot only when both the club and the current floor
            // match. No redraw happens here; the tables change on the next refresh call.
            if (m_pcClubFloorInfo.un32ClubID != GamrPlazaClubInfo.ClubInfo.ClubID || m_pcClubFloorInfo.un32FloorID != GamrPlazaClubInfo.n32CurrentFloor)
            {
                return;
            }
            GamrPlazaClubInfo.pcClubFloorInfo = m_pcClubFloorInfo;
        }
        //当前楼层游戏规则对应的房间数据
        private void OnGameEvent_NotifyCurrentFloorGameRoomRuleTemplate(int n32ClubID, int n32FloorID, List<CGameKindRule> pcGameKindRules)
        {
            // Templates for the current floor replace the list's contents through Clear and Add,
            // keeping the same list object. Both refreshes run because the title and the table
            // layouts read these templates.
            if (GamrPlazaClubInfo.ClubInfo.ClubID != n32ClubID || GamrPlazaClubInfo.n32CurrentFloor != n32FloorID)
            {
                return;
            }
            GamrPlazaClubInfo.GameRoomRuleTemplateList.Clear();
            for (int i = 0; i < pcGameKindRules.Count; i++)
            {
                GamrPlazaClubInfo.GameRoomRuleTemplateList.Add(pcGameKindRules[i]);
            }
            RefreshClubBasicInfo();
            RefreshTableInfo();


        }
        //通知亲友圈信息改变
        private void OnGameEvent_NotifyClubInfoChange(CGameEventDataBase cData)
        {
            // Copies fields one by one into the existing Common_Club and its ClubInfo instead of
            // swapping the reference, so the floor, table and template data already stored there
            // stay. Only the basic info is redrawn.
            Common_Club value = (cData as CGameEventData<Common_Club>).value;
            GamrPlazaClubInfo.eMyCurrentIdentity = value.eMyCurrentIdentity;
            GamrPlazaClubInfo.IfShowRecommendClub = value.IfShowRecommendClub;
            GamrPlazaClubInfo.IfViewMembers = value.IfViewMembers;
            GamrPlazaClubInfo.IfViewRankingList = value.IfViewRankingList;
            GamrPlazaClubInfo.IfViewRecord = value.IfViewRecord;

            GamrPlazaClubInfo.n32GameRoomCard = value.n32GameRoomCard;
            GamrPlazaClubInfo.ClubGameRoleNum = value.ClubGameRoleNum;

            GamrPlazaClubInfo.ClubInfo.CoinerHeadID = value.ClubInfo.CoinerHeadID;
            GamrPlazaClubInfo.ClubInfo.CoinerHeadURl = value.ClubInfo.CoinerHeadURl;
            GamrPlazaClubInfo.ClubInfo.CoinerNickName = value.ClubInfo.CoinerNickName;
            GamrPlazaClubInfo.ClubInfo.eClubApplicationType = value.ClubInfo.eClubApplicationType;
            GamrPlazaClubInfo.ClubInfo.EClubMemberPosition = value.ClubInfo.EClubMemberPosition;
            GamrPlazaClubInfo.ClubInfo.ClubDescribe = value.ClubInfo.ClubDescribe;
            GamrPlazaClubInfo.ClubInfo.ClubID = value.ClubInfo.ClubID;
            GamrPlazaClubInfo.ClubInfo.ClubName= value.ClubInfo.ClubName;
            GamrPlazaClubInfo.ClubInfo.ClubPwd = value.ClubInfo.ClubPwd;
            GamrPlazaClubInfo.ClubInfo.un32CoinerUserID = value.ClubInfo.un32CoinerUserID;
            RefreshClubBasicInfo();
        }
        /// <summary>
        /// Ignores the list it receives and redraws the tables from the stored club data.
        /// </summary>
        private void OnGameEvent_NotifyClubGamRoomChange(List<TableInfo> pcTableInfos)
        {
            RefreshTableInfo();
        }
        //进入亲友圈管理面板
        private void OnClick_QinYouQuanGuanLiBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            // The child window gets this panel's Common_Club reference, and initUI is called only
            // after it is set.
            GamePlaza_TeahouseManagePanel pcTeahouseManagePanel = (GamePlaza_TeahouseManagePanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_TeahouseManagePanel, (panel) => { return panel.AddComponent<GamePlaza_TeahouseManagePanel>(); }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);
            pcTeahouseManagePanel.GamePlazaClubInfo = GamrPlazaClubInfo;
            pcTeahouseManagePanel.initUI();
        }
        //分享亲友圈
        private void OnClick_ShareBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            ((GamePlaza_TeahouseSharePanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_TeahouseSharePanel, (panel) =>
            {
                return panel.AddComponent<GamePlaza_TeahouseSharePanel>();
            }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small)).GamePlazaClubInfo = GamrPlazaClubInfo;
        }
        //玩法信息
        private void OnClick_PlayBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            // The title uses template 0, and the loop below reads templates 0 to 7, one per row,
            // so the list needs eight entries.
            string str = Common_Function.GetGameCNName(GamrPlazaClubInfo.GameRoomRuleTemplateList[0].eGameKindID, GamrPlazaClubInfo.GameRoomRuleTemplateList[0].n32GamePlayWayID);
            m_pcPlayPanel.Find("BG/HongDG/PlayName").GetComponent<Text>().text = str;
            for (int i = 0; i < 8; i++)
            {
                // DOKill and the position reset stop any scroll tween from an earlier opening, so
                // each reopening starts every row at x 0 with a single tween.
                pcGamePlayInfoList[i].Find("Mask/Text").transform.DOKill();
                pcGamePlayInfoList[i].Find("Mask/Text").transform.localPosition = Vector3.zero;
                string m_sGameRule = GetGameRule(GamrPlazaClubInfo.GameRoomRuleTemplateList[i]);
                pcGamePlayInfoList[i].Find("Mask/Text").GetComponent<Text>().text = m_sGameRule;
                Debug.LogError("s_GameRule.Length * 45 =" + m_sGameRule.Length * 40);
                Vector3 m_pcVector3 = Vector3.zero;
                // The row scrolls 40 units per character, and the duration uses integer division.
                // Example: a 30-character rule moves to x -1200 over (1200+1525)/144 = 18 seconds
                // after a 1.5 s delay, looping forever.
                m_pcVector3.x = -m_sGameRule.Length * 40;
                pcGamePlayInfoList[i].Find("Mask/Text").transform.DOLocalMove(m_pcVector3, (m_sGameRule.Length * 40 + 1525) / 144).SetEase(Ease.Linear).SetDelay(1.5f).SetLoops(-1);
            }
            m_pcPlayPanel.gameObject.SetActive(true);
            Common_UIMgr.PaenlVibration(m_pcPlayPanel);
        }
        //玩法说明
        private void OnClick_ExplainBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            // Shows the explain popup in place; onClick_ExplainEixtBtn hides it again.
            m_pcExplainPanel.gameObject.SetActive(true);
            Common_UIMgr.PaenlVibration(m_pcExplainPanel);
            
        }
        //战绩回放
        private void OnClick_RecordPlayBackBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_RecordPlayBackPanel,(panel) => { return panel.AddComponent<GamePlaza_RecordPlayBackPanel>(); },true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);


        }
        //设置
        private void OnClick_SetBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            //设置界面转移到common面板   修改就在游戏和亲友圈里面显示
            GamePlaza_Function.OpenSetPanel();
        }
        //进入亲友圈亲友圈排行榜  
        private void OnClick_ClubBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            GamePlaza_ClubCardFriendPanel pcMemberPanel = (GamePlaza_ClubCardFriendPanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_ClubCardFriendPanel, (panel) => { return panel.AddComponent<GamePlaza_ClubCardFriendPanel>(); },true, ECanvesOrder.eCanvesOrder_Normal, EPanelAnimationType.ePanelAnimationType_Small);
            pcMemberPanel.GamePlazaClubInfo = GamrPlazaClubInfo;
            pcMemberPanel.initUI();
        }
        //查看战绩
        private void OnClick_ZhanJiBtn()
        {
            GamePlaza_DailyPerformancePanel pcDailyPerformancePanel = (GamePlaza_DailyPerformancePanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_DailyPerformancePanel, (panel) => { return panel.AddComponent<GamePlaza_DailyPerformancePanel>(); }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);
            pcDailyPerformancePanel.GamePlazaClubInfo = GamrPlazaClubInfo;
            pcDailyPerformancePanel.InitPanel();
        }
        //亲友大厅
        private void OnClick_QinYouDaoHangBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            // Only makes the floor directory visible. Its slots are kept current by
            // RefreshQinYouDaoHangPanel on every basic-info refresh.
            m_pcQinYouDaoHangPanel.gameObject.SetActive(true);
            
        }
        //关闭亲友大厅面板
        private void onClick_QinYouDaoHangEixtBtn()
        {
            m_pcQinYouDaoHangPanel.gameObject.SetActive(false);
        }
        //亲友大厅面板  跳到指定的或者下楼或者上楼
        private void onClick_ForwardBtn(EOpenPanelType eOpenPanelType)
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

        }
        //返回楼层按钮功能
        private void onClick_BackOffBtn(EOpenPanelType eOpenPanelType)
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
        }
        //关闭界面
        private void onClick_ExplainEixtBtn()
        {
            m_pcExplainPanel.gameObject.SetActive(false);
        }
        private void onClick_PlayEixtBtn()
        {
            m_pcPlayPanel.gameObject.SetActive(false);
        }
        private string GetGameRule(CGameKindRule pcGameKindRule)
        {
            // Takes the "m_sGameRule" entry from GameRuleToText's result and strips line breaks,
            // so the rule scrolls as a single line in its row.
            return GamePlaza_Function.GameRuleToText(pcGameKindRule.eGameKindID, pcGameKindRule, false)["m_sGameRule"].Replace("\n", "");
        }
       //处理公告信息的
        private void ChangeGameBroadCastInfo()
        {
            
            string m_sClubInfo = GamrPlazaClubInfo.ClubInfo.ClubDescribe;
            // Kills the previous scroll tween before the early return, so an empty notice does not
            // leave a tween running on the hidden text.
            transform.Find("Message/MessageContent/Text").DOKill();
            if (m_sClubInfo==""||m_sClubInfo==null)
            {
                transform.Find("Message").gameObject.SetActive(false);
                return;
            }
            transform.Find("Message").gameObject.SetActive(true);
            Vector3 m_pcVector3 = Vector3.zero;
            m_pcVector3.x = 504;
            Transform m_pcTransform = transform.Find("Message/MessageContent/Text");
            m_pcTransform.localPosition = m_pcVector3;
            // The text width is estimated at 18 units per character. The text starts at x 504 and
            // moves to 504-518-width. Example: 10 characters give width 180, target x -194 and
            // duration (180+518)/54 ≈ 12.9 s, looping after a 2 s delay.
            int n32SizeWidth = 18 * m_sClubInfo.Length;
            transform.Find("Message/MessageContent/Text").GetComponent<Text>().text = m_sClubInfo;
            float n32Nun = m_pcTransform.localPosition.x - 518 - n32SizeWidth;
            transform.Find("Message/MessageContent/Text").DOLocalMoveX(n32Nun, (n32SizeWidth + 518f) / 54f).SetEase(Ease.Linear).SetLoops(-1).SetDelay(2);
        }
        private void onClick_UpstairsBtn()
        {
            // Moves up first and reverts with a tip if that passes n32OpenFloors; otherwise it
            // asks to enter the new floor. Example: on floor 3 of 3 the floor becomes 4, fails the
            // check and goes back to 3.
            GamrPlazaClubInfo.n32CurrentFloor += 1;
            if (GamrPlazaClubInfo.n32CurrentFloor > GamrPlazaClubInfo.n32OpenFloors)
            {
                Common_TipsMgr.Instance.ShowFloatTips("上一楼层还没开通");
                GamrPlazaClubInfo.n32CurrentFloor -= 1;
                return;
            }
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskEnterClub((uint)GamrPlazaClubInfo.ClubInfo.ClubID, (uint)GamrPlazaClubInfo.n32CurrentFloor);
        }
        private void onClick_DownstairsBtn()
        {
            // Same pattern downwards: floor 1 is the lowest, so a step below it reverts with a tip
            // and sends no request.
            GamrPlazaClubInfo.n32CurrentFloor -= 1;
            if (GamrPlazaClubInfo.n32CurrentFloor < 1)
            {
                Common_TipsMgr.Instance.ShowFloatTips("到底层了，在地下室打牌可不好");
                GamrPlazaClubInfo.n32CurrentFloor += 1;
                return;
            }
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskEnterClub((uint)GamrPlazaClubInfo.ClubInfo.ClubID, (uint)GamrPlazaClubInfo.n32CurrentFloor);
        }
        
        //打开玉米界面
        private void OnClick_YuMiAddBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            // Opens the room-card window with the same Common_Club reference and calls initUI
            // after assigning it.
            GamePlaza_ClubGameRoomCardPanel pcClubGameRoomCardPanel = (GamePlaza_ClubGameRoomCardPanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_ClubGameRoomCardPanel, (panel) => { return panel.AddComponent<GamePlaza_ClubGameRoomCardPanel>(); },true,ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_None);
            pcClubGameRoomCardPanel.GamePlazaClubInfo = GamrPlazaClubInfo;
            pcClubGameRoomCardPanel.initUI();
        }
    }
}
