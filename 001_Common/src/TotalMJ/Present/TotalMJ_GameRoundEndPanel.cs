/*
 * Builds and runs the end-of-round result panel for a mahjong room. The caller first assigns
 * CurGameRoom, SelfGameSeat, BaoPaiInfo and n32Difen. Start then fills player names, runs
 * InitXiangQingPanel to sum each seat's account records into per-category arrays, and calls
 * CheckInitPanel. CheckInitPanel picks the XLXZ or TotalMJ child layout by play-way ID, gives each
 * occupied seat an Item slot, and writes hand-type text, score totals and tile rows. Gold rooms
 * use gold changes and run a 30-second countdown that destroys the panel; other rooms use score
 * changes. Two game events are listened to from Start until disable or destroy.
 */
using Common.Logic;
using Common.Present;
using Framework;
using GamePlaza.Logic;
using GamePlaza.Present;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using TotalMJ.Logic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TotalMJ.Present
{
    /// <summary>
    /// CurGameRoom, SelfGameSeat and BaoPaiInfo must be assigned before Unity calls Start. Start
    /// and CheckInitPanel dereference them without a null check on most paths, and Awake runs too
    /// early to see them.
    /// </summary>
    public class TotalMJ_GameRoundEndPanel : MonoBehaviour
    {
        private Button m_pcCloseBtn;

        private TotalMJ_GameRoom pcCurGameRoom;

        private Button m_pcHuanZhuoBtn;

        private Button m_pcFenXiangBtn;

        private Button m_pcReturnHallBtn;

        private Text m_pcTimeTxt;

        /// <summary>
        /// Detail panel holding the four name headers and a scroll content. Start hides it and
        /// OnClick_XiangQingBtn toggles it, with bIfPanelActive mirroring its visibility.
        /// </summary>
        private Image m_pcXiangQingPanel;

        /// <summary>
        /// Starts false, which matches Start hiding the detail panel, so the first toggle shows it.
        /// </summary>
        private bool bIfPanelActive;

        private Text m_pcPlayer1Name1;

        private Text m_pcPlayer1Name2;

        private Text m_pcPlayer1Name3;

        private Text m_pcPlayer1Name4;

        private GameObject m_XianqingTiao;

        private Transform m_TempXiangQingTiao;

        /// <summary>
        /// Scroll content inside the detail panel; InitXiangQingPanel sets its size directly.
        /// </summary>
        private Transform m_Content;

        /// <summary>
        /// Tile prefab that Create2DMJ uses for direction 1, which RefreshMJList passes only for
        /// tiles still in hand. m_MJObj_2 covers melds, kongs and the winning tile.
        /// </summary>
        private GameObject m_MJObj_1;

        private GameObject m_MJObj_2;

        /// <summary>
        /// Per-seat kong totals indexed by GameSeatID - 1, so seat IDs 1 to 4 fill indexes 0 to 3.
        /// Both kong records and ChaDan records add here.
        /// </summary>
        private long[] GangPaiFenList;

        /// <summary>
        /// Per-seat winning totals; point-pao wins and self-drawn wins both add here, in gold or
        /// score depending on room kind.
        /// </summary>
        private long[] HuPaiFenList;

        /// <summary>
        /// Per-seat MaoYan total. The TotalMJ hand-type text lists it only when it is not zero, and
        /// a negative total is shown with its sign.
        /// </summary>
        private long[] MaoYanList;

        /// <summary>
        /// Per-seat GangShangJieHua total, appended to the hand-type text only when it is not zero.
        /// </summary>
        private long[] GangShangJieHuaList;

        /// <summary>
        /// Per-seat PiaoFen total, appended to the hand-type text only when it is not zero.
        /// </summary>
        private long[] PiaoFenList;

        /// <summary>
        /// Number of hu records per seat whose user ID still matches that seat's current or last
        /// user; the XLXZ layout shows it as the win count.
        /// </summary>
        private int[] HupaiTimesList;

        private Sprite HuangDiImage;

        /// <summary>
        /// Holder for the bao tile image and its two view markers. CheckInitPanel hides the whole
        /// holder when the bao card ID is 0.
        /// </summary>
        private Transform m_pcBaoPaiTra;

        private MJInfo_TotalMJ m_pcBaoPaiInfo;

        /// <summary>
        /// Guard that keeps listener add and remove paired. Add is a no-op while it is true and
        /// remove is a no-op while it is false.
        /// </summary>
        private bool m_bIfListenerAdd;

        /// <summary>
        /// QR code image that the show/hide event displays only while the button bar is hidden.
        /// </summary>
        private Image m_pcSharemQRCode;

        /// <summary>
        /// Reused for each GangShangJieHua slot, so after InitGangShangJieHuaMJ it refers to the
        /// last slot filled.
        /// </summary>
        private Transform m_pcGangShangJieHuaMJ;

        /// <summary>
        /// Name of the active layout root and the prefix of every Item path, such as XLXZ/Item1.
        /// Start sets XLXZ for play ways up to 2 and TotalMJ otherwise, and CheckInitPanel also
        /// branches its layout on it.
        /// </summary>
        private string mPlayWayIDObj;

        /// <summary>
        /// Base score used as the divisor for the multiplier labels. At its default of 0 those
        /// labels are hidden.
        /// </summary>
        private int m_pcn32Difen;

        private string PaiXing;

        private string FanShu;

        private string Gold;

        /// <summary>
        /// Seconds left on the gold-room countdown. It is set to 30 only in gold rooms, before the
        /// coroutine starts.
        /// </summary>
        private int daojishiTime;

        /// <summary>
        /// Own seat. CheckInitPanel reads its current or last user for XLXZ slot choice and its
        /// IfTingPai for the bao-tile markers.
        /// </summary>
        private TotalMJ_GameSeat m_SelfGameSeat;

        /// <summary>
        /// 底分
        /// </summary>
        public int n32Difen
        {
            get
            {
                return this.m_pcn32Difen;
            }
            set
            {
                this.m_pcn32Difen = value;
            }
        }

        /// <summary>
        /// 保牌信息
        /// </summary>
        public MJInfo_TotalMJ BaoPaiInfo
        {
            get
            {
                return this.m_pcBaoPaiInfo;
            }
            set
            {
                this.m_pcBaoPaiInfo = value;
            }
        }

        /// <summary>
        /// Caches child references by fixed hierarchy paths, loads prefabs, and allocates the
        /// per-seat arrays. Unity calls it on instantiation, before the caller can set the room, so
        /// nothing here may read CurGameRoom.
        /// </summary>
        private void Awake()
        {
            // Each path must match the prefab hierarchy. Find returns null for a missing child,
            // and calling GetComponent on it throws.
            this.m_pcHuanZhuoBtn = base.transform.Find("Btn/HuanzhuoBtn").GetComponent<Button>();
            this.m_pcFenXiangBtn = base.transform.Find("Btn/Fenxiang").GetComponent<Button>();
            this.m_pcReturnHallBtn = base.transform.Find("Btn/ReturnHallBtn").GetComponent<Button>();
            this.m_pcXiangQingPanel = base.transform.Find("XiangQingPanel").GetComponent<Image>();
            this.m_pcSharemQRCode = base.transform.Find("QRCode").GetComponent<Image>();
            this.m_pcTimeTxt = base.transform.Find("Time").GetComponent<Text>();
            this.m_pcCloseBtn = base.transform.Find("ClostBtn").GetComponent<Button>();

            // Header names sit under the detail panel, so these lookups start from that panel
            // rather than from the root.
            this.m_pcPlayer1Name1 = this.m_pcXiangQingPanel.transform.Find("Head/Player1Name1").GetComponent<Text>();
            this.m_pcPlayer1Name2 = this.m_pcXiangQingPanel.transform.Find("Head/Player1Name2").GetComponent<Text>();
            this.m_pcPlayer1Name3 = this.m_pcXiangQingPanel.transform.Find("Head/Player1Name3").GetComponent<Text>();
            this.m_pcPlayer1Name4 = this.m_pcXiangQingPanel.transform.Find("Head/Player1Name4").GetComponent<Text>();
            this.m_Content = this.m_pcXiangQingPanel.transform.Find("View/Scroll View/Viewport/Content").GetComponent<Transform>();

            this.m_pcBaoPaiTra = base.transform.Find("BaoPai");

            // Both tile prefabs are loaded once here, and Create2DMJ instantiates a copy per tile.
            this.m_MJObj_1 =
                (Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_2DMJ_1_1.prefab") as GameObject);
            this.m_MJObj_2 =
                (Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_2DMJ_1_2.prefab") as GameObject);

            // Four slots, one per seat. Every later index is GameSeatID - 1, so only seat IDs 1 to
            // 4 map into these arrays.
            this.GangPaiFenList = new long[4];
            this.HuPaiFenList = new long[4];

            this.HupaiTimesList = new int[4];

            this.MaoYanList = new long[4];
            this.GangShangJieHuaList = new long[4];
            this.PiaoFenList = new long[4];

            // Loaded once from the TotalMJ asset bundle alongside the tile prefabs.
            this.HuangDiImage = Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "HuangDi.png", null);

            // Builds a 512 by 512 QR sprite from a share address carrying the own user ID and the
            // application identifier.
            m_pcSharemQRCode.sprite = Framework_CUtils.CreateQRCode("https://share.game.example/?id=" + Common_MainLogic.SelfUser.GameUserID + "&from=totalmj_round&package=" + Application.identifier, 512, 512, null);

            // Closes the plaza user-info window when it exists and is in the active status. The
            // existence check comes first, so a missing window is never queried for status.
            if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_UserInfo))
            {
                if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_UserInfo).m_eStatus == EWindowStatus.eWindowStatus_Active)
                {
                    Common_UIMgr.Instance.CloseWindow(EWindowType.EGamePlaza_GamePlaza_UserInfo);
                }
            }
        }

        /// <summary>
        /// Order matters here: mPlayWayIDObj must be set before CheckInitPanel builds Item paths,
        /// and InitXiangQingPanel must fill the per-seat arrays before CheckInitPanel reads them.
        /// </summary>
        private void Start()
        {
            // The share button is hidden when IfWeiXinInstalled returns false; otherwise it keeps
            // its prefab state.
            if (!GameFramework_ECCMgr.IfWeiXinInstalled())
            {
                this.m_pcFenXiangBtn.gameObject.SetActive(false);
            }
            // Listeners are registered in Start, not in OnEnable, so disabling and re-enabling the
            // panel leaves them removed.
            this.CheckAddGameEventListener();
            // Play ways up to 2 use the XLXZ root. A null room falls to TotalMJ here, but the name
            // lookups below still dereference the room.
            if (this.CurGameRoom != null && CurGameRoom.GamePlayWayID <= 2)
            {
                this.mPlayWayIDObj = "XLXZ";
            }
            else
            {
                this.mPlayWayIDObj = "TotalMJ";
            }

            this.m_pcXiangQingPanel.gameObject.SetActive(false);

            // Each button wraps a private handler; the listeners stay for the panel's lifetime
            // because nothing here removes them.
            this.m_pcHuanZhuoBtn.onClick.AddListener(delegate ()
            {
                this.OnClick_HuanZhuoBtn();
            });

            this.m_pcFenXiangBtn.onClick.AddListener(delegate ()
            {
                this.OnClick_FengXianngBtn("吃着火锅唱着歌，牌就胡了");
            });

            this.m_pcReturnHallBtn.onClick.AddListener(delegate ()
            {
                this.OnClick_ReturnHallBtn();
            });

            // Row prefab loaded from the TotalMJ bundle while the detail panel is set up.
            this.m_XianqingTiao = (Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_XiangQingTiao.prefab") as GameObject);
            // Each of the four headers prefers the seat's current user and falls back to
            // LastGameUser, so a player who has left still shows. A seat with neither keeps the
            // prefab text.
            Common_User common_User = null;
            common_User = this.CurGameRoom.GetGameSeatByID(1u).GameUser;
            if (common_User == null)
            {
                common_User = this.CurGameRoom.GetGameSeatByID(1u).LastGameUser;
            }
            if (common_User != null)
            {
                this.m_pcPlayer1Name1.text = common_User.NickName.ToString();
            }


            common_User = null;
            common_User = this.CurGameRoom.GetGameSeatByID(2u).GameUser;
            if (common_User == null)
            {
                common_User = this.CurGameRoom.GetGameSeatByID(2u).LastGameUser;
            }
            if (common_User != null)
            {
                this.m_pcPlayer1Name2.text = common_User.NickName.ToString();
            }


            common_User = null;
            common_User = this.CurGameRoom.GetGameSeatByID(3u).GameUser;
            if (common_User == null)
            {
                common_User = this.CurGameRoom.GetGameSeatByID(3u).LastGameUser;
            }
            if (common_User != null)
            {
                this.m_pcPlayer1Name3.text = common_User.NickName.ToString();
            }


            common_User = null;
            common_User = this.CurGameRoom.GetGameSeatByID(4u).GameUser;
            if (common_User == null)
            {
                common_User = this.CurGameRoom.GetGameSeatByID(4u).LastGameUser;
            }
            if (common_User != null)
            {
                this.m_pcPlayer1Name4.text = common_User.NickName.ToString();
            }

            // Fills HupaiTimesList and the category arrays that CheckInitPanel reads. Those arrays
            // are never reset, so this must run exactly once per panel.
            this.InitXiangQingPanel(this.CurGameRoom.RoomKindID);

            // Shows one GangShangJieHua tile per entry in the room's list, if there are any.
            this.InitGangShangJieHuaMJ();

            this.m_pcCloseBtn.onClick.AddListener(delegate ()
            {
                this.OnClick_CloseBtn();
            });

            // Gold rooms get the return button and a visible countdown. Other kinds hide both and
            // never start the coroutine.
            if (CurGameRoom != null)
            {
                if (CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Gold)
                {
                    this.m_pcReturnHallBtn.gameObject.SetActive(true);
                    this.m_pcTimeTxt.gameObject.SetActive(true);
                    // Starting at 30, the first tick shows 29, and the panel is destroyed when the
                    // count reaches 0, about 30 seconds after Start.
                    daojishiTime = 30;

                    StartCoroutine(daojishi());
                }
                else
                {
                    this.m_pcReturnHallBtn.gameObject.SetActive(false);
                    this.m_pcTimeTxt.gameObject.SetActive(false);
                }
            }

            // Runs after InitXiangQingPanel so that slot placement, hand-type text and totals see
            // filled arrays.
            this.CheckInitPanel();
            // Competition review overrides what CheckInitPanel set: no table change or next round,
            // only the return button. A running countdown keeps ticking with its text hidden and
            // still destroys the panel.
            if (Common_MainLogic.SelfUser.GameUserState == EUserState.eUserState_CompetitionReview)
            {
                this.m_pcHuanZhuoBtn.gameObject.SetActive(false);
                base.transform.Find("Btn/NextGameRoundBtn").gameObject.SetActive(false);
                this.m_pcReturnHallBtn.gameObject.SetActive(true);
                this.m_pcTimeTxt.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Ticks once per second, writes the remaining count, and destroys the panel at 0. Destroy
        /// takes effect at the end of the frame, which also stops this coroutine while it waits on
        /// its next second.
        /// </summary>
        IEnumerator daojishi()
        {
            while (daojishiTime >= 0)
            {
                // Waits before decrementing, so the text keeps its prefab value for the first
                // second.
                yield return new WaitForSeconds(1);

                daojishiTime--;
                m_pcTimeTxt.text = daojishiTime.ToString();

                if (daojishiTime == 0)
                {
                    Destroy(this.transform.gameObject);
                }
            }
        }

        /// <summary>
        /// Destroying the object triggers OnDisable and OnDestroy, which remove the listeners and
        /// broadcast false.
        /// </summary>
        private void OnClick_CloseBtn()
        {
            Destroy(base.transform.gameObject);
        }

        /// <summary>
        /// Fills head images into Item1, Item2 and so on under the active root, in seat order,
        /// packing occupied seats. num advances only when a seat has a current or last user; for
        /// example, with seats 1 and 3 occupied, seat 1 goes to Item1 and seat 3 to Item2. A cached
        /// GameUserHaed sprite is used first, then a URL load, then the default head sprite.
        /// </summary>
        private void ChangeHeaderIconImg()
        {
            uint num = 1u;
            for (uint un32SeatIdx = 0u; un32SeatIdx < 4u; un32SeatIdx += 1u)
            {
                TotalMJ_GameSeat gameSeatByID = null;
                gameSeatByID = this.CurGameRoom.GetGameSeatByID(un32SeatIdx + 1u);
                // The current user takes priority. The last user is used only when the seat is
                // empty now, and a seat with neither is skipped without using a slot.
                if (gameSeatByID.GameUser == null)
                {
                    if (gameSeatByID.LastGameUser != null)
                    {
                        if (gameSeatByID.LastGameUser.GameUserHaed == null)
                        {
                            // Null, empty, or a value of just two double-quote characters counts
                            // as no URL and gets the default head sprite.
                            if (gameSeatByID.LastGameUser.HeaderIconURL != "\"\"" && gameSeatByID.LastGameUser.HeaderIconURL != "" && gameSeatByID.LastGameUser.HeaderIconURL != null)
                            {
                                // The download runs as a coroutine on this panel, so destroying
                                // the panel stops a load that has not finished.
                                base.StartCoroutine(Common_Function.SetHeadImage(gameSeatByID.LastGameUser.HeaderIconURL, base.transform.Find(this.mPlayWayIDObj + "/Item" + num.ToString()).Find("PlayerBtn/Image").GetComponent<Image>(), gameSeatByID.LastGameUser));
                            }
                            else
                            {
                                base.transform.Find(this.mPlayWayIDObj + "/Item" + num.ToString()).transform.Find("PlayerBtn/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0.png", null);
                            }
                        }
                        else
                        {
                            base.transform.Find(this.mPlayWayIDObj + "/Item" + num.ToString()).transform.Find("PlayerBtn/Image").GetComponent<Image>().sprite = gameSeatByID.LastGameUser.GameUserHaed;
                        }
                        num += 1u;
                    }
                }
                else
                {
                    if (gameSeatByID.GameUser.GameUserHaed == null)
                    {
                        if (gameSeatByID.GameUser.HeaderIconURL != "\"\"" && gameSeatByID.GameUser.HeaderIconURL != "" && gameSeatByID.GameUser.HeaderIconURL != null)
                        {
                            base.StartCoroutine(Common_Function.SetHeadImage(gameSeatByID.GameUser.HeaderIconURL, base.transform.Find(this.mPlayWayIDObj + "/Item" + num.ToString() + "/PlayerBtn/Image").GetComponent<Image>(), gameSeatByID.GameUser));
                        }
                        else
                        {
                            base.transform.Find(this.mPlayWayIDObj + "/Item" + num.ToString()).transform.Find("PlayerBtn/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0.png", null);
                        }
                    }
                    else
                    {
                        base.transform.Find(this.mPlayWayIDObj + "/Item" + num.ToString()).transform.Find("PlayerBtn/Image").GetComponent<Image>().sprite = gameSeatByID.GameUser.GameUserHaed;
                    }
                    num += 1u;
                }
            }
        }

        void Update()
        {
        }
        /// <summary>
        /// Broadcasts true each time the panel becomes active, and OnDestroy broadcasts false.
        /// Unity calls this after Awake but before Start, so no room data has been applied yet.
        /// </summary>
        void OnEnable()
        {
            Common_GameEvent.BroadCast(EGameEvent.EGameEvent_TotalMJ_GameRoundEndPanelEnabled, new BoolData(true));
        }

        /// <summary>
        /// 组件对象被禁用的时候
        /// </summary>
        void OnDisable()
        {
            // Removal is guarded by the flag, so the second call from OnDestroy after a disable
            // does nothing.
            this.CheckRemoveGameEventListener();
        }

        /// <summary>
        /// 组件对象被销毁时调用
        /// 在组件声明周期的最后一个调用
        /// </summary>
        void OnDestroy()
        {
            //移除事件监听
            this.CheckRemoveGameEventListener();

            // Pairs with the true broadcast in OnEnable; this one fires once, when the panel is
            // destroyed.
            Common_GameEvent.BroadCast(EGameEvent.EGameEvent_TotalMJ_GameRoundEndPanelEnabled, new BoolData(false));
        }

        /// <summary>
        /// Adds both handlers at most once. The flag turns repeat calls into no-ops, so a handler
        /// is never registered twice.
        /// </summary>
        private void CheckAddGameEventListener()
        {
            if (this.m_bIfListenerAdd == true)
            {
                return;
            }

            CGameEvent.AddListener<uint>(EGameEvent.EGameEvent_GameUserLeaveGameRoom,
                OnGameEvent_GameUserLeaveGameRoom);

            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_ShowOrHiddenButton,
                GamePlazaEvent_GamePlazaEvent_ShowOrHiddenButton);

            this.m_bIfListenerAdd = true;
        }

        /// <summary>
        /// Removes both handlers and clears the flag, so a later CheckAddGameEventListener can add
        /// them again.
        /// </summary>
        private void CheckRemoveGameEventListener()
        {
            if (this.m_bIfListenerAdd == false)
            {
                return;
            }

            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_ShowOrHiddenButton,
                GamePlazaEvent_GamePlazaEvent_ShowOrHiddenButton);

            CGameEvent.RemoveListener<uint>(EGameEvent.EGameEvent_GameUserLeaveGameRoom,
                OnGameEvent_GameUserLeaveGameRoom);

            this.m_bIfListenerAdd = false;
        }

        /// <summary>
        /// When a user leaves a gold room, or when no room is set, the next-round button is hidden.
        /// In other room kinds it is left as it is.
        /// </summary>
        private void OnGameEvent_GameUserLeaveGameRoom(uint n32GameSeatID)
        {
            if (this.CurGameRoom == null || this.CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Gold)
            {
                base.transform.Find("Btn/NextGameRoundBtn").gameObject.SetActive(false);
            } 
        }

        /// <summary>
        /// true shows the button bar, close button and countdown text and hides the QR code; false
        /// does the reverse. Exactly one of the QR code and the buttons is visible.
        /// </summary>
        private void GamePlazaEvent_GamePlazaEvent_ShowOrHiddenButton(bool IfShow)
        {
            base.transform.Find("Btn").gameObject.SetActive(IfShow);
            this.m_pcCloseBtn.gameObject.SetActive(IfShow);
            this.m_pcSharemQRCode.gameObject.SetActive(!IfShow);
            this.m_pcTimeTxt.gameObject.SetActive(IfShow);
        }

        /// <summary>
        /// Flips the detail panel and its flag together. The inner check in the else branch always
        /// holds there, so it acts as a plain else.
        /// </summary>
        private void OnClick_XiangQingBtn()
        {
            if (!this.bIfPanelActive)
            {
                this.m_pcXiangQingPanel.gameObject.SetActive(true);
                this.bIfPanelActive = true;
            }
            else
            {
                if (this.bIfPanelActive)
                {
                    this.m_pcXiangQingPanel.gameObject.SetActive(false);
                    this.bIfPanelActive = false;
                }
            }
        }
        /// <summary>
        /// Returns null when the winning card's sprite name is Dragon_Blank; otherwise it returns
        /// the cached sprite for that card ID.
        /// </summary>
        private Sprite Get2DMJSprite(SGameAccountRecord_TotalMJ pcRecord)
        {
            if (Function_TotalMJ.GetMJSpriteNameByCardID(pcRecord.bMJHuPaiCardID).Equals("Dragon_Blank"))
            {
                return null;
            }
            return TotalMJ_MJPai.s_pcMJSpriteDic[pcRecord.bMJHuPaiCardID];
        }


        /// <summary>
        /// Makes two passes over the room records and adds into the per-seat arrays allocated in
        /// Awake. Gold rooms add n64GoldChanged and all other kinds add n32ScoreChanged.
        /// </summary>
        private void InitXiangQingPanel(ERoomKindID m_eRoomKindID)
        {
            new Dictionary<uint, Transform>();
            int num = 0;
            // First pass, win counts. A seat that cannot be found ends the whole method, so the
            // remaining hu records and the account pass below are skipped.
            for (int i = 0; i < this.CurGameRoom.HuPaiRecordList.Count; i++)
            {
                TotalMJ_GameSeat gameSeatByID = this.CurGameRoom.GetGameSeatByID(this.CurGameRoom.HuPaiRecordList[i].un32HuPaiGameSeatID);
                if (gameSeatByID == null)
                {
                    return;
                }
                Common_User common_User = gameSeatByID.GameUser;
                if (common_User == null)
                {
                    common_User = gameSeatByID.LastGameUser;
                }
                // A hu record counts only when its user ID equals the seat's current user, or the
                // last user if the seat is empty. For example, two matching records for seat 3
                // give HupaiTimesList[2] = 2.
                if (common_User.GameUserID == this.CurGameRoom.HuPaiRecordList[i].un32HuPaiGameUserID)
                {
                    this.HupaiTimesList[(int)(gameSeatByID.GameSeatID - 1u)]++;
                }
            }


            // Second pass, one account record at a time, routed by category into the per-seat
            // arrays.
            for (int i = 0; i < this.CurGameRoom.GameAccountRecordList.Count; i++)
            {
                SGameAccountRecord_TotalMJ sGameAccountRecord_TotalMJ = this.CurGameRoom.GameAccountRecordList[i];
                TotalMJ_GameSeat gameSeatByID2 = this.CurGameRoom.GetGameSeatByID(sGameAccountRecord_TotalMJ.un32GameSeatID);
                if (gameSeatByID2 == null)
                {
                    return;
                }
                Common_User gameUser = gameSeatByID2.GameUser;
                if (gameUser == null)
                {
                    gameUser = gameSeatByID2.LastGameUser;
                }

                // DianPaoHu and ZhiMoHu go to HuPaiFenList, GangMJPai and ChaDan go to
                // GangPaiFenList, and MaoYan, GangShangJieHua and PiaoFen each have their own
                // array. Other categories add nothing here. Example in a score room: seat 2 with
                // DianPaoHu +8 and ZhiMoHu +12 ends with HuPaiFenList[1] = 20.
                switch (sGameAccountRecord_TotalMJ.eGameAccountCate)
                {
                    case EGameAccountCate_TotalMJ.eGameAccountCate_DianPaoHu:
                        {
                            if (m_eRoomKindID == ERoomKindID.eRoomKindID_Gold)
                            {
                                // Writing the sum as value plus current entry is the same as +=;
                                // the entry only grows by this record's change.
                                HuPaiFenList[gameSeatByID2.GameSeatID - 1] = sGameAccountRecord_TotalMJ.n64GoldChanged + HuPaiFenList[gameSeatByID2.GameSeatID - 1];
                            }
                            else
                            {
                                HuPaiFenList[gameSeatByID2.GameSeatID - 1] = sGameAccountRecord_TotalMJ.n32ScoreChanged + HuPaiFenList[gameSeatByID2.GameSeatID - 1];
                            }                                                                                                                
                        }
                        break;
                    case EGameAccountCate_TotalMJ.eGameAccountCate_GangMJPai:
                        {
                            if (m_eRoomKindID == ERoomKindID.eRoomKindID_Gold)
                            {
                                GangPaiFenList[gameSeatByID2.GameSeatID - 1] += sGameAccountRecord_TotalMJ.n64GoldChanged;
                            }
                            else
                            {
                                GangPaiFenList[gameSeatByID2.GameSeatID - 1] += sGameAccountRecord_TotalMJ.n32ScoreChanged;
                            } 
                        }
                        break;
                    case EGameAccountCate_TotalMJ.eGameAccountCate_ZhiMoHu:
                        {
                            if (m_eRoomKindID == ERoomKindID.eRoomKindID_Gold)
                            {
                                HuPaiFenList[gameSeatByID2.GameSeatID - 1] += sGameAccountRecord_TotalMJ.n64GoldChanged;
                            }
                            else
                            {
                                HuPaiFenList[gameSeatByID2.GameSeatID - 1] += sGameAccountRecord_TotalMJ.n32ScoreChanged;
                            }
                        }
                        break;
                    case EGameAccountCate_TotalMJ.eGameAccountCate_ChaDan:
                        {
                            if (m_eRoomKindID == ERoomKindID.eRoomKindID_Gold)
                            {
                                GangPaiFenList[gameSeatByID2.GameSeatID - 1] += sGameAccountRecord_TotalMJ.n64GoldChanged;
                            }
                            else
                            {
                                GangPaiFenList[gameSeatByID2.GameSeatID - 1] += sGameAccountRecord_TotalMJ.n32ScoreChanged;
                            } 
                        }
                        break;
                    case EGameAccountCate_TotalMJ.eGameAccountCate_MaoYan:
                        {
                            if (m_eRoomKindID == ERoomKindID.eRoomKindID_Gold)
                            {
                                this.MaoYanList[gameSeatByID2.GameSeatID - 1] = sGameAccountRecord_TotalMJ.n64GoldChanged + MaoYanList[gameSeatByID2.GameSeatID - 1];
                            }
                            else
                            {
                                this.MaoYanList[gameSeatByID2.GameSeatID - 1] = sGameAccountRecord_TotalMJ.n32ScoreChanged + MaoYanList[gameSeatByID2.GameSeatID - 1];
                            } 

                        }
                        break;
                    case EGameAccountCate_TotalMJ.eGameAccountCate_GangShangJieHua:
                        {
                            if (m_eRoomKindID == ERoomKindID.eRoomKindID_Gold)
                            {
                                this.GangShangJieHuaList[gameSeatByID2.GameSeatID - 1] = sGameAccountRecord_TotalMJ.n64GoldChanged + GangShangJieHuaList[gameSeatByID2.GameSeatID - 1];
                            }
                            else
                            {
                                this.GangShangJieHuaList[gameSeatByID2.GameSeatID - 1] = sGameAccountRecord_TotalMJ.n32ScoreChanged + GangShangJieHuaList[gameSeatByID2.GameSeatID - 1];
                            } 
                        }
                        break;
                    case EGameAccountCate_TotalMJ.eGameAccountCate_PiaoFen:
                        {
                            if (m_eRoomKindID == ERoomKindID.eRoomKindID_Gold)
                            {
                                this.PiaoFenList[gameSeatByID2.GameSeatID - 1] = sGameAccountRecord_TotalMJ.n64GoldChanged + PiaoFenList[gameSeatByID2.GameSeatID - 1];
                            }
                            else
                            {
                                this.PiaoFenList[gameSeatByID2.GameSeatID - 1] = sGameAccountRecord_TotalMJ.n32ScoreChanged + PiaoFenList[gameSeatByID2.GameSeatID - 1];
                            }

                        }
                        break;
                }

                string text = "txtChange" + gameSeatByID2.GameSeatID;
                string pszScoreChange;
                if (m_eRoomKindID == ERoomKindID.eRoomKindID_Gold)
                {
                    pszScoreChange = sGameAccountRecord_TotalMJ.n64GoldChanged.ToString();
                }
                else
                {
                    pszScoreChange = sGameAccountRecord_TotalMJ.n32ScoreChanged.ToString();
                }
            }

            this.m_Content.GetComponent<RectTransform>().sizeDelta = new Vector2(1351f, (float)(100 * num));
        }

        /// <summary>
        /// Asks the main logic for a table change, then broadcasts the same event a next-round
        /// click sends.
        /// </summary>
        private void OnClick_HuanZhuoBtn()
        {
            TotalMJ_MainLogic.Instance.OnUIAsk_ChangeTable();

            CGameEvent.Broadcast(EGameEvent.EGameEvent_TotalMJ_NextGameRoundBtnClick);
        }
        /// <summary>
        /// 当前游戏房间
        /// </summary>
        public TotalMJ_GameRoom CurGameRoom
        {
            get
            {
                return this.pcCurGameRoom;
            }
            set
            {
                this.pcCurGameRoom = value;
            }
        }

        /// <summary>
        /// 检查初始化界面
        /// </summary>
        public void CheckInitPanel()
        {
            if (this.CurGameRoom == null)
            {
                return;
            }
            // Small rooms and clubs hide the change-table button; every other room kind shows it.
            if (this.CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_SmallRoom ||
                ERoomKindID.eRoomKindID_Club == this.CurGameRoom.RoomKindID
                )
            {
                this.m_pcHuanZhuoBtn.gameObject.SetActive(false);
            }
            else
            {
                this.m_pcHuanZhuoBtn.gameObject.SetActive(true);
            }



            //XLXZ
            base.transform.Find("TotalMJ").gameObject.SetActive(this.CurGameRoom.GamePlayWayID > 2);
            // XLXZ root for play ways 1 and 2; the line above shows the TotalMJ root for play ways
            // above 2.
            base.transform.Find("XLXZ").gameObject.SetActive(this.CurGameRoom.GamePlayWayID == 1 || this.CurGameRoom.GamePlayWayID == 2);
            // num is the Item slot for the seat being handled, and flag records that the first
            // winner has already taken Item1.
            int num = 1;
            bool flag = false;
            // n32NextSlot starts at 1 because slot 1 is kept for the first winner or for wrap-around.
            int n32NextSlot = 1;

            // Own user, current or last, compared by user ID when choosing XLXZ slots.
            Common_User common_User = SelfGameSeat.GameUser;
            if (common_User == null)
            {
                common_User = SelfGameSeat.LastGameUser;
            }
            // Seats 1 to 4 in order. The order decides TotalMJ slot numbers and which seat's
            // values PlayerPrefs keeps last.
            for (uint un32SeatIdx = 0u; un32SeatIdx < 4u; un32SeatIdx += 1u)
            {
                TotalMJ_GameSeat gameSeatByID = this.CurGameRoom.GetGameSeatByID(un32SeatIdx + 1u);
                // Relative seat ID from player count, own seat and this seat. It drives both the
                // XLXZ slot and the position label.
                uint relativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(this.CurGameRoom.GameKindRule.un32PlayerNum, Common_MainLogic.SelfUser.CurPosInfo.un32GameSeatID, gameSeatByID.GameSeatID);
                // A seat with neither a current nor a last user goes to the else branch at the
                // end, which steps n32NextSlot back.
                if (gameSeatByID != null && (gameSeatByID.GameUser != null || gameSeatByID.LastGameUser != null))
                {
                    Common_User common_User2 = gameSeatByID.GameUser;
                    if (common_User2 == null)
                    {
                        common_User2 = gameSeatByID.LastGameUser;
                    }
                    // In XLXZ the own user always lands in Item1 and everyone else in the Item
                    // numbered by relative seat ID.
                    if (this.mPlayWayIDObj == "XLXZ")
                    {
                        if (common_User2.GameUserID == common_User.GameUserID)
                        {
                            num = 1;
                        }
                        else
                        {
                            num = (int)relativeGameSeatID;
                        }
                    }
                    else
                    {
                        // Trace with 4 players and seat 3 as the first winner: seat 1 gets Item2,
                        // seat 2 Item3, seat 3 Item1, seat 4 Item4. A second winner takes the next
                        // counted slot like any other seat.
                        if (gameSeatByID.IfHuPai && !flag)
                        {
                            flag = true;
                            num = 1;
                        }
                        else
                        {
                            n32NextSlot++;
                            // With no winner, the counter reaches player count + 1 at the last
                            // seat, which wraps to Item1. For 4 players: seats 1 to 3 get Item2 to
                            // Item4 and seat 4 gets Item1.
                            if (n32NextSlot == this.CurGameRoom.GameKindRule.un32PlayerNum + 1)
                            {
                                num = 1;
                            }
                            else
                            {
                                num = n32NextSlot;
                            }
                        }
                    }
                    // A missing Item child is only logged. That seat gets no widgets, and later
                    // seats are still handled.
                    Transform transform = base.transform.Find(this.mPlayWayIDObj + "/Item" + num.ToString());
                    if (null == transform)
                    {
                        Debug.Log("null == pcItemTrans");
                    }
                    else
                    {
                        // The head image loads only for a non-null, non-empty URL; otherwise the
                        // prefab image stays.
                        if (common_User2.HeaderIconURL != null && common_User2.HeaderIconURL != "")
                        {
                            base.StartCoroutine(Common_Function.SetHeadImage(common_User2.HeaderIconURL, transform.Find("PlayerBtn/Image").GetComponent<Image>(), common_User2));
                        }
                        transform.gameObject.SetActive(true);
                        transform.Find("NameTxt").GetComponent<Text>().text = common_User2.NickName;
                        // The color is reset to white first, and only relative ID 1 then gets the
                        // highlight color.
                        transform.Find("WeiZhi/Text").GetComponent<Text>().color = Color.white;
                        // Relative IDs 1 to 4 map to the four position labels; any other value
                        // leaves the prefab text.
                        if (relativeGameSeatID == 1u)
                        {
                            transform.Find("WeiZhi/Text").GetComponent<Text>().text = "本家";
                            transform.Find("WeiZhi/Text").GetComponent<Text>().color = new Color(0f, 252f / 255f, 166f / 255f);
                        }
                        else
                        {
                            if (relativeGameSeatID == 2u)
                            {
                                transform.Find("WeiZhi/Text").GetComponent<Text>().text = "下家";
                            }
                            else
                            {
                                if (relativeGameSeatID == 3u)
                                {
                                    transform.Find("WeiZhi/Text").GetComponent<Text>().text = "对家";
                                }
                                else
                                {
                                    if (relativeGameSeatID == 4u)
                                    {
                                        transform.Find("WeiZhi/Text").GetComponent<Text>().text = "上家";
                                    }
                                }
                            }
                        }
                        if (this.mPlayWayIDObj == "XLXZ")
                        {
                            // XLXZ items show a banker marker and a win-count badge that is
                            // visible only when the count is above zero.
                            transform.Find("ZhuangJiaImage").gameObject.SetActive(this.CurGameRoom.GameBankerSeatID == gameSeatByID.GameSeatID);
                            transform.Find("HuTimes").gameObject.SetActive(this.HupaiTimesList[(int)gameSeatByID.GameSeatID - 1] > 0);   // 赢的次数
                            transform.Find("HuTimes/Text").GetComponent<Text>().text = this.HupaiTimesList[(int)gameSeatByID.GameSeatID - 1].ToString() + " 胡";    // 赢
                            // Only the relative-ID-1 item shows the badge even at zero wins and
                            // gets the per-record list below.
                            if (relativeGameSeatID == 1u)
                            {
                                transform.Find("HuTimes").gameObject.SetActive(true);   // 赢的次数 

                                // Picks sub-records where the user matches this item's user and
                                // the parent record belongs to this seat, adding one row per
                                // match.
                                for (int i = 0; i < this.CurGameRoom.GameAccountRecordList.Count; i++)
                                {
                                    for (int j = 0; j < this.CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord.Length; j++)
                                    {
                                        if (CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].un32GameUserID == common_User2.GameUserID
                                            && CurGameRoom.GameAccountRecordList[i].un32GameSeatID == gameSeatByID.GameSeatID)
                                        {
                                            // Clones the template row, which stays in Content as a
                                            // child; the clone is activated explicitly below.
                                            GameObject go = UnityEngine.Object.Instantiate(transform.Find("RecordList/Viewport/Content/Item").gameObject);
                                            go.transform.SetParent(transform.Find("RecordList/Viewport/Content"));
                                            go.transform.localScale = Vector3.one;
                                            go.transform.localPosition = Vector3.zero;
                                            go.transform.localEulerAngles = Vector3.zero;
                                            // Gold values get the big-number formatter and a
                                            // suffix. A FengdingTuifen record shows the
                                            // record-level gold instead of the sub-record's.
                                            if (CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].n64GoldChanged != 0)
                                            {
                                                go.transform.Find("Score").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].n64GoldChanged, true) + "豆";
                                                if (CurGameRoom.GameAccountRecordList[i].eGameAccountCate == EGameAccountCate_TotalMJ.eGameAccountCate_FengdingTuifen)
                                                {
                                                    go.transform.Find("Score").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(CurGameRoom.GameAccountRecordList[i].n64GoldChanged, true) + "豆";
                                                }
                                                // The multiplier is the change divided by the base
                                                // score, truncated toward zero. It is skipped for
                                                // kongs and FengdingTuifen and when n32Difen is 0.
                                                if (n32Difen > 0
                                                    && CurGameRoom.GameAccountRecordList[i].eGameAccountCate != EGameAccountCate_TotalMJ.eGameAccountCate_GangMJPai
                                                    && CurGameRoom.GameAccountRecordList[i].eGameAccountCate != EGameAccountCate_TotalMJ.eGameAccountCate_FengdingTuifen)
                                                {                                                      
                                                    int n32Beishu = (int)(CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].n64GoldChanged / n32Difen);
                                                    // A positive self-drawn total is split across the
                                                    // other players. With base 100, +1200 and 4 players:
                                                    // 1200 / 100 = 12, then 12 / 3 = 4, shown as 4.
                                                    if (CurGameRoom.GameAccountRecordList[i].eGameAccountCate == EGameAccountCate_TotalMJ.eGameAccountCate_ZhiMoHu
                                                        && CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].n64GoldChanged > 0)
                                                    {
                                                        n32Beishu = (int)(n32Beishu / (this.CurGameRoom.GameKindRule.un32PlayerNum - 1));
                                                    }
                                                    // The absolute value is shown, so a loss of -400 at
                                                    // base 100 also reads 4; the label is hidden only
                                                    // when that value is 0.
                                                    go.transform.Find("Beishu").GetComponent<Text>().text = System.Math.Abs(n32Beishu).ToString() + "倍";
                                                    go.transform.Find("Beishu").gameObject.SetActive(System.Math.Abs(n32Beishu) > 0);
                                                }
                                                else
                                                {
                                                    go.transform.Find("Beishu").gameObject.SetActive(false);
                                                }
                                            }
                                            // Runs after the gold block, so when both changes are
                                            // non-zero the score text and multiplier overwrite the
                                            // gold ones.
                                            if (CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].n32ScoreChanged != 0)
                                            {
                                                go.transform.Find("Score").GetComponent<Text>().text = CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].n32ScoreChanged.ToString();
                                               
                                                if (n32Difen > 0
                                                    && CurGameRoom.GameAccountRecordList[i].eGameAccountCate != EGameAccountCate_TotalMJ.eGameAccountCate_GangMJPai
                                                    && CurGameRoom.GameAccountRecordList[i].eGameAccountCate != EGameAccountCate_TotalMJ.eGameAccountCate_FengdingTuifen)
                                                {                                             
                                                    int n32Beishu = (int)(CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].n32ScoreChanged / n32Difen);
                                                    if (CurGameRoom.GameAccountRecordList[i].eGameAccountCate == EGameAccountCate_TotalMJ.eGameAccountCate_ZhiMoHu 
                                                        && CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].n32ScoreChanged > 0)                                                        
                                                    {
                                                        n32Beishu = (int)(n32Beishu / (this.CurGameRoom.GameKindRule.un32PlayerNum - 1));
                                                    }
                                                    go.transform.Find("Beishu").GetComponent<Text>().text = System.Math.Abs(n32Beishu).ToString() + "倍";
                                                    // Unlike the gold branch, a zero or negative
                                                    // multiplier hides the label here, so only positive
                                                    // multipliers show in score rooms.
                                                    if (n32Beishu <= 0)
                                                    {
                                                        go.transform.Find("Beishu").gameObject.SetActive(false);
                                                    }
                                                }
                                                else
                                                {
                                                    go.transform.Find("Beishu").gameObject.SetActive(false);
                                                }
                                            }

                                            string text = "";
                                            // The label comes from category and sign: a positive
                                            // gold or score change gives the gaining wording,
                                            // anything else the losing one. Unlisted categories
                                            // leave the text empty.
                                            switch (CurGameRoom.GameAccountRecordList[i].eGameAccountCate)
                                            {
                                                case EGameAccountCate_TotalMJ.eGameAccountCate_DianPaoHu:
                                                    if (CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].n64GoldChanged > 0 ||
                                                        CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].n32ScoreChanged > 0)
                                                    {
                                                        text = "点炮胡";
                                                    }
                                                    else
                                                    {
                                                        text = "点炮";
                                                    }
                                                    break;
                                                case EGameAccountCate_TotalMJ.eGameAccountCate_GangMJPai:
                                                    if (CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].n64GoldChanged > 0 ||
                                                        CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].n32ScoreChanged > 0)
                                                    {
                                                        text = "杠牌";
                                                    }
                                                    else
                                                    {
                                                        text = "被杠牌";
                                                    }
                                                    break;
                                                case EGameAccountCate_TotalMJ.eGameAccountCate_ZhiMoHu:
                                                    if (CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].n64GoldChanged > 0 ||
                                                        CurGameRoom.GameAccountRecordList[i].pasAccountGameSeatRecord[j].n32ScoreChanged > 0)
                                                    {
                                                        text = "自摸";
                                                    }
                                                    else
                                                    {
                                                        text = "被自摸";
                                                    }
                                                    break;
                                                case EGameAccountCate_TotalMJ.eGameAccountCate_FengdingTuifen:
                                                    text = "封顶退分";
                                                    break;
                                            }
                                            go.transform.Find("Weizhi").gameObject.SetActive(false);
                                            go.transform.Find("Hufa").GetComponent<Text>().text = text;
                                            go.gameObject.SetActive(true);
                                        }
                                    }
                                }
                                // Height is 70 per added row, excluding the template child. For
                                // example, three clones make four children, giving (4 - 1) * 70 =
                                // 210.
                                transform.Find("RecordList/Viewport/Content").GetComponent<RectTransform>().sizeDelta
                                   = new Vector2(0, (transform.Find("RecordList/Viewport/Content").childCount - 1) * 70);
                            }
                        }
                        else
                        {
                            // TotalMJ items show the banker marker under List instead of at the
                            // item root.
                            transform.Find("List/ZhuangJiaImage").gameObject.SetActive(this.CurGameRoom.GameBankerSeatID == gameSeatByID.GameSeatID);

                            // Item1 puts kong and win totals on one Score line; the other slots
                            // split them across Score and Hufen.
                            if (num == 1)   //本家
                            {
                                transform.Find("Score").GetComponent<Text>().text = "杠分" + Framework_CUtils.BIgNumberToZHStr(this.GangPaiFenList[gameSeatByID.GameSeatID - 1], true) + "    胡分" + Framework_CUtils.BIgNumberToZHStr(this.HuPaiFenList[gameSeatByID.GameSeatID - 1], true);
                            }
                            else
                            {
                                transform.Find("Score").GetComponent<Text>().text = "杠分" + Framework_CUtils.BIgNumberToZHStr(this.GangPaiFenList[gameSeatByID.GameSeatID - 1], true);
                                transform.Find("Hufen").GetComponent<Text>().text = "胡分" + Framework_CUtils.BIgNumberToZHStr(this.HuPaiFenList[gameSeatByID.GameSeatID - 1], true);
                            }
                            transform.Find("List/Tingpai").gameObject.SetActive(gameSeatByID.IfTingPai);
                            transform.Find("InfoList/XiangQingImg").gameObject.SetActive(num > 1);
                            // Items from slot 2 onward get a detail button that swaps the tile row
                            // with the score widgets.
                            if (num > 1)
                            {
                                Button btn = transform.Find("InfoList/XiangQingImg").GetComponent<Button>();
                                // A per-seat local copy is captured, so each closure toggles its
                                // own item.
                                Transform tmpTra = transform;
                                // Clearing first leaves one toggle even if CheckInitPanel runs
                                // again; two toggles would cancel on each click.
                                btn.onClick.RemoveAllListeners();
                                btn.onClick.AddListener(delegate ()
                                {
                                    tmpTra.Find("MJList").gameObject.SetActive(!tmpTra.Find("MJList").gameObject.activeInHierarchy);
                                    tmpTra.Find("List").gameObject.SetActive(!tmpTra.Find("List").gameObject.activeInHierarchy);
                                    tmpTra.Find("Score").gameObject.SetActive(!tmpTra.Find("Score").gameObject.activeInHierarchy);
                                    tmpTra.Find("Hufen").gameObject.SetActive(!tmpTra.Find("Hufen").gameObject.activeInHierarchy);
                                });
                            }
                            transform.Find("InfoList/FengDingImg").gameObject.SetActive(gameSeatByID.IfFengDing);
                            // Marked bankrupt when the seat says so, or in a gold room when the
                            // user's gold is at or below zero.
                            transform.Find("InfoList/PoChanImg").gameObject.SetActive(gameSeatByID.IfBankrupt
                                || (this.CurGameRoom != null && CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Gold && common_User2.Gold <= 0));
                        }
                        // Builds the space-separated hand-type text for this seat from all its hu
                        // records, then from seat counters and category totals.
                        StringBuilder stringBuilder = new StringBuilder(1024);
                        int n32HuPaiEntryCount = 0;
                        int n32ExtraTipCount = 0;
                        // These flags keep the six marked features to one mention across several
                        // hu records of the same seat; other features repeat per record.
                        bool bDuanYaoJiuAdded = false;
                        bool bFengYiSheAdded = false;
                        bool bGangShangHuaAdded = false;
                        bool bGangShangPaoAdded = false;
                        bool bMenQingAdded = false;
                        bool bQingYiShe = false;
                        bool bDanDiaoAdded = false;
                        bool bQiDui = false;
                        EMJHuPaiCate_TotalMJ eMJHuPaiCate = EMJHuPaiCate_TotalMJ.eMJHuPaiCate_None;
                        for (int l = 0; l < this.CurGameRoom.HuPaiRecordList.Count; l++)
                        {
                            SMJHuPaiInfo_TotalMJ sMJHuPaiInfo_TotalMJ = this.CurGameRoom.HuPaiRecordList[l];
                            // Only hu records whose seat ID matches this seat contribute.
                            if (sMJHuPaiInfo_TotalMJ.un32HuPaiGameSeatID == gameSeatByID.GameSeatID)
                            {
                                stringBuilder.Append(Function_TotalMJ.GetHuPaiCateName(eMJHuPaiCate));
                                int n32HuPaiFeatureCount = 0;

                                // Each feature label ends with a space, so consecutive labels read
                                // as one space-separated line.
                                if (sMJHuPaiInfo_TotalMJ.bIfBaoJiao)
                                {
                                    stringBuilder.Append("报叫 ");
                                    n32HuPaiFeatureCount++;
                                }
                                // Play ways 1 and 2 never show BianHu or DaDuiZhi.
                                if (CurGameRoom.GamePlayWayID != 1 && CurGameRoom.GamePlayWayID != 2)
                                {
                                    if (sMJHuPaiInfo_TotalMJ.bIfBianHu)
                                    {
                                        stringBuilder.Append("边胡 ");
                                        n32HuPaiFeatureCount++;
                                    }
                                    if (sMJHuPaiInfo_TotalMJ.bIfDaDuiZhi)
                                    {
                                        stringBuilder.Append("飘胡 ");
                                        n32HuPaiFeatureCount++;
                                    }
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfDaHu)
                                {
                                    stringBuilder.Append("大胡 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfDaiYaoJiu)
                                {
                                    stringBuilder.Append("代幺九 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfDaShanYuan)
                                {
                                    stringBuilder.Append("大三元 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfDiHu)
                                {
                                    stringBuilder.Append("地胡 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfDuanYaoJiu && !bDuanYaoJiuAdded)
                                {
                                    bDuanYaoJiuAdded = true;
                                    stringBuilder.Append("断幺九 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfFengYiShe && !bFengYiSheAdded)
                                {
                                    bFengYiSheAdded = true;
                                    stringBuilder.Append("风一色 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfGangShangHua && !bGangShangHuaAdded)
                                {
                                    bGangShangHuaAdded = true;
                                    stringBuilder.Append("杠上花 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfGangShangPao && !bGangShangPaoAdded)
                                {
                                    bGangShangPaoAdded = true;
                                    stringBuilder.Append("杠上炮 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfGuangMinDing)
                                {
                                    stringBuilder.Append("光明顶 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfGui)
                                {
                                    stringBuilder.Append("归 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfHaiDiLaoYue)
                                {
                                    stringBuilder.Append("海底捞月 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfHouShi)
                                {
                                    stringBuilder.Append("后四 ");
                                    n32HuPaiFeatureCount++;
                                }
                                // JiaHu is suppressed whenever the same record has DaDuiZhi.
                                if (sMJHuPaiInfo_TotalMJ.bIfJiaHu && !sMJHuPaiInfo_TotalMJ.bIfDaDuiZhi)
                                {
                                    stringBuilder.Append("夹胡 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfJiangYiShe)
                                {
                                    stringBuilder.Append("将一色 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfJingDing)
                                {
                                    stringBuilder.Append("将对 ");
                                    n32HuPaiFeatureCount++;
                                }
                                // Shown only for play way 9.
                                if (sMJHuPaiInfo_TotalMJ.bIfJinGouGou && CurGameRoom.GamePlayWayID == 9)
                                {
                                    stringBuilder.Append("手把一 ");
                                    n32HuPaiFeatureCount++;
                                }
                                // Play way 9 shows the closed-door label when the record's KaiMeng
                                // flag is false.
                                if (!sMJHuPaiInfo_TotalMJ.bIfKaiMeng && CurGameRoom.GamePlayWayID == 9)
                                {
                                    stringBuilder.Append("闭门 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfLaiZiHu)
                                {
                                    stringBuilder.Append("癞子胡 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfMenQing && !bMenQingAdded)
                                {
                                    bMenQingAdded = true;
                                    stringBuilder.Append("门清 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfMoBao)
                                {
                                    stringBuilder.Append("摸宝 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfQiangGang)
                                {
                                    stringBuilder.Append("抢杠 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfQianShi)
                                {
                                    stringBuilder.Append("前四 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfDanDiao && !bDanDiaoAdded)
                                {
                                    bDanDiaoAdded = true;
                                    stringBuilder.Append("单贴 ");
                                    n32HuPaiFeatureCount++;
                                }
                                // QiDui and QingYiShe are only noted here and appended once after
                                // all records, so they appear at most once per seat.
                                if (sMJHuPaiInfo_TotalMJ.bIfQiaoQiDui || sMJHuPaiInfo_TotalMJ.bIfLongQiDui)
                                {
                                    bQiDui = true;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfQingShanDa)
                                {
                                    stringBuilder.Append("清三大 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfQingYiShe)
                                {
                                    bQingYiShe = true;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfShouGui)
                                {
                                    stringBuilder.Append("手归 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfTianHu)
                                {
                                    stringBuilder.Append("天胡 ");
                                    n32HuPaiFeatureCount++;
                                }
                                if (sMJHuPaiInfo_TotalMJ.bIfTongBao)
                                {
                                    stringBuilder.Append("通宝 ");
                                    n32HuPaiFeatureCount++;
                                }
                                // Self-drawn is labelled only for play ways above 2.
                                if (sMJHuPaiInfo_TotalMJ.bIfZhiMo && CurGameRoom.GamePlayWayID > 2)
                                {
                                    stringBuilder.Append("自摸 ");
                                    n32HuPaiFeatureCount++;
                                }
                                // Counts this seat's hu records; zero here is what lets the
                                // closed-door text below be appended.
                                n32HuPaiEntryCount++;
                            }
                        }
                        if (bQiDui)
                        {
                            stringBuilder.Append("七对 ");
                            n32ExtraTipCount++;
                        }
                        if (bQingYiShe)
                        {
                            stringBuilder.Append("清一色 ");
                            n32ExtraTipCount++;
                        }
                        // Seat-level counters are added once each when above zero, after all
                        // record features.
                        if (gameSeatByID.n32DainPaoNum > 0)
                        {
                            stringBuilder.Append("点炮 ");
                            n32ExtraTipCount++;
                        }
                        if (gameSeatByID.n32BaoZhuangNum > 0)
                        {
                            stringBuilder.Append("包庄 ");
                            n32ExtraTipCount++;
                        }
                        string pszBiMengText = "";
                        // Only the TotalMJ layout lays out tiles. In XLXZ the string stays empty,
                        // so the closed-door check below never passes.
                        if (this.mPlayWayIDObj == "TotalMJ")
                        {
                            pszBiMengText = this.RefreshMJList(gameSeatByID.GameSeatID, transform.Find("MJList"), gameSeatByID.EnableMJList, gameSeatByID.DisableMJList);
                        }
                        // Needs a play way other than 10, no hu records for this seat, and a hand
                        // with no peng, eat or exposed kong.
                        if (this.CurGameRoom.GamePlayWayID != 10 && 0 >= n32HuPaiEntryCount && pszBiMengText.Equals("闭门"))
                        {
                            stringBuilder.Append(pszBiMengText);
                            n32HuPaiEntryCount++;
                        }
                        // These three are appended with a leading space and their signed value
                        // whenever they are not zero; they also increase the hu entry count.
                        if (this.PiaoFenList[gameSeatByID.GameSeatID - 1] != 0)
                        {
                            stringBuilder.Append(" 飘分:" + this.PiaoFenList[gameSeatByID.GameSeatID - 1]);
                            n32HuPaiEntryCount++;
                        }
                        if (this.MaoYanList[gameSeatByID.GameSeatID - 1] != 0)
                        {
                            stringBuilder.Append(" 冒烟:" + this.MaoYanList[gameSeatByID.GameSeatID - 1]);
                            n32HuPaiEntryCount++;
                        }
                        if (this.GangShangJieHuaList[gameSeatByID.GameSeatID - 1] != 0)
                        {
                            stringBuilder.Append(" 杠上接花:" + this.GangShangJieHuaList[gameSeatByID.GameSeatID - 1]);
                            n32HuPaiEntryCount++;
                        }
                        long n64ChaDaJiao = 0;
                        long n64ChaHuaZhu = 0;
                        long n64HuJiaoZhuanYi = 0;
                        long n64MaiMa = 0;
                        long n64TuiShui = 0;
                        // These totals are summed over this seat's records, as the result below is.
                        for (int m = 0; m < this.CurGameRoom.GameAccountRecordList.Count; m++)
                        {
                            // Only records belonging to this seat reach the category checks below.
                            SGameAccountRecord_TotalMJ sGameAccountRecord_TotalMJ2 = this.CurGameRoom.GameAccountRecordList[m];
                            if (sGameAccountRecord_TotalMJ2.un32GameSeatID != gameSeatByID.GameSeatID)
                            {
                                continue;
                            }
                            TotalMJ_GameSeat gameSeatByID2 = this.CurGameRoom.GetGameSeatByID(sGameAccountRecord_TotalMJ2.un32GameSeatID);
                            if (gameSeatByID2 == null)
                            {
                                return;
                            }
                            Common_User gameUser = gameSeatByID2.GameUser;
                            if (gameUser == null)
                            {
                                gameUser = gameSeatByID2.LastGameUser;
                            }

                            // ChaDaJiao, ChaHuaZhu, HuJiaoZhuanYi and MaiMa are matched in one
                            // chain. TuiShui is tested separately in the same else branch, which
                            // is equivalent because a record has one category.
                            if (sGameAccountRecord_TotalMJ2.eGameAccountCate == EGameAccountCate_TotalMJ.eGameAccountCate_ChaDaJiao)
                            {
                                if ((this.CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Gold))
                                {
                                    n64ChaDaJiao += sGameAccountRecord_TotalMJ2.n64GoldChanged;
                                }
                                else
                                {
                                    n64ChaDaJiao += sGameAccountRecord_TotalMJ2.n32ScoreChanged;
                                }
                            }
                            else
                            {
                                if (sGameAccountRecord_TotalMJ2.eGameAccountCate == EGameAccountCate_TotalMJ.eGameAccountCate_ChaHuaZhu)
                                {
                                    if ((this.CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Gold))
                                    {
                                        n64ChaHuaZhu += sGameAccountRecord_TotalMJ2.n64GoldChanged;
                                    }
                                    else
                                    {
                                        n64ChaHuaZhu += sGameAccountRecord_TotalMJ2.n32ScoreChanged;
                                    }
                                }
                                else
                                {
                                    if (sGameAccountRecord_TotalMJ2.eGameAccountCate == EGameAccountCate_TotalMJ.eGameAccountCate_HuJiaoZhuanYi)
                                    {
                                        if ((this.CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Gold))
                                        {
                                            n64HuJiaoZhuanYi += sGameAccountRecord_TotalMJ2.n64GoldChanged;
                                        }
                                        else
                                        {
                                            n64HuJiaoZhuanYi += sGameAccountRecord_TotalMJ2.n32ScoreChanged;

                                        }
                                    }
                                    else
                                    {
                                        if (sGameAccountRecord_TotalMJ2.eGameAccountCate == EGameAccountCate_TotalMJ.eGameAccountCate_MaiMa)
                                        {
                                            if ((this.CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Gold))
                                            {
                                                n64MaiMa += sGameAccountRecord_TotalMJ2.n64GoldChanged;
                                            }
                                            else
                                            {
                                                n64MaiMa += sGameAccountRecord_TotalMJ2.n32ScoreChanged;
                                            }
                                        }
                                    }
                                }
                                if (sGameAccountRecord_TotalMJ2.eGameAccountCate == EGameAccountCate_TotalMJ.eGameAccountCate_TuiShui)
                                {
                                    if ((this.CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Gold))
                                    {
                                        n64TuiShui += sGameAccountRecord_TotalMJ2.n64GoldChanged;
                                    }
                                    else
                                    {
                                        n64TuiShui += sGameAccountRecord_TotalMJ2.n32ScoreChanged;
                                    }
                                }
                            }
                        }
                        // Only positive totals are shown, so a payer sees none of these. Example:
                        // ChaDaJiao +6 and -2 sum to 4. These labels have no trailing space.
                        if (n64ChaDaJiao > 0)
                        {
                            stringBuilder.Append("查大叫:" + n64ChaDaJiao.ToString());
                            n32ExtraTipCount++;
                        }
                        if (n64ChaHuaZhu > 0)
                        {
                            stringBuilder.Append("查花猪:" + n64ChaHuaZhu.ToString());
                            n32ExtraTipCount++;
                        }
                        if (n64TuiShui > 0)
                        {
                            stringBuilder.Append("退税:" + n64TuiShui.ToString());
                            n32ExtraTipCount++;
                        }
                        if (n64MaiMa > 0)
                        {
                            stringBuilder.Append("买马:" + n64MaiMa.ToString());
                            n32ExtraTipCount++;
                        }
                        if (n64HuJiaoZhuanYi > 0)
                        {
                            stringBuilder.Append("呼叫转移:" + n64HuJiaoZhuanYi.ToString());
                            n32ExtraTipCount++;
                        }
                        if (this.mPlayWayIDObj == "TotalMJ")
                        {
                            // Only the TotalMJ layout has the PaiXinTip text.
                            transform.Find("List/PaiXinTip").GetComponent<Text>().text = stringBuilder.ToString();
                        }
                        if (gameSeatByID.GameSeatID == Common_MainLogic.SelfUser.GameUserID)
                        {
                            this.PaiXing = stringBuilder.ToString();
                        }
                        long n64ScoreTotal = 0;
                        long n64GoldTotal = 0;
                        // Sums every record of this seat, both fields, whatever its category.
                        for (int n = 0; n < this.CurGameRoom.GameAccountRecordList.Count; n++)
                        {
                            SGameAccountRecord_TotalMJ gameAccountRecord = this.CurGameRoom.GameAccountRecordList[n];
                            if (gameAccountRecord.un32GameSeatID == gameSeatByID.GameSeatID)
                            {
                                n64ScoreTotal += gameAccountRecord.n32ScoreChanged;
                                n64GoldTotal += gameAccountRecord.n64GoldChanged;
                                if (gameAccountRecord.un32GameSeatID == Common_MainLogic.SelfUser.GameUserID)
                                {
                                    this.FanShu = gameAccountRecord.n32MultiTimes.ToString(); //翻数
                                }
                            }
                        }
                        // Score-bet rooms show the score total, all others the gold total. A
                        // negative total switches to the alternate font asset.
                        if (this.CurGameRoom.GameRoomBetKind == EGameRoomBetKind.eGameRoomBetKind_Score)
                        {
                            transform.Find("ScoreTxt").GetComponent<Text>().text = n64ScoreTotal.ToString();
                            // Written once per occupied seat, so the stored value comes from the
                            // last seat handled in order 1 to 4.
                            PlayerPrefs.SetString("rankResultNum", n64ScoreTotal.ToString());
                            if (n64ScoreTotal < 0)
                            {
                                transform.Find("ScoreTxt").GetComponent<Text>().font = Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_EndPanel_Jian.fontsettings") as Font;
                            }
                            else
                            {
                                transform.Find("ScoreTxt").GetComponent<Text>().font = Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_EndPanel.fontsettings") as Font;
                            }
                        }
                        else
                        {
                            transform.Find("ScoreTxt").GetComponent<Text>().text = n64GoldTotal.ToString();
                            PlayerPrefs.SetString("rankResultNum", n64GoldTotal.ToString());
                            if (n64GoldTotal < 0)
                            {
                                transform.Find("ScoreTxt").GetComponent<Text>().font = Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_EndPanel_Jian.fontsettings") as Font;
                            }
                            else
                            {
                                transform.Find("ScoreTxt").GetComponent<Text>().font = Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_EndPanel.fontsettings") as Font;
                            }
                        }
                        // A positive total in either field stores 1. Otherwise a negative one
                        // stores 3, and both zero stores 2. Example: score 10 and gold -5 stores
                        // 1, because the positive test runs first.
                        if (n64ScoreTotal > 0 || n64GoldTotal > 0)
                        {
                            PlayerPrefs.SetString("rankResult", "1");
                        }
                        else
                        {
                            if (n64ScoreTotal < 0 || n64GoldTotal < 0)
                            {
                                PlayerPrefs.SetString("rankResult", "3");
                            }
                            else
                            {
                                PlayerPrefs.SetString("rankResult", "2");
                            }
                        }
                        if (gameSeatByID.GameSeatID == Common_MainLogic.SelfUser.GameUserID)
                        {
                            this.Gold = n64GoldTotal.ToString();
                        }
                    }
                }
                else
                {
                    if (n32NextSlot > 1)
                    {
                        n32NextSlot--;
                    }
                }
            }
            // A bao card ID of 0 hides the whole bao holder. Any other ID shows its sprite.
            if (this.BaoPaiInfo.bRealCardID != 0)
            {
                this.m_pcBaoPaiTra.Find("Image").GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[this.BaoPaiInfo.bRealCardID];
                // With the concealed-bao rule and a known own seat, the seen marker shows only
                // when that seat is ready; otherwise the unseen marker shows.
                if (this.SelfGameSeat != null && this.CurGameRoom.GameKindRule.bIfAnBao)
                {
                    if (this.SelfGameSeat.IfTingPai)
                    {
                        this.m_pcBaoPaiTra.Find("YiKanImage").gameObject.SetActive(true);
                        this.m_pcBaoPaiTra.Find("WeiKanImage").gameObject.SetActive(false);
                    }
                    else
                    {
                        this.m_pcBaoPaiTra.Find("YiKanImage").gameObject.SetActive(false);
                        this.m_pcBaoPaiTra.Find("WeiKanImage").gameObject.SetActive(true);
                    }
                }
                else
                {
                    // Without the concealed-bao rule, or with no own seat, the bao tile always
                    // reads as seen.
                    this.m_pcBaoPaiTra.Find("YiKanImage").gameObject.SetActive(true);
                    this.m_pcBaoPaiTra.Find("WeiKanImage").gameObject.SetActive(false);
                }
            }
            else
            {
                this.m_pcBaoPaiTra.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// The room number is cleared unless the user is already in the plaza state. The user is
        /// then set to the plaza state and the main logic is asked to exit.
        /// </summary>
        private void OnClick_ReturnHallBtn()
        {
            if (Common_MainLogic.SelfUser.GameUserState != EUserState.eUserState_GamePlaza)
            {
                Common_MainLogic.SelfUser.un32GameRoomNO = 0u;
            }
            Debug.Log("gameRoundPanel->OnClick_ReturnHallBtn()");
            Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);
            TotalMJ_MainLogic.Instance.OnUIAsk_Exit();
        }
        /// <summary>
        /// Opens the plaza share panel with a fixed tag.
        /// </summary>
        private void OnClick_FengXianngBtn(string str)
        {
            GamePlaza_Function.OpenSharePanel("jlmj_round");
        }
        /// <summary>
        /// Instantiates one tile image. n32Dir 1 picks the hand-tile prefab and any other value the
        /// meld prefab. Count above 1 shows a number badge.
        /// </summary>
        private GameObject Create2DMJ(byte bCardID, uint un32GameSeatID, uint Count, int n32Dir)
        {
            GameObject goResource;
            if (n32Dir == 1)
            {
                goResource = this.m_MJObj_1;
            }
            else
            {
                goResource = this.m_MJObj_2;
            }
            GameObject result = null;
            // Only seat ID 1 builds a tile; any other ID returns null. Every caller here passes 1.
            if (1u == un32GameSeatID)
            {
                if (null != goResource)
                {
                    result = (UnityEngine.Object.Instantiate(goResource) as GameObject);
                    // Dragon_Blank cards return null. The regular-kong and hand loops skip a null
                    // result, and the other callers use the result directly.
                    if (Function_TotalMJ.GetMJSpriteNameByCardID(bCardID).Equals("Dragon_Blank"))
                    {
                        return null;
                    }
                    Sprite sprite = TotalMJ_MJPai.s_pcMJSpriteDic[bCardID];
                    result.transform.Find("Card").GetComponent<Image>().sprite = sprite;
                }
                // Peng and eat pass 0 and kongs and hand tiles pass 1, so neither gets a badge;
                // grouped kongs pass their group size.
                if (Count > 1u)
                {
                    result.transform.Find("Image").gameObject.SetActive(true);
                    result.transform.Find("Image/Text").GetComponent<Text>().text = Count.ToString();
                }
            }
            return result;
        }
        /// <summary>
        /// Lays out one seat's tiles left to right under pcItemTrans, starting at x = -614. The
        /// order is peng, eat, regular kongs, grouped special kongs, hand, then winning tiles. A
        /// change of bPaiXinNO adds a quarter gap between groups. It returns the closed-door label
        /// when the seat has no peng, eat or exposed kong, and "无" otherwise.
        /// </summary>
        private string RefreshMJList(uint un32GameSeatID, Transform pcItemTrans, List<MJInfo_TotalMJ> pcEnableMJList, List<MJInfo_TotalMJ> pcDisableMJList)
        {
            Vector3 vector3_EnabledLocalPos = Vector3.zero;
            vector3_EnabledLocalPos.x = -614f;
            vector3_EnabledLocalPos.y = 0;
            float enableMJGap = 70;
            byte bPaiXinNO_Cache = 0;
            int n32GangCount = 0;
            int n32AnGangCount = 0;
            float scaleBase = 0.6f;
            string text = null;

            // Fifteen or more tiles in total shrink the layout: gap 60 and scale 0.5 instead of 70
            // and 0.6.
            if (pcEnableMJList.Count + pcDisableMJList.Count >= 15)
            {
                enableMJGap = 60;
                scaleBase = 0.5f;
            }
            int n32PengCount = 0;
            for (int i = 0; i < pcDisableMJList.Count; i++)//禁用的MJ碰牌
            {
                MJInfo_TotalMJ sMJInfo_TotalMJ = pcDisableMJList[i];
                if (sMJInfo_TotalMJ != null && sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_Peng)
                {
                    // Trace for a first peng group numbered 1 at gap 70: -614 + 17.5 + 70 =
                    // -526.5, then -456.5 and -386.5. A group numbered 0 gets no leading gap,
                    // because the cache starts at 0.
                    if (bPaiXinNO_Cache != sMJInfo_TotalMJ.bPaiXinNO)
                    {
                        vector3_EnabledLocalPos.x += (enableMJGap / 4f);
                        bPaiXinNO_Cache = sMJInfo_TotalMJ.bPaiXinNO;
                    }
                    vector3_EnabledLocalPos.x += enableMJGap;
                    GameObject go = Create2DMJ(sMJInfo_TotalMJ.bRealCardID, 1u, 0, 2);
                    // Parenting keeps world placement, so local position, scale and rotation are
                    // set explicitly right after.
                    go.transform.parent = pcItemTrans;
                    go.transform.localPosition = vector3_EnabledLocalPos;
                    go.transform.localScale = Vector3.one * scaleBase;
                    go.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    n32PengCount++;


                }
            }             
            int n32EatCount = 0;
            for (int i = 0; i < pcDisableMJList.Count; i++)//禁用的MJ吃牌
            {
                MJInfo_TotalMJ sMJInfo_TotalMJ = pcDisableMJList[i];
                if (sMJInfo_TotalMJ != null && sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_Eat)
                {
                    if (bPaiXinNO_Cache != sMJInfo_TotalMJ.bPaiXinNO)
                    {
                        vector3_EnabledLocalPos.x += (enableMJGap / 4f);
                        bPaiXinNO_Cache = sMJInfo_TotalMJ.bPaiXinNO;
                    }
                    vector3_EnabledLocalPos.x += enableMJGap;
                    GameObject go = Create2DMJ(sMJInfo_TotalMJ.bRealCardID, 1u, 0, 2);

                    go.transform.parent = pcItemTrans;
                    go.transform.localPosition = vector3_EnabledLocalPos;
                    go.transform.localScale = Vector3.one * scaleBase;
                    go.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    // Only eat tiles flagged IfEatPai get the eat badge.
                    if (sMJInfo_TotalMJ.IfEatPai)
                    {
                        go.transform.Find("Image").gameObject.SetActive(true);
                        go.transform.Find("Image/Text").GetComponent<Text>().text = "吃";
                    }
                    n32EatCount++;
                }
            }
            // n32GangTileCount counts kong tiles placed, including grouped special kongs. It does not affect
            // the returned text.
            int n32GangTileCount = 0;
            // Concealed, exposed, LaiZi and PiZi kongs are laid out one tile each. Only concealed
            // and exposed kongs get a text badge.
            for (int i = 0; i < pcDisableMJList.Count; i++)
            {
                MJInfo_TotalMJ sMJInfo_TotalMJ = pcDisableMJList[i];
                if (sMJInfo_TotalMJ != null)
                {
                    if (sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_AnGang
                        || sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_MingGang
                        || sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_LaiZiGang
                        || sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_PiZiGang)
                    {
                        if (bPaiXinNO_Cache != sMJInfo_TotalMJ.bPaiXinNO)
                        {
                            vector3_EnabledLocalPos.x += (enableMJGap / 4f);
                            bPaiXinNO_Cache = sMJInfo_TotalMJ.bPaiXinNO;
                        }
                        vector3_EnabledLocalPos.x += enableMJGap;
                        GameObject go = Create2DMJ(sMJInfo_TotalMJ.bRealCardID, 1u, 1u, 2);
                        // A face-down tile (card 0, another seat's concealed kong) gets no object,
                        // as in the hand below; its place stays a gap.
                        if (go == null)
                        {
                            continue;
                        }
                        go.transform.parent = pcItemTrans;
                        go.transform.localPosition = vector3_EnabledLocalPos;
                        go.transform.localScale = Vector3.one * scaleBase;
                        go.transform.localRotation = Quaternion.Euler(Vector3.zero);
                        if (sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_AnGang)
                        {
                            go.transform.Find("Image").gameObject.SetActive(true);
                            go.transform.Find("Image/Text").GetComponent<Text>().text = "暗";
                            // Concealed kongs are counted apart from exposed ones, so they do not
                            // prevent the closed-door result.
                            n32AnGangCount++;
                        }
                        if (sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_MingGang)
                        {
                            go.transform.Find("Image").gameObject.SetActive(true);
                            go.transform.Find("Image/Text").GetComponent<Text>().text = "明";
                            n32GangCount++;
                        }
                        n32GangTileCount++;
                    }
                }
            }
            // Keyed by group number and then card ID, so the special kongs collapse to one tile
            // per distinct card in each group.
            Dictionary<int, Dictionary<byte, List<MJInfo_TotalMJ>>> dictionary = new Dictionary<int, Dictionary<byte, List<MJInfo_TotalMJ>>>();

            for (int i = 0; i < pcDisableMJList.Count; i++)
            {
                MJInfo_TotalMJ sMJInfo_TotalMJ = pcDisableMJList[i];
                if (sMJInfo_TotalMJ != null)
                {
                    if (sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_JiuGang
                        || sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_XiGang
                        || sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_XunFengGang
                        || sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_YaoGang)
                    {
                        if (dictionary.ContainsKey(( int )sMJInfo_TotalMJ.bPaiXinNO))
                        {
                            if (dictionary[( int )sMJInfo_TotalMJ.bPaiXinNO].ContainsKey(sMJInfo_TotalMJ.bRealCardID))
                            {
                                dictionary[( int )sMJInfo_TotalMJ.bPaiXinNO][sMJInfo_TotalMJ.bRealCardID].Add(sMJInfo_TotalMJ);
                            }
                            else
                            {
                                List<MJInfo_TotalMJ> list = new List<MJInfo_TotalMJ>();
                                list.Add(sMJInfo_TotalMJ);
                                dictionary[( int )sMJInfo_TotalMJ.bPaiXinNO].Add(sMJInfo_TotalMJ.bRealCardID, list);
                            }
                        }
                        else
                        {
                            Dictionary<byte, List<MJInfo_TotalMJ>> pcCardGroupDic = new Dictionary<byte, List<MJInfo_TotalMJ>>();
                            List<MJInfo_TotalMJ> pcSameCardList = new List<MJInfo_TotalMJ>();
                            pcSameCardList.Add(sMJInfo_TotalMJ);
                            pcCardGroupDic.Add(sMJInfo_TotalMJ.bRealCardID, pcSameCardList);
                            dictionary.Add(( int )sMJInfo_TotalMJ.bPaiXinNO, pcCardGroupDic);
                        }
                    }
                }
            }


            // Example: group 2 holding cards A, A, B gives two tiles, A with a badge of 2 and B
            // without one.
            foreach (int n32PaiXinNO in dictionary.Keys)
            {
                foreach (byte bCardID in dictionary[n32PaiXinNO].Keys)
                {
                    MJInfo_TotalMJ sMJInfo_TotalMJ2 = dictionary[n32PaiXinNO][bCardID][0];
                    if (bPaiXinNO_Cache != sMJInfo_TotalMJ2.bPaiXinNO)
                    {
                        vector3_EnabledLocalPos.x += (enableMJGap / 4f);
                        bPaiXinNO_Cache = sMJInfo_TotalMJ2.bPaiXinNO;
                    }
                    vector3_EnabledLocalPos.x += enableMJGap;

                    GameObject go = Create2DMJ(bCardID, 1u, ( uint )dictionary[n32PaiXinNO][bCardID].Count, 2);

                    go.transform.parent = pcItemTrans;
                    go.transform.localPosition = vector3_EnabledLocalPos;
                    go.transform.localScale = Vector3.one * scaleBase;
                    go.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    n32GangTileCount++;
                }
            }
      
            // A quarter gap separates melds from the hand even when there are no melds.
            vector3_EnabledLocalPos.x += (enableMJGap / 4f);
            int n32HandTileCount = 0;
            for (int i = 0; i < pcEnableMJList.Count; i++)
            {
                MJInfo_TotalMJ sMJInfo_TotalMJ = pcEnableMJList[i];
                if (sMJInfo_TotalMJ != null)
                {
                    if (sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand
                        || sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_Got
                        || sMJInfo_TotalMJ.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_LiangDao                 
                        )
                    {
                        vector3_EnabledLocalPos.x += enableMJGap;
                        // Hand tiles use the direction-1 prefab.
                        GameObject go = Create2DMJ(sMJInfo_TotalMJ.bRealCardID, 1u, 1u, 1);
                        if (!(go == null))
                        {
                            go.transform.parent = pcItemTrans;
                            go.transform.localPosition = vector3_EnabledLocalPos;
                            go.transform.localScale = Vector3.one * scaleBase;
                            go.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            n32HandTileCount++;
                        }
                    }
                }
            }
            // A second quarter gap before the winning tiles is added only when some hand tile was
            // placed.
            if (0 < n32HandTileCount)
            {
                vector3_EnabledLocalPos.x += enableMJGap / 4f;
            }
            // One winning tile per hu record of this seat, each with a hu badge, so repeated wins
            // show several tiles.
            for (int i = 0; i < this.CurGameRoom.HuPaiRecordList.Count; i++)
            {
                SMJHuPaiInfo_TotalMJ sMJHuPaiInfo_TotalMJ = this.CurGameRoom.HuPaiRecordList[i];
                if (sMJHuPaiInfo_TotalMJ.un32HuPaiGameSeatID == un32GameSeatID)
                {
                    vector3_EnabledLocalPos.x += enableMJGap;
                    GameObject go = Create2DMJ(sMJHuPaiInfo_TotalMJ.sTarMJPaiInfo.bRealCardID, 1, 1, 2);
                    go.transform.parent = pcItemTrans;
                    go.transform.localPosition = vector3_EnabledLocalPos;
                    go.transform.localScale = Vector3.one * scaleBase;
                    go.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    go.transform.Find("Image").gameObject.SetActive(true);
                    go.transform.Find("Image/Text").GetComponent<Text>().text = "胡";
                    n32AnGangCount++;
                }
            }
            // Only peng, eat and exposed-kong counts decide the result. For example, a hand with
            // one concealed kong and no melds returns the closed-door label.
            if ((n32PengCount + n32EatCount + n32GangCount) <= 0)
            {
                text = "闭门";
            }
            else
            {
                text = "无";
            }
            return text;
        }

        /// <summary>
        /// Fills children GangShangJieHuaMJ_1, _2 and so on, one per list entry in order, setting
        /// each child's sprite and activating it. An empty list leaves them as in the prefab.
        /// </summary>
        private void InitGangShangJieHuaMJ()
        {
            if (CurGameRoom.GangShangJieHuaMJList.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < CurGameRoom.GangShangJieHuaMJList.Count; i++)
            {
                this.m_pcGangShangJieHuaMJ = base.transform.Find("GangShangJieHuaMJ_" + (i + 1).ToString());
                // Each child's image takes the cached sprite for that entry's card ID.
                this.m_pcGangShangJieHuaMJ.Find("Image").GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[CurGameRoom.GangShangJieHuaMJList[i].bRealCardID];
                this.m_pcGangShangJieHuaMJ.gameObject.SetActive(true);
            }
        }

        public TotalMJ_GameSeat SelfGameSeat
        {
            get
            {
                return this.m_SelfGameSeat;
            }
            set
            {
                this.m_SelfGameSeat = value;
            }
        }
    }
}
