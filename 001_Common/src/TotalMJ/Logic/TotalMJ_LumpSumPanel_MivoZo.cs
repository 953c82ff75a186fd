/*
 * Builds the end-of-session summary panel for a mahjong room. Awake finds two alternative layouts
 * and draws a share QR code. Start reads IfBuyMonthCard once to activate one layout, binds that
 * layout's buttons and texts, and fills it from CurGameRoom, so both properties must be set before
 * the first frame. CheckInitPanel fills one "ItemN" block per occupied seat, uses the sorted array
 * from CheckInitScore to flag the highest and lowest totals, then hides spare blocks and moves the
 * rest when two or three are filled. A plaza event swaps the button row for the QR code, and the
 * exit button returns the user to the plaza and destroys the panel.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Framework;
using Common.Logic;
using GamePlaza.Logic;

namespace TotalMJ.Logic
{
    public class TotalMJ_LumpSumPanel_MivoZo : MonoBehaviour
    {

        /// <summary>
        /// Read only in Start, so setting it after the panel has started does not switch layouts.
        /// </summary>
        private bool m_IfBuyMonthCard = false;
        public bool IfBuyMonthCard
        {
            get
            {
                return m_IfBuyMonthCard;
            }
            set
            {
                m_IfBuyMonthCard = value;
            }
        }

        /// <summary>
        /// Root of whichever layout Start activated; CheckInitPanel looks up its "ItemN" seat
        /// blocks here.
        /// </summary>
        private Transform m_pcTempTra;
        private Transform m_pcYueKaPanel;
        private Transform m_pcPuTongPanel;
        void Awake()
        {
            // Holds one total per seat index; CheckInitScore writes into it and then sorts it.
            ScoreChangedList = new int[4];
            m_pcYueKaPanel = this.transform.Find("YueKaPanel");
            m_pcPuTongPanel = this.transform.Find("PuTongPanel");
            m_pcSharemQRCode = transform.Find("QRCode").GetComponent<Image>();
            m_pcShareHit = transform.Find("ShareHit").GetComponent<Image>();
            // The QR code is generated locally from the user's ID and the app's package
            // identifier, so SelfGameUser must be non-null when the panel wakes, which needs the
            // plaza logic instance to exist.
            m_pcSharemQRCode.sprite = Framework_CUtils.CreateQRCode($"https://share.gameshare.example/?id={SelfGameUser.GameUserID}&from=jlmj_all&package={Application.identifier}", 512, 512);
        }

        private Button m_pcExitRoonBtn;
        private Button m_pcShayeBtn;
        private Text m_pcRoomIDText;
        private Text m_pcRoomRuleText;
        private Text m_pcTimeText;
        private int[] ScoreChangedList;
        private bool m_bIfListenerAdd = false;
        private string m_sGameRule;
        private Image m_pcSharemQRCode;
        private Image m_pcShareHit;

        void Start()
        {
			// OnEnable runs before Start and makes the same call; the m_bIfListenerAdd flag turns
			// the second call into a no-op.
			CheckAddGameEventListener();
            // Both branches bind the same fields under different roots, and only this choice
            // decides which root CheckInitPanel reads. The chosen root must exist, since the lines
            // after CheckInitPanel use these fields without null checks.
            if (this.m_IfBuyMonthCard)
            {
                if (m_pcYueKaPanel != null)
                {
                    m_pcYueKaPanel.gameObject.SetActive(true);
                    m_pcTempTra = m_pcYueKaPanel;
                    m_pcExitRoonBtn = m_pcYueKaPanel.Find("Btn/ExitRoonBtn").GetComponent<Button>();
                    m_pcShayeBtn = m_pcYueKaPanel.Find("Btn/ShayeBtn").GetComponent<Button>();
                    m_pcRoomIDText = m_pcYueKaPanel.Find("RoomIDText").GetComponent<Text>();
                    m_pcRoomRuleText = m_pcYueKaPanel.Find("RoomRuleText").GetComponent<Text>();
                    m_pcTimeText = m_pcYueKaPanel.Find("TimeText").GetComponent<Text>();
                }
                if (m_pcPuTongPanel != null)
                {
                    m_pcPuTongPanel.gameObject.SetActive(false);
                }
            }
            else
            {
                if (m_pcPuTongPanel != null)
                {
                    m_pcPuTongPanel.gameObject.SetActive(true);
                    m_pcTempTra = m_pcPuTongPanel;
                    m_pcExitRoonBtn = m_pcPuTongPanel.Find("Btn/ExitRoonBtn").GetComponent<Button>();
                    m_pcShayeBtn = m_pcPuTongPanel.Find("Btn/ShayeBtn").GetComponent<Button>();
                    m_pcRoomIDText = m_pcPuTongPanel.Find("RoomIDText").GetComponent<Text>();
                    m_pcRoomRuleText = m_pcPuTongPanel.Find("RoomRuleText").GetComponent<Text>();
                    m_pcTimeText = m_pcPuTongPanel.Find("TimeText").GetComponent<Text>();
                }
                if (m_pcYueKaPanel != null)
                {
                    m_pcYueKaPanel.gameObject.SetActive(false);
                }
            }
            // Must follow the bindings above, because GetGameRoomRule writes into
            // m_pcRoomRuleText.
            CheckInitPanel();
            // D6 pads the room password to six digits, e.g. 4021 is shown as 004021.
            m_pcRoomIDText.text = "房号:" + string.Format("{0:D6}", CurGameRoom.GameRoomPwd);
            System.DateTime cur = System.DateTime.Now;
            // Stamps the local device time at the moment the panel starts.
            m_pcTimeText.text = cur.ToString("yyyy-MM-dd HH:mm");
            m_pcExitRoonBtn.onClick.AddListener(delegate ()
            {
                this.OnClick_ExitRoonBtn();
            });
            m_pcShayeBtn.onClick.AddListener(delegate ()
            {
                this.OnClick_ShayeBtn("吃着火锅唱着歌，牌就胡了");
            });
            // Only the result of GameFramework_ECCMgr.IfWeiXinInstalled decides whether the share
            // button is offered.
            if (!GameFramework_ECCMgr.IfWeiXinInstalled())
            {
                m_pcShayeBtn.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Coroutine that downloads a QR image instead of drawing one. On success it replaces the
        /// sprite set in Awake. Failures are only logged, and tester accounts also get a log-print
        /// event for either outcome.
        /// </summary>
        IEnumerator ByURLGetGetQRCode()
        {
            Debug.Log("开始获取二维码的时间：" + System.DateTime.Now.ToString("HH:mm:ss:fff"));
            //生成二维码WWW
            string shareurl = "https://share.gameshare.example/code.php?id=" + SelfGameUser.GameUserID + "&from=jlmj_all";
            WWW www = new WWW(shareurl);
            yield return www;
            if (www.error != null && www.error != "")
            {
                Debug.Log(www.error + "获取二维码失败！");
                if (SelfGameUser.GameUserCate == EGameUserCate.eGameUserCate_Tester)
                {
                    Common_GameEvent.BroadCast((int)EGameEvent.eGameEvent_LogPrint, new StringData("获取二维码失败！"));
                }
            }
            else
            {
                // The sprite spans the whole downloaded texture, with its pivot at the bottom-left
                // corner (Vector2.zero).
                m_pcSharemQRCode.sprite = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), Vector2.zero);
                if (SelfGameUser.GameUserCate == EGameUserCate.eGameUserCate_Tester)
                {
                    Common_GameEvent.BroadCast((int)EGameEvent.eGameEvent_LogPrint, new StringData("获取二维码成功！"));
                }
                Debug.Log(www.error + "获取二维码成功！");
            }
            Debug.Log("获取到二维码的时间：" + System.DateTime.Now.ToString("HH:mm:ss:fff"));
        }

        void OnEnable()
        {
			CheckAddGameEventListener();
        }

        void OnDisable()
        {
			CheckRemoveGameEventListener ();
        }

        void OnDestroy()
        {
			CheckRemoveGameEventListener ();
        }

        /// <summary>
        /// The flag pairs each registration with exactly one removal. Start and OnEnable can both
        /// call this, and OnDisable and OnDestroy can both remove, without double-adding or
        /// double-removing the handler.
        /// </summary>
        private void CheckAddGameEventListener()
        {
            if(m_bIfListenerAdd == true)
            { 
                return;
            }

			CGameEvent.AddListener<bool> ((int)EGamePlazaEvent.eGamePlazaEvent_ShowOrHiddenButton, GamePlazaEvent_GamePlazaEvent_ShowOrHiddenButton);
            m_bIfListenerAdd = true;

        }

        private void CheckRemoveGameEventListener()
        {
            if(m_bIfListenerAdd == false)
            { 
                return;
            }
            
			CGameEvent.RemoveListener<bool> ((int)EGamePlazaEvent.eGamePlazaEvent_ShowOrHiddenButton, GamePlazaEvent_GamePlazaEvent_ShowOrHiddenButton);
            m_bIfListenerAdd = false;
        }

        //--------------------------事件-------------------

        private  void GamePlazaEvent_GamePlazaEvent_ShowOrHiddenButton(Boolean IfShow)
        {
            // Acts on both layouts whatever Start chose, so both roots must exist. The QR code is
            // visible exactly when the button rows are hidden.
            m_pcPuTongPanel.Find("Btn").gameObject.SetActive(IfShow);
            m_pcYueKaPanel.Find("Btn").gameObject.SetActive(IfShow);
            m_pcSharemQRCode.gameObject.SetActive(!IfShow);
        }

        private void OnClick_ExitRoonBtn()
        {
            // The room number is cleared only when the user is not already in plaza state; the
            // state is then set to plaza in either case.
            if (SelfGameUser.GameUserState != EUserState.eUserState_GamePlaza)
            {
                SelfGameUser.un32GameRoomNO = 0;
            }

            Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);

            TotalMJ_MainLogic.Instance.OnUIAsk_Exit();

            // Destroying the object runs OnDisable and OnDestroy, which remove the event listener.
            GameObject.Destroy(this.gameObject);

        }

        private void OnClick_ShayeBtn(string ShayeStr)
        {
            GamePlaza.Present.GamePlaza_Function.OpenSharePanel("jlmj_all");
        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// Set by whoever creates the panel before Start. CheckInitPanel and GetGameRoomRule return
        /// early when it is null.
        /// </summary>
        public TotalMJ_GameRoom CurGameRoom
        {
            get;
            set;
        }
        private void CheckInitPanel()
        {
            if (CurGameRoom == null)
            {
                return;
            }
            GetGameRoomRule();
            CheckInitScore();
            // IfInit is the next 1-based "ItemN" block to fill, so blocks are packed in seat order
            // without gaps, and after the loop IfInit - 1 is the number filled. Example: if only
            // seats 1 and 3 are occupied, they fill Item1 and Item2 and IfInit ends at 3.
            int IfInit = 1;
            for (UInt32 i = 0; i < (int)EGameConst_TotalMJ.eGameMaxUserCount_TotalMJ; i++)
            {
                TotalMJ_GameSeat TempGameSeat = CurGameRoom.GetGameSeatByID(i + 1);
                if (TempGameSeat == null)
                {
                    continue;
                }
                // The seat ID is made relative to the local user's seat for the room's player
                // count, and a result of 0 skips the seat.
                UInt32 VisuableSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, TempGameSeat.GameSeatID);
                if (VisuableSeatID != 0 && TempGameSeat != null)
                {
                    if (TempGameSeat.GameUser != null || TempGameSeat.LastGameUser != null)
                    {
                        Transform GameSeatTrans = m_pcTempTra.Find("Item" + IfInit);
                        if (null == GameSeatTrans)
                        {
                            Debug.Log("null == pcItemTrans");
                            // A missing block is skipped without advancing IfInit, so the next
                            // seat tries the same block name.
                            continue;
                        }

                        // Falls back to LastGameUser when the seat has no current user.
                        Common_User TempGameUser = TempGameSeat.GameUser;
                        if (TempGameUser == null)
                        {
                            TempGameUser = TempGameSeat.LastGameUser;
                        }
                        //头像
                        if (TempGameUser.GameUserHaed == null)
                        {
                            // Uses the cached sprite first. Otherwise it downloads the avatar in a
                            // coroutine when the URL is not null, empty or the literal two-quote
                            // string, and falls back to the default plaza head image.
                            if (TempGameUser.HeaderIconURL != "\"\"" && TempGameUser.HeaderIconURL != "" && TempGameUser.HeaderIconURL != null)
                            {
                                StartCoroutine(Common_Function.SetHeadImage(TempGameUser.HeaderIconURL, GameSeatTrans.Find("Head").GetComponent<Image>(), TempGameUser));
                            }
                            else
                            {
                                GameSeatTrans.Find("Head").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                            }
                        }
                        else
                        {
                            GameSeatTrans.Find("Head").GetComponent<Image>().sprite = TempGameUser.GameUserHaed;
                        }
                        GameSeatTrans.Find("NameText").GetComponent<Text>().text = TempGameUser.NickName;
                        if (TempGameUser.GameUserID == 0) Debug.Log("LumpSumPanel: " + (i + 1) + "位的UserID：为了0");
                        GameSeatTrans.Find("IDText").GetComponent<Text>().text = "ID:" + TempGameUser.GameUserID;
                        if (CurGameRoom.OwnerUserID == TempGameUser.GameUserID)
                        {
                            GameSeatTrans.Find("FangZhuImage").gameObject.SetActive(true);
                        }
                        else
                        {
                            GameSeatTrans.Find("FangZhuImage").gameObject.SetActive(false);
                        }

                        // Shows the sum of the two win counters un32ZiMoHuTims and un32HuPaoTimes.
                        GameSeatTrans.Find("HuPai").GetComponent<Text>().text = "胡牌：" + (TempGameSeat.GameSeatlumpSunRecord.un32ZiMoHuTims + TempGameSeat.GameSeatlumpSunRecord.un32HuPaoTimes).ToString();
                        GameSeatTrans.Find("DianPao").GetComponent<Text>().text = "点炮：" + TempGameSeat.GameSeatlumpSunRecord.un32DianPaoTimes;
                        // Checks the room held by TotalMJ_MainLogic, not CurGameRoom. Only play
                        // way 9 shows the MoBao and Lianzhuang counters; any other play way hides
                        // them.
                        if (TotalMJ_MainLogic.Instance.CurGameRoom != null && TotalMJ_MainLogic.Instance.CurGameRoom.GamePlayWayID == 9)
                        {
                            GameSeatTrans.Find("MoBao").GetComponent<Text>().text = "摸宝：" + TempGameSeat.GameSeatlumpSunRecord.un32MoBaoTimes.ToString();
                            GameSeatTrans.Find("Lianzhuang").GetComponent<Text>().text = "连庄：" + TempGameSeat.GameSeatlumpSunRecord.un32LianZhuangTimes.ToString();
                        }
                        else
                        {
                            GameSeatTrans.Find("MoBao").gameObject.SetActive(false);
                            GameSeatTrans.Find("Lianzhuang").gameObject.SetActive(false);
                        }

                        GameSeatTrans.Find("ZongFenText").GetComponent<Text>().text = TempGameSeat.GameSeatlumpSunRecord.n32ScoreChanged.ToString();

                        // The array is sorted ascending, so [3] is the highest total and [0] the
                        // lowest, and ties flag every matching seat. Example: totals 10, -5, -5, 0
                        // sort to -5, -5, 0, 10, so the seat with 10 gets YingJiaImage and both -5
                        // seats get ShuJiaImge.
                        if(ScoreChangedList[3] == TempGameSeat.GameSeatlumpSunRecord.n32ScoreChanged)
                        {
                            GameSeatTrans.Find("YingJiaImage").gameObject.SetActive(true);
                        }
                        else{
                            GameSeatTrans.Find("YingJiaImage").gameObject.SetActive(false);
                        }
                        if (ScoreChangedList[0] == TempGameSeat.GameSeatlumpSunRecord.n32ScoreChanged)
                        {
                            GameSeatTrans.Find("ShuJiaImge").gameObject.SetActive(true);
                        }
                        else
                        {
                            GameSeatTrans.Find("ShuJiaImge").gameObject.SetActive(false);
                        }
                        ++IfInit;
                    }
                }
            }
            // Hides the blocks from IfInit up to the maximum seat count, e.g. Item3 and Item4 when
            // two seats were filled.
            for (int i = IfInit; i <= (int)EGameConst_TotalMJ.eGameMaxUserCount_TotalMJ; i++)
            {
                Transform GameSeatTrans = m_pcTempTra.Find("Item" + i);
                if (null == GameSeatTrans)
                {
                    continue;
                }
                GameSeatTrans.gameObject.SetActive(false);
            }
            // With two blocks, Item1 and Item2 keep their x and move to y = 0. With three, Item1
            // moves to x = 0 and keeps its y, while Item2 goes to (415, -194) and Item3 to (-415,
            // -194). Any other count keeps the positions from the layout.
            if (IfInit - 1 == 2)
            {
                Vector3 v3 = Vector3.zero;
                Transform pcFirstRowTrans = m_pcTempTra.Find("Item" + 1);
                v3 = pcFirstRowTrans.GetComponent<RectTransform>().localPosition;
                v3.y = 0f;
                pcFirstRowTrans.GetComponent<RectTransform>().localPosition = v3;
                Transform pcSecondRowTrans = m_pcTempTra.Find("Item" + 2);
                v3 = pcSecondRowTrans.GetComponent<RectTransform>().localPosition;
                v3.y = 0f;
                pcSecondRowTrans.GetComponent<RectTransform>().localPosition = v3;
            }
            else if (IfInit - 1 == 3)
            {
                Vector3 v3 = Vector3.zero;
                Transform pcFirstRowTrans = m_pcTempTra.Find("Item" + 1);
                v3 = pcFirstRowTrans.GetComponent<RectTransform>().localPosition;
                v3.x = 0f;
                pcFirstRowTrans.GetComponent<RectTransform>().localPosition = v3;
                Transform pcSecondRowTrans = m_pcTempTra.Find("Item" + 2);
                v3 = pcSecondRowTrans.GetComponent<RectTransform>().localPosition;
                v3.x = 415f;
                v3.y = -194f;
                pcSecondRowTrans.GetComponent<RectTransform>().localPosition = v3;
                Transform pcThirdRowTrans = m_pcTempTra.Find("Item" + 3);
                v3 = pcThirdRowTrans.GetComponent<RectTransform>().localPosition;
                v3.x = -415;
                v3.y = -194f;
                pcThirdRowTrans.GetComponent<RectTransform>().localPosition = v3;
            }
        }

        /// <summary>
        /// Copies each occupied seat's total into slot i, for seat ID i + 1, then bubble-sorts the
        /// array ascending. Each pass moves the largest remaining value to the end. After the sort,
        /// slots no longer match seats, so callers rely only on the order of values.
        /// </summary>
        private void CheckInitScore()
        {
            for (UInt32 i = 0; i < (int)EGameConst_TotalMJ.eGameMaxUserCount_TotalMJ; i++)
            {
                TotalMJ_GameSeat TempGameSeat = CurGameRoom.GetGameSeatByID(i + 1);
                if (TempGameSeat != null)
                {
                    if (TempGameSeat.GameUser != null || TempGameSeat.LastGameUser != null)
                    {
                        ScoreChangedList[(Int32)i] = TempGameSeat.GameSeatlumpSunRecord.n32ScoreChanged;
                    }
                }
            }
            int temp = 0;
            for (int i = 0; i < ScoreChangedList.Length; i++)
            {
                for (int j = 0; j < ScoreChangedList.Length - i - 1; j++)
                {
                    if (ScoreChangedList[j] > ScoreChangedList[j + 1])
                    {
                        temp = ScoreChangedList[j];
                        ScoreChangedList[j] = ScoreChangedList[j + 1];
                        ScoreChangedList[j + 1] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when GamePlaza_MainLogic has no instance, even though the user itself comes
        /// from Common_MainLogic.
        /// </summary>
        public Common_User SelfGameUser
        {
            get
            {
                if (null == GamePlaza.Logic.GamePlaza_MainLogic.Instance)
                {
                    return null;
                }

                return Common_MainLogic.SelfUser;
            }
        }

        private void GetGameRoomRule()
        {
            if (CurGameRoom == null)
            {
                return;
            }
            bool IfNeedJoin = false;
            // Rooms of any kind other than eRoomKindID_Gold pass true as IfNeedJoin to the rule
            // formatter.
            if (CurGameRoom.m_eRoomKindID != ERoomKindID.eRoomKindID_Gold)
            {
                IfNeedJoin = true;
                
            }

            Dictionary<string, string> DataDictionary = GamePlaza.Present.GamePlaza_Function.GameRuleToText(CurGameRoom.GameKindRule.eGameKindID, CurGameRoom.GameKindRule,IfNeedJoin);
            // The dictionary must contain the "m_sGameRule" key, or the indexer throws
            // KeyNotFoundException. Newlines are stripped so the rule shows on a single line.
            m_sGameRule = DataDictionary["m_sGameRule"];
            m_pcRoomRuleText.text = m_sGameRule.Replace("\n", "");
        }
    }
}
