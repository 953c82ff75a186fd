/*
 * Shows a club's game records for one day and, on demand, the rounds of one chosen game, each
 * round with a button that asks for its replay. Enabling the window registers the event listeners,
 * resets the day to today and asks for that day's records. The reply rebuilds the list rows from
 * the RecordPlayBackInfo template. A row's operation button stores its record in
 * m_OpenClubPlaybackInfo, fills the detail panel and asks for the rounds, whose reply builds round
 * rows that read m_OpenClubPlaybackInfo. The forward and back buttons move un32NowUTCTime by one
 * day and ask again.
 */
using Common.Logic;
using Common.Present;
using Framework;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    /// <summary>
    /// Derives from Common_UIWindowBase, which supplies the OnClick_BackBtn used by both the exit
    /// button and the escape handler.
    /// </summary>
    public class GamePlaza_RecordPlayBackPanel : Common_UIWindowBase
    {
        private Transform m_pcScrollView;                         //ScrollView
        private Transform m_pcOpenPanel;                          //OpenPanel

        private Transform m_pcGameRoomInfo;                       //GameRoomInfo

        /// <summary>
        /// Loading indicator, shown when OnEnable or OnClick_OperationBtn sends a request and
        /// hidden by whichever notify handler receives the reply.
        /// </summary>
        private Transform m_pcMivoZoLoading;        

        private RectTransform m_pcScrollViewContent;              //ViewportContent
        private RectTransform m_pcOpenPanelContent;               //OpenPanelViewportContent
        private Button m_pcOpenPanelCloseBtn;                     //OpenPanelCloseBtn
        private Button m_pcForwardBtn;                            //ForwardBtn
        private Button m_pcBackOffBtn;                            //BackOffBtn

        private Text m_pcOpenPanelGameNameText;                   //OpenPanelGameNameText
        private Text m_pcOpenPanelGameRoomIDText;                 //OpenPanelGameRoomIDText
        private Text m_pcOpenPanelGameTimeText;                   //OpenPanelGameTimeText
        private Text m_pcPeriodText;                              //PeriodText
        private Text m_pcNOInfoText;                              //NOInfoText

        /// <summary>
        /// One entry per player slot in the detail panel header, four in all, built in Awake and
        /// indexed by player position in OnClick_OperationBtn.
        /// </summary>
        private GameUserTra[] m_pcGameUserTraList;                //GameUserTraList

        /// <summary>
        /// Template row for the day's record list. It sits under BG rather than under the list
        /// content, so clearing the content never destroys it, and each record gets its own
        /// Instantiate copy.
        /// </summary>
        private GameObject m_pcRecordPlayBackInfo;                //RecordPlayBackInfo
        /// <summary>
        /// Template row for a game's round list. It sits under OpenPanel outside the round content,
        /// so the clearing done in the round handlers leaves it in place.
        /// </summary>
        private GameObject m_pcRoundInfo;                         //RoundInfo

        /// <summary>
        /// Used only to turn un32NowUTCTime back into a date for the period text after a day
        /// change.
        /// </summary>
        private DateTime m_pcDateTime;                            //时间
        /// <summary>
        /// Timestamp of the day being viewed, sent with each record request. Reset to now each time
        /// the window is enabled, so it matches the period text, which is reset to today.
        /// </summary>
        private uint un32NowUTCTime;

        /// <summary>
        /// True while the four event listeners are registered, so repeated enable or disable calls
        /// never add or remove them twice.
        /// </summary>
        private bool m_bIfListenerAdd;
        /// <summary>
        /// Set when a record row is opened. The round list handler reads its player count and the
        /// replay button reads its game kind, so it must be set before rounds are requested.
        /// </summary>
        private ClubPlaybackInfo m_OpenClubPlaybackInfo;          //点开的战局信息

        /// <summary>
        /// Resolves every child reference once by fixed hierarchy paths. If a prefab child is
        /// renamed, Find returns null and the chained GetComponent call throws.
        /// </summary>
        void Awake()
        {
            m_pcScrollView = transform.Find("BG/ScrollView");
            m_pcOpenPanel = transform.Find("BG/OpenPanel");
            m_pcGameRoomInfo = m_pcOpenPanel.Find("GameRoomInfo");
            m_pcMivoZoLoading = transform.Find("BG/MivoZoLoading");

            m_pcScrollViewContent = m_pcScrollView.Find("Viewport/Content").GetComponent<RectTransform>();
            m_pcOpenPanelContent = m_pcOpenPanel.Find("ScrollView/Viewport/Content").GetComponent<RectTransform>();
            m_pcOpenPanelCloseBtn = m_pcGameRoomInfo.Find("CloseBtn").GetComponent<Button>();
            m_pcOpenPanelCloseBtn.onClick.AddListener(() => { OnClick_OpenPanelCloseBtn(); });

            m_pcForwardBtn = m_pcScrollView.Find("ButtonDown/ForwardBtn").GetComponent<Button>();
            m_pcForwardBtn.onClick.AddListener(() => { OnClick_ForwardBtn(); });
            m_pcBackOffBtn = m_pcScrollView.Find("ButtonDown/BackOffBtn").GetComponent<Button>();
            m_pcBackOffBtn.onClick.AddListener(() => { OnClick_BackOffBtn(); });
            m_pcPeriodText = m_pcScrollView.Find("ButtonDown/PeriodText").GetComponent<Text>();

            m_pcOpenPanelGameNameText = m_pcGameRoomInfo.Find("GameNameText").GetComponent<Text>();
            m_pcOpenPanelGameRoomIDText = m_pcGameRoomInfo.Find("GameRoomIDText").GetComponent<Text>();
            m_pcOpenPanelGameTimeText = m_pcGameRoomInfo.Find("GameTimeText").GetComponent<Text>();

            m_pcNOInfoText = transform.Find("BG/NOInfoText").GetComponent<Text>();

            // Builds the four player slots from GameUserInfo_1 to GameUserInfo_4. The head Image
            // sits on the slot object itself and the three texts sit on its children.
            m_pcGameUserTraList = new GameUserTra[4];
            for (int i = 0; i < 4; i++)
            {
                GameUserTra pcRTra = new GameUserTra();
                pcRTra.m_HeadImage = m_pcGameRoomInfo.transform.Find("GameUserInfo_" + (i + 1).ToString()).GetComponent<Image>();
                pcRTra.m_FractionText = m_pcGameRoomInfo.transform.Find("GameUserInfo_" + (i + 1).ToString() + "/FractionText").GetComponent<Text>();
                pcRTra.m_NameText = m_pcGameRoomInfo.transform.Find("GameUserInfo_" + (i + 1).ToString() + "/NameText").GetComponent<Text>();
                pcRTra.m_IDText = m_pcGameRoomInfo.transform.Find("GameUserInfo_" + (i + 1).ToString() + "/IDText").GetComponent<Text>();
                m_pcGameUserTraList[i] = pcRTra;
            }
            m_pcRecordPlayBackInfo = transform.Find("BG/RecordPlayBackInfo").gameObject;
            m_pcRoundInfo = m_pcOpenPanel.Find("RoundInfo").gameObject;

            // OnEnable overwrites this value every time the window is shown.
            un32NowUTCTime = UTC.ConvertDateTimeInt(DateTime.Now);

            Button pcExitButton = transform.Find("BG/EixtBtn").GetComponent<Button>();
            // Clears any listeners wired in the prefab so the exit button runs only
            // OnClick_BackBtn.
            pcExitButton.onClick.RemoveAllListeners();
            pcExitButton.onClick.AddListener(OnClick_BackBtn);
        }

        void Start()
        {

        }

        void OnEnable()
        {
            Common_UIMgr.PaenlVibration(this.transform);
            // Listeners are added before the request below is sent, so the record reply reaches
            // this window's handler.
            CheckAddGameEventListener();

            CGameFramework_Function.ToScaleView(this.transform);

            //初始日期时间
            un32NowUTCTime = UTC.ConvertDateTimeInt(DateTime.Now);
            // Writes today as year-month-day with a two-digit month and day, so a month of 3 is
            // shown as 03.
            m_pcPeriodText.text = DateTime.Now.Year.ToString() + "-" + string.Format("{0:D2}", DateTime.Now.Month) + "-" + string.Format("{0:D2}", DateTime.Now.Day);
            //请求战绩记录
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubGameBattleRecord(un32NowUTCTime);

            // Stays visible until OnGameEvent_NotfyClubGameBattleRecord hides it on reply.
            m_pcMivoZoLoading.gameObject.SetActive(true);
        }

        // Update is called once per frame
        void Update()
        {
        }

        void OnDisable()
        {
            // Listeners exist only while the window is enabled, so a hidden window ignores record
            // and round replies.
            CheckRemoveGameEventListener();
        }

        void CheckAddGameEventListener()
        {
            //每次启用界面时都检查，防止对方在禁用前销毁
            if (m_bIfListenerAdd)
            {
                return;
            }

            CGameEvent.AddListener<List<ClubPlaybackInfo>>(EGameEvent.EGameEvent_NotfyClubGameBattleRecord, OnGameEvent_NotfyClubGameBattleRecord);
            CGameEvent.AddListener<List<ClubGameBattleRoundInfo>>(EGameEvent.EGameEvent_NotfyClubGameBattleRoundList, OnGameEvent_NotfyClubGameBattleRoundList);

            CGameEvent.AddListener(EGameEvent.EGameEvent_NotifyReviewInfo, OnFriendPlayEvent_NotifyReviewInfo);
            CGameEvent.AddListener<bool>(EGameEvent.EGameEvent_OnClickGameEscape, OnGamePlazaEvent_OnCilckEscape);

            m_bIfListenerAdd = true;
        }

        void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }

            CGameEvent.RemoveListener<List<ClubPlaybackInfo>>(EGameEvent.EGameEvent_NotfyClubGameBattleRecord, OnGameEvent_NotfyClubGameBattleRecord);
            CGameEvent.RemoveListener<List<ClubGameBattleRoundInfo>>(EGameEvent.EGameEvent_NotfyClubGameBattleRoundList, OnGameEvent_NotfyClubGameBattleRoundList);

            CGameEvent.RemoveListener(EGameEvent.EGameEvent_NotifyReviewInfo, OnFriendPlayEvent_NotifyReviewInfo);
            CGameEvent.RemoveListener<bool>(EGameEvent.EGameEvent_OnClickGameEscape, OnGamePlazaEvent_OnCilckEscape);

            m_bIfListenerAdd = false;
        }


        /// <summary>
        /// 返回键
        /// </summary>
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            // Only a back press with IfEscapeAPP false closes this window. When it is true, this
            // handler does nothing.
            if (!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }
        }

        /// <summary>
        /// 回放通知
        /// </summary>
        private void OnFriendPlayEvent_NotifyReviewInfo()
        {
            // Marks the local user as reviewing a game whenever the review-info event fires.
            Common_MainLogic.SelfUser.GameUserState = EUserState.eUserState_CompetitionReview;
        }

        /// <summary>
        /// 服务器返回战局的每局战绩
        /// </summary>
        /// <param name="m_pcClubGameBattleRoundInfoList"></param>
        private void OnGameEvent_NotfyClubGameBattleRoundList(List<ClubGameBattleRoundInfo> m_pcClubGameBattleRoundInfoList)
        {
            // Rebuilds the detail panel's round rows. It hides the loading indicator, shows the
            // no-info text for an empty list, clears the old rows, then makes one row per round.
            m_pcMivoZoLoading.gameObject.SetActive(false);
            if (m_pcClubGameBattleRoundInfoList.Count <= 0)
            {
                m_pcNOInfoText.gameObject.SetActive(true);
            }
            else
            {
                m_pcNOInfoText.gameObject.SetActive(false);
            }

            // Children are collected before any is destroyed. Destroy takes effect only at the end
            // of the frame, so the old rows still count as children until then.
            List<GameObject> childList = new List<GameObject>();
            for (int i = 0; i < m_pcOpenPanelContent.childCount; i++)
            {
                childList.Add(m_pcOpenPanelContent.GetChild(i).gameObject);
            }

            for (int j = 0; j < childList.Count; j++)
            {
                Destroy(childList[j]);
            }

            if (m_pcRoundInfo == null)
            {
                return;
            }

            //刷新大小
            m_pcOpenPanelContent.sizeDelta = new Vector2(1620, 135 * m_pcClubGameBattleRoundInfoList.Count);
            m_pcOpenPanelContent.localPosition = Vector3.zero;
            for (int i = 0; i < m_pcClubGameBattleRoundInfoList.Count; i++)
            {
                // Each clone is parented to the content with zero position and unit scale, then
                // switched on whatever the template's own active state is.
                GameObject pcRoundInfo = GameObject.Instantiate(m_pcRoundInfo);
                pcRoundInfo.transform.SetParent(m_pcOpenPanelContent);
                pcRoundInfo.transform.localPosition = Vector3.zero;
                pcRoundInfo.transform.localScale = Vector3.one;
                pcRoundInfo.SetActive(true);

                ClubGameBattleRoundInfo pcClubGameBattleRoundInfo = m_pcClubGameBattleRoundInfoList[i];
                //局号
                pcRoundInfo.transform.Find("NumberText").GetComponent<Text>().text = pcClubGameBattleRoundInfo.un32GameRoundID.ToString();
                //时间
                pcRoundInfo.transform.Find("TimeText").GetComponent<Text>().text = UTC.ConvertIntDatetime(pcClubGameBattleRoundInfo.un32GameTime).ToString("yyyy-MM-dd   HH:mm:ss");
                //回放按钮
                pcRoundInfo.transform.Find("LookBtn").GetComponent<Button>().onClick.AddListener(() => { OnClick_LookBtn(pcClubGameBattleRoundInfo); });

                //用户战绩
                for (int j = 0; j < m_OpenClubPlaybackInfo.pcGamePlayerRecordList.Count; j++)
                {
                    //判断获取数组中有无值
                    if (pcClubGameBattleRoundInfo.pcClubGameBattleRoundGameUserInfoList[j].un32GameUserID == 0)
                    {
                        pcRoundInfo.transform.Find("FractionText_" + (j + 1).ToString()).gameObject.SetActive(false);
                    }
                    else
                    {
                        // Searches the round's user list for entries with the same user ID as
                        // entry j and writes their score. Positive scores get one colour tag; zero
                        // or negative scores get another.
                        for (int k = 0; k < pcClubGameBattleRoundInfo.pcClubGameBattleRoundGameUserInfoList.Count; k++)
                        {
                            if (pcClubGameBattleRoundInfo.pcClubGameBattleRoundGameUserInfoList[j].un32GameUserID == pcClubGameBattleRoundInfo.pcClubGameBattleRoundGameUserInfoList[k].un32GameUserID)
                            {
                                if (pcClubGameBattleRoundInfo.pcClubGameBattleRoundGameUserInfoList[k].n32GameUserFraction > 0)
                                {
                                    pcRoundInfo.transform.Find("FractionText_" + (j + 1).ToString()).GetComponent<Text>().text =
                                        "<Color=#FF2504FF>" + pcClubGameBattleRoundInfo.pcClubGameBattleRoundGameUserInfoList[k].n32GameUserFraction + "</Color>";
                                }
                                else
                                {
                                    pcRoundInfo.transform.Find("FractionText_" + (j + 1).ToString()).GetComponent<Text>().text =
                                        "<Color=#05AF2DFF>" + pcClubGameBattleRoundInfo.pcClubGameBattleRoundGameUserInfoList[k].n32GameUserFraction + "</Color>";
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 点击回放
        /// </summary>
        /// <param name="clubGameBattleRoundInfo"></param>
        private void OnClick_LookBtn(ClubGameBattleRoundInfo clubGameBattleRoundInfo)
        {
            // The replay request is sent only when GamePlaza_Function.CheckUserInGameRoom returns
            // true, and Common_MainLogic.CurGameRoom is cleared first. The game kind comes from
            // m_OpenClubPlaybackInfo, the record whose rounds are on screen.
            if (GamePlaza_Function.CheckUserInGameRoom())
            {
                if (Common_MainLogic.CurGameRoom != null)
                {
                    Common_MainLogic.CurGameRoom = null;
                }

                Common_MainLogic.GamePlazaInstance.OnUIAsk_eMsgToCS_FriendReviewMgr(clubGameBattleRoundInfo.un64GameRoomID, clubGameBattleRoundInfo.un32GameRoundID, (uint)m_OpenClubPlaybackInfo.eGameKindID);
            }
        }



        /// <summary>
        /// Rebuilds the day's record list in the main scroll view with the same steps as the round
        /// handler: hide loading, toggle the no-info text, clear, then instantiate one row per
        /// record.
        /// </summary>
        void OnGameEvent_NotfyClubGameBattleRecord(List<ClubPlaybackInfo> m_pcClubPlaybackInfoList)
        {
            m_pcMivoZoLoading.gameObject.SetActive(false);

            if (m_pcClubPlaybackInfoList.Count <= 0)
            {
                m_pcNOInfoText.gameObject.SetActive(true);
            }
            else
            {
                m_pcNOInfoText.gameObject.SetActive(false);
            }

            List<GameObject> childList = new List<GameObject>();
            for (int i = 0; i < m_pcScrollViewContent.childCount; i++)
            {
                childList.Add(m_pcScrollViewContent.GetChild(i).gameObject);
            }

            for (int j = 0; j < childList.Count; j++)
            {
                Destroy(childList[j]);
            }

            if (m_pcRecordPlayBackInfo == null)
            {
                return;
            }

            //刷新大小
            m_pcScrollViewContent.sizeDelta = new Vector2(1620, 250 * m_pcClubPlaybackInfoList.Count);
            m_pcScrollViewContent.localPosition = Vector3.zero;
            for (int i = 0; i < m_pcClubPlaybackInfoList.Count; i++)
            {
                GameObject pcRecordPlayBackInfo = GameObject.Instantiate(m_pcRecordPlayBackInfo);
                pcRecordPlayBackInfo.transform.SetParent(m_pcScrollViewContent);
                pcRecordPlayBackInfo.transform.localPosition = Vector3.zero;
                pcRecordPlayBackInfo.transform.localScale = Vector3.one;
                pcRecordPlayBackInfo.SetActive(true);

                ClubPlaybackInfo pcClubPlaybackInfo = m_pcClubPlaybackInfoList[i];
                string gamename = null;
                // The displayed name depends on both the game kind and the play-way ID.
                gamename = Common_Function.GetGameCNName(pcClubPlaybackInfo.eGameKindID, (int)pcClubPlaybackInfo.un32UserPlayWayID);


                //游戏名
                pcRecordPlayBackInfo.transform.Find("GameNameText").GetComponent<Text>().text = gamename;
                //游戏房间号
                pcRecordPlayBackInfo.transform.Find("GameRoomIDText").GetComponent<Text>().text = string.Format("{0:D6}", pcClubPlaybackInfo.n32GameRoomPwd);
                //游戏时间
                pcRecordPlayBackInfo.transform.Find("GameTimeText").GetComponent<Text>().text = UTC.ConvertIntDatetime(pcClubPlaybackInfo.un32GameTime).ToString("yyyy-MM-dd   HH:mm:ss");
                //操作按钮
                pcRecordPlayBackInfo.transform.Find("OperationBtn").GetComponent<Button>().onClick.AddListener(() => { OnClick_OperationBtn(pcClubPlaybackInfo); });

                //用户战绩
                for (int j = 0; j < pcClubPlaybackInfo.pcGamePlayerRecordList.Count; j++)
                {
                    //判断获取数组中有无值
                    if (pcClubPlaybackInfo.pcGamePlayerRecordList[j].un32GameUserID == 0)
                    {
                        pcRecordPlayBackInfo.transform.Find("GameUserInfo_" + (j + 1).ToString()).gameObject.SetActive(false);
                    }
                    else
                    {
                        if (pcClubPlaybackInfo.pcGamePlayerRecordList[j].n32GameUserFraction > 0)
                        {
                            pcRecordPlayBackInfo.transform.Find("GameUserInfo_" + (j + 1).ToString() + "/FractionText").GetComponent<Text>().text =
                                "<Color=#FF2504FF>" + pcClubPlaybackInfo.pcGamePlayerRecordList[j].n32GameUserFraction + "</Color>";
                        }
                        else
                        {
                            pcRecordPlayBackInfo.transform.Find("GameUserInfo_" + (j + 1).ToString() + "/FractionText").GetComponent<Text>().text =
                                "<Color=#05AF2DFF>" + pcClubPlaybackInfo.pcGamePlayerRecordList[j].n32GameUserFraction + "</Color>";
                        }
                        pcRecordPlayBackInfo.transform.Find("GameUserInfo_" + (j + 1).ToString() + "/NameText").GetComponent<Text>().text = pcClubPlaybackInfo.pcGamePlayerRecordList[j].GameUserName;
                        pcRecordPlayBackInfo.transform.Find("GameUserInfo_" + (j + 1).ToString() + "/IDText").GetComponent<Text>().text = "ID:" + pcClubPlaybackInfo.pcGamePlayerRecordList[j].un32GameUserID;

                        // A head URL that is null, empty or a literal pair of quote characters
                        // counts as missing and gets the default HeadImg_0 sprite. Any other URL
                        // loads through a coroutine on this window, which stops if the window is
                        // deactivated first.
                        if (pcClubPlaybackInfo.pcGamePlayerRecordList[j].GameUserHeadURl != "\"\""
                            && pcClubPlaybackInfo.pcGamePlayerRecordList[j].GameUserHeadURl != ""
                            && pcClubPlaybackInfo.pcGamePlayerRecordList[j].GameUserHeadURl != null)
                        {
                            StartCoroutine(CUtils.SetHeadImage(pcClubPlaybackInfo.pcGamePlayerRecordList[j].GameUserHeadURl, pcRecordPlayBackInfo.transform.Find("GameUserInfo_" + (j + 1).ToString()).GetComponent<Image>()));
                        }
                        else
                        {
                            pcRecordPlayBackInfo.transform.Find("GameUserInfo_" + (j + 1).ToString()).GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 操作
        /// </summary>
        private void OnClick_OperationBtn(ClubPlaybackInfo clubPlaybackInfo)
        {
            // Stored first because the round reply, requested at the end of this method, reads it.
            m_OpenClubPlaybackInfo = clubPlaybackInfo;

            // Swaps the day list for the detail panel and shows the loading indicator until the
            // round list arrives.
            m_pcScrollView.gameObject.SetActive(false);
            m_pcOpenPanel.gameObject.SetActive(true);

            m_pcMivoZoLoading.gameObject.SetActive(true);

            string gamename = null;
            gamename = Common_Function.GetGameCNName(clubPlaybackInfo.eGameKindID, (int)clubPlaybackInfo.un32UserPlayWayID);

            //游戏名
            m_pcOpenPanelGameNameText.text = gamename;
            //游戏房间号
            m_pcOpenPanelGameRoomIDText.text = string.Format("{0:D6}", clubPlaybackInfo.n32GameRoomPwd);
            //游戏时间
            m_pcOpenPanelGameTimeText.text = UTC.ConvertIntDatetime(clubPlaybackInfo.un32GameTime).ToString("yyyy-MM-dd   HH:mm:ss");
            // Player i fills slot i of m_pcGameUserTraList, so the record must list at most four
            // players. A zero user ID hides the slot. Other slots are switched on again, since a
            // record opened earlier may have hidden them.
            for (int i = 0; i < clubPlaybackInfo.pcGamePlayerRecordList.Count; i++)
            {
                if (clubPlaybackInfo.pcGamePlayerRecordList[i].un32GameUserID == 0)
                {
                    m_pcGameUserTraList[i].m_HeadImage.gameObject.SetActive(false);
                }
                else
                {
                    m_pcGameUserTraList[i].m_HeadImage.gameObject.SetActive(true);

                    if (clubPlaybackInfo.pcGamePlayerRecordList[i].n32GameUserFraction > 0)
                    {
                        m_pcGameUserTraList[i].m_FractionText.text = "<Color=#FF2504FF>" + clubPlaybackInfo.pcGamePlayerRecordList[i].n32GameUserFraction + "</Color>";
                    }
                    else
                    {
                        m_pcGameUserTraList[i].m_FractionText.text = "<Color=#05AF2DFF>" + clubPlaybackInfo.pcGamePlayerRecordList[i].n32GameUserFraction + "</Color>";
                    }

                    m_pcGameUserTraList[i].m_NameText.text = clubPlaybackInfo.pcGamePlayerRecordList[i].GameUserName;
                    m_pcGameUserTraList[i].m_IDText.text = "ID:" + clubPlaybackInfo.pcGamePlayerRecordList[i].un32GameUserID;
                    if (clubPlaybackInfo.pcGamePlayerRecordList[i].GameUserHeadURl != "\"\""
                        && clubPlaybackInfo.pcGamePlayerRecordList[i].GameUserHeadURl != ""
                        && clubPlaybackInfo.pcGamePlayerRecordList[i].GameUserHeadURl != null)
                    {
                        StartCoroutine(CUtils.SetHeadImage(clubPlaybackInfo.pcGamePlayerRecordList[i].GameUserHeadURl, m_pcGameUserTraList[i].m_HeadImage));
                    }
                    else
                    {
                        m_pcGameUserTraList[i].m_HeadImage.sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                    }
                }
            }

            // The reply arrives in OnGameEvent_NotfyClubGameBattleRoundList, which fills the round
            // rows.
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubGameBattleRoundList(clubPlaybackInfo.eGameKindID, clubPlaybackInfo.un64GameRoomID);
        }


        /// <summary>
        /// 关闭战绩回放
        /// </summary>
        private void OnClick_OpenPanelCloseBtn()
        {
            // Returns to the day list and removes the round rows without asking for the day's
            // records again. m_OpenClubPlaybackInfo keeps the last opened record until another row
            // is opened.
            m_pcOpenPanel.gameObject.SetActive(false);
            m_pcScrollView.gameObject.SetActive(true);
            // The no-info text may still be on from an empty round list, so it is switched off
            // here.
            m_pcNOInfoText.gameObject.SetActive(false);

            List<GameObject> childList = new List<GameObject>();
            for (int i = 0; i < m_pcOpenPanelContent.childCount; i++)
            {
                childList.Add(m_pcOpenPanelContent.GetChild(i).gameObject);
            }

            for (int j = 0; j < childList.Count; j++)
            {
                Destroy(childList[j]);
            }
        }



        /// <summary>
        /// 向前
        /// </summary>
        private void OnClick_ForwardBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            // Steps one day (86400 seconds) ahead, but undoes the step if the result lies past the
            // current time. From two days back this gives yesterday; from today, T+86400 exceeds
            // now, so T stays.
            un32NowUTCTime = un32NowUTCTime + 86400;
            if (un32NowUTCTime > UTC.ConvertDateTimeInt(DateTime.Now))
            {
                un32NowUTCTime = un32NowUTCTime - 86400;
            }
            m_pcDateTime = UTC.ConvertIntDatetime(un32NowUTCTime);
            m_pcPeriodText.text = m_pcDateTime.Year.ToString() + "-" + string.Format("{0:D2}", m_pcDateTime.Month) + "-" + string.Format("{0:D2}", m_pcDateTime.Day);

            // Sent even when the day did not change. Neither day button shows the loading
            // indicator, unlike OnEnable.
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubGameBattleRecord(un32NowUTCTime);
        }


        /// <summary>
        /// 往后
        /// </summary>
        private void OnClick_BackOffBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            // Steps one day back with no lower limit, then updates the period text and asks for
            // that day's records.
            un32NowUTCTime = un32NowUTCTime - 86400;
            m_pcDateTime = UTC.ConvertIntDatetime(un32NowUTCTime);
            m_pcPeriodText.text = m_pcDateTime.Year.ToString() + "-" + string.Format("{0:D2}", m_pcDateTime.Month) + "-" + string.Format("{0:D2}", m_pcDateTime.Day);

            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskClubGameBattleRecord(un32NowUTCTime);
        }

        /// <summary>
        /// References to one player slot of the detail panel header: the slot's head image and its
        /// score, name and ID texts.
        /// </summary>
        public class GameUserTra
        {
            public Image m_HeadImage;
            public Text m_FractionText;
            public Text m_NameText;
            public Text m_IDText;
        }
    }
}
