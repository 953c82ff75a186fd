/*
 * Runs a club room card panel with two tabs. One tab moves cards between the current user and the
 * club, and the other lists the club's card change records for a chosen date range and type. Awake
 * finds most widgets by hierarchy path and wires toggles, buttons and the input field to handlers,
 * and the toggle handlers tell toggles apart by their GameObject name. OnEnable subscribes to game
 * events and resets the date picker, OnDisable unsubscribes, and user actions send requests
 * through Common_MainLogic.GamePlazaInstance whose replies arrive as those events. The caller must
 * assign GamePlazaClubInfo before initUI or any club-based handler runs.
 */
namespace GamePlaza.Present
{
    using Common.Logic;
    using Common.Present;
    using Framework;
    using System;
    using System.Collections.Generic;
    using UI.Dates;
    using UnityEngine;
    using UnityEngine.UI;

    public partial class GamePlaza_ClubGameRoomCardPanel : Common_UIWindowBase
    {
        private Transform m_pcOperationPanel;
        private Transform m_pcOperationShowPanel;
        private Transform m_pcRecordOfVisitsPanel;
        private Transform m_pcRecordOfVisitsShowPanel;
        /// <summary>
        /// Parent of the record rows; it is emptied and refilled on every record event.
        /// </summary>
        private Transform m_pcShowPanelScrollViewContent;
        private Transform m_pcTypeDropDownMenu;
        /// <summary>
        /// Placeholder shown when a record event delivers an empty list.
        /// </summary>
        private Transform m_pcNoInfo;
        private Toggle m_pcHaedToggle_1;
        private Toggle m_pcHaedToggle_2;
        private Toggle m_pcOperationTogglesHaedToggle_1;
        private Toggle m_pcOperationTogglesHaedToggle_2;
        private Toggle m_pcDropDownMenuToggle_1;
        private Toggle m_pcDropDownMenuToggle_2;
        private Toggle m_pcDropDownMenuToggle_3;
        private Text m_pcClubGameRoomCardText;
        private Text m_pcPersonalRoomCardText;
        private Text m_pcHitText;
        private Text m_pcTypeText;
        private DatePicker_DateRange m_pcDateRange;
        private Text m_pcStartTimeMaterialDateYearText;
        private Text m_pcStartTimeMaterialDateMonthText;
        private Text m_pcStartTimeMaterialDateDayText;
        private Text m_pcEndTimeMaterialDateYearText;
        private Text m_pcEndTimeMaterialDateMonthText;
        private Text m_pcEndTimeMaterialDateDayText;
        private InputField m_pcInputGameCardNum;
        private Button m_pcConfirmBtn;
        private Button m_pcAllEnterBtn;
        private Button m_pTypeBtn;
        private Button m_pcInquireBtn;
        private Button m_pcAllBtn;
        /// <summary>
        /// Template row that sits under the show panel rather than under Content, so clearing
        /// Content never destroys it.
        /// </summary>
        private GameObject m_pcRecordDetails;
        /// <summary>
        /// Written only by the SlefGameUser getter, which overwrites it from
        /// Common_MainLogic.SelfUser on every read.
        /// </summary>
        private Common_User pcGameUser;
        /// <summary>
        /// True while the four game event listeners are registered, so repeated OnEnable or
        /// OnDisable calls neither add nor remove them twice.
        /// </summary>
        private bool m_bIfListenerAdd;

        /// <summary>
        /// Caches widgets by fixed paths; a renamed or moved child makes Find return null and the
        /// chained GetComponent call throw.
        /// </summary>
        private void Awake()
        {
            CGameFramework_Function.ToScaleView(base.transform);
            this.m_pcOperationPanel = base.transform.Find("Bg/OperationPanel");
            this.m_pcOperationShowPanel = this.m_pcOperationPanel.Find("ShowPanel");
            this.m_pcRecordOfVisitsPanel = base.transform.Find("Bg/RecordOfVisitsPanel");
            this.m_pcRecordOfVisitsShowPanel = this.m_pcRecordOfVisitsPanel.Find("ShowPanel");
            this.m_pcTypeDropDownMenu = this.m_pcRecordOfVisitsPanel.Find("Type/DropDownMenu");
            this.m_pcShowPanelScrollViewContent = this.m_pcRecordOfVisitsShowPanel.Find("ScrollView/Viewport/Content");
            this.m_pcNoInfo = this.m_pcRecordOfVisitsShowPanel.Find("ScrollView/NoInfo");
            this.m_pcHaedToggle_1 = base.transform.Find("Bg/TopGroup/Toggle_1").GetComponent<Toggle>();
            // Each toggle listener ignores its argument and passes the toggle's own isOn and name,
            // so one handler serves several toggles and branches on names such as Toggle_1.
            this.m_pcHaedToggle_1.onValueChanged.AddListener(delegate (bool IsOn) {
                this.OnClick_HaedToggle(this.m_pcHaedToggle_1.isOn, this.m_pcHaedToggle_1.name);
            });
            this.m_pcHaedToggle_2 = base.transform.Find("Bg/TopGroup/Toggle_2").GetComponent<Toggle>();
            this.m_pcHaedToggle_2.onValueChanged.AddListener(delegate (bool IsOn) {
                this.OnClick_HaedToggle(this.m_pcHaedToggle_2.isOn, this.m_pcHaedToggle_2.name);
            });
            this.m_pcOperationTogglesHaedToggle_1 = this.m_pcOperationPanel.Find("OperationToggles/Toggle_1").GetComponent<Toggle>();
            this.m_pcOperationTogglesHaedToggle_1.onValueChanged.AddListener(delegate (bool IsOn) {
                this.OnClick_OperationTogglesHaedToggle(this.m_pcOperationTogglesHaedToggle_1.isOn, this.m_pcOperationTogglesHaedToggle_1.name);
            });
            this.m_pcOperationTogglesHaedToggle_2 = this.m_pcOperationPanel.Find("OperationToggles/Toggle_2").GetComponent<Toggle>();
            this.m_pcOperationTogglesHaedToggle_2.onValueChanged.AddListener(delegate (bool IsOn) {
                this.OnClick_OperationTogglesHaedToggle(this.m_pcOperationTogglesHaedToggle_2.isOn, this.m_pcOperationTogglesHaedToggle_2.name);
            });
            this.m_pcDropDownMenuToggle_1 = this.m_pcRecordOfVisitsPanel.Find("Type/DropDownMenu/Toggle_1").GetComponent<Toggle>();
            this.m_pcDropDownMenuToggle_1.onValueChanged.AddListener(delegate (bool IsOn) {
                this.OnClick_DropDownMenuToggle(this.m_pcDropDownMenuToggle_1.isOn, this.m_pcDropDownMenuToggle_1.name);
            });
            this.m_pcDropDownMenuToggle_2 = this.m_pcRecordOfVisitsPanel.Find("Type/DropDownMenu/Toggle_2").GetComponent<Toggle>();
            this.m_pcDropDownMenuToggle_2.onValueChanged.AddListener(delegate (bool IsOn) {
                this.OnClick_DropDownMenuToggle(this.m_pcDropDownMenuToggle_2.isOn, this.m_pcDropDownMenuToggle_2.name);
            });
            this.m_pcDropDownMenuToggle_3 = this.m_pcRecordOfVisitsPanel.Find("Type/DropDownMenu/Toggle_3").GetComponent<Toggle>();
            this.m_pcDropDownMenuToggle_3.onValueChanged.AddListener(delegate (bool IsOn) {
                this.OnClick_DropDownMenuToggle(this.m_pcDropDownMenuToggle_3.isOn, this.m_pcDropDownMenuToggle_3.name);
            });
            this.m_pcConfirmBtn = this.m_pcOperationShowPanel.Find("ConfirmBtn").GetComponent<Button>();
            this.m_pcConfirmBtn.onClick.AddListener(delegate {
                this.OnClick_ConfirmBtn();
            });
            this.m_pcAllEnterBtn = this.m_pcOperationShowPanel.Find("PersonalRoomCard/AllBtn").GetComponent<Button>();
            this.m_pcAllEnterBtn.onClick.AddListener(delegate {
                this.onClick_AllEnterBtn();
            });
            this.m_pTypeBtn = this.m_pcRecordOfVisitsPanel.Find("Type/DropDownBtn").GetComponent<Button>();
            this.m_pTypeBtn.onClick.AddListener(delegate {
                this.OnClick_TypeBtn();
            });
            this.m_pcInquireBtn = this.m_pcRecordOfVisitsPanel.Find("InquireBtn").GetComponent<Button>();
            this.m_pcInquireBtn.onClick.AddListener(delegate {
                this.OnClick_InquireBtn();
            });
            this.m_pcAllBtn = this.m_pcRecordOfVisitsPanel.Find("AllBtn").GetComponent<Button>();
            this.m_pcAllBtn.onClick.AddListener(delegate {
                this.OnClick_AllBtn();
            });
            this.m_pcClubGameRoomCardText = this.m_pcOperationShowPanel.Find("ClubGameRoomCard/HitKuang/Text").GetComponent<Text>();
            this.m_pcPersonalRoomCardText = this.m_pcOperationShowPanel.Find("PersonalRoomCard/HitKuang/Text").GetComponent<Text>();
            this.m_pcHitText = this.m_pcOperationShowPanel.Find("HitText").GetComponent<Text>();
            this.m_pcTypeText = this.m_pcRecordOfVisitsPanel.Find("Type/Text").GetComponent<Text>();
            this.m_pcInputGameCardNum = this.m_pcOperationShowPanel.Find("Number/InputField").GetComponent<InputField>();
            // Forwards the full current text on every edit, including the empty string the handler
            // writes back when it rejects a value.
            this.m_pcInputGameCardNum.onValueChanged.AddListener(delegate (string s_ChangedText) {
                this.OnClick_InputGameCardNum(this.m_pcInputGameCardNum.text);
            });
            this.m_pcRecordDetails = this.m_pcRecordOfVisitsShowPanel.Find("RecordDetails").gameObject;
            // The same picker feeds both the record tab toggle and the inquiry button.
            this.m_pcDateRange = this.m_pcRecordOfVisitsPanel.Find("Time/DatePicker").GetComponent<DatePicker_DateRange>();
        }

        private void CheckAddGameEventListener()
        {
            if (!this.m_bIfListenerAdd)
            {
                // Event 200125 delivers a page index, a page count and the record list that
                // OnGameEvent_NotifyClubRoomCardChangeRecord renders.
                CGameEvent.AddListener<int, int, List<ClubRoomCardChangeRecord>>(200125, new Action<int, int, List<ClubRoomCardChangeRecord>>(this.OnGameEvent_NotifyClubRoomCardChangeRecord));
                CGameEvent.AddListener<uint, int, int>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyClubGameRoomCardChange, new Action<uint, int, int>(this.OnGameEvent__NotifyClubGameRoomCardChange));
                Common_GameEvent.AddListener(0x7d4, new Action<CGameEventDataBase>(this.OnGamePlazaEvent_NotifyGameRoomCardChange));
                CGameEvent.AddListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, new Action<bool>(this.OnGamePlazaEvent_OnCilckEscape));
                this.m_bIfListenerAdd = true;
            }
        }

        private void CheckRemoveGameEventListener()
        {
            if (this.m_bIfListenerAdd)
            {
                // Must use the same event ids and handler methods as CheckAddGameEventListener so
                // each registration is matched.
                CGameEvent.RemoveListener<int, int, List<ClubRoomCardChangeRecord>>(200125, new Action<int, int, List<ClubRoomCardChangeRecord>>(this.OnGameEvent_NotifyClubRoomCardChangeRecord));
                CGameEvent.RemoveListener<uint, int, int>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_NotifyClubGameRoomCardChange, new Action<uint, int, int>(this.OnGameEvent__NotifyClubGameRoomCardChange));
                Common_GameEvent.RemoveListener(0x7d4, new Action<CGameEventDataBase>(this.OnGamePlazaEvent_NotifyGameRoomCardChange));
                CGameEvent.RemoveListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, new Action<bool>(this.OnGamePlazaEvent_OnCilckEscape));
                this.m_bIfListenerAdd = false;
            }
        }

        /// <summary>
        /// Fills both counters from GamePlazaClubInfo and the current user, so both must be
        /// available before this is called.
        /// </summary>
        public void initUI()
        {
            this.m_pcClubGameRoomCardText.text = this.GamePlazaClubInfo.n32GameRoomCard.ToString();
            this.m_pcPersonalRoomCardText.text = this.SlefGameUser.GameRoomCard.ToString();
        }

        /// <summary>
        /// Requests every record from the club's CoinerTime up to the present, ignoring the date
        /// picker and the type menu.
        /// </summary>
        private void OnClick_AllBtn()
        {
            this.m_pcTypeDropDownMenu.gameObject.SetActive(false);
            uint num = UTC.ConvertDateTimeInt(DateTime.Now);
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubRoomCardChangeRecord((uint) this.GamePlazaClubInfo.ClubInfo.CoinerTime, (uint) num, EClueGameRoomCardChangeType.eClueGameRoomCardChangeType_All, 0);
        }

        /// <summary>
        /// Sends a signed amount: positive when Toggle_1 is on and negative when Toggle_2 is on, so
        /// typing 5 with Toggle_2 on sends -5.
        /// </summary>
        private void OnClick_ConfirmBtn()
        {
            // Stays 0 when neither operation toggle is on, and that 0 is still sent.
            int n32TransferGameRoomCard = 0;
            if (this.m_pcInputGameCardNum.text != "")
            {
                if (this.m_pcOperationTogglesHaedToggle_1.isOn && (this.m_pcInputGameCardNum.text != ""))
                {
                    n32TransferGameRoomCard = int.Parse(this.m_pcInputGameCardNum.text);
                    if (n32TransferGameRoomCard < 0)
                    {
                        return;
                    }
                }
                // Checked after the first branch, so if both toggles were on, the negated value
                // here would replace the first one.
                if (this.m_pcOperationTogglesHaedToggle_2.isOn && (this.m_pcInputGameCardNum.text != ""))
                {
                    int n32InputGameRoomCard = int.Parse(this.m_pcInputGameCardNum.text);
                    if (n32InputGameRoomCard < 0)
                    {
                        return;
                    }
                    n32TransferGameRoomCard = 0 - n32InputGameRoomCard;
                }
                Debug.LogError("OnClick_ConfirmBtn()->n32TransferGameRoomCard:" + n32TransferGameRoomCard);
                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskTransferClubGameRoomCard(this.SlefGameUser.GameUserID, n32TransferGameRoomCard);
            }
        }

        /// <summary>
        /// Only updates the label; OnClick_InquireBtn reads the toggles' isOn states later, so the
        /// label and the query come from the same selection.
        /// </summary>
        private void OnClick_DropDownMenuToggle(bool IsOn, string ToggleName)
        {
            if (IsOn)
            {
                Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                switch (ToggleName)
                {
                    case "Toggle_1":
                        this.m_pcTypeText.text = "全部";
                        break;
                    case "Toggle_2":
                        this.m_pcTypeText.text = "转入";
                        break;
                    case "Toggle_3":
                        this.m_pcTypeText.text = "转出";
                        break;
                }
            }
            // Runs for both on and off changes, so any selection change closes the menu.
            this.m_pcTypeDropDownMenu.gameObject.SetActive(false);
        }

        private void OnClick_HaedToggle(bool IsOn, string ToggleName)
        {
            if (IsOn)
            {
                Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                if (ToggleName == "Toggle_1")
                {
                    this.m_pcOperationPanel.gameObject.SetActive(true);
                    this.m_pcRecordOfVisitsPanel.gameObject.SetActive(false);
                }
                else if (ToggleName == "Toggle_2")
                {
                    // Switching to the record tab immediately requests all record types for the
                    // picker's current range.
                    DateTime time = (DateTime) this.m_pcDateRange.FromDate;
                    DateTime pcToDate = (DateTime) this.m_pcDateRange.ToDate;
                    uint num = UTC.ConvertDateTimeInt(time);
                    uint un32ToTime = UTC.ConvertDateTimeInt(pcToDate);
                    // When both ends convert to the same value, as after OnEnable sets both to
                    // today, 0x15180 is added to the end so the requested range is not empty.
                    if (num == un32ToTime)
                    {
                        un32ToTime += 0x15180;
                    }
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubRoomCardChangeRecord(num, un32ToTime, EClueGameRoomCardChangeType.eClueGameRoomCardChangeType_All, 0);
                    this.m_pcOperationPanel.gameObject.SetActive(false);
                    this.m_pcRecordOfVisitsPanel.gameObject.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Checks the typed amount against the balance on the side it would come from and clears
        /// the field when it is too large.
        /// </summary>
        private void OnClick_InputGameCardNum(string s_ChangedText)
        {
            // With Toggle_2 on and a club balance of 10, typing 12 shows the tip and clears the
            // field.
            if (this.m_pcOperationTogglesHaedToggle_2.isOn && ((s_ChangedText != "") && (int.Parse(s_ChangedText) > this.GamePlazaClubInfo.n32GameRoomCard)))
            {
                Common_TipsMgr.Instance.ShowFloatTips("转出的数量不能大于" + this.GamePlazaClubInfo.n32GameRoomCard.ToString());
                // Clearing the field fires this handler again with an empty string, which both
                // checks skip.
                this.m_pcInputGameCardNum.text = "";
            }
            if (this.m_pcOperationTogglesHaedToggle_1.isOn && (s_ChangedText != ""))
            {
                // Previews the personal balance after the transfer before checking the amount: a
                // balance of 8 with input 3 shows 5, while input 9 would show -1 until the check
                // below restores 8.
                this.m_pcPersonalRoomCardText.text = (this.SlefGameUser.GameRoomCard - int.Parse(s_ChangedText)).ToString();
                if (int.Parse(s_ChangedText) > this.SlefGameUser.GameRoomCard)
                {
                    Common_TipsMgr.Instance.ShowFloatTips("你当前没有这么多的玉米哟！！！");
                    this.m_pcInputGameCardNum.text = "";
                    this.m_pcPersonalRoomCardText.text = this.SlefGameUser.GameRoomCard.ToString();
                }
            }
        }

        /// <summary>
        /// Runs a query with the picker range and the type chosen in the drop-down menu.
        /// </summary>
        private void OnClick_InquireBtn()
        {
            DateTime time = (DateTime) this.m_pcDateRange.FromDate;
            DateTime pcToDate = (DateTime) this.m_pcDateRange.ToDate;
            uint num = UTC.ConvertDateTimeInt(time);
            // Unlike the tab switch, this always adds 0x15180 to the end, whether or not the two
            // dates match.
            uint un32ToTime = UTC.ConvertDateTimeInt(pcToDate) + 0x15180;
            // Stays None if no menu toggle is on; because the checks run in order, the last toggle
            // that is on decides the type.
            EClueGameRoomCardChangeType eClueChangeType = EClueGameRoomCardChangeType.eClueGameRoomCardChangeType_None;
            if (this.m_pcDropDownMenuToggle_1.isOn)
            {
                eClueChangeType = EClueGameRoomCardChangeType.eClueGameRoomCardChangeType_All;
            }
            if (this.m_pcDropDownMenuToggle_2.isOn)
            {
                eClueChangeType = EClueGameRoomCardChangeType.eClueGameRoomCardChangeType_Enter;
            }
            if (this.m_pcDropDownMenuToggle_3.isOn)
            {
                eClueChangeType = EClueGameRoomCardChangeType.eClueGameRoomCardChangeType_Out;
            }
            this.m_pcTypeDropDownMenu.gameObject.SetActive(false);
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubRoomCardChangeRecord(num, un32ToTime, eClueChangeType, 0);
        }

        /// <summary>
        /// Switching direction clears the input. The hit text is shown only for the Toggle_2
        /// direction, and the fill-all button only for Toggle_1.
        /// </summary>
        private void OnClick_OperationTogglesHaedToggle(bool IsOn, string ToggleName)
        {
            if (IsOn)
            {
                Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                if (ToggleName == "Toggle_1")
                {
                    this.m_pcHitText.gameObject.SetActive(false);
                    this.m_pcAllEnterBtn.gameObject.SetActive(true);
                    this.m_pcInputGameCardNum.text = "";
                }
                else if (ToggleName == "Toggle_2")
                {
                    this.m_pcHitText.gameObject.SetActive(true);
                    this.m_pcAllEnterBtn.gameObject.SetActive(false);
                    this.m_pcInputGameCardNum.text = "";
                }
            }
        }

        /// <summary>
        /// Shows or hides the type menu; activeInHierarchy is also false when a parent is inactive,
        /// in which case this call activates the menu itself.
        /// </summary>
        private void OnClick_TypeBtn()
        {
            if (this.m_pcTypeDropDownMenu.gameObject.activeInHierarchy)
            {
                this.m_pcTypeDropDownMenu.gameObject.SetActive(false);
            }
            else
            {
                this.m_pcTypeDropDownMenu.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Unsubscribes whenever the panel is hidden, so events are not handled while it is
        /// inactive.
        /// </summary>
        private void OnDisable()
        {
            this.CheckRemoveGameEventListener();
        }

        /// <summary>
        /// Subscribes on every show and resets the date range to today.
        /// </summary>
        private void OnEnable()
        {
            Common_UIMgr.PaenlVibration(base.transform);
            this.CheckAddGameEventListener();
            // The chained assignment runs right to left: today becomes the configured upper bound
            // and then both ends of the selection.
            this.m_pcDateRange.ToDate = this.m_pcDateRange.FromDate = this.m_pcDateRange.Config.DateRange.ToDate = (SerializableDate) DateTime.Today;
            // Keeps the picker from going past the upper bound set above.
            this.m_pcDateRange.Config.DateRange.RestrictToDate = true;
        }

        /// <summary>
        /// Shows only the new club total; the club id and the consumed amount are not used.
        /// </summary>
        private void OnGameEvent__NotifyClubGameRoomCardChange(uint un32ClubID, int n32ConsumeRoomCardNum, int n32GameRoomCardNum)
        {
            this.m_pcClubGameRoomCardText.text = n32GameRoomCardNum.ToString();
        }

        /// <summary>
        /// Rebuilds the record list from scratch on each reply; the page arguments are not used.
        /// </summary>
        private void OnGameEvent_NotifyClubRoomCardChangeRecord(int n32CurrentPage, int n32PageNumber, List<ClubRoomCardChangeRecord> m_pcClubRoomCardChangeRecordList)
        {
            // An empty list shows the placeholder, but the old rows are still cleared below.
            if (m_pcClubRoomCardChangeRecordList.Count <= 0)
            {
                this.m_pcNoInfo.gameObject.SetActive(true);
            }
            else
            {
                this.m_pcNoInfo.gameObject.SetActive(false);
            }
            // Gathers the children before destroying them. Destroy takes effect at frame end, so
            // old rows coexist with the new ones until then.
            List<GameObject> list = new List<GameObject>();
            for (int i = 0; i < this.m_pcShowPanelScrollViewContent.childCount; i++)
            {
                list.Add(this.m_pcShowPanelScrollViewContent.GetChild(i).gameObject);
            }
            for (int j = 0; j < list.Count; j++)
            {
                UnityEngine.Object.Destroy(list[j]);
            }
            if (this.m_pcRecordDetails != null)
            {
                // Height is 95 per record in the list, so 4 records give 380, and the content is
                // scrolled back to the top.
                this.m_pcShowPanelScrollViewContent.GetComponent<RectTransform>().sizeDelta = new Vector2(1057.5f, (float) (0x5f * m_pcClubRoomCardChangeRecordList.Count));
                this.m_pcShowPanelScrollViewContent.localPosition = Vector3.zero;
                for (int k = 0; k < m_pcClubRoomCardChangeRecordList.Count; k++)
                {
                    // Entries of type All get no row.
                    if (m_pcClubRoomCardChangeRecordList[k].eClueGameRoomCardChangeType != EClueGameRoomCardChangeType.eClueGameRoomCardChangeType_All)
                    {
                        GameObject pcRecordRow = UnityEngine.Object.Instantiate<GameObject>(this.m_pcRecordDetails);
                        pcRecordRow.transform.SetParent(this.m_pcShowPanelScrollViewContent);
                        // Resets the row's position and scale under its new parent.
                        pcRecordRow.transform.localPosition = Vector3.zero;
                        pcRecordRow.transform.localScale = Vector3.one;
                        pcRecordRow.SetActive(true);
                        // Only the date part of the operation time is shown.
                        DateTime time = UTC.ConvertIntDatetime(m_pcClubRoomCardChangeRecordList[k].un32OperationTime);
                        pcRecordRow.transform.Find("TimeText").GetComponent<Text>().text = time.ToString("yyyy-MM-dd");
                        // A create-room entry defaults to a red consumption row, and a positive
                        // amount turns it into a green refund row with a leading plus.
                        if (m_pcClubRoomCardChangeRecordList[k].eClueGameRoomCardChangeType == EClueGameRoomCardChangeType.eClueGameRoomCardChangeType_CreateGameRoom)
                        {
                            pcRecordRow.transform.Find("OperationText").GetComponent<Text>().text = "消耗";
                            pcRecordRow.transform.Find("ChannelText").GetComponent<Text>().text = "开房消耗";
                            pcRecordRow.transform.Find("GameRoomCardNum").GetComponent<Text>().text = "<color=#FF0000FF> " + m_pcClubRoomCardChangeRecordList[k].n32RoomCardNum.ToString() + " </color> ";
                            if (m_pcClubRoomCardChangeRecordList[k].n32RoomCardNum > 0)
                            {
                                pcRecordRow.transform.Find("OperationText").GetComponent<Text>().text = "返还";
                                pcRecordRow.transform.Find("ChannelText").GetComponent<Text>().text = "解散返还";
                                pcRecordRow.transform.Find("GameRoomCardNum").GetComponent<Text>().text = "<color=#53FF00FF> +" + m_pcClubRoomCardChangeRecordList[k].n32RoomCardNum.ToString() + " </color> ";
                            }
                        }
                        else if (m_pcClubRoomCardChangeRecordList[k].eClueGameRoomCardChangeType == EClueGameRoomCardChangeType.eClueGameRoomCardChangeType_Enter)
                        {
                            pcRecordRow.transform.Find("OperationText").GetComponent<Text>().text = "转入";
                            // Shows the player's name only when the name is non-empty and the user
                            // id is non-zero; otherwise it shows a fixed label.
                            if (((m_pcClubRoomCardChangeRecordList[k].GameUserName != "") && (m_pcClubRoomCardChangeRecordList[k].GameUserName != null)) && (m_pcClubRoomCardChangeRecordList[k].un32GameUserID != 0))
                            {
                                pcRecordRow.transform.Find("ChannelText").GetComponent<Text>().text = m_pcClubRoomCardChangeRecordList[k].GameUserName;
                            }
                            else
                            {
                                pcRecordRow.transform.Find("ChannelText").GetComponent<Text>().text = "推广员平台";
                            }
                            // Math.Abs leaves the sign to the prefix, so an amount of -7 is shown
                            // as +7 here and as -7 in the Out branch.
                            pcRecordRow.transform.Find("GameRoomCardNum").GetComponent<Text>().text = "<color=#53FF00FF> +" + Math.Abs(m_pcClubRoomCardChangeRecordList[k].n32RoomCardNum).ToString() + " </color> ";
                        }
                        else if (m_pcClubRoomCardChangeRecordList[k].eClueGameRoomCardChangeType == EClueGameRoomCardChangeType.eClueGameRoomCardChangeType_Out)
                        {
                            pcRecordRow.transform.Find("OperationText").GetComponent<Text>().text = "转出";
                            pcRecordRow.transform.Find("ChannelText").GetComponent<Text>().text = m_pcClubRoomCardChangeRecordList[k].GameUserName;
                            pcRecordRow.transform.Find("GameRoomCardNum").GetComponent<Text>().text = "<color=#FF0000FF> -" + Math.Abs(m_pcClubRoomCardChangeRecordList[k].n32RoomCardNum).ToString() + " </color> ";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expects the data to be CGameEventData_ChangeGold; the cast throws for any other event
        /// data type.
        /// </summary>
        private void OnGamePlazaEvent_NotifyGameRoomCardChange(CGameEventDataBase cdata)
        {
            CGameEventData_ChangeGold gold = (CGameEventData_ChangeGold) cdata;
            this.m_pcPersonalRoomCardText.text = gold.CurGold.ToString();
            // Clears the input so the next transfer starts empty.
            this.m_pcInputGameCardNum.text = "";
            // The success tip appears only when AddGold is negative.
            if (gold.AddGold < 0)
            {
                Common_TipsMgr.Instance.ShowFloatTips("转入成功");
            }
        }

        /// <summary>
        /// Closes the panel on escape only when the flag says the app itself is not being exited.
        /// </summary>
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                this.OnClick_BackBtn();
            }
        }

        /// <summary>
        /// Fills the input with the whole personal balance; this fires OnClick_InputGameCardNum,
        /// which with Toggle_1 on previews a balance of 0.
        /// </summary>
        private void onClick_AllEnterBtn()
        {
            this.m_pcInputGameCardNum.text = this.SlefGameUser.GameRoomCard.ToString();
        }

        /// <summary>
        /// The exit button is wired here rather than in Awake.
        /// </summary>
        private void Start()
        {
            base.transform.Find("Bg/ExitBnt").GetComponent<Button>().onClick.AddListener(delegate {
                this.OnClick_BackBtn();
            });
        }

        private void Update()
        {
        }

        /// <summary>
        /// Assigned by the code that opens the panel; initUI and the club-based handlers read it.
        /// </summary>
        public Common_Club GamePlazaClubInfo { get; set; }

        /// <summary>
        /// Reads Common_MainLogic.SelfUser again on every access, so it always reflects the current
        /// user object.
        /// </summary>
        private Common_User SlefGameUser
        {
            get
            {
                this.pcGameUser = Common_MainLogic.SelfUser;
                return this.pcGameUser;
            }
        }
    }
}
