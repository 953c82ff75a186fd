/*
 * Runs a club management window with four tabs: member management, table rule setup, club options,
 * and a club layout view with a five-floor pagoda. Awake looks up every child by hierarchy path
 * and wires its toggles and buttons. The toggle handlers pick their branch by the toggle's
 * GameObject name, so a renamed node no longer reaches its branch. Buttons send requests through
 * Common_MainLogic.GamePlazaInstance, and the replies arrive as game events, registered in
 * OnEnable and removed in OnDisable, which rebuild list rows from template objects.
 * GamePlazaClubInfo is the club state that initUI and the Init methods render, and the club-info
 * event overwrites it field by field.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Framework;
using Common.Logic;
using GamePlaza.Logic;

namespace GamePlaza.Present
{
    public class GamePlaza_TeahouseManagePanel : Common.Present.Common_UIWindowBase
    {
        /// <summary>
        /// Reads the self user from Common_MainLogic on every access instead of caching it, so it
        /// always reflects the current logic state.
        /// </summary>
        private Common.Logic.Common_User SlefGameUser
        {
            get
            {
                return Common.Logic.Common_MainLogic.SelfUser;
            }
        }

        /// <summary>
        /// Backing field for GamePlazaClubInfo. initUI and OnGameEvent_NotifyClubInfoChange read it
        /// directly and bypass the getter's lazy creation, so a club must be assigned through the
        /// setter before initUI runs.
        /// </summary>
        private Common.Logic.Common_Club m_pcClubInfo;
        /// <summary>
        /// Club state this window renders and edits. The getter creates an empty Common_Club on
        /// first read when none was assigned, so reads through the property never return null.
        /// </summary>
        public Common.Logic.Common_Club GamePlazaClubInfo
        {
            get 
            {
                if(m_pcClubInfo == null)
                {
                    m_pcClubInfo = new Common.Logic.Common_Club();
                }
                return m_pcClubInfo;
            }
            set { m_pcClubInfo = value; }
        }
        
        /// <summary>
        /// Awake runs before the first OnEnable, so every reference cached here exists when
        /// OnEnable and the event handlers use it. Each Find path must match the prefab hierarchy:
        /// Find returns null for a missing node, and the chained GetComponent or Find call on that
        /// null then throws.
        /// </summary>
        private void Awake()
        {
            m_pcMemberManagementPanel = this.transform.Find("BG/MemberManagementPanel");
            
            m_pcPlaySetPanel = this.transform.Find("BG/PlaySetPanel");

            m_pcClubSetPanel = this.transform.Find("BG/ClubSetPanel");

            m_pcClubLayoutPanel = this.transform.Find("BG/ClubLayoutPanel");

            // The four member-management subpanels sit under MemberManagementPanel, so that panel
            // has to be found first.
            m_pcMemberManagementViewMembersPanel = this.m_pcMemberManagementPanel.Find("ViewMembersPanel");

            m_pcMemberManagementApprovalPanel = this.m_pcMemberManagementPanel.Find("ApprovalPanel");

            m_pcMemberManagementAddToPanel = this.m_pcMemberManagementPanel.Find("AddToPanel");

            m_pcMemberManagementSignInPanel = this.m_pcMemberManagementPanel.transform.Find("SignInPanel");

            // The four play-set panels get a TotalMJ_BasePanel added to their Mask/Concent child
            // in OnEnable. InitCreatePanel then shows only one of them.
            m_pcJLMJPlaySetPanel = this.m_pcPlaySetPanel.Find("Setpanel/JLMJPlaySetPanel");

            m_pcJLHHPlaySetPanel = this.m_pcPlaySetPanel.Find("Setpanel/JLHHPlaySetPanel");

            m_pcXLCHPlaySetPanel = this.m_pcPlaySetPanel.Find("Setpanel/XLCHPlaySetPanel");

            m_pcXZDDPlaySetPanel = this.m_pcPlaySetPanel.Find("Setpanel/XZDDPlaySetPanel");

            // Container for the five login-time filter toggles. The query-time button shows and
            // hides it like a dropdown.
            m_pcMemberManagementSignInPanelToggles = this.m_pcMemberManagementSignInPanel.Find("ScrollRect/Down/Toggles");

            m_pcTeahouseBoosInfo = this.m_pcClubLayoutPanel.Find("TeahouseBossInfo");

            // The Concent RectTransforms are the scroll contents that receive cloned rows. Their
            // sizeDelta sets the scroll height, and their localPosition.y is what the page buttons
            // move.
            m_pcMemberManagementViewMembersConcent = this.m_pcMemberManagementViewMembersPanel.Find("ScrollRect/Mask/Concent").GetComponent<RectTransform>();

            m_pcMemberManagementApprovalConcent = this.m_pcMemberManagementApprovalPanel.Find("ScrollRect/Mask/Concent").GetComponent<RectTransform>();

            m_pcMemberManagementSignInConcent = this.m_pcMemberManagementSignInPanel.Find("ScrollRect/Mask/Concent").GetComponent<RectTransform>();

            m_pcMemberManagementLeftToggle_1 = this.m_pcMemberManagementPanel.Find("LeftToggles/Toggle_1").GetComponent<Toggle>();
            // Each listener ignores the bool it is passed and rereads isOn and name from the
            // toggle itself. OnClick_MemberManagementLeftToggle chooses its subpanel by that name,
            // so the names Toggle_1 to Toggle_4 are part of the dispatch.
            m_pcMemberManagementLeftToggle_1.onValueChanged.AddListener((bool IsOn) => { OnClick_MemberManagementLeftToggle(m_pcMemberManagementLeftToggle_1.isOn, m_pcMemberManagementLeftToggle_1.name); });

            m_pcMemberManagementLeftToggle_2 = this.m_pcMemberManagementPanel.Find("LeftToggles/Toggle_2").GetComponent<Toggle>();
            m_pcMemberManagementLeftToggle_2.onValueChanged.AddListener((bool IsOn) => { OnClick_MemberManagementLeftToggle(m_pcMemberManagementLeftToggle_2.isOn, m_pcMemberManagementLeftToggle_2.name); });

            m_pcMemberManagementLeftToggle_3 = this.m_pcMemberManagementPanel.Find("LeftToggles/Toggle_3").GetComponent<Toggle>();
            m_pcMemberManagementLeftToggle_3.onValueChanged.AddListener((bool IsOn) => { OnClick_MemberManagementLeftToggle(m_pcMemberManagementLeftToggle_3.isOn, m_pcMemberManagementLeftToggle_3.name); });

            m_pcMemberManagementLeftToggle_4 = this.m_pcMemberManagementPanel.Find("LeftToggles/Toggle_4").GetComponent<Toggle>();
            m_pcMemberManagementLeftToggle_4.onValueChanged.AddListener((bool IsOn) => { OnClick_MemberManagementLeftToggle(m_pcMemberManagementLeftToggle_4.isOn, m_pcMemberManagementLeftToggle_4.name); });


            // The head toggles switch between the four main panels. They use the same name-based
            // dispatch in OnClick_TeahouseManageHeadToggle.
            m_pcTeahouseManageHeadToggle_1 = this.transform.Find("BG/HeadToggles/Toggle_1").GetComponent<Toggle>();
            m_pcTeahouseManageHeadToggle_1.onValueChanged.AddListener((bool IsOn) => { OnClick_TeahouseManageHeadToggle(m_pcTeahouseManageHeadToggle_1.isOn, m_pcTeahouseManageHeadToggle_1.name); });

            m_pcTeahouseManageHeadToggle_2 = this.transform.Find("BG/HeadToggles/Toggle_2").GetComponent<Toggle>();
            m_pcTeahouseManageHeadToggle_2.onValueChanged.AddListener((bool IsOn) => { OnClick_TeahouseManageHeadToggle(m_pcTeahouseManageHeadToggle_2.isOn, m_pcTeahouseManageHeadToggle_2.name); });

            m_pcTeahouseManageHeadToggle_3 = this.transform.Find("BG/HeadToggles/Toggle_3").GetComponent<Toggle>();
            m_pcTeahouseManageHeadToggle_3.onValueChanged.AddListener((bool IsOn) => { OnClick_TeahouseManageHeadToggle(m_pcTeahouseManageHeadToggle_3.isOn, m_pcTeahouseManageHeadToggle_3.name); });

            m_pcTeahouseManageHeadToggle_4 = this.transform.Find("BG/HeadToggles/Toggle_4").GetComponent<Toggle>();
            m_pcTeahouseManageHeadToggle_4.onValueChanged.AddListener((bool IsOn) => { OnClick_TeahouseManageHeadToggle(m_pcTeahouseManageHeadToggle_4.isOn, m_pcTeahouseManageHeadToggle_4.name); });


            // The login filter toggles dispatch on the names ToggleGroup1 to ToggleGroup5. Each
            // name maps to one ELoginTime value in OnClick_MemberManagementSignInPaneToggle.
            m_pcMemberManagementSignInPanelToggleGroup1 = this.m_pcMemberManagementSignInPanelToggles.Find("ToggleGroup1").GetComponent<Toggle>();
            m_pcMemberManagementSignInPanelToggleGroup1.onValueChanged.AddListener((bool IsOn) => { OnClick_MemberManagementSignInPaneToggle(m_pcMemberManagementSignInPanelToggleGroup1.isOn, m_pcMemberManagementSignInPanelToggleGroup1.name); });

            m_pcMemberManagementSignInPanelToggleGroup2 = this.m_pcMemberManagementSignInPanelToggles.Find("ToggleGroup2").GetComponent<Toggle>();
            m_pcMemberManagementSignInPanelToggleGroup2.onValueChanged.AddListener((bool IsOn) => { OnClick_MemberManagementSignInPaneToggle(m_pcMemberManagementSignInPanelToggleGroup2.isOn, m_pcMemberManagementSignInPanelToggleGroup2.name); });

            m_pcMemberManagementSignInPanelToggleGroup3 = this.m_pcMemberManagementSignInPanelToggles.Find("ToggleGroup3").GetComponent<Toggle>();
            m_pcMemberManagementSignInPanelToggleGroup3.onValueChanged.AddListener((bool IsOn) => { OnClick_MemberManagementSignInPaneToggle(m_pcMemberManagementSignInPanelToggleGroup3.isOn, m_pcMemberManagementSignInPanelToggleGroup3.name); });

            m_pcMemberManagementSignInPanelToggleGroup4 = this.m_pcMemberManagementSignInPanelToggles.Find("ToggleGroup4").GetComponent<Toggle>();
            m_pcMemberManagementSignInPanelToggleGroup4.onValueChanged.AddListener((bool IsOn) => { OnClick_MemberManagementSignInPaneToggle(m_pcMemberManagementSignInPanelToggleGroup4.isOn, m_pcMemberManagementSignInPanelToggleGroup4.name); });

            m_pcMemberManagementSignInPanelToggleGroup5 = this.m_pcMemberManagementSignInPanelToggles.Find("ToggleGroup5").GetComponent<Toggle>();
            m_pcMemberManagementSignInPanelToggleGroup5.onValueChanged.AddListener((bool IsOn) => { OnClick_MemberManagementSignInPaneToggle(m_pcMemberManagementSignInPanelToggleGroup5.isOn, m_pcMemberManagementSignInPanelToggleGroup5.name); });

            // These four option toggles get no listener in this class. InitClubSetPanel writes
            // their state, and OnClick_SetClubRuleBtn reads it.
            m_pcIfShowRecommendClubToggle = this.m_pcClubSetPanel.Find("Toggle_1").GetComponent<Toggle>();

            m_pcIfIfViewMembersToggle = this.m_pcClubSetPanel.Find("Toggle_2").GetComponent<Toggle>();

            m_pcIfViewRecordToggle = this.m_pcClubSetPanel.Find("Toggle_3").GetComponent<Toggle>();

            m_pcIfViewRankingListToggle = this.m_pcClubSetPanel.Find("Toggle_4").GetComponent<Toggle>();


            // This ID field is shared by the search, confirm-add and clear buttons.
            // ResearchGameUserRet also overwrites it with the ID the server returned.
            pcInputIDText = this.m_pcMemberManagementAddToPanel.Find("InputField").GetComponent<InputField>();

            m_pcClubLayoutPanelDSetNameInputField = this.m_pcClubLayoutPanel.Find("TeahouseSetText/InputField").GetComponent<InputField>();

            m_pcClubLayoutPanelDZhuanRangInputField = this.m_pcClubLayoutPanel.Find("TransferThePossessionOf/InputField").GetComponent<InputField>();

            m_pcClubSetPaneleInputField = this.m_pcClubSetPanel.Find("InputField").GetComponent<InputField>();
            m_pcAddToPanelNameText = this.m_pcMemberManagementAddToPanel.Find("NameText/Text").GetComponent<Text>();

            m_pcAddToPanelHaedImage = this.m_pcMemberManagementAddToPanel.Find("HaedImage").GetComponent<Image>();

            this.m_pcMemberManagementSignInPanelQueryTimeText = this.m_pcMemberManagementSignInPanel.Find("ScrollRect/Down/QueryTimeText/Text").GetComponent<Text>();

            this.m_pcClubLayoutPanelTeahouseNameText = this.m_pcClubLayoutPanel.transform.Find("TeahouseNameText").GetComponent<Text>();

            this.m_pcClubLayoutPanelTeahouseNumberText = this.m_pcClubLayoutPanel.transform.Find("TeahouseNumberText").GetComponent<Text>();

            this.m_pcClubLayoutPanelTeahouseIDText = this.m_pcClubLayoutPanel.transform.Find("TeahouseIDText").GetComponent<Text>();

            this.m_pcMemberManagementViewMembersPanelPageNum = this.m_pcMemberManagementViewMembersPanel.Find("ScrollRect/Down/PageNum").GetComponent<Text>();

            this.m_pcMemberManagementSignInPanelPanelPageNum = this.m_pcMemberManagementSignInPanel.Find("ScrollRect/Down/PageNum").GetComponent<Text>();

            this.m_pcOnLineText = this.m_pcMemberManagementViewMembersPanel.Find("ScrollRect/Down/OnLineText").GetComponent<Text>();

            this.m_pcTeahouseBoosNameText = this.m_pcTeahouseBoosInfo.Find("TeahouseBossNameText").GetComponent<Text>();

            this.m_pcTeahouseBoosIDText = this.m_pcTeahouseBoosInfo.Find("TeahouseBossIDText").GetComponent<Text>();

            m_pcAddToPanelSeeIDbtn = this.m_pcMemberManagementAddToPanel.Find("SeeID").GetComponent<Button>();
            // Search passes the raw text. OnClick_AddToPanelSeeIDbtn parses it and rejects
            // anything that is not an unsigned integer.
            m_pcAddToPanelSeeIDbtn.onClick.AddListener(() =>
            {
                OnClick_AddToPanelSeeIDbtn(pcInputIDText.text);
            });


            // Confirm passes a null row object, so the hide step at the end of
            // OnClick_AddToPanelConfirmAddBtn is skipped for this button.
            m_pcAddToPanelConfirmAddBtn = this.m_pcMemberManagementAddToPanel.Find("ConfirmAddBtn").GetComponent<Button>();
            m_pcAddToPanelConfirmAddBtn.onClick.AddListener(() =>
            {
                OnClick_AddToPanelConfirmAddBtn(pcInputIDText.text,null);
            });

            m_pcAddToPanelEliminateBtn = this.m_pcMemberManagementAddToPanel.Find("EliminateBtn").GetComponent<Button>();
            m_pcAddToPanelEliminateBtn.onClick.AddListener(() =>
            {
                OnClick_AddToPanelEliminateBtn();
            });

            m_pcPlaySetPanelSetGameRuleBtn = this.m_pcPlaySetPanel.Find("Setpanel/AllSetBtn").GetComponent<Button>();
            m_pcPlaySetPanelSetGameRuleBtn.onClick.AddListener(() =>
            {
                OnClick_PlaySetPanelSetGameRuleBtn();
            });


            m_pcSetClubRuleBtn = this.m_pcClubSetPanel.Find("Button").GetComponent<Button>();
            m_pcSetClubRuleBtn.onClick.AddListener(() =>
            {
                OnClick_SetClubRuleBtn();
            });


            m_pcMemberManagementViewMembersPanelPreviousPageBtn = this.m_pcMemberManagementViewMembersPanel.Find("ScrollRect/Down/PreviousPageBtn").GetComponent<Button>();
            m_pcMemberManagementViewMembersPanelPreviousPageBtn.onClick.AddListener(() =>
            {
                OnClick_MemberManagementViewMembersPanelPreviousPageBtn();
            });


            m_pcMemberManagementViewMembersPanelNextPageBtn = this.m_pcMemberManagementViewMembersPanel.Find("ScrollRect/Down/NextPageBtn").GetComponent<Button>();
            m_pcMemberManagementViewMembersPanelNextPageBtn.onClick.AddListener(() =>
            {
                OnClick_MemberManagementViewMembersPanelNextPageBtn();
            });

            m_pcMemberManagementSignInPanelQueryTimeBtn = this.m_pcMemberManagementSignInPanel.Find("ScrollRect/Down/QueryTimeBtn").GetComponent<Button>();
            m_pcMemberManagementSignInPanelQueryTimeBtn.onClick.AddListener(() =>
            {
                OnClick_MemberManagementSignInPanelQueryTimeBtn();
            });

            m_pcMemberManagementSignInPanelPreviousPageBtn = this.m_pcMemberManagementSignInPanel.Find("ScrollRect/Down/PreviousPageBtn").GetComponent<Button>();
            m_pcMemberManagementSignInPanelPreviousPageBtn.onClick.AddListener(() =>
            {
                OnClick_MemberManagementSignInPanelPreviousPageBtn();
            });


            m_pcMemberManagementSignInPanelNextPageBtn = this.m_pcMemberManagementSignInPanel.Find("ScrollRect/Down/NextPageBtn").GetComponent<Button>();
            m_pcMemberManagementSignInPanelNextPageBtn.onClick.AddListener(() =>
            {
                OnClick_MemberManagementSignInPanelNextPageBtn();
            });

            this.m_pcClubLayoutPanelSetNameBtn = this.m_pcClubLayoutPanel.Find("TeahouseSetText/ConfirmRevisionBtn").GetComponent<Button>();
            this.m_pcClubLayoutPanelSetNameBtn.onClick.AddListener(() =>
            {
                this.OnClick_ClubLayoutPanelSetNameBtn(this.m_pcClubLayoutPanelDSetNameInputField.text);
            });


            // The transfer button reuses the ID search handler with the transfer field's text.
            // While the layout tab is showing, m_bIfOpenPanel is true, so the search reply in
            // ResearchGameUserRet becomes a transfer confirmation instead of filling the add
            // panel.
            m_pcClubLayoutPanelZhuanRangBtn = this.m_pcClubLayoutPanel.Find("TransferThePossessionOf/TransferThePossessionOfBtn").GetComponent<Button>();
            m_pcClubLayoutPanelZhuanRangBtn.onClick.AddListener(() =>
            {
                OnClick_AddToPanelSeeIDbtn(m_pcClubLayoutPanelDZhuanRangInputField.text);
            });

            m_pcDissolutionClubBtn = this.m_pcClubLayoutPanel.Find("DissolutionClubBtn").GetComponent<Button>();
            m_pcDissolutionClubBtn.onClick.AddListener(() =>
            {
                OnClick_DissolutionClubBtn();
            });

            // The per-floor lists are filled in floor order, so index 0 is floor 1. InitPagoda
            // indexes them with the open-floor count and the 1-based current floor.
            this.m_pcOpenNenFloorBtnList = new List<Button>();
            this.m_pcGuangTraList = new List<Transform>();
            this.m_pcCurrentLocationList = new List<Transform>();
            this.m_pcDelFloorBtnList = new List<UnityEngine.UI.Button>();
            this.m_pcChoiceTableToggle = new List<Toggle>();
            
            for (int i = 0; i < 5; i++)
            {
                this.m_pcOpenNenFloorBtnList.Add(this.m_pcClubLayoutPanel.Find("Pagoda/OpenBtn_" + (i + 1).ToString()).GetComponent<Button>());

                this.m_pcGuangTraList.Add(this.m_pcClubLayoutPanel.Find("Pagoda/Guang_" + (i + 1).ToString()));

                this.m_pcCurrentLocationList.Add(this.m_pcClubLayoutPanel.Find("Pagoda/CurrentLocation_" + (i + 1).ToString()));

                // The clickable delete button is on a child named Image. InitPagoda shows or hides
                // its parent DelFloorBtn_N node.
                this.m_pcDelFloorBtnList.Add(this.m_pcClubLayoutPanel.Find("Pagoda/DelFloorBtn_" + (i + 1).ToString() + "/Image").GetComponent<Button>());
            }

            // Eight table toggles. Index i maps to FloorTableInfo[i] when the game rule is sent.
            for (int i = 0; i < 8; i++)
            {
                this.m_pcChoiceTableToggle.Add(this.m_pcPlaySetPanel.Find("LeftToggles/Toggle_" + (i + 1).ToString()).GetComponent<Toggle>());
            }

            // Both visible-page counters are 1-based and shown as current/total. They count pages
            // across batches, not within the loaded batch.
            n32MemberManagementViewMembersConcentCurrentLocation = 1;

            n32MemberManagementSignInConcentPageNumberCurrentLocation = 1;

            // The row templates stay where they are and are only cloned. Every clone is set active
            // after Instantiate, so the template's own active state does not carry over to the
            // rows.
            this.pcPlayerInfoObj_1 = this.m_pcMemberManagementViewMembersPanel.Find("PlayerInfo_1").gameObject;

            this.pcPlayerInfoObj_2 = this.m_pcMemberManagementViewMembersPanel.Find("PlayerInfo_2").gameObject;

            this.pcApprovalInfoObj = this.m_pcMemberManagementApprovalPanel.Find("ApprovalInfo").gameObject;

            this.pcLoginInfo_1 = this.m_pcMemberManagementSignInPanel.Find("LoginInfo_1").gameObject;

            this.pcLoginInfo_2 = this.m_pcMemberManagementSignInPanel.Find("LoginInfo_2").gameObject;

            // Clears the runtime listeners already on the back button before adding
            // OnClick_BackBtn, so a click calls it only once.
            UnityEngine.UI.Button pcBackBtn = this.transform.Find("BG/EixtBtn").GetComponent<Button>();
            pcBackBtn.onClick.RemoveAllListeners();
            pcBackBtn.onClick.AddListener(OnClick_BackBtn);


        }

        // Use this for initialization
        void Start()
        {

        }


        /// <summary>
        /// Public entry point that fills the window from the club. It asks for member batch 0 and
        /// marks a member query as pending, so the member page buttons refuse to move until the
        /// reply clears the flag. It then renders the pagoda, the option toggles and the rule
        /// panel. InitCreatePanel relies on the TotalMJ_BasePanel components that OnEnable adds, so
        /// the window must have been enabled before this runs.
        /// </summary>
        public void initUI()
        {
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskViewClubMembers(0);
            // Resetting the loaded batch to 0 makes the batch-0 reply count as a forward move, so
            // its counter becomes 0 * 4 + 1 = 1 rather than the last page of the batch.
            n32CurrentQueryPageIdx = 0;
            m_bIfInquiryMember = true;
            Common.Present.Common_UIMgr.PaenlVibration(this.transform);
            m_pcClubLayoutPanelTeahouseNameText.text = "亲友圈名称：" + m_pcClubInfo.ClubInfo.ClubName;
            m_pcClubLayoutPanelTeahouseNumberText.text = "当前人数：" + m_pcClubInfo.ClubGameRoleNum.ToString();
            // D6 pads the club ID to six digits, e.g. 4521 is shown as 004521. A value with more
            // digits is shown in full.
            m_pcClubLayoutPanelTeahouseIDText.text = "亲友圈ID：" + string.Format("{0:D6}", m_pcClubInfo.ClubInfo.ClubPwd);

            InitPagoda();
            InitClubSetPanel();
            InitCreatePanel();

            // The description field is loaded from the club, so the options tab opens with the
            // current text. OnClick_SetClubRuleBtn later sends the field's contents back.
            m_pcClubSetPaneleInputField.text = this.GamePlazaClubInfo.ClubInfo.ClubDescribe;

        }

        /// <summary>
        /// On the first enable, attaches one TotalMJ_BasePanel to each play-set content node and
        /// tags it with its play way. The null check stops later enables from stacking a second
        /// component. InitCreatePanel finds these components again by GetComponent.
        /// </summary>
        void OnEnable()
        {
            if (this.m_pcJLMJPlaySetPanel.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>() == null)
            {
                this.m_pcJLMJPlaySetPanel.Find("Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>().PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ;
            }

            if (this.m_pcJLHHPlaySetPanel.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>() == null)
            {
                this.m_pcJLHHPlaySetPanel.Find("Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>().PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ;
            }

            if (this.m_pcXZDDPlaySetPanel.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>() == null)
            {
                this.m_pcXZDDPlaySetPanel.Find("Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>().PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD;
            }

            if (this.m_pcXLCHPlaySetPanel.Find("Mask/Concent").GetComponent<TotalMJ_BasePanel>() == null)
            {
                this.m_pcXLCHPlaySetPanel.Find("Mask/Concent").gameObject.AddComponent<TotalMJ_BasePanel>().PlayWayID_TotalMJ = EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH;
            }
            // Listener registration is guarded, so re-enabling the window does not subscribe the
            // handlers twice.
            CheckAddGameEventListener();
        }

        /// <summary>
        /// Mirrors the four club flags onto the option toggles. None of these toggles has a
        /// listener added in this class, so setting isOn here sends no request.
        /// </summary>
        void InitClubSetPanel()
        {
            if (GamePlazaClubInfo.IfShowRecommendClub)
            {
                m_pcIfShowRecommendClubToggle.isOn = true;
            }
            else
            {
                m_pcIfShowRecommendClubToggle.isOn = false;
            }

            if (GamePlazaClubInfo.IfViewMembers)
            {
                m_pcIfIfViewMembersToggle.isOn = true;
            }
            else
            {
                m_pcIfIfViewMembersToggle.isOn = false;
            }

            if (GamePlazaClubInfo.IfViewRecord)
            {
                m_pcIfViewRecordToggle.isOn = true;
            }
            else
            {
                m_pcIfViewRecordToggle.isOn = false;
            }

            if (GamePlazaClubInfo.IfViewRankingList)
            {
                m_pcIfViewRankingListToggle.isOn = true;
            }
            else
            {
                m_pcIfViewRankingListToggle.isOn = false;
            }
        }
        /// <summary>
        /// Draws the pagoda from n32OpenFloors and the 1-based n32CurrentFloor. The owner also gets
        /// an open button and a delete button.
        /// </summary>
        void InitPagoda()
        {
            // Only the owner's view hides every open button, marker, delete button and light
            // before the floor state is drawn again.
            if (GamePlazaClubInfo.eMyCurrentIdentity == Common.Logic.EClubMemberPosition.eClubMemberPosition_Owner)
            {
                for (int pos = 0; pos < 5; pos++)
                {
                    this.m_pcOpenNenFloorBtnList[pos].gameObject.SetActive(false);
                    this.m_pcCurrentLocationList[pos].gameObject.SetActive(false);
                    this.m_pcDelFloorBtnList[pos].transform.parent.gameObject.SetActive(false);
                    this.m_pcGuangTraList[pos].gameObject.SetActive(false);
                }


                // The open button goes on the first unopened slot at index n32OpenFloors: with 2
                // floors open, OpenBtn_3 is shown. At 5 no slot is left. RemoveAllListeners keeps
                // repeated InitPagoda calls from stacking click handlers.
                if (GamePlazaClubInfo.n32OpenFloors < 5)
                {
                    this.m_pcOpenNenFloorBtnList[GamePlazaClubInfo.n32OpenFloors].gameObject.SetActive(true);
                    this.m_pcOpenNenFloorBtnList[GamePlazaClubInfo.n32OpenFloors].onClick.RemoveAllListeners();
                    this.m_pcOpenNenFloorBtnList[GamePlazaClubInfo.n32OpenFloors].onClick.AddListener(() =>
                    {
                        OnClick_EstablishClubPanelDetermineBtn();
                    });
                }
                // The delete button goes on the highest open floor at index n32OpenFloors - 1:
                // with 3 floors open, DelFloorBtn_3 is shown. With exactly one floor open, it
                // stays hidden.
                if (GamePlazaClubInfo.n32OpenFloors != 1)
                {
                    this.m_pcDelFloorBtnList[GamePlazaClubInfo.n32OpenFloors - 1].transform.parent.gameObject.SetActive(true);
                    this.m_pcDelFloorBtnList[GamePlazaClubInfo.n32OpenFloors - 1].onClick.RemoveAllListeners();
                    this.m_pcDelFloorBtnList[GamePlazaClubInfo.n32OpenFloors - 1].onClick.AddListener(() =>
                    {
                        OnClick_DelClub();
                    });
                }

            }

            // Lights floors 1 to n32OpenFloors for every identity, e.g. 3 lights Guang_1 to
            // Guang_3.
            for (int pos = 0; pos < GamePlazaClubInfo.n32OpenFloors; pos++)
            {
                this.m_pcGuangTraList[pos].gameObject.SetActive(true);
            }

            // n32CurrentFloor is 1-based, so floor 2 uses CurrentLocation_2. The label comes from
            // the first rule template's game kind and play way.
            this.m_pcCurrentLocationList[GamePlazaClubInfo.n32CurrentFloor - 1].gameObject.SetActive(true);
            string pcPlayName = Common.Logic.Common_Function.GetGameCNName(GamePlazaClubInfo.GameRoomRuleTemplateList[0].eGameKindID, GamePlazaClubInfo.GameRoomRuleTemplateList[0].n32GamePlayWayID);
            this.m_pcCurrentLocationList[GamePlazaClubInfo.n32CurrentFloor - 1].Find("Image/NameText").GetComponent<Text>().text = pcPlayName;

            // Non-owners see the owner's name and ID. The rename, transfer and dissolve controls
            // are hidden.
            if (GamePlazaClubInfo.eMyCurrentIdentity != EClubMemberPosition.eClubMemberPosition_Owner)
            {
                m_pcTeahouseBoosNameText.text = "亲友圈老板：" + GamePlazaClubInfo.ClubInfo.CoinerNickName;

                m_pcTeahouseBoosIDText.text = "老板ID：" + GamePlazaClubInfo.ClubInfo.un32CoinerUserID;

                this.m_pcClubLayoutPanel.Find("TeahouseSetText").gameObject.SetActive(false);
                this.m_pcClubLayoutPanel.Find("TransferThePossessionOf").gameObject.SetActive(false);

                this.m_pcTeahouseBoosInfo.gameObject.SetActive(true);
                this.m_pcDissolutionClubBtn.gameObject.SetActive(false);

            }
            else
            {
                // The owner sees the rename, transfer and dissolve controls, and the owner info
                // block is hidden.
                this.m_pcClubLayoutPanel.Find("TeahouseSetText").gameObject.SetActive(true);
                this.m_pcClubLayoutPanel.Find("TransferThePossessionOf").gameObject.SetActive(true);
                this.m_pcTeahouseBoosInfo.gameObject.SetActive(false);
                this.m_pcDissolutionClubBtn.gameObject.SetActive(true);

            }
        }



        /// <summary>
        /// Update does nothing. All refreshes come from button clicks and game events.
        /// </summary>
        void Update()
        {

        }


        /// <summary>
        /// Pairs with OnEnable, so a disabled window stops reacting to club events.
        /// </summary>
        void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        /// <summary>
        /// m_bIfListenerAdd makes this idempotent. Every delegate added here must be removed with
        /// the same event id and type arguments in CheckRemoveGameEventListener, or a disabled
        /// window would keep receiving that event.
        /// </summary>
        void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd == true)
            {
                return;
            }
            // This search-reply event serves both the add-member flow and the transfer flow.
            // ResearchGameUserRet tells them apart by m_bIfOpenPanel.
            Common.Logic.CGameEvent.AddListener<Common.Logic.FriendListInfo>(EGameEvent.eGameEvent_NotifyAddTopLimitFriendUserRet, ResearchGameUserRet);

            Common.Logic.CGameEvent.AddListener<int, uint, uint, List<Common.Logic.GameUserInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyViewClubMembers, OnGameEvent_NotifyViewClubMembers);

            Common.Logic.CGameEvent.AddListener<List<Common.Logic.FriendListInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyViewApprovalMembers, OnGameEvent_NotifyViewApprovalMembers);



            Common.Logic.CGameEvent.AddListener<int, int, List<Common.Logic.LoginRecord>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMembersLoginStatus, OnGameEvent_NotifyMembersLoginStatus);

            // The club-info event goes through Common_GameEvent with a CGameEventDataBase payload.
            // The others go through typed CGameEvent overloads.
            Common.Logic.Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyEnterClub, OnGameEvent_NotifyClubInfoChange);
            
            
            Common.Logic.CGameEvent.AddListener<uint, Common.Logic.EClubMemberPosition>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubMmeberPositionChange, OnGameEvent_NotifyClubMmeberPositionChange);

            Common.Logic.CGameEvent.AddListener<bool>(EGameEvent.eGameEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);




            m_bIfListenerAdd = true;
        }


        /// <summary>
        /// Removes the same seven subscriptions as CheckAddGameEventListener. Without the flag, a
        /// second remove would do the work again for nothing.
        /// </summary>
        void CheckRemoveGameEventListener()
        {
            if (m_bIfListenerAdd == false)
            {
                return;
            }
            
            Common.Logic.CGameEvent.RemoveListener<Common.Logic.FriendListInfo>(EGameEvent.eGameEvent_NotifyAddTopLimitFriendUserRet, ResearchGameUserRet);

            Common.Logic.CGameEvent.RemoveListener<int, uint, uint, List<Common.Logic.GameUserInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyViewClubMembers, OnGameEvent_NotifyViewClubMembers);

            Common.Logic.CGameEvent.RemoveListener<List<Common.Logic.FriendListInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyViewApprovalMembers, OnGameEvent_NotifyViewApprovalMembers);

            Common.Logic.CGameEvent.RemoveListener<int, int, List<Common.Logic.LoginRecord>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMembersLoginStatus, OnGameEvent_NotifyMembersLoginStatus);

            Common.Logic.Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyEnterClub, OnGameEvent_NotifyClubInfoChange);
            
            Common.Logic.CGameEvent.RemoveListener<uint, Common.Logic.EClubMemberPosition>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubMmeberPositionChange, OnGameEvent_NotifyClubMmeberPositionChange);

            Common.Logic.CGameEvent.RemoveListener<bool>(EGameEvent.eGameEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);

            m_bIfListenerAdd = false;
        }


        /// <summary>
        /// Escape closes the window only when the flag is false. When it is true, this panel does
        /// nothing.
        /// </summary>
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if(IfEscapeAPP == false)
            {
                OnClick_BackBtn();
            }
            
        }

        /// <summary>
        /// Any position change, for any member, reloads member batch 0 and marks a query as
        /// pending. n32CurrentQueryPageIdx is not reset here. So if batch 2 was showing, the
        /// batch-0 reply counts as a backward move: the counter becomes 0 * 4 + 4 = 4 and the
        /// content scrolls to the fourth page.
        /// </summary>
        void OnGameEvent_NotifyClubMmeberPositionChange(uint un32TarGUID, Common.Logic.EClubMemberPosition eClubMemberPosition)
        {
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskViewClubMembers(0);
            m_bIfInquiryMember = true;
        }

        //修改亲友圈信息
        void OnGameEvent_NotifyClubInfoChange(CGameEventDataBase cData)
        {
            // Casts the payload to CGameEventData<Common_Club>. Any other payload type makes this
            // cast throw InvalidCastException.
            Common.Logic.Common_Club pcData = ((CGameEventData<Common.Logic.Common_Club>)cData).value;
            // Copies into the existing club object field by field, so anything holding
            // GamePlazaClubInfo still sees the update. GameRoomRuleTemplateList and
            // pcClubFloorInfo are not copied and keep their old values. OpenFloorsTypeList ends up
            // as the same list object as the event's.
            this.GamePlazaClubInfo.ClubInfo.ClubDescribe = pcData.ClubInfo.ClubDescribe;
            this.GamePlazaClubInfo.ClubInfo.ClubID = pcData.ClubInfo.ClubID;
            this.GamePlazaClubInfo.ClubInfo.ClubName = pcData.ClubInfo.ClubName;
            this.GamePlazaClubInfo.ClubInfo.ClubPwd = pcData.ClubInfo.ClubPwd;
            this.GamePlazaClubInfo.ClubInfo.CoinerHeadID = pcData.ClubInfo.CoinerHeadID;
            this.GamePlazaClubInfo.ClubInfo.CoinerHeadURl = pcData.ClubInfo.CoinerHeadURl;
            this.GamePlazaClubInfo.ClubInfo.CoinerNickName = pcData.ClubInfo.CoinerNickName;
            this.GamePlazaClubInfo.ClubInfo.CoinerTime = pcData.ClubInfo.CoinerTime;
            this.GamePlazaClubInfo.ClubInfo.eClubApplicationType = pcData.ClubInfo.eClubApplicationType;
            this.GamePlazaClubInfo.ClubInfo.EClubMemberPosition = pcData.ClubInfo.EClubMemberPosition;
            this.GamePlazaClubInfo.n32OpenFloors = pcData.n32OpenFloors;
            this.GamePlazaClubInfo.n32CurrentFloor = pcData.n32CurrentFloor;
            this.GamePlazaClubInfo.n32GameRoomCard = pcData.n32GameRoomCard;
            this.GamePlazaClubInfo.ClubGameRoleNum = pcData.ClubGameRoleNum;
            this.GamePlazaClubInfo.IfShowRecommendClub = pcData.IfShowRecommendClub;
            this.GamePlazaClubInfo.IfViewMembers = pcData.IfViewMembers;
            this.GamePlazaClubInfo.IfViewRecord = pcData.IfViewRecord;
            this.GamePlazaClubInfo.IfViewRankingList = pcData.IfViewRankingList;
            this.GamePlazaClubInfo.eMyCurrentIdentity = pcData.eMyCurrentIdentity;
            this.GamePlazaClubInfo.OpenFloorsTypeList = pcData.OpenFloorsTypeList;

            // These three texts are refreshed here as they are in initUI. The ID text reads
            // m_pcClubInfo, which by now holds the copied ClubPwd.
            m_pcClubLayoutPanelTeahouseNameText.text = "亲友圈名称：" + pcData.ClubInfo.ClubName;
            m_pcClubLayoutPanelTeahouseNumberText.text = "当前人数：" + pcData.ClubGameRoleNum.ToString();
            m_pcClubLayoutPanelTeahouseIDText.text = "亲友圈ID：" + string.Format("{0:D6}", m_pcClubInfo.ClubInfo.ClubPwd);

            // Redraws the pagoda and the option toggles only. The rule panel is not rebuilt, and
            // it reads the template list, which this handler does not copy.
            InitPagoda();
            InitClubSetPanel();

            // The success tip is shown on every club-info event, whichever request caused it.
            Common.Present.Common_TipsMgr.Instance.ShowFloatTips("设置成功");
        }



        //亲友圈成员的状态变化
        void OnGameEvent_NotifyMembersLoginStatus(int n32TotalNum, int n32PageNumber, List<Common.Logic.LoginRecord> pcLoginRecordList)
        {
            // Rebuilds the login-record list for one batch. n32TotalNum drives the page total, and
            // n32PageNumber is the batch index the reply belongs to.
            if (pcLoginRecordList.Count < 0)
            {
                return;
            }

            // The rows are collected first and destroyed afterwards. Destroy only takes effect at
            // the end of the frame, so the old rows are still children while the new ones are
            // added in this frame.
            List<GameObject> pcList = new List<GameObject>();
            for (int i = 0; i < this.m_pcMemberManagementSignInConcent.transform.childCount; i++)
            {
                pcList.Add(this.m_pcMemberManagementSignInConcent.transform.GetChild(i).gameObject);
            }
            for (int i = 0; i < pcList.Count; i++)
            {
                UnityEngine.Object.Destroy(pcList[i]);
            }



            // The content is 80 units high per record, e.g. 24 records give 1920. Resetting
            // localPosition to zero shows the top of the batch.
            this.m_pcMemberManagementSignInConcent.sizeDelta = new Vector2(1185, 80 * pcLoginRecordList.Count);

            this.m_pcMemberManagementSignInConcent.transform.localPosition = Vector3.zero;

            for (int i = 0; i < pcLoginRecordList.Count; i++)
            {

                GameObject pcObj;

                // Even indexes clone the first template and odd ones the second, so rows alternate
                // between the two looks.
                if (i % 2 == 0)
                {
                    pcObj = UnityEngine.Object.Instantiate(pcLoginInfo_1);
                }
                else
                {
                    pcObj = UnityEngine.Object.Instantiate(pcLoginInfo_2);
                }

                // After SetParent, local position and scale are reset so the clone fits the
                // content's space and not its world placement.
                pcObj.transform.SetParent(this.m_pcMemberManagementSignInConcent);
                pcObj.transform.localPosition = UnityEngine.Vector3.zero;
                pcObj.transform.localScale = UnityEngine.Vector3.one;

                pcObj.gameObject.SetActive(true);

                pcObj.transform.Find("PlayerNameText").GetComponent<Text>().text = pcLoginRecordList[i].GameUserName;
                pcObj.transform.Find("PlayerIDText").GetComponent<Text>().text = pcLoginRecordList[i].un32GameUserID.ToString();

                // The stored login time goes through UTC.ConvertIntDatetime. The parts are joined
                // without zero padding, so minute 7 is shown as 7, not 07.
                System.DateTime pcLoginDate = UTC.ConvertIntDatetime(pcLoginRecordList[i].un32LoginTime);

                pcObj.transform.Find("LoginTimeText").GetComponent<Text>().text = pcLoginDate.Year + "-" + pcLoginDate.Month + "-" + pcLoginDate.Day + " " + pcLoginDate.Hour + ":" + pcLoginDate.Minute;

            }


            // Total pages is the ceiling of n32TotalNum / 6: 13 gives 3, 12 gives 2, and 0 gives
            // 0.
            if (n32TotalNum % 6 > 0)
            {
                this.n32MemberManagementSignInConcentPageNumber = (n32TotalNum / 6) + 1;
            }
            else
            {
                this.n32MemberManagementSignInConcentPageNumber = n32TotalNum / 6;
            }
            // A reply for an earlier batch than the one loaded moves the content to 1440, three
            // 480 steps down. That shows the fourth page, which matches the counter the
            // previous-page button already decremented.
            if (n32PageNumber < n32SignInCurrentQueryPageIdx)
            {
                this.m_pcMemberManagementSignInConcent.transform.localPosition = new Vector3(0, 1440, 0);
            }

            // Clearing this flag lets the login page buttons move again after a reply.
            this.m_bIfInquirySignIn = false;

            // Records which batch is loaded, so the page buttons ask for its neighbours with
            // n32SignInCurrentQueryPageIdx minus or plus one.
            n32SignInCurrentQueryPageIdx = n32PageNumber;

            this.m_pcMemberManagementSignInPanelPanelPageNum.text = n32MemberManagementSignInConcentPageNumberCurrentLocation + "/" + this.n32MemberManagementSignInConcentPageNumber;


        }

        void OnGameEvent_NotifyViewApprovalMembers(List<Common.Logic.FriendListInfo> pcFriendListInfos)
        {
            // An empty list shows the NoInfo notice and returns before the old rows are cleared,
            // so rows from an earlier reply remain under it.
            if (pcFriendListInfos.Count <= 0)
            {
                this.m_pcMemberManagementApprovalPanel.Find("ScrollRect/NoInfo").gameObject.SetActive(true);
                return;
            }
            else
            {
                this.m_pcMemberManagementApprovalPanel.Find("ScrollRect/NoInfo").gameObject.SetActive(false);
            }

            // Old approval rows are collected before being destroyed, because Destroy is deferred
            // and the child list would otherwise be walked while it changes.
            List<GameObject> pcList = new List<GameObject>();
            for (int i = 0; i < this.m_pcMemberManagementApprovalConcent.transform.childCount; i++)
            {
                pcList.Add(this.m_pcMemberManagementApprovalConcent.transform.GetChild(i).gameObject);
            }
            for (int i = 0; i < pcList.Count; i++)
            {
                UnityEngine.Object.Destroy(pcList[i]);
            }

            // Approval rows are 175 units high, e.g. 4 requests give a content height of 700.
            this.m_pcMemberManagementApprovalConcent.sizeDelta = new Vector2(1185, 175 * pcFriendListInfos.Count);

            this.m_pcMemberManagementApprovalConcent.transform.localPosition = Vector3.zero;

            for (int i = 0; i < pcFriendListInfos.Count; i++)
            {
                // pcFriendListInfo and Obj are declared inside the loop. Each row's Agree and
                // Refuse lambdas therefore capture their own entry and row, not the last ones.
                Common.Logic.FriendListInfo pcFriendListInfo = pcFriendListInfos[i];

                GameObject Obj = null;
                Obj = UnityEngine.Object.Instantiate(this.pcApprovalInfoObj);

                Obj.transform.SetParent(this.m_pcMemberManagementApprovalConcent);
                Obj.transform.localPosition = UnityEngine.Vector3.zero;
                Obj.transform.localScale = UnityEngine.Vector3.one;

                Obj.gameObject.SetActive(true);

                Button pcAgreeBtn = Obj.transform.Find("AgreeBtn").GetComponent<Button>();
                Button pcRefuseBtn = Obj.transform.Find("RefuseBtn").GetComponent<Button>();
                pcAgreeBtn.onClick.AddListener(() =>
                {
                    this.Onclick_AgreeBtn(pcFriendListInfo.UserID.ToString(), Obj);
                });

                pcRefuseBtn.onClick.AddListener(() =>
                {
                    this.OnClick_RefuseBtn(pcFriendListInfo.UserID.ToString(), Obj);
                });

                Obj.transform.Find("PlayerInfo/PlayerName").GetComponent<Text>().text = "玩家：" + pcFriendListInfo.UserName;
                Obj.transform.Find("PlayerInfo/PlayerID").GetComponent<Text>().text = "ID：" + pcFriendListInfo.UserID.ToString();

                // The head URL is used unless it is null, empty, or a literal pair of double
                // quotes. Otherwise the default head sprite is loaded through
                // Framework_GameModelMgr.
                if (pcFriendListInfo.GaneUserURl != "\"\"" && pcFriendListInfo.GaneUserURl != "" && pcFriendListInfo.GaneUserURl != null)
                {
                    StartCoroutine(Framework.CUtils.SetHeadImage(pcFriendListInfo.GaneUserURl, Obj.transform.Find("HaedImage").GetComponent<Image>()));

                }
                else
                {
                    Obj.transform.Find("HaedImage").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                }
            }
        }


        /// <summary>
        /// Nothing is sent unless the user confirms the box. The club ID is cast to uint for the
        /// request.
        /// </summary>
        void OnClick_DissolutionClubBtn()
        {
            Common.Present.Common_TipsMgr.Instance.ShowMsgBox("提示", "您确定要解散亲友圈吗？\n解散成功数据全部删除无法恢复", Common.Present.EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
            {
                if (bIfConfirm)
                {
                    Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskDissolutionClub((uint)this.GamePlazaClubInfo.ClubInfo.ClubID);
                }

            });
        }

        /// <summary>
        /// Sends the approval and hides the row at once, without waiting for a reply. The hidden
        /// row is only destroyed when the approval list is next rebuilt.
        /// </summary>
        void Onclick_AgreeBtn(string AgreeUserID, GameObject GObj)
        {
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskAgreeClubMembers(AgreeUserID);
            if (GObj != null)
            {
                GObj.SetActive(false);
            }
        }
        /// <summary>
        /// A non-empty ID sends the refusal and hides the row. An empty ID only logs an error, and
        /// the row stays visible.
        /// </summary>
        void OnClick_RefuseBtn(string GameUserID, GameObject GObj)
        {
            if (GameUserID != null && GameUserID != "")
            {
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskRefuseClubMembers(GameUserID);

                GObj.SetActive(false);
            }
            else
            {
                UnityEngine.Debug.LogError("拒绝俱乐部申请时数据出错了 GameUserID ： " + GameUserID);
            }
        }


        /// <summary>
        /// Rebuilds the member list for one batch and updates the online count, the page total and
        /// the page text. It clears m_bIfInquiryMember at the end, which unblocks the member page
        /// buttons.
        /// </summary>
        void OnGameEvent_NotifyViewClubMembers(int n32PageIdx, uint un32TotalMemberNum, uint un32OnlineMemberNum, List<Common.Logic.GameUserInfo> pcGameUserInfoList)
        {

            if (pcGameUserInfoList.Count < 0)
            {
                return;
            }

            // The visible-page counter runs across batches, four pages a batch: a reply to a
            // request for an earlier batch shows that batch's last page, any other its first.
            if (n32PageIdx < n32CurrentQueryPageIdx)
            {
                // With batch 2 loaded, a reply for batch 1 gives 1 * 4 + 4 = 8. With batch 0
                // loaded, a reply for batch 1 gives 1 * 4 + 1 = 5.
                n32MemberManagementViewMembersConcentCurrentLocation = n32PageIdx * 4 + 4;
            }
            else
            {
                n32MemberManagementViewMembersConcentCurrentLocation = n32PageIdx * 4 + 1;
            }

            // The old member rows are gathered and then destroyed after the loop, so the loop over
            // children never sees a list that is changing.
            List<GameObject> pcList = new List<GameObject>();

            if (this.m_pcMemberManagementViewMembersPanel == null)
            {
                UnityEngine.Debug.Log("m_pcMemberManagementViewMembersPanel == null");
            }



            for (int i = 0; i < this.m_pcMemberManagementViewMembersConcent.transform.childCount; i++)
            {
                pcList.Add(this.m_pcMemberManagementViewMembersConcent.transform.GetChild(i).gameObject);
            }
            for (int i = 0; i < pcList.Count; i++)
            {
                UnityEngine.Object.Destroy(pcList[i]);
            }

            this.m_pcOnLineText.text = " 在线人数:" + un32OnlineMemberNum;

            // The content is 80 units high per member, e.g. a batch of 24 gives 1920. The page
            // buttons then scroll it in 480-unit steps.
            this.m_pcMemberManagementViewMembersConcent.sizeDelta = new Vector2(1185, 80 * pcGameUserInfoList.Count);

            this.m_pcMemberManagementViewMembersConcent.transform.localPosition = Vector3.zero;

            for (int i = 0; i < pcGameUserInfoList.Count; i++)
            {
                Common.Logic.GameUserInfo pcGameUserInfo = pcGameUserInfoList[i];

                GameObject pcObj = null;

                if (i % 2 == 0)
                {
                    pcObj = UnityEngine.Object.Instantiate(this.pcPlayerInfoObj_1);
                }
                else
                {
                    pcObj = UnityEngine.Object.Instantiate(this.pcPlayerInfoObj_2);
                }

                pcObj.transform.SetParent(this.m_pcMemberManagementViewMembersConcent);
                pcObj.transform.localPosition = UnityEngine.Vector3.zero;
                pcObj.transform.localScale = UnityEngine.Vector3.one;
                pcObj.gameObject.SetActive(true);
                // The row number is the index within this batch plus one, so numbering restarts at
                // 1 for every batch.
                pcObj.transform.Find("NumberText").GetComponent<Text>().text = (i + 1).ToString();

                Button pcRemoveTaloonBtn = pcObj.transform.Find("RemoveTheTaloonBtn").GetComponent<Button>();

                Button pcRevokeAdministratorBtn = pcObj.transform.Find("RevokeAdministratorBtn").GetComponent<Button>();

                Button pcSetupAdministratorBtn = pcObj.transform.Find("SetupAdministratorBtn").GetComponent<Button>();

                // Button visibility depends on the row's position and on the viewer's own
                // identity. Owner rows get no buttons. Manager rows get remove and revoke unless
                // the viewer is a manager, who gets none. Normal rows get remove and set-manager,
                // but a manager viewer gets remove only. Rows with any other position keep the
                // template's button states.
                if (pcGameUserInfo.EClubMemberPosition == Common.Logic.EClubMemberPosition.eClubMemberPosition_Owner)
                {
                    pcObj.transform.Find("Identity/Text").GetComponent<Text>().text = "老板";
                    pcRemoveTaloonBtn.gameObject.SetActive(false);
                    pcRevokeAdministratorBtn.gameObject.SetActive(false);
                    pcSetupAdministratorBtn.gameObject.SetActive(false);
                }
                else if (pcGameUserInfo.EClubMemberPosition == Common.Logic.EClubMemberPosition.eClubMemberPosition_Manager)
                {
                    pcObj.transform.Find("Identity/Text").GetComponent<Text>().text = "管理员";
                    if (this.GamePlazaClubInfo.eMyCurrentIdentity != Common.Logic.EClubMemberPosition.eClubMemberPosition_Manager)
                    {
                        pcRemoveTaloonBtn.gameObject.SetActive(true);
                        pcRevokeAdministratorBtn.gameObject.SetActive(true);
                        pcSetupAdministratorBtn.gameObject.SetActive(false);
                    }
                    else
                    {
                        pcRemoveTaloonBtn.gameObject.SetActive(false);
                        pcRevokeAdministratorBtn.gameObject.SetActive(false);
                        pcSetupAdministratorBtn.gameObject.SetActive(false);
                    }
                }
                else if (pcGameUserInfo.EClubMemberPosition == Common.Logic.EClubMemberPosition.eClubMemberPosition_Normal)
                {
                    pcObj.transform.Find("Identity/Text").GetComponent<Text>().text = "普通用户";

                    if (this.GamePlazaClubInfo.eMyCurrentIdentity != Common.Logic.EClubMemberPosition.eClubMemberPosition_Manager)
                    {
                        pcRemoveTaloonBtn.gameObject.SetActive(true);
                        pcRevokeAdministratorBtn.gameObject.SetActive(false);
                        pcSetupAdministratorBtn.gameObject.SetActive(true);
                    }
                    else
                    {
                        pcRemoveTaloonBtn.gameObject.SetActive(true);
                        pcRevokeAdministratorBtn.gameObject.SetActive(false);
                        pcSetupAdministratorBtn.gameObject.SetActive(false);
                    }
                }

                pcObj.transform.Find("PlayerNameText").GetComponent<Text>().text = pcGameUserInfo.GameUserName;
                pcObj.transform.Find("PlayerIDText").GetComponent<Text>().text = pcGameUserInfo.un32GameUserID.ToString();


                // Remove goes through a confirmation box first. Revoke and set-manager send the
                // new position at once as Normal or Manager.
                pcRemoveTaloonBtn.onClick.AddListener(() =>
                {
                    this.OnClick_RemoveTheTaloonBtn(pcGameUserInfo);
                });

                pcRevokeAdministratorBtn.onClick.AddListener(() =>
                {
                    this.SheClubIdentity(pcGameUserInfo.un32GameUserID, Common.Logic.EClubMemberPosition.eClubMemberPosition_Normal);
                });

                pcSetupAdministratorBtn.onClick.AddListener(() =>
                {
                    this.SheClubIdentity(pcGameUserInfo.un32GameUserID, Common.Logic.EClubMemberPosition.eClubMemberPosition_Manager);
                });


                // The page total is the ceiling of the member count / 6: 25 gives 5 and 24 gives
                // 4. It is recomputed on each pass with the same result.
                if (un32TotalMemberNum % 6 > 0)
                {
                    this.n32MemberManagementViewMembersConcentPageNumber = ((int)un32TotalMemberNum / 6) + 1;
                }
                else
                {
                    this.n32MemberManagementViewMembersConcentPageNumber = (int)un32TotalMemberNum / 6;
                }
                // n32CurrentQueryPageIdx is set to n32PageIdx on the first pass, so this test can
                // only be true for the first row. When it is, the content moves to 1440, the
                // fourth page, which replaces the zero position set before the loop.
                if (n32PageIdx < n32CurrentQueryPageIdx)
                {
                    this.m_pcMemberManagementViewMembersConcent.transform.localPosition = new Vector3(0, 1440, 0);
                }

                n32CurrentQueryPageIdx = n32PageIdx;

                this.m_pcMemberManagementViewMembersPanelPageNum.text = this.n32MemberManagementViewMembersConcentCurrentLocation + "/" + this.n32MemberManagementViewMembersConcentPageNumber;

            }

            // Set again after the loop, so an empty reply still records which batch was asked for.
            n32CurrentQueryPageIdx = n32PageIdx;

            m_bIfInquiryMember = false;
        }

        /// <summary>
        /// Removal is sent as a position change to None, and only after the user confirms.
        /// </summary>
        void OnClick_RemoveTheTaloonBtn(Common.Logic.GameUserInfo pcGameUserInfo)
        {
            Common.Present.Common_TipsMgr.Instance.ShowMsgBox("提示", "您是否要将亲友圈\n成员：" + pcGameUserInfo.GameUserName + "移除亲友圈", Common.Present.EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
            {
                if (bIfConfirm)
                {
                    Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskSetClubRuleMemberIdentity(pcGameUserInfo.un32GameUserID,EClubMemberPosition.eClubMemberPosition_None);
                }

            });
        }

        /// <summary>
        /// Sends the new position for one member. Both the revoke and set-manager buttons route
        /// through here.
        /// </summary>
        void SheClubIdentity(uint un32GameUserID, Common.Logic.EClubMemberPosition EClubMemberPosition)
        {
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskSetClubRuleMemberIdentity(un32GameUserID, EClubMemberPosition);
        }

        /// <summary>
        /// A UserID of 0 means the search found nobody. A tip is shown and neither flow continues.
        /// </summary>
        void ResearchGameUserRet(Common.Logic.FriendListInfo friendListInfo)
        {
            if (friendListInfo.UserID == 0)
            {
                Common.Present.Common_TipsMgr.Instance.ShowFloatTips("没有找到相应的好友信息");
                return;
            }



            // In the add flow (any tab but the layout one), the found user's head and name are
            // shown. The input is overwritten with the ID the server returned, so typing 00123
            // leaves 123 in the field.
            if (m_bIfOpenPanel == false)
            {
                if (friendListInfo.GaneUserURl != "\"\"" && friendListInfo.GaneUserURl != "" && friendListInfo.GaneUserURl != null)
                {
                    StartCoroutine(Framework.CUtils.SetHeadImage(friendListInfo.GaneUserURl, this.m_pcAddToPanelHaedImage));

                }
                else
                {
                    this.m_pcAddToPanelHaedImage.sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                }

                m_pcAddToPanelNameText.text = friendListInfo.UserName;
                pcInputIDText.text = friendListInfo.UserID.ToString();
            }
            // In the transfer flow, the box names the user and ID. The transfer request goes out
            // only on confirmation, using the returned ID.
            if (m_bIfOpenPanel == true)
            {
                Common.Present.Common_TipsMgr.Instance.ShowMsgBox("提示", "是否要将亲友圈转让给" + friendListInfo.UserName + "(id:" + friendListInfo.UserID.ToString() + ")" + "\n转让扣除400玉米，操作无法撤回，请谨慎操作", Common.Present.EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
                {
                    if (bIfConfirm)
                    {
                        OnClick_ClubLayoutPanelZhuanRangBtn(friendListInfo.UserID.ToString());
                    }

                });
            }
        }

        /// <summary>
        /// Only input that uint.TryParse accepts reaches the server. 123 is searched, while -5, 12a
        /// and values above uint.MaxValue broadcast the error tip.
        /// </summary>
        void OnClick_AddToPanelSeeIDbtn(string SearchID)
        {
            uint un32SearchID;
            if (SearchID != "" && SearchID != null && uint.TryParse(SearchID, out un32SearchID))
            {
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskSearchFriendByID(un32SearchID);
            }
            else
            {
                Common.Logic.Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new Common.Logic.StringData("请正确输入玩家ID！"));
            }
        }

        /// <summary>
        /// Unlike the search, this only checks that the text is non-empty. It sends the text
        /// unparsed, together with the self user's ID as a string.
        /// </summary>
        void OnClick_AddToPanelConfirmAddBtn(string SearchID, GameObject Obj)
        {
            if (SearchID != "" && SearchID != null)
            {


                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskAddToClubMembers(Common.Logic.Common_MainLogic.SelfUser.GameUserID.ToString(), SearchID);

            }
            else
            {
                Common.Logic.Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ErrorFloatTipsInfo, new Common.Logic.StringData("请正确输入玩家ID！"));
            }

            if (Obj != null)
            {
                Obj.SetActive(false);
            }
        }

        /// <summary>
        /// Clears only the ID field. The name and head shown by the last search stay as they were.
        /// </summary>
        void OnClick_AddToPanelEliminateBtn()
        {
            this.pcInputIDText.text = "";
        }

        /// <summary>
        /// Only the toggle being turned on acts. All four panels are hidden, and the named one is
        /// shown. m_bIfOpenPanel is true only for Toggle_4, which switches ResearchGameUserRet into
        /// transfer mode. A name that matches no branch leaves all four hidden.
        /// </summary>
        void OnClick_TeahouseManageHeadToggle(bool IsOn, string ToggeName)
        {
            if (IsOn == false)
            {
                return;
            }
            Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            this.m_pcMemberManagementPanel.gameObject.SetActive(false);

            this.m_pcPlaySetPanel.gameObject.SetActive(false);

            this.m_pcClubSetPanel.gameObject.SetActive(false);

            this.m_pcClubLayoutPanel.gameObject.SetActive(false);


            if (ToggeName == "Toggle_1")
            {

                this.m_pcMemberManagementPanel.gameObject.SetActive(true);
                m_bIfOpenPanel = false;
            }
            else if (ToggeName == "Toggle_2")
            {
                this.m_pcPlaySetPanel.gameObject.SetActive(true);
                m_bIfOpenPanel = false;

                // The rule panel is rebuilt from the club's first template each time this tab is
                // opened.
                InitCreatePanel();


            }
            else if (ToggeName == "Toggle_3")
            {

                this.m_pcClubSetPanel.gameObject.SetActive(true);
                m_bIfOpenPanel = false;

            }
            else if (ToggeName == "Toggle_4")
            {
                this.m_pcClubLayoutPanel.gameObject.SetActive(true);
                m_bIfOpenPanel = true;
            }
        }

        /// <summary>
        /// Only the toggle being turned on acts. All four subpanels are hidden, and the named one
        /// is shown and, except for the add panel, reloaded.
        /// </summary>
        void OnClick_MemberManagementLeftToggle(bool IsOn, string ToggeName)
        {
            if (IsOn == false)
            {
                return;
            }
            Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            this.m_pcMemberManagementViewMembersPanel.gameObject.SetActive(false);

            this.m_pcMemberManagementApprovalPanel.gameObject.SetActive(false);

            this.m_pcMemberManagementAddToPanel.gameObject.SetActive(false);

            this.m_pcMemberManagementSignInPanel.gameObject.SetActive(false);
            if (ToggeName == "Toggle_1")
            {

                this.m_pcMemberManagementViewMembersPanel.gameObject.SetActive(true);
                // Reopening the member list restarts at batch 0 and page 1 and marks a query as
                // pending. So the reply counts as a forward move and lands on page 1.
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskViewClubMembers(0);
                n32CurrentQueryPageIdx = 0;

                n32MemberManagementViewMembersConcentCurrentLocation = 1;
                m_bIfInquiryMember = true;
            }
            else if (ToggeName == "Toggle_2")
            {
                this.m_pcMemberManagementApprovalPanel.gameObject.SetActive(true);
                // The approval list is requested again each time this subpanel opens. The reply
                // rebuilds its rows.
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskViewApprovalMembers();
            }
            else if (ToggeName == "Toggle_3")
            {

                this.m_pcMemberManagementAddToPanel.gameObject.SetActive(true);
            }
            else if (ToggeName == "Toggle_4")
            {
                this.m_pcMemberManagementSignInPanel.gameObject.SetActive(true);

                // The login list restarts with the all filter at batch 0. m_eLoginTime and the
                // counters are reset so later paging uses that filter from page 1.
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMembersLoginStatus(ELoginTime.eLoginTime_All, 0);
                m_eLoginTime = ELoginTime.eLoginTime_All;
                n32SignInCurrentQueryPageIdx = 0;
                n32MemberManagementSignInConcentPageNumberCurrentLocation = 1;
                this.m_pcMemberManagementSignInConcent.transform.localPosition = UnityEngine.Vector3.zero;


            }
        }

        void OnClick_MemberManagementSignInPaneToggle(bool IsOn, string ToggeName)
        {

            if (IsOn == false)
            {
                return;
            }

            // Each filter name maps to one ELoginTime value and asks for batch 0 with it. The
            // value is kept in m_eLoginTime so the page buttons repeat the same filter.
            if (ToggeName == "ToggleGroup1")
            {
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMembersLoginStatus(ELoginTime.eLoginTime_All, 0);
                m_pcMemberManagementSignInPanelQueryTimeText.text = "全部";
                m_eLoginTime = ELoginTime.eLoginTime_All;
            }
            else if (ToggeName == "ToggleGroup2")
            {
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMembersLoginStatus(ELoginTime.eLoginTime_OneDay, 0);
                m_pcMemberManagementSignInPanelQueryTimeText.text = "一天以上没登录";
                m_eLoginTime = ELoginTime.eLoginTime_OneDay;
            }
            else if (ToggeName == "ToggleGroup3")
            {
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMembersLoginStatus(ELoginTime.eLoginTime_ThreeDays, 0);
                m_pcMemberManagementSignInPanelQueryTimeText.text = "三天以上没登录";
                m_eLoginTime = ELoginTime.eLoginTime_ThreeDays;
            }
            else if (ToggeName == "ToggleGroup4")
            {
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMembersLoginStatus(ELoginTime.eLoginTime_AWeek, 0);
                m_pcMemberManagementSignInPanelQueryTimeText.text = "一周以上没登录";
                m_eLoginTime = ELoginTime.eLoginTime_AWeek;
            }
            else if (ToggeName == "ToggleGroup5")
            {
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMembersLoginStatus(ELoginTime.eLoginTime_TwoWeek, 0);
                m_pcMemberManagementSignInPanelQueryTimeText.text = "两周以上没登录";
                m_eLoginTime = ELoginTime.eLoginTime_TwoWeek;
            }

            // Scroll and counters are reset even when no name matched. The dropdown is then
            // closed.
            this.m_pcMemberManagementSignInConcent.transform.localPosition = UnityEngine.Vector3.zero;

            n32SignInCurrentQueryPageIdx = 0;
            n32MemberManagementSignInConcentPageNumberCurrentLocation = 1;

            this.m_pcMemberManagementSignInPanelToggles.gameObject.SetActive(false);
        }

        /// <summary>
        /// Flips the filter dropdown. activeInHierarchy is also false when a parent is inactive,
        /// and in that case the dropdown is set active.
        /// </summary>
        void OnClick_MemberManagementSignInPanelQueryTimeBtn()
        {

            if (this.m_pcMemberManagementSignInPanelToggles.gameObject.activeInHierarchy)
            {
                this.m_pcMemberManagementSignInPanelToggles.gameObject.SetActive(false);
            }
            else
            {
                this.m_pcMemberManagementSignInPanelToggles.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Only an empty name is rejected. Anything else is sent exactly as typed.
        /// </summary>
        void OnClick_ClubLayoutPanelSetNameBtn(string ClubName)
        {
            if (ClubName == null || ClubName == "")
            {
                Common.Present.Common_TipsMgr.Instance.ShowFloatTips("不能为空");


                return;
            }
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskSetClubName(ClubName);

        }

        /// <summary>
        /// Reached only from the transfer confirmation in ResearchGameUserRet, with the ID that the
        /// search returned.
        /// </summary>
        void OnClick_ClubLayoutPanelZhuanRangBtn(string GameUserID)
        {


            if (GameUserID == null || GameUserID == "")
            {
                Common.Present.Common_TipsMgr.Instance.ShowFloatTips("不能为空");

                return;
            }
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AsktransferThePossessionOfClub(GameUserID);

        }



        /// <summary>
        /// Each checked table toggle i adds FloorTableInfo[i].un32GameRoomNO: toggles 1 and 3 add
        /// the room numbers of entries 0 and 2. FloorTableInfo needs an entry for every checked
        /// index.
        /// </summary>
        void OnClick_PlaySetPanelSetGameRuleBtn()
        {
            List<uint> pcTableIDList = new List<uint>();

            for (int i = 0; i < 8; i++)
            {
                if (m_pcChoiceTableToggle[i].isOn)
                {
                    pcTableIDList.Add(GamePlazaClubInfo.pcClubFloorInfo.FloorTableInfo[i].un32GameRoomNO);
                }
            }

            // With no table checked, a tip is shown and nothing is sent.
            if (pcTableIDList.Count <= 0)
            {
                Common.Present.Common_TipsMgr.Instance.ShowFloatTips("请选择要设置的规则的牌桌");

                return;
            }

            // m_pcBasePanel comes from InitCreatePanel. If none was found, nothing is sent and no
            // tip appears. The pay way is set to None on the panel's own GameRule object before
            // sending, so the panel keeps that value afterwards.
            if (this.m_pcBasePanel != null)
            {
                m_pcBasePanel.GameRule.eFriendPayWay = EFriendPayWay.eFriendPayWay_None;

                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskSetGameRule(m_pcBasePanel.GameRule, pcTableIDList);
            }

        }


        #region   创建规则
        /// <summary>
        /// Shows only the play-set panel that matches the club's first template. For TotalMJ, play
        /// way 9 selects JLMJ, 10 JLHH, 2 XLCH and 1 XZDD, the same pairing that OnEnable tags on
        /// each panel.
        /// </summary>
        void InitCreatePanel()
        {
            this.m_pcJLMJPlaySetPanel.gameObject.SetActive(false);
            this.m_pcJLHHPlaySetPanel.gameObject.SetActive(false);
            this.m_pcXLCHPlaySetPanel.gameObject.SetActive(false);
            this.m_pcXZDDPlaySetPanel.gameObject.SetActive(false);

            // Only the first rule template is read, so the panel always reflects entry 0 of
            // GameRoomRuleTemplateList.
            CGameKindRule pcClubGameRule = GamePlazaClubInfo.GameRoomRuleTemplateList[0];

            if (pcClubGameRule.eGameKindID == Common.Logic.EGameKindID.eGameKindID_TotalMJ)
            {
                CGameKindRule_TotalMJ pcGameRule = (CGameKindRule_TotalMJ)pcClubGameRule;
                if (pcGameRule.n32GamePlayWayID == 9)
                {
                    this.m_pcJLMJPlaySetPanel.gameObject.SetActive(true);
                    curTransForm = this.m_pcJLMJPlaySetPanel.Find("Mask/Concent");
                }
                else if (pcGameRule.n32GamePlayWayID == 10)
                {
                    this.m_pcJLHHPlaySetPanel.gameObject.SetActive(true);
                    curTransForm = this.m_pcJLHHPlaySetPanel.Find("Mask/Concent");
                }
                else if (pcGameRule.n32GamePlayWayID == 2)
                {
                    this.m_pcXLCHPlaySetPanel.gameObject.SetActive(true);
                    curTransForm = this.m_pcXLCHPlaySetPanel.Find("Mask/Concent");
                }
                else if (pcGameRule.n32GamePlayWayID == 1)
                {
                    this.m_pcXZDDPlaySetPanel.gameObject.SetActive(true);
                    curTransForm = this.m_pcXZDDPlaySetPanel.Find("Mask/Concent");
                }

            }

            // For any other kind or play way, curTransForm is left as the previous selection. If
            // no TotalMJ_BasePanel is found on it, the window closes through the back handler.
            m_pcBasePanel = curTransForm.GetComponent<TotalMJ_BasePanel>();
            if (m_pcBasePanel == null)
            {
                OnClick_BackBtn();
                return;
            }

            if (pcClubGameRule.eGameKindID == Common.Logic.EGameKindID.eGameKindID_TotalMJ)
            {
                // The template is handed to the panel and InitPanel is called. Only TotalMJ
                // templates reach this step.
                m_pcBasePanel.GameTempRule = (CGameKindRule_TotalMJ)pcClubGameRule;
                m_pcBasePanel.InitPanel();
                
            }
        }

        void OnClick_EstablishClubPanelDetermineBtn()
        {
            Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            
            

            // Opens the rule window through Common_UIMgr. The delegate adds
            // GamePlaza_EstablishClubRulePanel to the panel object it is given. The window then
            // gets a reference to this window's club object.
            GamePlaza_EstablishClubRulePanel establishClub =
                    (GamePlaza_EstablishClubRulePanel)Common.Present.Common_UIMgr.Instance.ShowWnd(Common.Present.EWindowType.EGamePlaza_GamePlaza_EstablishClubRulePanel, delegate (GameObject panel)
                    {
                        return panel.AddComponent<GamePlaza_EstablishClubRulePanel>();
                    });

            establishClub.GamePlazaClub = this.GamePlazaClubInfo;
        }

        /// <summary>
        /// Reads the four option toggles and the description field and sends them together in one
        /// request. The if/else pairs simply copy each isOn.
        /// </summary>
        void OnClick_SetClubRuleBtn()
        {
            bool IfShowRecommendClub;
            bool IfViewMembers;
            bool IfViewRecord;
            bool IfViewRankingList;
            string ClubDescribe;

            if (this.m_pcIfShowRecommendClubToggle.isOn)
            {
                IfShowRecommendClub = true;
            }
            else
            {
                IfShowRecommendClub = false;
            }

            if (this.m_pcIfIfViewMembersToggle.isOn)
            {
                IfViewMembers = true;
            }
            else
            {
                IfViewMembers = false;
            }

            if (this.m_pcIfViewRecordToggle.isOn)
            {
                IfViewRecord = true;
            }
            else
            {
                IfViewRecord = false;
            }

            if (this.m_pcIfViewRankingListToggle.isOn)
            {
                IfViewRankingList = true;
            }
            else
            {
                IfViewRankingList = false;
            }


            ClubDescribe = this.m_pcClubSetPaneleInputField.text;

            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskSetClubRule(IfShowRecommendClub,IfViewMembers,IfViewRecord,IfViewRankingList, ClubDescribe);
        }

        /// <summary>
        /// Sends the delete request with no floor argument. InitPagoda only shows this button on
        /// the highest open floor.
        /// </summary>
        void OnClick_DelClub()
        {
            Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskDelClub();
        }
        #endregion

        #region   成员管理

        /// <summary>
        /// Steps back one visible member page, unless a query is pending or page 1 is showing. On
        /// the first page of a batch (5, 9, ...), it resets the scroll, requests the previous batch
        /// and marks a query as pending. The reply then lands on that batch's last page at 1440.
        /// Otherwise it scrolls up 480 units, six rows of 80, e.g. page 7 becomes 6.
        /// </summary>
        void OnClick_MemberManagementViewMembersPanelPreviousPageBtn()
        {
            Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            if (m_bIfInquiryMember == true)
            {
                Common.Present.Common_TipsMgr.Instance.ShowFloatTips("正在查询信息，请稍候！");
                return;
            }


            if (n32MemberManagementViewMembersConcentCurrentLocation <= 1)
            {
                return;
            }

            UnityEngine.Vector3 pcConcentPos = this.m_pcMemberManagementViewMembersConcent.transform.localPosition;

            // The extra test against 1 does nothing here, because the guard above already returned
            // for page 1. Pages 5, 9 and so on are first pages of a batch.
            if (n32MemberManagementViewMembersConcentCurrentLocation != 1 && n32MemberManagementViewMembersConcentCurrentLocation % 4 == 1)
            {
                pcConcentPos.y = 0;
                this.m_pcMemberManagementViewMembersConcent.transform.localPosition = pcConcentPos;
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskViewClubMembers(n32CurrentQueryPageIdx - 1);
                m_bIfInquiryMember = true;

            }
            else
            {
                pcConcentPos.y = pcConcentPos.y - 480;

                this.m_pcMemberManagementViewMembersConcent.transform.localPosition = pcConcentPos;
            }

            n32MemberManagementViewMembersConcentCurrentLocation--;

            this.m_pcMemberManagementViewMembersPanelPageNum.text = this.n32MemberManagementViewMembersConcentCurrentLocation + "/" + this.n32MemberManagementViewMembersConcentPageNumber;
        }

        /// <summary>
        /// Steps forward one visible member page, unless a query is pending or the last page is
        /// showing. On the last page of a batch (4, 8, ...), it resets the scroll and requests the
        /// next batch. The reply counts as a forward move and sets the counter to n32PageIdx * 4 +
        /// 1, e.g. 4 becomes 5. Otherwise it scrolls down 480 units, e.g. page 2 becomes 3.
        /// </summary>
        void OnClick_MemberManagementViewMembersPanelNextPageBtn()
        {
            Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            if (m_bIfInquiryMember == true)
            {
                Common.Present.Common_TipsMgr.Instance.ShowFloatTips("正在查询信息，请稍候！");
                return;
            }

            // The counter can never pass the page total: at 5 of 5 the click does nothing.
            if (this.n32MemberManagementViewMembersConcentPageNumber <= n32MemberManagementViewMembersConcentCurrentLocation)
            {
                return;
            }


            UnityEngine.Vector3 pcConcentPos = this.m_pcMemberManagementViewMembersConcent.transform.localPosition;

            if (n32MemberManagementViewMembersConcentCurrentLocation != 0 && n32MemberManagementViewMembersConcentCurrentLocation % 4 == 0)
            {
                pcConcentPos.y = 0;
                this.m_pcMemberManagementViewMembersConcent.transform.localPosition = pcConcentPos;
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskViewClubMembers(n32CurrentQueryPageIdx + 1);


            }
            else
            {
                pcConcentPos.y = pcConcentPos.y + 480;

                this.m_pcMemberManagementViewMembersConcent.transform.localPosition = pcConcentPos;
            }

            // The counter is advanced before the server reply arrives.
            n32MemberManagementViewMembersConcentCurrentLocation++;

            this.m_pcMemberManagementViewMembersPanelPageNum.text = this.n32MemberManagementViewMembersConcentCurrentLocation + "/" + this.n32MemberManagementViewMembersConcentPageNumber;


        }


        /// <summary>
        /// Steps back one login-record page, the same way as the member list, but the requests use
        /// the filter kept in m_eLoginTime. The reply handler sets m_bIfInquirySignIn back to
        /// false.
        /// </summary>
        void OnClick_MemberManagementSignInPanelPreviousPageBtn()
        {
            Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            if (m_bIfInquirySignIn == true)
            {
                Common.Present.Common_TipsMgr.Instance.ShowFloatTips("正在查询信息，请稍候！");
                return;
            }

            if (n32MemberManagementSignInConcentPageNumberCurrentLocation <= 1)
            {
                return;
            }
            UnityEngine.Vector3 pcConcentPos = this.m_pcMemberManagementSignInConcent.transform.localPosition;
            if (n32MemberManagementSignInConcentPageNumberCurrentLocation != 1 && n32MemberManagementSignInConcentPageNumberCurrentLocation % 4 == 1)
            {
                pcConcentPos.y = 0;
                this.m_pcMemberManagementSignInConcent.transform.localPosition = pcConcentPos;

                // Asks for the previous batch with the current filter. The reply counts as a
                // backward move and scrolls the content to 1440.
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMembersLoginStatus(m_eLoginTime, n32SignInCurrentQueryPageIdx - 1);

            }
            else
            {
                pcConcentPos.y = pcConcentPos.y - 480;

                this.m_pcMemberManagementSignInConcent.transform.localPosition = pcConcentPos;
            }

            n32MemberManagementSignInConcentPageNumberCurrentLocation--;

            this.m_pcMemberManagementSignInPanelPanelPageNum.text = n32MemberManagementSignInConcentPageNumberCurrentLocation + "/" + n32MemberManagementSignInConcentPageNumber;
        }

        /// <summary>
        /// Steps forward one login-record page, the same way as the member list, and stops when the
        /// counter reaches n32MemberManagementSignInConcentPageNumber.
        /// </summary>
        void OnClick_MemberManagementSignInPanelNextPageBtn()
        {
            Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            if (m_bIfInquirySignIn == true)
            {
                Common.Present.Common_TipsMgr.Instance.ShowFloatTips("正在查询信息，请稍候！");
                return;
            }

            if (this.n32MemberManagementSignInConcentPageNumber <= n32MemberManagementSignInConcentPageNumberCurrentLocation)
            {
                return;
            }

            UnityEngine.Vector3 pcConcentPos = this.m_pcMemberManagementSignInConcent.transform.localPosition;
            if (n32MemberManagementSignInConcentPageNumberCurrentLocation != 0 && n32MemberManagementSignInConcentPageNumberCurrentLocation % 4 == 0)
            {
                pcConcentPos.y = 0;
                this.m_pcMemberManagementSignInConcent.transform.localPosition = pcConcentPos;

                // Asks for the next batch with the current filter. The reply counts as a forward
                // move and shows the top of that batch.
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMembersLoginStatus(m_eLoginTime, n32SignInCurrentQueryPageIdx + 1);

            }
            else
            {
                pcConcentPos.y = pcConcentPos.y + 480;

                this.m_pcMemberManagementSignInConcent.transform.localPosition = pcConcentPos;
            }

            n32MemberManagementSignInConcentPageNumberCurrentLocation++;

            this.m_pcMemberManagementSignInPanelPanelPageNum.text = n32MemberManagementSignInConcentPageNumberCurrentLocation + "/" + n32MemberManagementSignInConcentPageNumber;


        }
        #endregion

        #region   variable
        /// <summary>
        /// The filter the login list was last loaded with. The login page buttons reuse it so that
        /// paging keeps the same filter.
        /// </summary>
        private Common.Logic.ELoginTime m_eLoginTime;

        private Transform m_pcMemberManagementPanel;

        private Transform m_pcPlaySetPanel;

        private Transform m_pcClubSetPanel;

        private Transform m_pcClubLayoutPanel;



        private Transform m_pcMemberManagementViewMembersPanel;

        private Transform m_pcMemberManagementApprovalPanel;

        private Transform m_pcMemberManagementAddToPanel;

        private Transform m_pcMemberManagementSignInPanel;

        private Transform m_pcJLMJPlaySetPanel;

        private Transform m_pcJLHHPlaySetPanel;

        private Transform m_pcXZDDPlaySetPanel;

        private Transform m_pcXLCHPlaySetPanel;

        private Transform m_pcMemberManagementSignInPanelToggles;
        private Transform m_pcTeahouseBoosInfo;

        private RectTransform m_pcMemberManagementViewMembersConcent;

        private RectTransform m_pcMemberManagementApprovalConcent;

        private RectTransform m_pcMemberManagementSignInConcent;


        private Toggle m_pcTeahouseManageHeadToggle_1;

        private Toggle m_pcTeahouseManageHeadToggle_2;

        private Toggle m_pcTeahouseManageHeadToggle_3;

        private Toggle m_pcTeahouseManageHeadToggle_4;

        private Toggle m_pcMemberManagementLeftToggle_1;

        private Toggle m_pcMemberManagementLeftToggle_2;

        private Toggle m_pcMemberManagementLeftToggle_3;

        private Toggle m_pcMemberManagementLeftToggle_4;

        private Toggle m_pcMemberManagementSignInPanelToggleGroup1;

        private Toggle m_pcMemberManagementSignInPanelToggleGroup2;

        private Toggle m_pcMemberManagementSignInPanelToggleGroup3;

        private Toggle m_pcMemberManagementSignInPanelToggleGroup4;

        private Toggle m_pcMemberManagementSignInPanelToggleGroup5;

        private Toggle m_pcIfShowRecommendClubToggle;

        private Toggle m_pcIfIfViewMembersToggle;

        private Toggle m_pcIfViewRecordToggle;

        private Toggle m_pcIfViewRankingListToggle;


        private Button m_pcAddToPanelSeeIDbtn;

        private Button m_pcAddToPanelConfirmAddBtn;

        private Button m_pcAddToPanelEliminateBtn;

        private Button m_pcMemberManagementViewMembersPanelPreviousPageBtn;

        private Button m_pcMemberManagementViewMembersPanelNextPageBtn;

        private Button m_pcMemberManagementSignInPanelQueryTimeBtn;

        private Button m_pcMemberManagementSignInPanelPreviousPageBtn;

        private Button m_pcMemberManagementSignInPanelNextPageBtn;

        private Button m_pcPlaySetPanelSetGameRuleBtn;

        private Button m_pcSetClubRuleBtn;

        private Button m_pcClubLayoutPanelSetNameBtn;

        private Button m_pcClubLayoutPanelZhuanRangBtn;

        private Button m_pcRemoveMemberHitPanelDetermineBtn;

        private Button m_pcRemoveMemberHitPanelCanceBtn;

        private Button m_pcDissolutionClubBtn;

        private Button m_pcDissolutionClubHitPanelDetermineBtn;
        
        private Button m_pcDissolutionClubHitPanelCanceBtn;



        private Image m_pcAddToPanelHaedImage;

        private Text m_pcAddToPanelNameText;

        private Text m_pcOnLineText;

        private Text m_pcMemberManagementSignInPanelQueryTimeText;

        private Text m_pcClubLayoutPanelTeahouseNameText;

        private Text m_pcClubLayoutPanelTeahouseNumberText;

        private Text m_pcClubLayoutPanelTeahouseIDText;

        private Text m_pcMemberManagementViewMembersPanelPageNum;

        private Text m_pcMemberManagementSignInPanelPanelPageNum;

        private Text m_pcTeahouseBoosNameText;

        private Text m_pcTeahouseBoosIDText;

        private Text m_pcRemoveMemberHitPanelHitText;

        private Text m_pcDissolutionClubHitPanelClubNameText;

        private Text m_pcDissolutionClubHitPanelClubIDText;



        private InputField pcInputIDText;

        private InputField m_pcClubSetPaneleInputField;

        private InputField m_pcClubLayoutPanelDSetNameInputField;

        private InputField m_pcClubLayoutPanelDZhuanRangInputField;



        /// <summary>
        /// Set once the event listeners are registered. It keeps add and remove balanced across
        /// repeated enable and disable.
        /// </summary>
        private bool m_bIfListenerAdd = false;

        /// <summary>
        /// True only while the layout tab is selected. It switches ResearchGameUserRet from filling
        /// the add panel to confirming a transfer.
        /// </summary>
        private bool m_bIfOpenPanel = false;

        /// <summary>
        /// Set when a member batch is requested and cleared by the reply. The member page buttons
        /// refuse to move while it is true.
        /// </summary>
        private bool m_bIfInquiryMember = false;

        /// <summary>
        /// The login page buttons check this flag the same way.
        /// OnGameEvent_NotifyMembersLoginStatus sets it back to false.
        /// </summary>
        private bool m_bIfInquirySignIn = false;

        private GameObject pcPlayerInfoObj_1;

        private GameObject pcPlayerInfoObj_2;

        private GameObject pcApprovalInfoObj;

        private GameObject pcLoginInfo_1;

        private GameObject pcLoginInfo_2;

        List<Button> m_pcOpenNenFloorBtnList;

        List<Transform> m_pcGuangTraList;

        List<Transform> m_pcCurrentLocationList;

        List<Button> m_pcDelFloorBtnList;

        List<Toggle> m_pcChoiceTableToggle;

        /// <summary>
        /// Index of the member batch whose rows are loaded. Replies compare their own index with it
        /// to tell a backward move from a forward one.
        /// </summary>
        private int n32CurrentQueryPageIdx = 0;

        /// <summary>
        /// Member page total, the ceiling of the member count / 6. It is the upper bound for the
        /// next-page button.
        /// </summary>
        private int n32MemberManagementViewMembersConcentPageNumber = 0;

        /// <summary>
        /// 1-based visible member page across all batches. Batch b holds pages b * 4 + 1 to b * 4 +
        /// 4.
        /// </summary>
        private int n32MemberManagementViewMembersConcentCurrentLocation = 0;

        /// <summary>
        /// Index of the login-record batch whose rows are loaded. The login page buttons request
        /// this index minus or plus one.
        /// </summary>
        private int n32SignInCurrentQueryPageIdx = 0;

        /// <summary>
        /// Login page total, the ceiling of the record count / 6. It bounds the login next-page
        /// button.
        /// </summary>
        private int n32MemberManagementSignInConcentPageNumber = 0;

        /// <summary>
        /// 1-based visible login page across batches. It follows the same four-pages-per-batch
        /// layout as the member counter.
        /// </summary>
        private int n32MemberManagementSignInConcentPageNumberCurrentLocation = 0;

        private string JLMJjson;

        private string JLHHjson;

        /// <summary>
        /// The play-set content node chosen by InitCreatePanel. It is kept between calls, and
        /// m_pcBasePanel is read from it.
        /// </summary>
        private Transform curTransForm = null;
        /// <summary>
        /// The rule panel that the set-rule button reads GameRule from. It stays null until
        /// InitCreatePanel finds one.
        /// </summary>
        private TotalMJ_BasePanel m_pcBasePanel = null;


        #endregion
    }
}
