/*
 * Runs the in-game table screen for a three-player card game. Awake looks up every widget once,
 * and Start registers for room, seat, dealing, bidding, doubling, play, chat, voice and item
 * events. Each event handler redraws buttons, hands, bottom cards, focus texts and timers from the
 * room object shared through Common_MainLogic. Player clicks go out as requests on
 * DDZ_MainLogic.Instance, and the results come back as events, so the screen mostly reads shared
 * state, though some handlers also write counts, multipliers and hands into it. Server seat IDs
 * are mapped to local slots 1, 2 and 4 through Function_Poker.GetRelativeGameSeatID, and slot 1 is
 * handled as the local player's seat. Card prefabs are cached in DDZ_PKLayout.PKObjArr, keyed by
 * card ID for full-size faces and by ID times ten for the small ones.
 */
using GamePlaza.Logic;
using GamePlaza.Present;
using DDZ.Logic;
using Common.Logic;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Framework;
using System;
using Common.Present;
using System.IO;
using DG.Tweening;
using Spine.Unity;
using Spine;
namespace DDZ.Present
{
    public class DDZ_PlayPanel : Common_UIWindowBase
    {
        #region UI
        /// <summary>
        /// Chooses which group of buttons under GameSeatPai_1/Operation checkOperation makes
        /// visible. Only the buttons tied to the chosen value stay active, so OperationEnum_None
        /// hides the whole group. OperationEnum_Jiaodizhu and OperationEnum_Jiaofen share the
        /// decline button.
        /// </summary>
        private enum OperationEnum
        {
            OperationEnum_None,     // 无任何显示
            OperationEnum_Jiabei,   // 加倍
            OperationEnum_Jiaodizhu,// 叫地主
            OperationEnum_Jiaofen,  // 叫地主/叫分
            OperationEnum_Qiangdizhu,   // 抢地主
            OperationEnum_Chupai,   // 出牌/提示/不出
            OperationEnum_Yaobuqi,  // 要不起
            OperationEnum_Mingpai   // 明牌
        }
        /// <summary>
        /// Three WiFi strength icons; updateTopLeftInfo turns on at most one of them, chosen by the
        /// level it reads.
        /// </summary>
        private Image m_pcWiFiImage_1;
        private Image m_pcWiFiImage_2;
        private Image m_pcWiFiImage_3;

        /// <summary>
        /// Carrier signal icons. updateTopLeftInfo only ever turns on the fourth one; the first
        /// three are only switched off.
        /// </summary>
        private Image m_pcXinHaoImage_1;
        private Image m_pcXinHaoImage_2;
        private Image m_pcXinHaoImage_3;
        private Image m_pcXinHaoImage_4;

        private Text m_pcSystemTime;
        private Button m_pcJipaiqiBtn;
        private Text m_pcJipaiqiNumText;
        /// <summary>
        /// Holds the WiFi level returned by GameFramework_ECCMgr.GetObtainWifiInfo. It is used only
        /// to pick a WiFi icon.
        /// </summary>
        private int n32BatteryLevel;

        private Button m_pcExitBtn;
        /// <summary>
        /// Countdown in seconds until the next refresh of the top bar. It starts at 0, so the first
        /// updateTopLeftInfo call refreshes at once and then resets it to 10.
        /// </summary>
        private float m_pcWElectricQuantity;
        /// <summary>
        /// Set in ResetUIElement_GameSeat and read by the Tuoguan and hint handlers, so those
        /// clicks rely on a seat redraw having run first.
        /// </summary>
        private DDZ_GameSeat pcSelfGameSeat;
        /// <summary>
        /// Scratch seat reference that many handlers overwrite. Read it only right after the
        /// handler that set it.
        /// </summary>
        private DDZ_GameSeat pcTempGameSeat;

        /// <summary>
        /// Guards listener registration so each add is matched by exactly one remove in
        /// CheckRemoveGameEventListener.
        /// </summary>
        private bool m_bIfListenerAdd = false;

        private Transform m_pcAlert;
        private Transform m_pcJipaiqiPanel;

        /// <summary>
        /// Indexed by local slot minus one. Awake fills indices 0, 1 and 3 only, because slot 3 is
        /// skipped everywhere in this class.
        /// </summary>
        private Transform[] m_pcGameSeatPaiTra = new Transform[4];
        private Transform m_pcOperationTra;
        private Transform m_pcChatPanel;

        private Button m_pcJiabeiBtn;
        private Button m_pcJiaodizhuBtn;
        private Button m_pcQiangdizhuBtn;
        private Button m_pcBuchuBtn;
        private Button m_pcTishiBtn;
        private Button m_pcChupaiBtn;
        private Button m_pcYaobuqiBtn;

        private Button m_pcChaojibeiBtn;
        private Button m_pcBujiabeiBtn;

        private Button m_pcBujiaoBtn;
        private Button m_pcBuqiangBtn;

        private Button m_pcChangeTableBtn;

        private Button m_pcMingpaiBtn;
        private Button m_pcMingpai2Btn;

        private Button m_pcJiaofen1;
        private Button m_pcJiaofen2;
        private Button m_pcJiaofen3;

        private Button m_pcTuoguanBtn;
        private Button m_pcCancelTuoguanBtn;

        private Button m_pcDingweiBtn;
        private Button m_pcDissVoteBtn;

        private Button m_pcSetBtn;
        private Button m_pcSpeekBtn;
        private Button m_pcJipaiqiCloseBtn;

        private Button m_pcChatBtn;

        /// <summary>
        /// Seat widgets keyed by local slot 1, 2 and 4. Lookups with any other key, including 0
        /// from an unmapped seat, must be guarded.
        /// </summary>
        private Dictionary<uint, DDZ_GameSeatTra> DDZ_GameSeatTraDic;
        /// <summary>
        /// Common_Cards component on the player's own hand container. selectedCardsBytes holds the
        /// IDs of the raised cards that the play button sends.
        /// </summary>
        private Common_Cards m_pcEnableCards;
        /// <summary>
        /// Stays false until a use-item event for item 20 succeeds. userJiPaiQi reads it to choose
        /// between asking the server to use the item and opening the panel.
        /// </summary>
        private bool bifCanUseJPQ = false;
        /// <summary>
        /// Effect prefabs keyed by short names such as "zhadan". Only assets that actually loaded
        /// are added.
        /// </summary>
        private Dictionary<string, GameObject> m_pcSpecialEffectDic;

        /// <summary>
        /// Non-null while the round-end window is open. During that time both top button bars are
        /// parented under that window.
        /// </summary>
        private DDZ_GameRoundEnd m_pcRoundEndPanel;
        private Common_SpeekBtn m_pcCommonSpeek;

        private Transform m_pcSoundRecordingPanel;
        private Transform m_pcWaitQuickBeginGamePanel;
        #endregion

        /// <summary>
        /// Caches widget references by hierarchy path, so every path must exist in the prefab or
        /// the lookups throw. Awake runs before OnEnable and Start, so every reference those use is
        /// ready when they run.
        /// </summary>
        void Awake()
        {
            #region GameRoom
            m_pcSystemTime = this.transform.Find("Top_Left_Btn/SystemTime").GetComponent<Text>();

            m_pcWiFiImage_1 = this.transform.Find("Top_Left_Btn/Wifi_1").GetComponent<Image>();
            m_pcWiFiImage_2 = this.transform.Find("Top_Left_Btn/Wifi_2").GetComponent<Image>();
            m_pcWiFiImage_3 = this.transform.Find("Top_Left_Btn/Wifi_3").GetComponent<Image>();

            m_pcXinHaoImage_1 = this.transform.Find("Top_Left_Btn/XinHao_1").GetComponent<Image>();
            m_pcXinHaoImage_2 = this.transform.Find("Top_Left_Btn/XinHao_2").GetComponent<Image>();
            m_pcXinHaoImage_3 = this.transform.Find("Top_Left_Btn/XinHao_3").GetComponent<Image>();
            m_pcXinHaoImage_4 = this.transform.Find("Top_Left_Btn/XinHao_4").GetComponent<Image>();

            m_pcExitBtn = this.transform.Find("Top_Left_Btn/ExitBtn").GetComponent<Button>();
            m_pcJipaiqiBtn = this.transform.Find("Top_Left_Btn/JipaiqiBtn").GetComponent<Button>();
            m_pcJipaiqiNumText = m_pcJipaiqiBtn.transform.Find("NumBG/Text").GetComponent<Text>();
            m_pcJipaiqiPanel = this.transform.Find("Top_Left_Btn/JipaiqiPanel/");
            m_pcJipaiqiCloseBtn = m_pcJipaiqiPanel.Find("Close").GetComponent<Button>();
            m_pcAlert = this.transform.Find("GameSeat_1/Alert");
            m_pcTuoguanBtn = this.transform.Find("Top_Right_Btn/TuoguanBtn").GetComponent<Button>();
            m_pcDingweiBtn = this.transform.Find("Top_Right_Btn/DingweiBtn").GetComponent<Button>();
            m_pcDissVoteBtn = this.transform.Find("Top_Right_Btn/DissVoteBtn").GetComponent<Button>();
            m_pcSetBtn = this.transform.Find("Top_Right_Btn/SetBtn").GetComponent<Button>();

            // 快速开始中界面
            m_pcWaitQuickBeginGamePanel = this.transform.Find("PPZ");
            m_pcSpeekBtn = this.transform.Find("SpeekBtn").GetComponent<Button>();
            // Both components are added at runtime. m_pcCommonSpeek is later given the list of
            // users in ResetSpeekList.
            m_pcCommonSpeek = m_pcSpeekBtn.gameObject.AddComponent<Common_SpeekBtn>();
            m_pcSpeekBtn.gameObject.AddComponent<OBVOLIXPointerHandler>();

            m_pcSoundRecordingPanel = this.transform.Find("SoundRecordingPanel");

            // 桌子按钮
            m_pcChangeTableBtn = this.transform.Find("Top_Right_Btn/ChangeTableBtn").GetComponent<Button>();


            m_pcChatPanel = this.transform.Find("ChatPanel");
            Toggle m_pcExpressionToggle = m_pcChatPanel.Find("ExpressionBtn").GetComponent<Toggle>();
            Toggle m_pcPhraseToggle = m_pcChatPanel.Find("PhraseBtn").GetComponent<Toggle>();
            // The two chat areas, and the highlight images on the two toggles, are always set
            // opposite to each other, so exactly one area shows.
            m_pcExpressionToggle.onValueChanged.AddListener((bool bol) =>
            {
                TryPlaySound("GamePlaza", "changepage");
                m_pcChatPanel.Find("ExpressionArea").gameObject.SetActive(bol);
                m_pcChatPanel.Find("PhraseArea").gameObject.SetActive(!bol);
                m_pcExpressionToggle.transform.Find("Image").gameObject.SetActive(bol);
                m_pcPhraseToggle.transform.Find("Image").gameObject.SetActive(!bol);
            });

            // Expression buttons are named 1 to 9. The loop index is copied into a local so that
            // each delegate captures its own value rather than the shared loop variable.
            for (int i = 1; i <= 9; i++)
            {
                Button pcButton = m_pcChatPanel.Find("ExpressionArea/Image/Image/" + i.ToString()).GetComponent<Button>();
                uint index = (uint)i;
                pcButton.onClick.AddListener(delegate
                {
                    TryPlaySound("GamePlaza", "sound_click");
                    // Request layout: [button index, number of users, the local user's ID, other
                    // user IDs...]. The count starts at 1 for the local user and grows by one for
                    // each other seated player. For example, with two others seated the list
                    // becomes [index, 3, self, a, b].
                    List<uint> GameRoomUsers = new List<uint>();
                    GameRoomUsers.Add(index);
                    GameRoomUsers.Add(1);
                    GameRoomUsers.Add(SelfGameUser.GameUserID);

                    // Seat IDs 1 to 4 are probed. Seats with no user, and the local user's own
                    // seat, add nothing.
                    for (uint j = 1; j <= 4; j++)
                    {
                        if (CurGameRoom.GetGameSeatByID(j) != null && CurGameRoom.GetGameSeatByID(j).GameUser != null && CurGameRoom.GetGameSeatByID(j).GameUser.GameUserID != SelfGameUser.GameUserID)
                        {
                            GameRoomUsers[1]++;
                            GameRoomUsers.Add(CurGameRoom.GetGameSeatByID(j).GameUser.GameUserID);
                        }
                    }
                    DDZ_MainLogic.Instance.OnUIAsk_AskExpression(GameRoomUsers, EGameChatType.eGameChatType_Expression, "");
                });
            }

            // Phrase buttons take their index from their own object name through uint.Parse, so
            // every child must be named with a plain number. The phrase text is read once here and
            // captured for sending.
            Transform m_pcPhraseArea = m_pcChatPanel.Find("PhraseArea/Image/Image");
            for (int i = 0; i < m_pcPhraseArea.childCount; i++)
            {
                Button pcButton = m_pcPhraseArea.GetChild(i).GetComponent<Button>();
                uint index = uint.Parse(pcButton.name);
                string curChatText = pcButton.transform.Find("Text").GetComponent<Text>().text;
                pcButton.onClick.AddListener(delegate
                {
                    TryPlaySound("GamePlaza", "sound_click");
                    List<uint> GameRoomUsers = new List<uint>();
                    GameRoomUsers.Add(index);
                    GameRoomUsers.Add(1);
                    GameRoomUsers.Add(SelfGameUser.GameUserID);

                    for (uint j = 1; j <= 4; j++)
                    {
                        if (CurGameRoom.GetGameSeatByID(j) != null && CurGameRoom.GetGameSeatByID(j).GameUser != null && CurGameRoom.GetGameSeatByID(j).GameUser.GameUserID != SelfGameUser.GameUserID)
                        {
                            GameRoomUsers[1]++;
                            GameRoomUsers.Add(CurGameRoom.GetGameSeatByID(j).GameUser.GameUserID);
                        }
                    }
                    DDZ_MainLogic.Instance.OnUIAsk_AskExpression(GameRoomUsers, EGameChatType.eGameChatType_Chat, curChatText);
                });
            }
            #endregion

            #region GameSeat
            // Builds the seat widget lookup for slots 1, 2 and 4. It also stores each slot's card
            // area and clears its focus text, and it adds a DDZ_GameSeatTra component where the
            // prefab lacks one.
            DDZ_GameSeatTraDic = new Dictionary<uint, DDZ_GameSeatTra>();
            for (int i = 1; i <= 4; i++)
            {
                if (i != 3)
                {
                    m_pcGameSeatPaiTra[i - 1] = this.transform.Find("GameSeatPai_" + i.ToString());
                    // Must come after the card area is stored, because setFocus finds the Focus
                    // node through m_pcGameSeatPaiTra.
                    setFocus((uint)i);
                    string name = "GameSeat_" + i.ToString();
                    Transform gameSeatTra = this.transform.Find(name);
                    DDZ_GameSeatTra script = gameSeatTra.GetComponent<DDZ_GameSeatTra>();
                    if (script == null)
                    {
                        script = gameSeatTra.gameObject.AddComponent<DDZ_GameSeatTra>();
                    }
                    DDZ_GameSeatTraDic.Add((uint)i, script);
                }

            }
            m_pcCancelTuoguanBtn = this.transform.Find("TuoGuanTipsPanel/Cancel").GetComponent<Button>();
            #endregion

            // The operation buttons sit under the player's own card area. The suffixes map as
            // Chupai_0 to pass, Chupai_1 to hint and Chupai_2 to play, and _1 or _2 on Jiabei,
            // Jiaodizhu and Qiangdizhu mark the stronger or declining choice.
            m_pcOperationTra = this.transform.Find("GameSeatPai_1/Operation");
            m_pcJiabeiBtn = m_pcOperationTra.Find("Jiabei_0").GetComponent<Button>();
            m_pcJiaodizhuBtn = m_pcOperationTra.Find("Jiaodizhu_0").GetComponent<Button>();
            m_pcQiangdizhuBtn = m_pcOperationTra.Find("Qiangdizhu_0").GetComponent<Button>();

            m_pcBuchuBtn = m_pcOperationTra.Find("Chupai_0").GetComponent<Button>();
            m_pcTishiBtn = m_pcOperationTra.Find("Chupai_1").GetComponent<Button>();
            m_pcChupaiBtn = m_pcOperationTra.Find("Chupai_2").GetComponent<Button>();
            m_pcYaobuqiBtn = m_pcOperationTra.Find("Yaobuqi").GetComponent<Button>();
            m_pcMingpaiBtn = m_pcOperationTra.Find("Mingpai").GetComponent<Button>();
            m_pcMingpai2Btn = m_pcOperationTra.Find("Mingpai2").GetComponent<Button>();

            m_pcChaojibeiBtn = m_pcOperationTra.Find("Jiabei_1").GetComponent<Button>();
            m_pcBujiabeiBtn = m_pcOperationTra.Find("Jiabei_2").GetComponent<Button>();
            m_pcBujiaoBtn = m_pcOperationTra.Find("Jiaodizhu_1").GetComponent<Button>();
            m_pcBuqiangBtn = m_pcOperationTra.Find("Qiangdizhu_1").GetComponent<Button>();

            m_pcJiaofen1 = m_pcOperationTra.Find("Jiaofen_1").GetComponent<Button>();
            m_pcJiaofen2 = m_pcOperationTra.Find("Jiaofen_2").GetComponent<Button>();
            m_pcJiaofen3 = m_pcOperationTra.Find("Jiaofen_3").GetComponent<Button>();

            #region Chat
            m_pcChatBtn = this.transform.Find("GameSeat_1/ChatBtn").GetComponent<Button>();
            #endregion

            #region Magic
            // Loads the card-combination effect prefabs used by LoadSpineTips. A prefab that fails
            // to load is left out of the dictionary.
            m_pcSpecialEffectDic = new Dictionary<string, GameObject>();

            GameObject pcShunziPanel = null;
            pcShunziPanel = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "Poker_Shunzi");
            if (pcShunziPanel != null) { m_pcSpecialEffectDic.Add("shunzi", pcShunziPanel); }

            GameObject pcZhadanPanel = null;
            pcZhadanPanel = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "Poker_Zhadan");
            if (pcZhadanPanel != null) { m_pcSpecialEffectDic.Add("zhadan", pcZhadanPanel); }

            GameObject pcChuntianPanel = null;
            pcChuntianPanel = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "DDZ_Chuntian");
            if (pcChuntianPanel != null) { m_pcSpecialEffectDic.Add("chuntian", pcChuntianPanel); }

            GameObject pcFeijiPanel = null;
            pcFeijiPanel = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "DDZ_Feiji");
            if (pcFeijiPanel != null) { m_pcSpecialEffectDic.Add("feiji", pcFeijiPanel); }

            GameObject pcHuojianPanel = null;
            pcHuojianPanel = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "DDZ_Huojian");
            if (pcHuojianPanel != null) { m_pcSpecialEffectDic.Add("huojian", pcHuojianPanel); }

            GameObject pcLiandduiPanel = null;
            pcLiandduiPanel = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "DDZ_Liandui");
            if (pcLiandduiPanel != null) { m_pcSpecialEffectDic.Add("liandui", pcLiandduiPanel); }
            #endregion
        }

        /// <summary>
        /// Listeners are registered first so server events that arrive from now on reach the
        /// handlers. checkOperation with no argument hides every action button until an event
        /// selects a group.
        /// </summary>
        void Start()
        {
            CheckAddGameEventListener();
            initCamera();

            updateTopLeftInfo();

            checkOperation();
            checkCommon_Cards();

            m_pcExitBtn.onClick.AddListener(OnClick_ExitBtn);
            m_pcJipaiqiBtn.onClick.AddListener(OnClick_JipaiqiBtn);
            m_pcSetBtn.onClick.AddListener(OnClick_SetBtn);
            m_pcJipaiqiCloseBtn.onClick.AddListener(OnClick_JipaiqiCloseBtn);
            m_pcChangeTableBtn.onClick.AddListener(OnClick_ChangeTableBtn);
            m_pcChatBtn.onClick.AddListener(OnClick_ChatBtn);

            m_pcMingpaiBtn.onClick.AddListener(OnClick_MingpaiBtn);
            m_pcMingpai2Btn.onClick.AddListener(OnClick_MingpaiBtn);

            m_pcTuoguanBtn.onClick.AddListener(OnClick_TuoguanBtn);
            m_pcCancelTuoguanBtn.onClick.AddListener(OnClick_TuoguanBtn);

            #region Operation

            // AskDizhu takes (call flag, score). Calling and grabbing send (1, 0), the two decline
            // buttons send (0, 0), and the score buttons send (0, 1), (0, 2) and (0, 3).
            m_pcJiaodizhuBtn.onClick.AddListener(delegate ()
            {
                DDZ_MainLogic.Instance.OnUIAsk_AskDizhu(1, 0);
            });

            m_pcQiangdizhuBtn.onClick.AddListener(delegate ()
            {
                DDZ_MainLogic.Instance.OnUIAsk_AskDizhu(1, 0);
            });

            m_pcBujiaoBtn.onClick.AddListener(delegate ()
            {
                DDZ_MainLogic.Instance.OnUIAsk_AskDizhu(0, 0);
            });

            m_pcBuqiangBtn.onClick.AddListener(delegate ()
            {
                DDZ_MainLogic.Instance.OnUIAsk_AskDizhu(0, 0);
            });

            m_pcJiaofen1.onClick.AddListener(delegate ()
            {
                DDZ_MainLogic.Instance.OnUIAsk_AskDizhu(0, 1);
            });

            m_pcJiaofen2.onClick.AddListener(delegate () 
            {
                DDZ_MainLogic.Instance.OnUIAsk_AskDizhu(0, 2);
            });

            m_pcJiaofen3.onClick.AddListener(delegate ()
            {
                DDZ_MainLogic.Instance.OnUIAsk_AskDizhu(0, 3);
            });

            // Doubling sends 2, 4 or 0. These are the same values OnGameEvent_multiple_ntf and
            // ResetUIElement_GameSeat later read back from the seat's multiple.
            m_pcJiabeiBtn.onClick.AddListener(delegate () 
            {
                DDZ_MainLogic.Instance.OnUIAsk_AskJiabei(2);
            });

            m_pcChaojibeiBtn.onClick.AddListener(delegate () {
                DDZ_MainLogic.Instance.OnUIAsk_AskJiabei(4);
            });

            m_pcBujiabeiBtn.onClick.AddListener(delegate () {
                DDZ_MainLogic.Instance.OnUIAsk_AskJiabei(0);
            });

            m_pcBuchuBtn.onClick.AddListener(OnClick_Yaobuqi);
            m_pcYaobuqiBtn.onClick.AddListener(OnClick_Yaobuqi);

            // Playing resets the hint cycle so the next hint starts from the first suggestion. An
            // empty selection only shows a tip and sends nothing.
            m_pcChupaiBtn.onClick.AddListener(delegate () {
                m_pcTishiTimes = 0;
                m_pcLastTishiList = new List<byte>();
                if (m_pcEnableCards.selectedCardsBytes.Count <= 0)
                {
                    Common_TipsMgr.Instance.ShowFloatTips("请选择要打出的牌哦");
                    return;
                }
                DDZ_MainLogic.Instance.OnUIAsk_AskDealPai(m_pcEnableCards.selectedCardsBytes);
            });

            m_pcTishiBtn.onClick.AddListener(OnClick_TishiBtn);
            #endregion 

            // The prefab cache is rebuilt on every Start, and key 0 is the card back. Right after
            // the reset the dictionary holds one entry, so the nested loop adds 52 full-size faces
            // and 52 small ones.
            DDZ_PKLayout.PKObjArr = new Dictionary<int, UnityEngine.GameObject>();
            DDZ_PKLayout.PKObjArr.Add(0, (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "Poker_0"));
            if (DDZ_PKLayout.PKObjArr.Count <= 1)
            {
                for (int i = 1; i <= 13; i++)
                {
                    for (int j = 1; j <= 4; j++)
                    {
                        // Worked keys: i = 3, j = 2 gives 32 with small key 320. For i of 1 and 2
                        // the code adds 130, so i = 1, j = 1 is stored as 141 with small key 1410,
                        // but both prefabs are still loaded by the names Poker_11 and PokerS_11.
                        int n32CardValue = i * 10 + j;
                        int n32SmallCardValue = (i * 10 + j) * 10;
                        if (i <= 2)
                        {
                            n32CardValue += 130;
                            n32SmallCardValue += 1300;
                        }
                        DDZ_PKLayout.PKObjArr.Add(n32CardValue, (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "Poker_" + (i * 10 + j).ToString()));
                        DDZ_PKLayout.PKObjArr.Add(n32SmallCardValue, (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "PokerS_" + (i * 10 + j).ToString()));
                    }
                }
            }
            // The last two faces use IDs 161 and 171, again with small versions at ten times the
            // ID. Dictionary.Add throws on a repeated key, which is why the dictionary is
            // recreated before filling.
            DDZ_PKLayout.PKObjArr.Add(161, (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "Poker_161"));
            DDZ_PKLayout.PKObjArr.Add(1610, (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "PokerS_161"));
            DDZ_PKLayout.PKObjArr.Add(171, (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "Poker_171"));
            DDZ_PKLayout.PKObjArr.Add(1710, (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "PokerS_171"));
        }

        #region operation
        /// <summary>
        /// 检测操作
        /// </summary>
        private void checkOperation(OperationEnum opt = OperationEnum.OperationEnum_None)
        {
            // Each button is tied to one or two enum values, so passing a value shows only that
            // group and hides everything else. m_pcMingpai2Btn is not touched here;
            // ResetUIElement_GameSeat controls it.
            m_pcJiabeiBtn.gameObject.SetActive(opt == OperationEnum.OperationEnum_Jiabei);
            m_pcJiaodizhuBtn.gameObject.SetActive(opt == OperationEnum.OperationEnum_Jiaodizhu);
            m_pcQiangdizhuBtn.gameObject.SetActive(opt == OperationEnum.OperationEnum_Qiangdizhu);

            // The pass button additionally needs a non-empty previous play from DDZ_MainLogic, so
            // a player who leads a trick sees only the hint and play buttons.
            m_pcBuchuBtn.gameObject.SetActive(opt == OperationEnum.OperationEnum_Chupai && DDZ_MainLogic.Instance.bLastOutList(0).Count > 0);
            m_pcTishiBtn.gameObject.SetActive(opt == OperationEnum.OperationEnum_Chupai);
            m_pcChupaiBtn.gameObject.SetActive(opt == OperationEnum.OperationEnum_Chupai);
            m_pcYaobuqiBtn.gameObject.SetActive(opt == OperationEnum.OperationEnum_Yaobuqi);

            m_pcChaojibeiBtn.gameObject.SetActive(opt == OperationEnum.OperationEnum_Jiabei);
            m_pcBujiabeiBtn.gameObject.SetActive(opt == OperationEnum.OperationEnum_Jiabei);

            m_pcBujiaoBtn.gameObject.SetActive(opt == OperationEnum.OperationEnum_Jiaodizhu || opt == OperationEnum.OperationEnum_Jiaofen);
            m_pcBuqiangBtn.gameObject.SetActive(opt == OperationEnum.OperationEnum_Qiangdizhu);

            m_pcMingpaiBtn.gameObject.SetActive(opt == OperationEnum.OperationEnum_Mingpai);

            m_pcJiaofen1.gameObject.SetActive(opt == OperationEnum.OperationEnum_Jiaofen);
            m_pcJiaofen2.gameObject.SetActive(opt == OperationEnum.OperationEnum_Jiaofen);
            m_pcJiaofen3.gameObject.SetActive(opt == OperationEnum.OperationEnum_Jiaofen);
        }
        #endregion

        #region Spine
        /// <summary>
        /// Spawns a one-shot Spine effect under this panel, then destroys it when its animation
        /// completes. The key "fanchuntian" has no prefab of its own: it reuses the "chuntian"
        /// prefab and picks a different animation track.
        /// </summary>
        private void LoadSpineTips(string tips, Transform tra = null)
        {
            string sTips = "";
            if (tips == "fanchuntian")
            {
                sTips = tips;
                tips = "chuntian";
            }
            // Looks the effect up by the possibly remapped key, so the dictionary must contain it.
            if (m_pcSpecialEffectDic[tips] == null)
            {
                return;
            }

            GameObject photonObj = GameObject.Instantiate(m_pcSpecialEffectDic[tips]);
            photonObj.transform.SetParent(this.transform);

            if (tra == null)
            {
                tra = this.transform;
                // With no anchor, the effect sits at a fixed local offset 41 units above the panel
                // centre. With an anchor, it takes the anchor's world position.
                photonObj.transform.localPosition = new Vector3(0f, 41f, 0f);
            }
            else
            {
                photonObj.transform.position = tra.transform.position;
            }
            photonObj.transform.localEulerAngles = Vector3.zero;
            photonObj.transform.localScale = Vector3.one;

            // Only the spring prefab has two named animations. Other effects keep whatever
            // animation their prefab starts with.
            if (tips == "chuntian" && sTips == "")
            {
                string g = "animation1";
                photonObj.GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0, g, false);
            } else if (sTips == "fanchuntian")
            {
                string g = "animation2";
                photonObj.GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0, g, false);
            }

            // The delegate is declared first and assigned afterwards so that it can unsubscribe
            // itself by reference before destroying the object.
            Spine.AnimationState.TrackEntryDelegate trackEnd = null;
            trackEnd = (Spine.TrackEntry trackEntry) =>
            {
                photonObj.GetComponent<SkeletonGraphic>().AnimationState.Complete -= trackEnd;
                GameObject.Destroy(photonObj);
            };
            photonObj.GetComponent<SkeletonGraphic>().AnimationState.Complete += trackEnd;

            if (tips == "feiji") { StartCoroutine(delayedPlay("plane.mp3")); }
            if (tips == "huojian" || tips == "zhadan") { StartCoroutine(delayedPlay("rocket.mp3")); }
            if (tips == "chuntian") { StartCoroutine(delayedPlay("spring.mp3")); }
            if (tips == "fanchuntian") { StartCoroutine(delayedPlay("spring_resverse.mp3")); }
        }

        /// <summary>
        /// Waits 0.2 seconds so the sound starts slightly after the effect appears.
        /// </summary>
        private IEnumerator delayedPlay(string name)
        {
            yield return new WaitForSeconds(0.2f);
            TryPlaySound("Poker", name);
        }
        #endregion

        #region CameraAni
        /// <summary>
        /// UI镜头座位更新
        /// </summary>
        private void initCamera()
        {
            // Only indices 1 and 3, the side slots 2 and 4, are moved. Their card areas slide over
            // 0.5 seconds to Y 54, or to Y 112 when the HeadToggle preference is on.
            for (int i = 0; i < 4; i++)
            {
                if (i % 2 == 1)
                {
                    int n32Y = 54;
                    if (Framework_CUtils.ReadPlayerPrefs<bool>("HeadToggle", false)) { n32Y = 112; }
                    m_pcGameSeatPaiTra[i].DOLocalMoveY(n32Y, 0.5f);
                }
            }
        }
        #endregion

        #region GameRoundEnd
        /// <summary>
        /// Does nothing if the round-end window is already open. Otherwise it opens the window,
        /// moves both top button bars into it and pushes them to first sibling, so they draw behind
        /// the window's own content but stay usable. Then it clears the table.
        /// OnGameEvent_GameRoundEndDestroy undoes the reparenting.
        /// </summary>
        private void LoadGameRoundEndPanel()
        {
            if (m_pcRoundEndPanel != null)
            {
                return;
            }

            m_pcRoundEndPanel = (DDZ_GameRoundEnd)Common_UIMgr.Instance.ShowWnd(EWindowType.EPoker_DDZ_GameRoundEnd, (GameObject panel) =>
            {
                return panel.AddComponent<DDZ_GameRoundEnd>();
            }, true, ECanvesOrder.eCanvesOrder_Normal, EPanelAnimationType.ePanelAnimationType_None, 0);
            // Changing tables is only offered after a round in gold rooms.
            m_pcChangeTableBtn.gameObject.SetActive(CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Gold);
            m_pcJipaiqiBtn.gameObject.SetActive(false);
            m_pcJipaiqiPanel.gameObject.SetActive(false);
            m_pcTuoguanBtn.gameObject.SetActive(false);

            this.transform.Find("Top_Left_Btn").SetParent(m_pcRoundEndPanel.transform);
            this.transform.Find("Top_Right_Btn").SetParent(m_pcRoundEndPanel.transform);
            m_pcRoundEndPanel.transform.Find("Top_Left_Btn").SetAsFirstSibling();
            m_pcRoundEndPanel.transform.Find("Top_Right_Btn").SetAsFirstSibling();
            ResetGameUI();
        }

        /// <summary>
        /// Puts the top bars back under this panel and restores the buttons that
        /// LoadGameRoundEndPanel hid. Clearing the reference allows the next round end to open a
        /// new window.
        /// </summary>
        private void OnGameEvent_GameRoundEndDestroy(CGameEventDataBase cEvent)
        {
            if (m_pcRoundEndPanel == null)
            {
                return;
            }

            m_pcRoundEndPanel.transform.Find("Top_Left_Btn").SetParent(this.transform);
            m_pcRoundEndPanel.transform.Find("Top_Right_Btn").SetParent(this.transform);
            m_pcJipaiqiBtn.gameObject.SetActive(true);
            m_pcJipaiqiPanel.gameObject.SetActive(true);
            m_pcTuoguanBtn.gameObject.SetActive(true);
            m_pcChangeTableBtn.gameObject.SetActive(false);

            m_pcRoundEndPanel = null;
        }
        #endregion

        #region DDZ_GameSeat SetPai
        /// <summary>
        /// 先随机发上牌
        /// </summary>
        /// <returns></returns>
        private IEnumerator Initmjpai()
        {
            // Builds a test table without the server: a new DDZ_GameRoom replaces the shared room,
            // and one seat gets cards 141, 142 and 18 generated cards. Slot 1 is then marked
            // landlord, the rocket effect plays, and three seconds later the round-end window
            // opens.
            yield return new WaitForSeconds(3f);
            DDZ_GameSeat tempGameSeat = new DDZ_GameSeat();
            DDZ_PokerInfo pcPKInfo = new DDZ_PokerInfo();
            pcPKInfo.bRealCardID = 141;
            tempGameSeat.EnablePKList.Add(pcPKInfo);
            pcPKInfo = new DDZ_PokerInfo();
            pcPKInfo.bRealCardID = 142;
            tempGameSeat.EnablePKList.Add(pcPKInfo);
            for (int i = 0; i < 18; i++)
            {
                pcPKInfo = new DDZ_PokerInfo();
                // Each card uses a new System.Random seeded with its loop index, so the same cards
                // come out on every run. Next excludes its upper bound, so ranks run 1 to 12 and
                // suits 1 to 3, for example rank 5 and suit 2 giving 52.
                System.Random random = new System.Random(i);
                int n32Rank = random.Next(1, 13);
                int n32Suit = random.Next(1, 4);
                pcPKInfo.bRealCardID = (byte)(n32Rank * 10 + n32Suit);
                tempGameSeat.EnablePKList.Add(pcPKInfo);
            }

            Common_MainLogic.CurGameRoom = new DDZ_GameRoom();
            CurGameRoom.AddGameSeat(tempGameSeat);

            DDZ_GameSeatTraDic[1].SetPlayerDizhu(true, null, 0);
            LoadSpineTips("huojian");

            yield return new WaitForSeconds(3f);
            LoadGameRoundEndPanel();
        }

        /// <summary>
        /// 初始化牌
        /// </summary>
        /// <param name="un32GameSeatID"></param>
        private void initPokerPai(uint un32GameSeatID)
        {
            // For the local player's seat, this syncs the card objects under
            // GameSeatPai_1/EnablePKList with the seat's hand list. Other seats are handed to
            // setMingpai.
            if (CurGameRoom == null) { return; }
            pcTempGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (un32GameSeatID == SelfGameUser.CurPosInfo.un32GameSeatID)
            {
                // Matching child and card counts is taken to mean the display is current, so
                // nothing is rebuilt.
                if (this.transform.Find("GameSeatPai_1/EnablePKList").childCount == pcTempGameSeat.EnablePKList.Count)
                {
                    return;
                }
                List<byte> n32PKValList = new List<byte>();
                // Collects every card ID still in hand and creates an object for each card that
                // has none. Each object is named with its ID and given pivot (1, 1) and a
                // Common_CardAni carrying the same ID.
                for (int a = pcTempGameSeat.EnablePKList.Count - 1; a >= 0; a--)
                {
                    if (!n32PKValList.Contains(pcTempGameSeat.EnablePKList[a].bRealCardID))
                    {
                        n32PKValList.Add(pcTempGameSeat.EnablePKList[a].bRealCardID);
                    }
                    if (pcTempGameSeat.EnablePKList[a].pcPKPaiGO == null)
                    {
                        pcTempGameSeat.EnablePKList[a].pcPKPaiGO = GameObject.Instantiate(DDZ_PKLayout.PKObjArr[pcTempGameSeat.EnablePKList[a].bRealCardID]);
                        pcTempGameSeat.EnablePKList[a].pcPKPaiGO.name = pcTempGameSeat.EnablePKList[a].bRealCardID.ToString();
                        pcTempGameSeat.EnablePKList[a].pcPKPaiGO.transform.SetParent(this.transform.Find("GameSeatPai_1/EnablePKList"));
                        pcTempGameSeat.EnablePKList[a].pcPKPaiGO.transform.localScale = UnityEngine.Vector3.one;
                        pcTempGameSeat.EnablePKList[a].pcPKPaiGO.transform.localPosition = UnityEngine.Vector3.one;
                        pcTempGameSeat.EnablePKList[a].pcPKPaiGO.transform.localRotation = Quaternion.Euler(UnityEngine.Vector3.zero);
                        pcTempGameSeat.EnablePKList[a].pcPKPaiGO.GetComponent<RectTransform>().pivot = Vector2.one;
                        Common_CardAni script = pcTempGameSeat.EnablePKList[a].pcPKPaiGO.GetComponent<Common_CardAni>();
                        if (script == null) { script = pcTempGameSeat.EnablePKList[a].pcPKPaiGO.AddComponent<Common_CardAni>(); }
                        script.RealCardID = pcTempGameSeat.EnablePKList[a].bRealCardID;
                    }
                }

                // Removes displayed cards whose name is no longer a held ID. byte.Parse relies on
                // every child being named with its card ID. Destroy is deferred to the end of the
                // frame, so childCount in this frame still includes the removed cards.
                for (int a = this.transform.Find("GameSeatPai_1/EnablePKList").childCount - 1; a >= 0; a--)
                {
                    if (!n32PKValList.Contains(byte.Parse(this.transform.Find("GameSeatPai_1/EnablePKList").GetChild(a).name)))
                    {
                        GameObject.Destroy(this.transform.Find("GameSeatPai_1/EnablePKList").GetChild(a).gameObject);
                    }
                }
            }
            else
            {
                setMingpai(pcTempGameSeat);
            }
        }

        /// <summary>
        /// 设置面牌
        /// </summary>
        /// <param name="pcTempGameSeat"></param>
        private void setMingpai(DDZ_GameSeat pcTempGameSeat)
        {
            // Draws another seat's hand. Relative ID 0 means the seat has no local slot, so
            // nothing is drawn. With open_cards at 0 only a card count is shown.
            uint realSeatId = Function_Poker.GetRelativeGameSeatID(3, SelfGameUser.CurPosInfo.un32GameSeatID, pcTempGameSeat.GameSeatID);
            if (realSeatId == 0) { return; }
            if (pcTempGameSeat.open_cards == 0)
            {
                DDZ_GameSeatTraDic[realSeatId].SetPaiNum(pcTempGameSeat.GameUser, pcTempGameSeat.EnablePKList.Count);
            }
            else
            {
                // For an open hand the count is set to 0, and each card without an object gets a
                // small face prefab, keyed by ID times ten (141 uses 1410), placed under that
                // slot's EnablePKList.
                DDZ_GameSeatTraDic[realSeatId].SetPaiNum(pcTempGameSeat.GameUser, 0);
                for (int a = 0; a < pcTempGameSeat.EnablePKList.Count; a++)
                {
                    if (pcTempGameSeat.EnablePKList[a].pcPKPaiGO == null)
                    {
                        pcTempGameSeat.EnablePKList[a].pcPKPaiGO = GameObject.Instantiate(DDZ_PKLayout.PKObjArr[pcTempGameSeat.EnablePKList[a].bRealCardID * 10]);
                        pcTempGameSeat.EnablePKList[a].pcPKPaiGO.name = pcTempGameSeat.EnablePKList[a].bRealCardID.ToString();
                        pcTempGameSeat.EnablePKList[a].pcPKPaiGO.transform.SetParent(this.transform.Find("GameSeatPai_" + realSeatId + "/EnablePKList"));
                        pcTempGameSeat.EnablePKList[a].pcPKPaiGO.transform.localScale = UnityEngine.Vector3.one;
                        pcTempGameSeat.EnablePKList[a].pcPKPaiGO.transform.localPosition = UnityEngine.Vector3.one;
                        pcTempGameSeat.EnablePKList[a].pcPKPaiGO.transform.localRotation = Quaternion.Euler(UnityEngine.Vector3.zero);
                    }
                }
            }
        }

        /// <summary>
        /// Deal animation coroutine. The DealPai node is shown for as long as dealing lasts.
        /// </summary>
        private IEnumerator DealPokerPai(Transform pcEnableMJTrans, DDZ_GameSeat tempGameSeat)
        {
            this.transform.Find("DealPai").gameObject.SetActive(true);
            // Only the player's own hand animates. It is detected by the parent of the target
            // container being named GameSeatPai_1, so for other seats only the final arrange check
            // runs.
            if (pcEnableMJTrans.parent.name == "GameSeatPai_1")
            {
                for (int a = 0; a < tempGameSeat.EnablePKList.Count; a++)
                {
                    if (tempGameSeat.EnablePKList[a].pcPKPaiGO == null)
                    {
                        // For each card not yet shown, a card back flies from the DealPai position
                        // to Y −47.9 in 0.1 seconds and is then destroyed. The real face is
                        // created at once, and the loop waits 0.1 seconds, so 17 new cards take
                        // about 1.7 seconds.
                        TryPlaySound("Poker", "effect_sendcard.mp3");
                        GameObject newPuBei = GameObject.Instantiate(DDZ_PKLayout.PKObjArr[0]);
                        newPuBei.transform.SetParent(this.transform);
                        newPuBei.transform.localScale = UnityEngine.Vector3.one;
                        newPuBei.transform.localPosition = this.transform.Find("DealPai").localPosition;
                        newPuBei.transform.localRotation = Quaternion.Euler(UnityEngine.Vector3.zero);

                        tempGameSeat.EnablePKList[a].pcPKPaiGO = GameObject.Instantiate(DDZ_PKLayout.PKObjArr[tempGameSeat.EnablePKList[a].bRealCardID]);
                        tempGameSeat.EnablePKList[a].pcPKPaiGO.name = tempGameSeat.EnablePKList[a].bRealCardID.ToString();
                        tempGameSeat.EnablePKList[a].pcPKPaiGO.transform.SetParent(pcEnableMJTrans);
                        tempGameSeat.EnablePKList[a].pcPKPaiGO.transform.localScale = UnityEngine.Vector3.one;
                        tempGameSeat.EnablePKList[a].pcPKPaiGO.transform.localPosition = UnityEngine.Vector3.one;
                        tempGameSeat.EnablePKList[a].pcPKPaiGO.transform.localRotation = Quaternion.Euler(UnityEngine.Vector3.zero);
                        tempGameSeat.EnablePKList[a].pcPKPaiGO.GetComponent<RectTransform>().pivot = Vector2.one;
                        Common_CardAni script = tempGameSeat.EnablePKList[a].pcPKPaiGO.GetComponent<Common_CardAni>();
                        if (script == null) { script = tempGameSeat.EnablePKList[a].pcPKPaiGO.AddComponent<Common_CardAni>(); }
                        script.RealCardID = tempGameSeat.EnablePKList[a].bRealCardID;

                        newPuBei.transform.DOLocalMoveY(-47.9f, 0.1f).OnComplete(() =>
                        {
                            GameObject.Destroy(newPuBei);
                        });
                        yield return new WaitForSeconds(0.1f);
                    }
                }
            }

            // After 17 or more cards the hand is laid out through DDZ_PKLayout and the deal pile
            // is hidden. Until then the pile stays visible for the next deal batch.
            if (tempGameSeat.EnablePKList.Count >= 17)
            {
                DDZ_PKLayout.CheckArrangeEnablePKList(pcEnableMJTrans, SelfGameUser, CurGameRoom, tempGameSeat);
                this.transform.Find("DealPai").gameObject.SetActive(false);
            }
        }
        #endregion

        /// <summary>
        /// Unity calls OnEnable before Start on first activation, so the hand's Common_Cards
        /// component is ensured here before ResetUIElement draws from the current room.
        /// </summary>
        void OnEnable()
        {
            checkCommon_Cards();
            ResetUIElement();
        }

        #region 发送聊天
        /// <summary>
        /// Refreshes the voice button's target list, only in Bean and Club rooms. Layout: [count,
        /// user IDs...]. Seats 1 to 3 are scanned, the local user is included, and repeated IDs are
        /// skipped; three seated players give [3, a, b, c].
        /// </summary>
        private void ResetSpeekList()
        {
            if (CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Bean || CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Club)
            {
                m_pcCommonSpeek.pcGameUserList = new List<uint>();
                m_pcCommonSpeek.pcGameUserList.Add(0);
                for (uint j = 1; j < 4; j++)
                {
                    DDZ_GameSeat GameSeat = CurGameRoom.GetGameSeatByID(j);
                    if (GameSeat != null && GameSeat.GameUser != null && !m_pcCommonSpeek.pcGameUserList.Contains(GameSeat.GameUser.GameUserID))
                    {
                        m_pcCommonSpeek.pcGameUserList[0]++;
                        m_pcCommonSpeek.pcGameUserList.Add(GameSeat.GameUser.GameUserID);
                    }
                }
            }
        }
        #endregion

        #region 重制UI
        /// <summary>
        /// Redraws the room-level widgets, then each server seat 1 to 4. Seats that map to no local
        /// slot return early inside ResetUIElement_GameSeat.
        /// </summary>
        private void ResetUIElement()
        {
            ResetUIElement_GameRoom();
            if (CurGameRoom != null)
            {
                for (uint i = 0; i < 4; i++)
                {
                    ResetUIElement_GameSeat(i + 1);
                }
            }
        }

        /// <summary>
        /// Clears the table between rounds: it hides the actions, the deal pile and the bottom-card
        /// area, and destroys bottom cards 3 to 5, which sit after the three fixed children.
        /// </summary>
        private void ResetGameUI()
        {
            // 重置操作
            checkOperation();

            this.transform.Find("DealPai").gameObject.SetActive(false);
            this.transform.Find("DiPai").gameObject.SetActive(false);
            if (this.transform.Find("DiPai").childCount > 3)
            {
                GameObject.Destroy(this.transform.Find("DiPai").GetChild(3).gameObject);
                GameObject.Destroy(this.transform.Find("DiPai").GetChild(4).gameObject);
                GameObject.Destroy(this.transform.Find("DiPai").GetChild(5).gameObject);
            }

            m_pcJipaiqiBtn.gameObject.SetActive(false);
            m_pcJipaiqiPanel.gameObject.SetActive(false);

            if (CurGameRoom != null)
            {
                // Writes 1 under every key from 0 to Count−1, so the multiplier product computed
                // in ResetUIElement_GameRoom starts again at 1 when those are the keys present.
                for (int i = 0; i < CurGameRoom.multipleList.Count; i++)
                {
                    CurGameRoom.multipleList[(enum_multiple_ddz)i] = 1;
                }
            }

            // For slots 1, 2 and 4 it hides the seat widget, clears the focus text, and destroys
            // both the hand and the played cards. The destroys take effect at the end of the
            // frame.
            for (uint i = 1; i <= 4; i++)
            {
                if (i != 3)
                {
                    DDZ_GameSeatTraDic[i].gameObject.SetActive(false);
                    setFocus(i);
                    Transform EnablePKListTra = m_pcGameSeatPaiTra[i - 1].Find("EnablePKList");
                    for (int j = EnablePKListTra.childCount - 1; j >= 0; j--)
                    {
                        GameObject.Destroy(EnablePKListTra.GetChild(j).gameObject);
                    }

                    Transform OutPKListTra = m_pcGameSeatPaiTra[i - 1].Find("OutPKList");
                    for (int j = OutPKListTra.childCount - 1; j >= 0; j--)
                    {
                        GameObject.Destroy(OutPKListTra.GetChild(j).gameObject);
                    }
                }
            }
        }

        private void ResetUIElement_GameRoom()
        {
            // Tuoguan is offered only while a room exists. The card-tracker button shows from
            // ready through bill inclusive, and voice and location only in Bean and Club rooms.
            // The voice button's interactable state follows the YuYinToggle preference, which
            // defaults to true.
            m_pcTuoguanBtn.gameObject.SetActive((CurGameRoom != null));
            if (CurGameRoom == null) { return; }
            m_pcJipaiqiBtn.gameObject.SetActive(CurGameRoom.CurGameRoomState >= EGameRoomState_DDZ.room_state_ready && CurGameRoom.CurGameRoomState <= EGameRoomState_DDZ.room_state_bill);
            m_pcSpeekBtn.gameObject.SetActive(CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Bean || CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Club);
            m_pcSpeekBtn.interactable = Framework_CUtils.ReadPlayerPrefs<bool>("YuYinToggle", true);

            m_pcDingweiBtn.gameObject.SetActive(CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Bean || CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Club);
            // The rule banner shows before the calling state and only in rooms that are neither
            // Club nor Bean. Its text shows the ticket as base_score × 5 and the cap as base_score
            // × multiple_limit; for example, base 100 and limit 32 show 500 and 3200.
            this.transform.Find("GameRule").gameObject.SetActive(CurGameRoom.CurGameRoomState < EGameRoomState_DDZ.room_state_call && CurGameRoom.RoomKindID != ERoomKindID.eRoomKindID_Club && CurGameRoom.RoomKindID != ERoomKindID.eRoomKindID_Bean);
            this.transform.Find("GameRule/Text").GetComponent<Text>().text = "对局门票<color=#d47545> " + (CurGameRoom.base_score * 5) + " </color>豆\n输赢封顶 <color=#d47545> " + (CurGameRoom.base_score * CurGameRoom.multiple_limit) + " </color>豆";

            // Multiplies the factors stored under keys 1 to 6, skipping any that are absent. For
            // example, values 2, 1 and 4 give 8. The result is written to both the 2D and 3D
            // labels of slot 1.
            int n32multiple = 1;
            for (int i = 1; i < 7; i++)
            {
                if (CurGameRoom.multipleList.ContainsKey((enum_multiple_ddz)i))
                {
                    n32multiple *= CurGameRoom.multipleList[(enum_multiple_ddz)i];
                }
            }
            DDZ_GameSeatTraDic[1].transform.Find("2DUI/Bei/Text").GetComponent<Text>().text = DDZ_GameSeatTraDic[1].transform.Find("3DUI/Bei/Text").GetComponent<Text>().text = n32multiple.ToString();

            // Entering the calling state hides the actions and clears the shared bottom-card list,
            // so that the next round collects its own three cards.
            if (CurGameRoom.CurGameRoomState == EGameRoomState_DDZ.room_state_call)
            {
                checkOperation();
                DDZ_MainLogic.Instance.bLandPokerList.Clear();
            }
            // The bill state opens the round-end window, which in turn clears the table.
            if (CurGameRoom.CurGameRoomState == EGameRoomState_DDZ.room_state_bill)
            {
                LoadGameRoundEndPanel();
            }
        }

        /// <summary>
        /// Redraws one server seat in its local slot from the shared room. It also shows the local
        /// player's actions and timer when this seat is the one to act. It needs both the room and
        /// the local user, and it returns if the seat has no local slot.
        /// </summary>
        private void ResetUIElement_GameSeat(uint u32GameSeatID)
        {
            if (CurGameRoom != null && SelfGameUser != null)
            {
                pcSelfGameSeat = CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
                pcTempGameSeat = CurGameRoom.GetGameSeatByID(u32GameSeatID);
                uint realgameSeatId = Function_Poker.GetRelativeGameSeatID(3, SelfGameUser.CurPosInfo.un32GameSeatID, u32GameSeatID);
                if (realgameSeatId == 0) { return; }
                DDZ_GameSeatTra TempDDZ_GameSeatTra = DDZ_GameSeatTraDic[realgameSeatId];

                // A seat with no user, or with user ID 0, is hidden. If that empty seat is the
                // local player's own seat, the shared room is dropped, so later handlers stop
                // early on their null check.
                if (pcTempGameSeat == null || pcTempGameSeat.GameUser == null || pcTempGameSeat.GameUser.GameUserID == 0)
                {
                    TempDDZ_GameSeatTra.gameObject.SetActive(false);
                    TempDDZ_GameSeatTra.SetGameSeatInfo(pcTempGameSeat);
                    if (pcSelfGameSeat != null && pcTempGameSeat != null && pcSelfGameSeat.GameSeatID == pcTempGameSeat.GameSeatID)
                    {
                        Common_MainLogic.CurGameRoom = null;
                    }
                }
                else if (pcTempGameSeat != null && pcTempGameSeat.GameUser != null)
                {
                    TempDDZ_GameSeatTra.gameObject.SetActive(true);
                    TempDDZ_GameSeatTra.SetGameSeatInfo(pcTempGameSeat);
                    TempDDZ_GameSeatTra.SetScore(CurGameRoom.RoomKindID, pcTempGameSeat.GameUser);
                    // The local player's auto-play state uses the full TuoGuanTipsPanel with its
                    // cancel button. Other seats get the small indicator on their widget.
                    if (realgameSeatId == 1)
                    {
                        this.transform.Find("TuoGuanTipsPanel").gameObject.SetActive(pcTempGameSeat.IfTuoGuan);
                    }
                    else
                    {
                        TempDDZ_GameSeatTra.ShowTuoGuanTra(pcTempGameSeat.IfTuoGuan, pcTempGameSeat.GameUser);
                    }
                    // Multiple 2 and 4 drive the two doubling badges, and the landlord role drives
                    // the landlord badge.
                    TempDDZ_GameSeatTra.SetPlayerJiabei(pcTempGameSeat.multiple == 2, pcTempGameSeat.GameUser);
                    TempDDZ_GameSeatTra.SetPlayerChaojiJiabei(pcTempGameSeat.multiple == 4, pcTempGameSeat.GameUser);
                    TempDDZ_GameSeatTra.SetPlayerDizhu(pcTempGameSeat.role == enum_role_ddz.role_landlord, pcTempGameSeat.GameUser, realgameSeatId);
                    TempDDZ_GameSeatTra.SetUserOpration(CurGameRoom.operator_seat == u32GameSeatID, pcTempGameSeat.GameUser);
                    // The second open-hand button is hidden for slot 1 and shown again below only
                    // on the local player's playing turn.
                    if (realgameSeatId == 1) { m_pcMingpai2Btn.gameObject.SetActive(false); }
                    // Operation
                    if (CurGameRoom.operator_seat == u32GameSeatID)
                    {
                        #region clear pai
                        // When a seat's turn comes round, its previous play is cleared from the
                        // table.
                        for (int i = this.transform.Find("GameSeatPai_" + realgameSeatId + "/OutPKList").childCount - 1; i >= 0; i--)
                        {
                            GameObject.Destroy(this.transform.Find("GameSeatPai_" + realgameSeatId + "/OutPKList").GetChild(i).gameObject);
                        }
                        #endregion
                        if (realgameSeatId == 1)
                        {
                            checkOperation();
                            switch (CurGameRoom.CurGameRoomState)
                            {
                                case EGameRoomState_DDZ.room_state_call:
                                    // In the calling state, a grab multiplier of at most 1 means
                                    // nobody has called yet, so the call buttons show; otherwise
                                    // the grab buttons show.
                                    if (CurGameRoom.multipleList[enum_multiple_ddz.multiple_grab] <= 1)
                                    {
                                        checkOperation(OperationEnum.OperationEnum_Jiaodizhu);
                                    }
                                    else
                                    {
                                        checkOperation(OperationEnum.OperationEnum_Qiangdizhu);
                                    }
                                    break;
                                case EGameRoomState_DDZ.room_state_play: // 呼叫出牌
                                    List<byte> n32AllPokerList = Function_Poker.EnablePKToByteList(pcTempGameSeat.EnablePKList);
                                    // bifDDZMoreEnable decides from the previous play and the
                                    // whole hand whether any legal answer exists. If one exists
                                    // the play buttons show; if not, the pass-only button shows
                                    // and the countdown is cut to 2 seconds.
                                    if (Function_Poker.bifDDZMoreEnable(DDZ_MainLogic.Instance.bLastOutList(0), n32AllPokerList))
                                    {
                                        checkOperation(OperationEnum.OperationEnum_Chupai);
                                        // With a play to beat and the TipsToggle preference on
                                        // (the default), the first hint is selected automatically.
                                        if (DDZ_MainLogic.Instance.bLastOutList(0).Count > 0 && Framework_CUtils.ReadPlayerPrefs<bool>("TipsToggle", true))
                                        {
                                            OnClick_TishiBtn();
                                        }

                                        // The in-play open-hand button needs a closed hand holding
                                        // 20 cards, which is the size the landlord's hand reaches
                                        // after the bottom cards are added.
                                        m_pcMingpai2Btn.gameObject.SetActive(pcSelfGameSeat.open_cards == 0 && pcTempGameSeat.EnablePKList.Count >= 20);
                                    }
                                    else
                                    {
                                        checkOperation(OperationEnum.OperationEnum_Yaobuqi);
                                        CurGameRoom.duration = 2;
                                    }
                                    clearOutPokerList(realgameSeatId);
                                    break;
                            }

                        }
                    }
                    else
                    {
                        if (realgameSeatId == 1)
                        {
                            checkOperation();
                        }
                    }
                    // The local player's timer sits inside the operation group; other slots have a
                    // Time node directly under their card area. It shows only for the seat that
                    // must act.
                    Transform Timers = this.transform.Find("GameSeatPai_" + realgameSeatId);// 倒计时Transform
                    if (realgameSeatId == 1)
                    {
                        Timers = Timers.Find("Operation/Time");
                    }
                    else
                    {
                        Timers = Timers.Find("Time");
                    }
                    Timers.gameObject.SetActive(CurGameRoom.operator_seat == u32GameSeatID);
                    

                    setTimer();

                    // In the doubling state a seat whose multiple is 255 gets the doubling
                    // buttons, and for slot 1 also the timer. Any other value hides the local
                    // actions when this is slot 1.
                    if (CurGameRoom.CurGameRoomState == EGameRoomState_DDZ.room_state_double)
                    {
                        if (pcTempGameSeat.multiple == 255)
                        {
                            checkOperation(OperationEnum.OperationEnum_Jiabei);
                            if (realgameSeatId == 1)
                            {
                                Timers.gameObject.SetActive(true);
                            }
                        }
                        else if (realgameSeatId == 1)
                        {
                            checkOperation();
                        }
                    }
                    else
                    {
                        // In states before doubling, the seat's multiple is forced to 255, so each
                        // seat starts the doubling state with that value until
                        // OnGameEvent_multiple_ntf writes 0, 2 or 4.
                        if (CurGameRoom.CurGameRoomState <= EGameRoomState_DDZ.room_state_double && pcTempGameSeat.multiple != 255)
                        {
                            pcTempGameSeat.multiple = 255;
                        }
                    }
                    // The bottom-card area shows from the lock state onward. Its first three
                    // children show only while calling, and in that state any face cards at
                    // positions 3 to 5 are destroyed.
                    this.transform.Find("DiPai").gameObject.SetActive(CurGameRoom.CurGameRoomState >= EGameRoomState_DDZ.room_state_lock);
                    this.transform.Find("DiPai").GetChild(0).gameObject.SetActive(CurGameRoom.CurGameRoomState == EGameRoomState_DDZ.room_state_call);
                    this.transform.Find("DiPai").GetChild(1).gameObject.SetActive(CurGameRoom.CurGameRoomState == EGameRoomState_DDZ.room_state_call);
                    this.transform.Find("DiPai").GetChild(2).gameObject.SetActive(CurGameRoom.CurGameRoomState == EGameRoomState_DDZ.room_state_call);
                    if (CurGameRoom.CurGameRoomState == EGameRoomState_DDZ.room_state_call && this.transform.Find("DiPai").childCount > 3)
                    {
                        GameObject.Destroy(this.transform.Find("DiPai").GetChild(3).gameObject);
                        GameObject.Destroy(this.transform.Find("DiPai").GetChild(4).gameObject);
                        GameObject.Destroy(this.transform.Find("DiPai").GetChild(5).gameObject);
                    }

                    // From the show state onward, each bottom card not yet present under DiPai
                    // (matched by name) gets a small face. The same pass appends it to this seat's
                    // hand if the seat is the landlord. Because of the name check, each card is
                    // created, and appended, only once.
                    if (CurGameRoom.CurGameRoomState >= EGameRoomState_DDZ.room_state_show)
                    {
                        for (int i = 0; i < DDZ_MainLogic.Instance.bLandPokerList.Count; i++)
                        {
                            if (this.transform.Find("DiPai/" + DDZ_MainLogic.Instance.bLandPokerList[i].ToString()) == null)
                            {
                                GameObject newPuBei = GameObject.Instantiate(DDZ_PKLayout.PKObjArr[(DDZ_MainLogic.Instance.bLandPokerList[i] * 10)]);
                                newPuBei.name = DDZ_MainLogic.Instance.bLandPokerList[i].ToString();
                                newPuBei.transform.SetParent(this.transform.Find("DiPai"));
                                newPuBei.transform.localScale = UnityEngine.Vector3.one;
                                newPuBei.transform.localPosition = UnityEngine.Vector3.one;
                                newPuBei.transform.localRotation = Quaternion.Euler(UnityEngine.Vector3.zero);
                                if (pcTempGameSeat.role == enum_role_ddz.role_landlord)
                                {
                                    DDZ_PokerInfo TempDDZ_PokerInfo = new DDZ_PokerInfo();
                                    TempDDZ_PokerInfo.bRealCardID = DDZ_MainLogic.Instance.bLandPokerList[i];
                                    TempDDZ_PokerInfo.pcPKPaiGO = null;
                                    pcTempGameSeat.EnablePKList.Add(TempDDZ_PokerInfo);
                                }
                            }
                        }
                        // A landlord hand of 17 plus 3 bottom cards reaches exactly 20. In the
                        // show state it is then redrawn, laid out for slot 1, and its landlord
                        // badge refreshed.
                        if (pcTempGameSeat.EnablePKList.Count == 20 && CurGameRoom.CurGameRoomState == EGameRoomState_DDZ.room_state_show)
                        {
                            initPokerPai(u32GameSeatID);
                            if (realgameSeatId == 1)
                            {
                                DDZ_PKLayout.CheckArrangeEnablePKList(this.transform.Find("GameSeatPai_" + realgameSeatId + "/EnablePKList"), SelfGameUser, CurGameRoom, pcTempGameSeat);
                            }
                            this.DDZ_GameSeatTraDic[realgameSeatId].SetPlayerDizhu(pcTempGameSeat.role == enum_role_ddz.role_landlord, pcTempGameSeat.GameUser, realgameSeatId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置焦点
        /// </summary>
        private void setFocus(uint un32LocalGameSeatID, string str = "")
        {
            // Shows a short status text above a local slot, or clears it when the text is empty.
            // Slots without a Focus node are ignored.
            Transform pcFocus = m_pcGameSeatPaiTra[un32LocalGameSeatID - 1].Find("Focus");
            if (pcFocus == null) { return; }
            Text pcText = pcFocus.GetComponent<Text>();
            // The two doubling texts use the dedicated doubling font; every other text, including
            // the empty one, uses the normal font.
            if (str == "加倍" || str == "超级加倍")
            {
                pcText.font = (Font)Framework_GameModelMgr.Instance.LoadAsset("Common", "DDZ_Jiabei.fontsettings");
            }
            else
            {
                pcText.font = (Font)Framework_GameModelMgr.Instance.LoadAsset("Common", "poker_normal.fontsettings");
            }
            pcText.text = str;
            // A non-empty text is cleared after 1.5 seconds by setFocusEmpty. That coroutine calls
            // back with the empty string, which does not schedule again.
            if (str != "")
            {
                StopCoroutine(setFocusEmpty(un32LocalGameSeatID));
                StartCoroutine(setFocusEmpty(un32LocalGameSeatID));
            }
        }

        /// <summary>
        /// Clears the slot's focus text once the wait ends.
        /// </summary>
        private IEnumerator setFocusEmpty(uint un32LocalGameSeatID)
        {
            yield return new WaitForSeconds(1.5f);
            setFocus(un32LocalGameSeatID);
        }

        /// <summary>
        /// 清理出牌的牌
        /// </summary>
        /// <param name="SeatID"></param>
        private void clearOutPokerList(uint SeatID)
        {
            // Destroys the played cards of one local slot. A slot with no OutPKList node, such as
            // 3, is skipped.
            Transform pcClearTra = this.transform.Find("GameSeatPai_" + SeatID + "/OutPKList");
            if (pcClearTra == null) { return; }
            for (int i = pcClearTra.childCount - 1; i >= 0; i--)
            {
                GameObject.Destroy(pcClearTra.GetChild(i).gameObject);
            }
        }

        /// <summary>
        /// 监测选定的牌
        /// </summary>
        private void checkCommon_Cards()
        {
            // Ensures the player's hand container carries Common_Cards. It is called from both
            // OnEnable and Start, and the component is only added when it is missing.
            m_pcEnableCards = this.transform.Find("GameSeatPai_1/EnablePKList").GetComponent<Common_Cards>();
            if (m_pcEnableCards == null)
            {
                m_pcEnableCards = this.transform.Find("GameSeatPai_1/EnablePKList").gameObject.AddComponent<Common_Cards>();
            }
        }
        #endregion

        #region   技能麻将
        /// <summary>
        /// The alert sound plays only when the marker is being shown; hiding it is silent.
        /// </summary>
        private void GameSeat1AlertTips(bool bifshow = true)
        {
            if (bifshow)
            {
                TryPlaySound("Common", "common_alert");
            }
            m_pcAlert.gameObject.SetActive(bifshow);
        }

        /// <summary>
        /// Reads the count of item 20 under category 4 in the player's bag, using 0 when either key
        /// is absent. It hides the count badge at 0 and returns the count, which OnClick_JipaiqiBtn
        /// uses to choose between the shop and the tracker.
        /// </summary>
        private int checkJiPaiQi()
        {
            int n32JipaiqiNum = 0;
            if (Common_MainLogic.PackListItem.ContainsKey(4) && Common_MainLogic.PackListItem[4].ContainsKey(20))
            {
                n32JipaiqiNum = Common_MainLogic.PackListItem[4][20].num;
            }
            m_pcJipaiqiNumText.transform.parent.gameObject.SetActive(n32JipaiqiNum > 0);
            m_pcJipaiqiNumText.text = n32JipaiqiNum.ToString();
            return n32JipaiqiNum;
        }

        /// <summary>
        /// Before any successful use-item event this asks the server to use the tracker item. After
        /// one, it just opens the panel.
        /// </summary>
        private void userJiPaiQi()
        {
            if (!bifCanUseJPQ)
            {
                DDZ_MainLogic.Instance.OnUIAsk_UseJipaiqi();
            }
            else
            {
                OnClick_JipaiqiOpen();
            }
        }
        #endregion

        #region 提示语句
        /// <summary>
        /// Index of the next hint suggestion to show. It wraps to 0 once it reaches the number of
        /// suggestions and is reset by playing or passing.
        /// </summary>
        private byte m_pcTishiTimes = 0;
        /// <summary>
        /// Card IDs raised by the latest hint. OnClick_TishiBtn lowers every other raised card
        /// against this list.
        /// </summary>
        private List<byte> m_pcLastTishiList = new List<byte>();
        #endregion

        #region 玩法变量
        /// <summary>
        /// Frame time gathered toward whole seconds of the countdown.
        /// </summary>
        private float m_pcTimer;
        #endregion
        /// <summary>
        /// The shared room cast to DDZ_GameRoom. It is null while the player has no room, which is
        /// what most handlers check first.
        /// </summary>
        public DDZ_GameRoom CurGameRoom
        {
            get
            {
                return (DDZ_GameRoom)Common_MainLogic.CurGameRoom;
            }
        }

        public Common_User SelfGameUser
        {
            get
            {
                return Common_MainLogic.SelfUser;
            }
        }

        #region 音效
        private void TryPlaySound(string pszModelName, string pszSoundName)
        {
            Common_AudioMgr.Instance.PlayClipByGame(pszModelName, pszSoundName);
        }

        /// <summary>
        /// Sex 1 selects the "man_" clip prefix and any other value "woman_", so "bujiao" for sex 2
        /// plays woman_bujiao from the Poker group.
        /// </summary>
        private void PlayPokerSound(string pszSoundName, int sex)
        {
            string perStr = "man_";
            if (sex != 1) { perStr = "woman_"; }
            Common_AudioMgr.Instance.PlayClipByGame("Poker", perStr + pszSoundName);
        }
        #endregion

        #region 监听事件
        /// <summary>
        /// Registers every handler once. The same method groups are passed to RemoveListener, which
        /// is how the later removal matches them.
        /// </summary>
        private void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd) { return; }
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NewShopBuySuccess, OnGameEvent_NewShopBuySuccessRet);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_PackItemChange, OnGameEvent_PackItemChange);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_SetToggleChange, OnGameEvent_SetToggleChange);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyUseItem, OnGameEvent_NotifyUseItem);
            Common_GameEvent.AddListener((int)EPKEvent_Poker.ePKEvent_GameRoundEndDestroy, OnGameEvent_GameRoundEndDestroy);
            Common_GameEvent.AddListener((int)EPKEvent_Poker.ePKEvent_room_state_change_ntf, OnGameEvent_room_state_change_ntf);
            Common_GameEvent.AddListener((int)EPKEvent_Poker.ePKEvent_ResetGameUI, OnGameEvent_ResetGameUI);
            Common_GameEvent.AddListener((int)EPKEvent_Poker.ePKEvent_GameRoomDetainInfo, OnGameEvent_GameRoomDetainInfo);
            Common_GameEvent.AddListener((int)ECommonEvent.eCommonEvent_AskMagicExpression, OnCommonEvent_AskMagicExpression);

            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMagicExpression, OnGameEvent_NotifyMagicExpression);

            Common_GameEvent.AddListener((int)EPKEvent_Poker.ePKEvent_room_deal_cards_ntf, OnGameEvent_room_deal_cards_ntf);
            Common_GameEvent.AddListener((int)EPKEvent_Poker.ePKEvent_open_cards_ntf, OnGameEvent_open_cards_ntf);
            Common_GameEvent.AddListener((int)EPKEvent_Poker.ePKEvent_room_seat_change_ntf, OnGameEvent_room_seat_change_ntf);
            Common_GameEvent.AddListener((int)EPKEvent_Poker.ePkEvent_action_ntf, OnGameEvent_action_ntf);
            Common_GameEvent.AddListener((int)EPKEvent_Poker.ePKEvent_grab_landlord_ntf, OnGameEvent_grab_landlord_ntf);
            Common_GameEvent.AddListener((int)EPKEvent_Poker.ePKEvent_landlord_ntf, OnGameEvent_landlord_ntf);
            Common_GameEvent.AddListener((int)EPKEvent_Poker.ePKEvent_comm_multiple_ntf, OnGameEvent_comm_multiple_ntf);
            Common_GameEvent.AddListener((int)EPKEvent_Poker.ePKEvent_multiple_ntf, OnGameEvent_multiple_ntf);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyCommonChat, OnGameEvent_NotifyCommonChat);

            Framework_Event.AddListener(EFrameworkEventDefine.eFrameworkEventDefine_ApplicationPause, OnFrameworkEvent_ApplicationPause);
            Common_GameEvent.AddListener((int)ECommonEvent.eCommonEvent_BeginRecordSpeek, OnGameEvent_BeginRecordSpeek);
            Common_GameEvent.AddListener((int)ECommonEvent.eCommonEvent_EndRecordSpeek, OnGameEvent_EndRecordSpeek);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyCommonSpeek, OnGameEvent_NotifyCommonSpeek);
            m_bIfListenerAdd = true;
        }

        /// <summary>
        /// Mirrors CheckAddGameEventListener line for line. Any handler added there must be removed
        /// here too, or the event system keeps a reference to a destroyed panel.
        /// </summary>
        private void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd) { return; }
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NewShopBuySuccess, OnGameEvent_NewShopBuySuccessRet);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_PackItemChange, OnGameEvent_PackItemChange);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_SetToggleChange, OnGameEvent_SetToggleChange);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyUseItem, OnGameEvent_NotifyUseItem);
            Common_GameEvent.RemoveListener((int)EPKEvent_Poker.ePKEvent_GameRoundEndDestroy, OnGameEvent_GameRoundEndDestroy);
            Common_GameEvent.RemoveListener((int)EPKEvent_Poker.ePKEvent_room_state_change_ntf, OnGameEvent_room_state_change_ntf);
            Common_GameEvent.RemoveListener((int)EPKEvent_Poker.ePKEvent_ResetGameUI, OnGameEvent_ResetGameUI);
            Common_GameEvent.RemoveListener((int)EPKEvent_Poker.ePKEvent_GameRoomDetainInfo, OnGameEvent_GameRoomDetainInfo);
            Common_GameEvent.RemoveListener((int)ECommonEvent.eCommonEvent_AskMagicExpression, OnCommonEvent_AskMagicExpression);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMagicExpression, OnGameEvent_NotifyMagicExpression);

            Common_GameEvent.RemoveListener((int)EPKEvent_Poker.ePKEvent_room_deal_cards_ntf, OnGameEvent_room_deal_cards_ntf);
            Common_GameEvent.RemoveListener((int)EPKEvent_Poker.ePKEvent_open_cards_ntf, OnGameEvent_open_cards_ntf);
            Common_GameEvent.RemoveListener((int)EPKEvent_Poker.ePKEvent_room_seat_change_ntf, OnGameEvent_room_seat_change_ntf);
            Common_GameEvent.RemoveListener((int)EPKEvent_Poker.ePkEvent_action_ntf, OnGameEvent_action_ntf);
            Common_GameEvent.RemoveListener((int)EPKEvent_Poker.ePKEvent_grab_landlord_ntf, OnGameEvent_grab_landlord_ntf);
            Common_GameEvent.RemoveListener((int)EPKEvent_Poker.ePKEvent_landlord_ntf, OnGameEvent_landlord_ntf);
            Common_GameEvent.RemoveListener((int)EPKEvent_Poker.ePKEvent_comm_multiple_ntf, OnGameEvent_comm_multiple_ntf);
            Common_GameEvent.RemoveListener((int)EPKEvent_Poker.ePKEvent_multiple_ntf, OnGameEvent_multiple_ntf);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyCommonChat, OnGameEvent_NotifyCommonChat);

            Framework_Event.RemoveListener(EFrameworkEventDefine.eFrameworkEventDefine_ApplicationPause, OnFrameworkEvent_ApplicationPause);
            Common_GameEvent.RemoveListener((int)ECommonEvent.eCommonEvent_BeginRecordSpeek, OnGameEvent_BeginRecordSpeek);
            Common_GameEvent.RemoveListener((int)ECommonEvent.eCommonEvent_EndRecordSpeek, OnGameEvent_EndRecordSpeek);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyCommonSpeek, OnGameEvent_NotifyCommonSpeek);
            m_bIfListenerAdd = false;
        }

        void OnDestroy()
        {
            CheckRemoveGameEventListener();
        }
        #endregion

        #region Update
        /// <summary>
        /// Every frame this refreshes the top bar (which throttles itself to 10 seconds), advances
        /// the countdown, and toggles the matching overlay.
        /// </summary>
        void Update()
        {
            updateTopLeftInfo();
            updateTimerInfo();
            CheckHandleWaitQuickBeginGamePanel();
        }
        // 刷新计时器
        private void updateTimerInfo()
        {
            // The countdown runs only while the room has a positive duration.
            if (CurGameRoom == null || CurGameRoom.duration <= 0) { return; }
            m_pcTimer += Time.deltaTime;
            if (m_pcTimer < 1f) { return; }
            // The int cast drops the fraction, and resetting m_pcTimer to 0 discards it. For
            // example, frames of 0.4, 0.4 and 0.3 seconds reach 1.1 and take 1 second off the
            // duration.
            CurGameRoom.duration -= (int)m_pcTimer;
            setTimer();
            m_pcTimer = 0f;
        }

        private void setTimer()
        {
            // While only the pass button is shown, the countdown is capped at 2 seconds.
            if (m_pcYaobuqiBtn.gameObject.activeInHierarchy && CurGameRoom.duration > 2)
            {
                CurGameRoom.duration = 2;
            }
            // 设定计时器
            string n32Times = CurGameRoom.duration.ToString();
            Text Timer1_Text = this.transform.Find("GameSeatPai_1/Operation/Time/Text").GetComponent<Text>();
            Text Timer2_Text = this.transform.Find("GameSeatPai_2/Time/Text").GetComponent<Text>();
            // The same remaining time is written to the labels of slots 1, 2 and 4. Only the
            // active timer node is visible.
            this.transform.Find("GameSeatPai_4/Time/Text").GetComponent<Text>().text = Timer2_Text.text = Timer1_Text.text = n32Times;
            if(CurGameRoom.CurGameRoomState == EGameRoomState_DDZ.room_state_play)
            {
                // In the playing state the alert shows exactly when 3 seconds remain and the local
                // timer is visible. At 0 with only the pass button shown, the pass is sent
                // automatically. For example, a duration of 2 ticks to 1, then 0, which triggers
                // OnClick_Yaobuqi.
                GameSeat1AlertTips(CurGameRoom.duration > 0 && CurGameRoom.duration == 3 && this.transform.Find("GameSeatPai_1/Operation/Time/").gameObject.activeInHierarchy);
                if (m_pcYaobuqiBtn.gameObject.activeInHierarchy && CurGameRoom.duration == 0)
                {
                    OnClick_Yaobuqi();
                }
            }
           
        }

        // 检测是否快速开始中的页面
        private void CheckHandleWaitQuickBeginGamePanel()
        {
            // Shows the matching overlay only while the player has no room and is in the matching
            // state. During matching it also hides the change-table button.
            if (SelfGameUser == null) { return; }
            if (Common_MainLogic.CurGameRoom != null)
            {
                m_pcWaitQuickBeginGamePanel.gameObject.SetActive(false);
                return;
            }
            if (EUserState.eUserState_Matching != SelfGameUser.GameUserState)
            {
                m_pcWaitQuickBeginGamePanel.gameObject.SetActive(false);
                return;
            }

            m_pcWaitQuickBeginGamePanel.gameObject.SetActive(true);
            if (m_pcChangeTableBtn.gameObject.activeInHierarchy)
            {
                m_pcChangeTableBtn.gameObject.SetActive(false);
            }
        }

        // 检测顶部的时间，电池和网络
        private void updateTopLeftInfo()
        {
            // Runs its body once every 10 seconds: it updates the HH:mm clock and the network
            // icons.
            m_pcWElectricQuantity -= Time.deltaTime;
            if (m_pcWElectricQuantity <= 0)
            {
                m_pcWElectricQuantity = 10f;
                m_pcSystemTime.text = DateTime.Now.ToString("HH:mm");
                // On a local-area connection, all icons are cleared first, then one WiFi icon is
                // picked: level 4 or 5 shows three bars, 2 or 3 shows two, and anything else shows
                // one.
                if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
                {
                    m_pcXinHaoImage_4.gameObject.SetActive(false);
                    m_pcXinHaoImage_1.gameObject.SetActive(false);
                    m_pcXinHaoImage_2.gameObject.SetActive(false);
                    m_pcXinHaoImage_3.gameObject.SetActive(false);
                    m_pcWiFiImage_1.gameObject.SetActive(false);
                    m_pcWiFiImage_2.gameObject.SetActive(false);
                    m_pcWiFiImage_3.gameObject.SetActive(false);

                    n32BatteryLevel = GameFramework_ECCMgr.GetObtainWifiInfo();
                    if (n32BatteryLevel == 5 || n32BatteryLevel == 4)
                    {
                        m_pcWiFiImage_3.gameObject.SetActive(true);
                    }
                    else
                    {
                        if (n32BatteryLevel == 3 || n32BatteryLevel == 2)
                        {
                            m_pcWiFiImage_2.gameObject.SetActive(true);
                        }
                        else
                        {
                            m_pcWiFiImage_1.gameObject.SetActive(true);
                        }
                    }
                }
                else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                {
                    // On mobile data only the fourth signal icon shows. With no connection, the
                    // icons keep their previous state.
                    m_pcXinHaoImage_4.gameObject.SetActive(true);
                    m_pcXinHaoImage_1.gameObject.SetActive(false);
                    m_pcXinHaoImage_2.gameObject.SetActive(false);
                    m_pcXinHaoImage_3.gameObject.SetActive(false);
                    m_pcWiFiImage_1.gameObject.SetActive(false);
                    m_pcWiFiImage_2.gameObject.SetActive(false);
                    m_pcWiFiImage_3.gameObject.SetActive(false);
                }
            }
        }
        #endregion

        // 点击记牌器按钮
        private void OnClick_JipaiqiBtn()
        {
            // With no tracker in the bag this opens the shop window for item 20, assigning
            // CurShopItem before initUI since initUI comes after it. If the item is not for sale
            // nothing opens. With at least one tracker, userJiPaiQi runs.
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            if (checkJiPaiQi() == 0)
            {
                NewShopGoodItem CurShopItem = DDZ_MainLogic.Instance.GetShopItemByItemID(20, ShopItemTypeID.ShopItemTypeID_Commodity);
                if (CurShopItem != null)
                {
                    GamePlaza_GameNewShop_Car pcTempGameNewShop_CarPanel = (GamePlaza_GameNewShop_Car)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_GameNewShop_Car, (GameObject panel) =>
                    {
                        return panel.AddComponent<GamePlaza_GameNewShop_Car>();
                    }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small, 0);
                    pcTempGameNewShop_CarPanel.CurShopItem = CurShopItem;
                    pcTempGameNewShop_CarPanel.initUI();
                }
            }
            else
            {
                userJiPaiQi();
            }
        }

        #region Button Click
        /// <summary>
        /// Toggles the chat panel from its current visibility in the hierarchy.
        /// </summary>
        private void OnClick_ChatBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            m_pcChatPanel.gameObject.SetActive(!m_pcChatPanel.gameObject.activeInHierarchy);
        }
        /// <summary>
        /// Requests the opposite of the local seat's current auto-play state. The cancel button on
        /// TuoGuanTipsPanel uses this same handler.
        /// </summary>
        private void OnClick_TuoguanBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            DDZ_MainLogic.Instance.OnUIAsk_AskTuoguan(!pcSelfGameSeat.IfTuoGuan);
        }

        // 明牌事件
        private void OnClick_MingpaiBtn()
        {
            // Both open-hand buttons call this, but only the pre-play button is hidden here.
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            DDZ_MainLogic.Instance.OnUIAsk_Mingpai();
            m_pcMingpaiBtn.gameObject.SetActive(false);
        }

        // 要不起和不出
        private void OnClick_Yaobuqi()
        {
            // Passing hides the actions and resets the hint cycle. An empty card list is what
            // tells DDZ_MainLogic the player passes. The pass button, the pass-only button and the
            // countdown all arrive here.
            checkOperation();
            List<byte> n32SelfPokerIDList = new List<byte>();
            m_pcTishiTimes = 0;
            DDZ_MainLogic.Instance.OnUIAsk_AskDealPai(n32SelfPokerIDList);
        }

        // 点击提示
        private void OnClick_TishiBtn()
        {
            // Each press raises the next suggestion from FindDDZPromptCards, taken under the key
            // m_pcTishiTimes, and wraps to the first once the counter reaches the suggestion
            // count.
            if (pcSelfGameSeat.EnablePKList.Count == 0) { return; }
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            List<byte> n32SelfEnableIDList = Function_Poker.EnablePKToByteList(pcSelfGameSeat.EnablePKList);
            Dictionary<byte, List<byte>> n32Test = Function_Poker.FindDDZPromptCards(DDZ_MainLogic.Instance.bLastOutList(0), n32SelfEnableIDList);
            if (m_pcTishiTimes >= n32Test.Count) { m_pcTishiTimes = 0; }
            m_pcLastTishiList = new List<byte>();
            for (int i = 0; i < pcSelfGameSeat.EnablePKList.Count; i++)
            {
                // Matches hand cards against the suggestion by rank, which is the ID divided by
                // 10. Each ID is raised at most once, and at most as many cards as the suggestion
                // holds. For example, suggestion [5, 5] with 51, 53 and 54 in hand raises 51 and
                // 53.
                for (int j = 0; j < n32Test[m_pcTishiTimes].Count; j++)
                {
                    if ((pcSelfGameSeat.EnablePKList[i].bRealCardID / 10) == n32Test[m_pcTishiTimes][j] && m_pcLastTishiList.Count < n32Test[m_pcTishiTimes].Count && !m_pcLastTishiList.Contains(pcSelfGameSeat.EnablePKList[i].bRealCardID))
                    {
                        m_pcEnableCards.SetPaiState(pcSelfGameSeat.EnablePKList[i].bRealCardID, true);
                        m_pcLastTishiList.Add(pcSelfGameSeat.EnablePKList[i].bRealCardID);
                    }
                }
            }
            // Lowers every raised card that the current suggestion did not pick, so only the
            // suggestion stays selected.
            for (int i = 0; i < pcSelfGameSeat.EnablePKList.Count; i++)
            {
                if (m_pcEnableCards.GetPaiState(pcSelfGameSeat.EnablePKList[i].bRealCardID) && !m_pcLastTishiList.Contains(pcSelfGameSeat.EnablePKList[i].bRealCardID))
                {
                    m_pcEnableCards.SetPaiState(pcSelfGameSeat.EnablePKList[i].bRealCardID, false);
                }
            }
            m_pcTishiTimes++;
        }

        // 切换桌子
        private void OnClick_ChangeTableBtn()
        {
            // Changing tables is refused while a round is strictly between ready and bill, and the
            // button is hidden in that case. Otherwise the request is sent and
            // ePKEvent_ChangeTable is broadcast.
            if (CurGameRoom != null && CurGameRoom.CurGameRoomState > EGameRoomState_DDZ.room_state_ready && CurGameRoom.CurGameRoomState < EGameRoomState_DDZ.room_state_bill)
            {
                m_pcChangeTableBtn.gameObject.SetActive(false);
                return;
            }

            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            DDZ_MainLogic.Instance.OnUIAsk_ChangeTable();
            Common_GameEvent.BroadCast((int)EPKEvent_Poker.ePKEvent_ChangeTable); // 切换桌子 初始化 所有跟上局有关的变量
        }

        /// <summary>
        /// Squeezes the tracker panel to zero width over 0.2 seconds, then deactivates it.
        /// </summary>
        private void OnClick_JipaiqiCloseBtn()
        {
            Common_AudioMgr.Instance.PlayClipByCommon("close");
            OBVOLIXDoTweenAgent.DOScale(m_pcJipaiqiPanel, new Vector3(0f, 1f, 1f), 0.2f).OnComplete(() =>
            {
                m_pcJipaiqiPanel.gameObject.SetActive(false);
            });
        }

        /// <summary>
        /// The panel must be active before the tween starts. The callback forces scale to exactly
        /// one once the tween ends.
        /// </summary>
        private void OnClick_JipaiqiOpen()
        {
            m_pcJipaiqiPanel.gameObject.SetActive(true);
            OBVOLIXDoTweenAgent.DOScale(m_pcJipaiqiPanel, new Vector3(1f, 1f, 1f), 0.2f).OnComplete(() =>
            {
                m_pcJipaiqiPanel.GetComponent<RectTransform>().localScale = Vector3.one;
            });
        }

        // 设置按钮
        private void OnClick_SetBtn()
        {
            // Reuses the shared settings window but hides the room-disband and out-card options,
            // and shows the tracker and hint toggles. The hint toggle is the TipsToggle preference
            // that ResetUIElement_GameSeat reads.
            TryPlaySound("GamePlaza", "sound_click");
            Component uGUI = (GamePlaza_GameSetPanel)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_GameSetPanel, (GameObject panel) =>
            {
                return panel.AddComponent<GamePlaza_GameSetPanel>();
            }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small, 0);

            uGUI.transform.Find("TransparentBg/DiBan/JieSanFangJian").gameObject.SetActive(false);
            uGUI.transform.Find("TransparentBg/Right/OutCardToggle").gameObject.SetActive(false);
            uGUI.transform.Find("TransparentBg/Right/BigOutCardToggle").gameObject.SetActive(false);
            uGUI.transform.Find("TransparentBg/Right/JipaiToggle").gameObject.SetActive(true);
            uGUI.transform.Find("TransparentBg/Right/TipsToggle").gameObject.SetActive(true);
        }
        #endregion

        #region GameEvent
        /// <summary>
        /// After a shop purchase the bag contents are requested again, so item counts such as the
        /// tracker's can be refreshed.
        /// </summary>
        private void OnGameEvent_NewShopBuySuccessRet(CGameEventDataBase cData)
        {
            DDZ_MainLogic.Instance.OnUIAsk_AskKnapsackInfo();
        }

        private void OnGameEvent_ResetGameUI(CGameEventDataBase cData)
        {
            ResetGameUI();
        }

        /// <summary>
        /// A room state change redraws the room widgets and every seat.
        /// </summary>
        private void OnGameEvent_room_state_change_ntf(CGameEventDataBase cData)
        {
            if (CurGameRoom == null) { return; }
            ResetUIElement();
        }

        /// <summary>
        /// Payload: the server seat that opened its hand. It plays the open-hand voice for that
        /// seat's user and redraws its cards, as face-up small cards for another seat.
        /// </summary>
        private void OnGameEvent_open_cards_ntf(CGameEventDataBase cData)
        {
            if (CurGameRoom == null) { return; }
            byte bSeatId = ((CGameEventData<byte>)cData).value;
            pcTempGameSeat = CurGameRoom.GetGameSeatByID(bSeatId);
            uint realGameSeatID = Function_Poker.GetRelativeGameSeatID(3, SelfGameUser.CurPosInfo.un32GameSeatID, bSeatId);
            if (realGameSeatID == 0) { return; }
            // 声音
            PlayPokerSound("mingpai", pcTempGameSeat.GameUser.Sex);
            initPokerPai(bSeatId);
        }

        /// <summary>
        /// 房间座位变化通知
        /// </summary>
        /// <param name="cData"></param>
        private void OnGameEvent_room_seat_change_ntf(CGameEventDataBase cData)
        {
            // Refreshes the voice targets first, then redraws only the seat named in the payload.
            if (CurGameRoom == null) { return; }
            ResetSpeekList();
            CGameEventData<uint> Temp = (CGameEventData<uint>)cData;
            ResetUIElement_GameSeat(Temp.value);
        }

        /// <summary>
        /// Acts only when the framework reports a pause flag of true. With no room the player
        /// exits.
        /// </summary>
        private void OnFrameworkEvent_ApplicationPause(CFrameworkEventDataBase cRawData)
        {
            if (((CFrameworkBoolData)cRawData).data)
            {
                if (CurGameRoom != null)
                {
                    // In gold rooms outside an active round (before ready, or at or after bill),
                    // pausing exits, unless the round-end window is showing.
                    if (CurGameRoom.m_eRoomKindID == ERoomKindID.eRoomKindID_Gold)
                    {
                        if (CurGameRoom.CurGameRoomState >= EGameRoomState_DDZ.room_state_bill || CurGameRoom.CurGameRoomState < EGameRoomState_DDZ.room_state_ready)
                        {
                            if (m_pcRoundEndPanel != null && m_pcRoundEndPanel.gameObject.activeInHierarchy) { return; }
                            DDZ_MainLogic.Instance.OnUIAsk_Exit();
                            return;
                        }
                    }
                    // In gold rooms the player also exits when the room no longer has a seat
                    // holding the local user.
                    if (CurGameRoom.m_eRoomKindID == ERoomKindID.eRoomKindID_Gold && CurGameRoom.GetGameSeatByUserID(SelfGameUser.GameUserID) == null)
                    {
                        DDZ_MainLogic.Instance.OnUIAsk_Exit();
                    }
                }
                else
                {
                    DDZ_MainLogic.Instance.OnUIAsk_Exit();
                }
            }
        }

        /// <summary>
        /// 服务器断线重连处理信息返回
        /// </summary>
        /// <param name="cData"></param>
        private void OnGameEvent_GameRoomDetainInfo(CGameEventDataBase cData)
        {
            // After a reconnect this redraws everything, rebuilds the player's own hand, and
            // refreshes the tracker count. Auto-play is turned off if the seat came back with it
            // on, and then the voice targets are rebuilt.
            if (CurGameRoom == null) { return; }
            ResetUIElement();
            initPokerPai(SelfGameUser.CurPosInfo.un32GameSeatID);
            checkJiPaiQi();
            if (CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID).IfTuoGuan)
            {
                DDZ_MainLogic.Instance.OnUIAsk_AskTuoguan(false);
            }
            // 设置说话列表
            ResetSpeekList();
        }

        /// <summary>
        /// 收到包裹道具变化通知
        /// </summary>
        /// <param name="cData"></param>
        private void OnGameEvent_PackItemChange(CGameEventDataBase cData)
        {
            // Any bag change refreshes the tracker count, then goes through userJiPaiQi, which
            // either asks to use the tracker or opens its panel depending on bifCanUseJPQ.
            checkJiPaiQi();
            userJiPaiQi();
        }

        /// <summary>
        /// 使用道具响应
        /// </summary>
        /// <param name="cEvent"></param>
        private void OnGameEvent_NotifyUseItem(CGameEventDataBase cEvent)
        {
            // Payload list [item ID, result]. Item 20 with result 1 marks the tracker usable,
            // refreshes its count and opens its panel; any other combination is ignored.
            CGameEventDataList<uint> cGameEvent = (CGameEventDataList<uint>)cEvent;
            if (cGameEvent.list[0] == 20 && cGameEvent.list[1] == 1)//购买记牌器
            {
                bifCanUseJPQ = true;
                checkJiPaiQi();
                OnClick_JipaiqiOpen();
            }
        }

        /// <summary>
        /// 设置项修改了
        /// </summary>
        private void OnGameEvent_SetToggleChange(CGameEventDataBase cEvent)
        {
            // Payload maps the names of changed settings. A voice change is handled and returns at
            // once, so the head-style branch runs only when the voice key is absent.
            CGameEventData<Dictionary<string, bool>> cGameEvent = (CGameEventData<Dictionary<string, bool>>)cEvent;
            if (cGameEvent.value.ContainsKey("YuYinToggle"))
            {
                m_pcSpeekBtn.interactable = Framework_CUtils.ReadPlayerPrefs<bool>("YuYinToggle", true);
                return;
            }

            if (cGameEvent.value.ContainsKey("HeadToggle"))
            {
                // Changing the head style refreshes seats 1 to 3 that have a local slot, and
                // re-slides the side card areas to the height that matches the new style.
                if (CurGameRoom != null)
                {
                    for (uint i = 1; i < 4; i++)
                    {
                        uint realGameSeatID = Function_Poker.GetRelativeGameSeatID(3, SelfGameUser.CurPosInfo.un32GameSeatID, i);
                        if (realGameSeatID != 0 && DDZ_GameSeatTraDic.ContainsKey(realGameSeatID))
                        {
                            DDZ_GameSeatTraDic[realGameSeatID].SetGameSeatInfo(CurGameRoom.GetGameSeatByID(i));
                        }
                    }
                }
                initCamera();
            }
        }

        #region 退出提示逻辑
        private void OnClick_ExitBtn()
        {
            TryPlaySound("GamePlaza", "sound_click");

            bool ifEasyTips = true;

            // Path one: with no room, or in a gold room at or before ready or at or after bill,
            // the position records are cleared and the player exits at once without a prompt.
            if (CurGameRoom == null || (CurGameRoom != null && ERoomKindID.eRoomKindID_Gold == CurGameRoom.RoomKindID && (CurGameRoom.CurGameRoomState <= EGameRoomState_DDZ.room_state_ready || CurGameRoom.CurGameRoomState >= EGameRoomState_DDZ.room_state_bill)))
            {
                //可以简单提示退出房间
                SelfGameUser.CurPosInfo.Clean();
                SelfGameUser.NewPosInfo.Clean();
                Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);
                DDZ_MainLogic.Instance.OnUIAsk_Exit();
                return;
            }
            else if (CurGameRoom != null && ERoomKindID.eRoomKindID_Gold == CurGameRoom.RoomKindID && (CurGameRoom.CurGameRoomState >= EGameRoomState_DDZ.room_state_call && CurGameRoom.CurGameRoomState <= EGameRoomState_DDZ.room_state_play))
            {
                ifEasyTips = false;
            }

            // Path three: outside gold rooms, and outside competition review, a round in progress
            // or at least one finished round brings up a warning about the other players.
            // Confirming only marks the player as withdrawing.
            if (CurGameRoom != null && CurGameRoom.RoomKindID != ERoomKindID.eRoomKindID_Gold && SelfGameUser.GameUserState != EUserState.eUserState_CompetitionReview)
            {
                if ((CurGameRoom.CurGameRoomState >= EGameRoomState_DDZ.room_state_call && CurGameRoom.CurGameRoomState <= EGameRoomState_DDZ.room_state_play) || CurGameRoom.un32GameRoundNum >= 1)
                {
                    Common_TipsMgr.Instance.ShowMsgBox("提示", "牌局已经开始\n现在离开会影响好友的体验哦", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
                    {
                        if (bIfConfirm)
                        {
                            OnClick_GoldRoomExitTips_Confirm();
                        }
                    }, "确 定", MsgBoxType.None);
                    return;
                }
            }

            // Any other case gets a plain confirmation that leads to OnClick_ExitConfirm_Confirm.
            if (ifEasyTips)
            {
                Common_TipsMgr.Instance.ShowMsgBox("提示", "确定要退出房间吗？", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
                {
                    if (bIfConfirm)
                    {
                        OnClick_ExitConfirm_Confirm();
                    }
                    else
                    {
                        OnClick_ExitConfirm_Cancel();
                    }
                }, "确 定", MsgBoxType.None);
            }
            else
            {
                Common_TipsMgr.Instance.ShowMsgBox("提示", "牌局已经开始\n现在离开将由笨笨的机器人代玩哦", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
                {
                    if (bIfConfirm)
                    {
                        OnClick_GoldRoomExitTips_Confirm();
                        // After confirming during the playing state, auto-play is also requested
                        // so the seat keeps acting.
                        if (CurGameRoom.CurGameRoomState >= EGameRoomState_DDZ.room_state_play && CurGameRoom.CurGameRoomState < EGameRoomState_DDZ.room_state_bill)
                        {
                            DDZ_MainLogic.Instance.OnUIAsk_AskTuoguan(true);
                        }
                    }
                }, "确 定", MsgBoxType.None);
            }
        }

        /// <summary>
        /// In competition review, the review queue and room are dropped and the state is reset
        /// before the exit request. Every other state exits directly.
        /// </summary>
        private void OnClick_ExitConfirm_Confirm()
        {
            TryPlaySound("GamePlaza", "sound_click");
            if (Common_MainLogic.SelfUser.GameUserState == EUserState.eUserState_CompetitionReview)
            {
                Common_MainLogic.SelfUser.GameUserState = EUserState.eUserState_Logining;
                Common_MainLogic.CurGameRoom = null;
                CReviewMgr.ReviewEventQueue.Clear();
                CReviewMgr.ReviewEventQueue = null;
                Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);
                SelfGameUser.NewPosInfo.Clean();
            }
            DDZ_MainLogic.Instance.OnUIAsk_Exit();
        }

        /// <summary>
        /// Only marks local user state for leaving: voluntary withdrawal, the plaza state and not
        /// in a room. It sends no exit request itself.
        /// </summary>
        private void OnClick_GoldRoomExitTips_Confirm()
        {
            TryPlaySound("GamePlaza", "sound_click");
            SelfGameUser.IfVoluntarilyWithdrawFromTheRoom = true;
            Common_MainLogic.SetSelfUserState(EUserState.eUserState_GamePlaza);
            SelfGameUser.bIfIntoRoom = false;
        }

        private void OnClick_ExitConfirm_Cancel()
        {
            TryPlaySound("GamePlaza", "sound_click");
        }
        #endregion

        /// <summary>
        /// Payload int list [server seat, call flag, score]. The local player's buttons are hidden
        /// once their own bid arrives.
        /// </summary>
        private void OnGameEvent_grab_landlord_ntf(CGameEventDataBase cData)
        {
            if (CurGameRoom == null) { return; }
            CGameEventDataList<int> Temp = (CGameEventDataList<int>)cData;
            int index = Temp.list[0];
            uint realGameSeatId = Function_Poker.GetRelativeGameSeatID(3, SelfGameUser.CurPosInfo.un32GameSeatID, (uint)index);
            if (realGameSeatId == 0) { return; }
            pcTempGameSeat = CurGameRoom.GetGameSeatByID((uint)index);
            if (pcTempGameSeat == null) { return; }

            if (realGameSeatId == 1)
            {
                checkOperation();
            }

            // Bean and Club rooms bid by score. Scores 1 to 3 show "n分" and play the matching
            // jiaofen clip; other scores show nothing.
            if (CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Bean || CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_Club)
            {
                if (Temp.list[2] > 0 && Temp.list[2] < 4)
                {
                    setFocus(realGameSeatId, Temp.list[2].ToString() + "分");
                    int perInt = 0;
                    if (pcTempGameSeat.GameUser.Sex == 1) { perInt = UnityEngine.Random.Range(0, 1); }
                    PlayPokerSound("jiaofen_" + Temp.list[2].ToString() + "_" + perInt.ToString(), pcTempGameSeat.GameUser.Sex);
                }
            }
            else
            {
                // Other rooms use call or grab. A zero flag shows a decline, as "do not call"
                // while the grab multiplier is at most 1 and "do not grab" above that. A non-zero
                // flag shows a call while the multiplier is at most 2 and a grab above that. For
                // example, multiplier 1 with flag 1 shows a call.
                if (Temp.list[1] == 0)
                {
                    if (CurGameRoom.multipleList[enum_multiple_ddz.multiple_grab] <= 1)
                    {
                        setFocus(realGameSeatId, "不叫");
                        PlayPokerSound("bujiao", pcTempGameSeat.GameUser.Sex);
                    }
                    else
                    {
                        setFocus(realGameSeatId, "不抢");
                        PlayPokerSound("buqiang", pcTempGameSeat.GameUser.Sex);
                    }
                }
                else
                {
                    if (CurGameRoom.multipleList[enum_multiple_ddz.multiple_grab] <= 2)
                    {
                        setFocus(realGameSeatId, "叫地主");
                        PlayPokerSound("jiaodizhu", pcTempGameSeat.GameUser.Sex);
                    }
                    else
                    {
                        setFocus(realGameSeatId, "抢地主");
                        PlayPokerSound("qiangdizhu", pcTempGameSeat.GameUser.Sex);
                    }
                }
            }
            ResetUIElement_GameSeat((uint)index);
        }

        /// <summary>
        /// A shared multiplier change only redraws the room widgets, which recompute the displayed
        /// product.
        /// </summary>
        private void OnGameEvent_comm_multiple_ntf(CGameEventDataBase cData)
        {
            if (CurGameRoom == null) { return; }
            ResetUIElement_GameRoom();
        }

        /// <summary>
        /// Payload byte list [server seat, multiple]. The value is stored on the seat. A positive
        /// value is also written as the multiple_open factor, adding the key when it is absent.
        /// </summary>
        private void OnGameEvent_multiple_ntf(CGameEventDataBase cData)
        {
            if (CurGameRoom == null) { return; }
            CGameEventDataList<byte> Temp = (CGameEventDataList<byte>)cData;
            int index = Temp.list[0];
            uint realGameSeatId = Function_Poker.GetRelativeGameSeatID(3, SelfGameUser.CurPosInfo.un32GameSeatID, (uint)index);
            if (realGameSeatId == 0) { return; }
            pcTempGameSeat = CurGameRoom.GetGameSeatByID((uint)index);
            if (pcTempGameSeat == null) { return; }
            pcTempGameSeat.multiple = Temp.list[1];
            if (Temp.list[1] > 0)
            {
                if (CurGameRoom.multipleList.ContainsKey(enum_multiple_ddz.multiple_open))
                {
                    CurGameRoom.multipleList[enum_multiple_ddz.multiple_open] = (int)Temp.list[1];
                }
                else
                {
                    CurGameRoom.multipleList.Add(enum_multiple_ddz.multiple_open, (int)Temp.list[1]);
                }
            }
            // Values 0, 2 and 4 each show their doubling text and voice. Any other value shows
            // nothing but still triggers the redraw below.
            switch (pcTempGameSeat.multiple)
            {
                case 0:
                    setFocus(realGameSeatId, "不加倍");
                    PlayPokerSound("bujiabei", pcTempGameSeat.GameUser.Sex);
                    break;
                case 2:
                    setFocus(realGameSeatId, "加倍");
                    PlayPokerSound("jiabei", pcTempGameSeat.GameUser.Sex);
                    break;
                case 4:
                    setFocus(realGameSeatId, "超级加倍");
                    PlayPokerSound("chaojijiabei", pcTempGameSeat.GameUser.Sex);
                    break;
            }
            ResetUIElement_GameRoom();
            ResetUIElement_GameSeat((uint)index);
        }

        /// <summary>
        /// Payload: the landlord's server seat. The seat redraw shows the badge and, from the show
        /// state onward, the bottom cards.
        /// </summary>
        private void OnGameEvent_landlord_ntf(CGameEventDataBase cData)
        {
            if (CurGameRoom == null) { return; }
            byte bSeatId = ((CGameEventData<byte>)cData).value;
            ResetUIElement_GameSeat(bSeatId);
        }

        /// <summary>
        /// Payload byte list [server seat, played card IDs...]. A list with only the seat means a
        /// pass: that seat's table is cleared, the pass text shows, and a pass clip plays, chosen
        /// at random from 0 to 6 for male users.
        /// </summary>
        private void OnGameEvent_action_ntf(CGameEventDataBase cData)
        {
            if (CurGameRoom == null) { return; }
            CGameEventDataList<byte> Temp = (CGameEventDataList<byte>)cData;
            byte bSeatId = Temp.list[0];
            pcTempGameSeat = CurGameRoom.GetGameSeatByID(bSeatId);
            if (pcTempGameSeat == null) { return; }
            uint realGameSeatID = Function_Poker.GetRelativeGameSeatID(3, SelfGameUser.CurPosInfo.un32GameSeatID, bSeatId);
            if (realGameSeatID == 0) { return; }
            if (Temp.list.Count == 1)
            {
                clearOutPokerList(realGameSeatID);
                setFocus(realGameSeatID, "不出");
                int perInt = 0;
                if (pcTempGameSeat.GameUser.Sex == 1) { perInt = UnityEngine.Random.Range(0, 7); }
                PlayPokerSound("pass_" + perInt.ToString(), pcTempGameSeat.GameUser.Sex);
            }
            else
            {
                //出牌
                for (int i = 1; i < Temp.list.Count; i++)
                {
                    if (m_pcEnableCards.selectedCardsBytes.Contains(Temp.list[i]) && bSeatId == SelfGameUser.CurPosInfo.un32GameSeatID)
                    {
                        m_pcEnableCards.selectedCardsBytes.Remove(Temp.list[i]);
                    }
                    GameObject newPuBei = GameObject.Instantiate(DDZ_PKLayout.PKObjArr[Temp.list[i] * 10]);
                    newPuBei.name = Temp.list[i].ToString();
                    newPuBei.transform.SetParent(this.transform.Find("GameSeatPai_" + realGameSeatID + "/OutPKList"));
                    newPuBei.transform.localScale = UnityEngine.Vector3.one;
                    newPuBei.transform.localPosition = UnityEngine.Vector3.one;
                    newPuBei.transform.localRotation = Quaternion.Euler(UnityEngine.Vector3.zero);
                }
                // Removing the seat and sorting change the event's own list object, and the
                // single-card branch below may lower its first value too.
                Temp.list.RemoveAt(0);
                Temp.list.Sort();
                enum_ddz_paixing paiXing = Function_Poker.checkddzpokertype(Temp.list);
                string perStr = "";
                bool FanChunTianBool = false;
                // Spring checks only run once the player's hand list is empty. A landlord scores a
                // spring when every other seat still holds at least 17 cards.
                if (pcTempGameSeat.EnablePKList.Count <= 0)
                {
                    FanChunTianBool = true;
                    if (pcTempGameSeat.role == enum_role_ddz.role_landlord)
                    {
                        for (uint i = 1; i <= 3; i++)
                        {
                            DDZ_GameSeat w = CurGameRoom.GetGameSeatByID(i);
                            if (w != null && w != pcTempGameSeat && w.EnablePKList.Count < 17)
                            {
                                FanChunTianBool = false;
                                break;
                            }
                        }
                        if (FanChunTianBool)
                        {
                            LoadSpineTips("chuntian");
                            perStr = "chuntian";
                        }
                    }
                    else
                    {
                        // A farmer's win shows the reverse spring when at most one of the
                        // landlord's played groups is non-empty; for example, a landlord who
                        // played only the opening lead counts 1.
                        int chuj = 0;
                        for (uint i = 1; i <= 3; i++)
                        {
                            DDZ_GameSeat w = CurGameRoom.GetGameSeatByID(i);
                            if (w != null && w.role == enum_role_ddz.role_landlord)
                            {
                                for (int j = 0; j < w.DisablePKList.Count; j++)
                                {
                                    if (w.DisablePKList[j].Count > 0)
                                    {
                                        chuj += 1;
                                    }
                                }
                            }
                        }
                        if (chuj > 1) { FanChunTianBool = false; }
                        if (FanChunTianBool)
                        {
                            LoadSpineTips("fanchuntian");
                            perStr = "fanchuntian";
                        }
                    }
                }

                if (!FanChunTianBool)
                {
                    switch (paiXing)
                    {
                        // Picks the voice clip. For singles the two top cards speak their own
                        // names, IDs 141 to 159 are lowered by 130, and then the rank is ID
                        // divided by 10. For example, 53 gives "5" and 141 becomes 11 and gives
                        // "1". Pairs and triples prefix the same rank.
                        case enum_ddz_paixing.SINGLE:
                            if (Temp.list[0] == 161)
                            {
                                perStr = "xiaowang";
                            }
                            else if (Temp.list[0] == 171)
                            {
                                perStr = "dawang";
                            }
                            else
                            {
                                if (Temp.list[0] > 140 && Temp.list[0] < 160)
                                {
                                    Temp.list[0] -= 130;
                                }
                                perStr = (Temp.list[0] / 10).ToString();
                            }
                            break;
                        case enum_ddz_paixing.TWIN:
                            if (Temp.list[0] > 140 && Temp.list[0] < 160)
                            {
                                Temp.list[0] -= 130;
                            }
                            perStr = "dui_" + (Temp.list[0] / 10).ToString();
                            break;
                        case enum_ddz_paixing.TRIPLE:
                            if (Temp.list[0] > 140 && Temp.list[0] < 160)
                            {
                                Temp.list[0] -= 130;
                            }
                            perStr = "san_" + (Temp.list[0] / 10).ToString();
                            break;
                        case enum_ddz_paixing.TRIPLE_WITH_SINGLE:
                            perStr = "sandaiyi";
                            break;
                        case enum_ddz_paixing.TRIPLE_WITH_TWIN:
                            perStr = "sandaier";
                            break;

                        // Straights, double straights and planes play their effect at the player's
                        // played-card area. Bombs and the king bomb play centred on the panel.
                        case enum_ddz_paixing.STRAIGHT_SINGLE:
                            LoadSpineTips("shunzi", m_pcGameSeatPaiTra[realGameSeatID - 1].Find("OutPKList"));
                            perStr = "shunzi";
                            break;
                        case enum_ddz_paixing.STRAIGHT_TWIN:
                            LoadSpineTips("liandui", m_pcGameSeatPaiTra[realGameSeatID - 1].Find("OutPKList"));
                            perStr = "liandui";
                            break;

                        case enum_ddz_paixing.PLANE_PURE:
                            LoadSpineTips("feiji", m_pcGameSeatPaiTra[realGameSeatID - 1].Find("OutPKList"));
                            perStr = "feiji";
                            break;
                        case enum_ddz_paixing.PLANE_WITH_SINGLE:
                            LoadSpineTips("feiji", m_pcGameSeatPaiTra[realGameSeatID - 1].Find("OutPKList"));
                            perStr = "feiji";
                            break;
                        case enum_ddz_paixing.PLANE_WITH_TWIN:
                            LoadSpineTips("feiji", m_pcGameSeatPaiTra[realGameSeatID - 1].Find("OutPKList"));
                            perStr = "feiji";
                            break;

                        case enum_ddz_paixing.FOUR_WITH_SINGLE:
                            perStr = "sidaier";
                            break;
                        case enum_ddz_paixing.FOUR_WITH_TWIN:
                            perStr = "sidaier";
                            break;
                        case enum_ddz_paixing.FOUR_BOMB:
                            LoadSpineTips("zhadan");
                            perStr = "zhadan";
                            break;
                        case enum_ddz_paixing.KING_BOMB:
                            LoadSpineTips("huojian");
                            perStr = "wangzha";
                            break;
                    }
                }

                // When DDZ_MainLogic holds a non-empty last-out list for this seat and the type's
                // numeric value is below 13, the type clip is replaced by a dani clip, chosen at
                // random from 0 to 4 for male users.
                if (DDZ_MainLogic.Instance.bLastOutList(bSeatId).Count > 0 && (int)paiXing < 13)
                {
                    int perInt = 0;
                    if (pcTempGameSeat.GameUser.Sex == 1) { perInt = UnityEngine.Random.Range(0, 5); }
                    perStr = "dani_" + perInt.ToString();
                }
                if (perStr != "")
                {
                    PlayPokerSound(perStr, pcTempGameSeat.GameUser.Sex);
                }
                initPokerPai(bSeatId);
            }
        }

        #region 发牌逻辑
        /// <summary>
        /// Payload byte list [value, server seat, card IDs...]. The open-hand multiplier shown is 5
        /// minus the first value, never below 2; for example, 1 gives 4 and 4 gives 2.
        /// </summary>
        private void OnGameEvent_room_deal_cards_ntf(CGameEventDataBase cData)
        {
            if (CurGameRoom == null) { return; }
            CGameEventDataList<byte> Temp = (CGameEventDataList<byte>)cData;
            int Count = 5 - Temp.list[0];
            if (Count < 2) { Count = 2; }
            DDZ_GameSeat destGameSeat = CurGameRoom.GetGameSeatByID(Temp.list[1]);
            if (destGameSeat == null) { return; }
            uint n32LocalGameSeatID = Function_Poker.GetRelativeGameSeatID(3, SelfGameUser.CurPosInfo.un32GameSeatID, destGameSeat.GameSeatID);
            if (n32LocalGameSeatID == 0) { return; }
            // A seat already holding 17 or more cards before the lock state is taken as a fresh
            // deal. The player's displayed hand is destroyed and the seat's list cleared before
            // the new cards are added.
            if (destGameSeat.EnablePKList.Count >= 17 && CurGameRoom.CurGameRoomState < EGameRoomState_DDZ.room_state_lock)
            {
                for (int i = 0; i < this.transform.Find("GameSeatPai_1/EnablePKList").childCount; i++)
                {
                    GameObject.Destroy(this.transform.Find("GameSeatPai_1/EnablePKList").GetChild(i).gameObject);
                }
                destGameSeat.EnablePKList.Clear();
            }
            if (n32LocalGameSeatID == 1)
            {
                if (destGameSeat.EnablePKList.Count >= 17 && CurGameRoom.CurGameRoomState < EGameRoomState_DDZ.room_state_lock) { return; }
                // A closed hand offers the pre-play open-hand button together with the multiplier;
                // an open hand hides the actions.
                if (destGameSeat.open_cards == 0)
                {
                    setFocus(1);
                    checkOperation(OperationEnum.OperationEnum_Mingpai);
                    m_pcMingpaiBtn.transform.Find("Beishu").GetComponent<Text>().text = Count.ToString();
                }
                else
                {
                    checkOperation();
                }
                // Only IDs the player does not already hold are added, so repeated deal events do
                // not double cards. Before lock, with at most 17 cards, the new ones are animated
                // in by DealPokerPai.
                List<byte> n32SelfPokerIDList = new List<byte>();
                for (int i = 0; i < destGameSeat.EnablePKList.Count; i++)
                {
                    n32SelfPokerIDList.Add(destGameSeat.EnablePKList[i].bRealCardID);
                }
                for (int i = 0; i < Temp.list.Count; i++)
                {
                    if (i >= 2)
                    {
                        byte temp = Temp.list[i];
                        if (!n32SelfPokerIDList.Contains(temp))
                        {
                            DDZ_PokerInfo TempDDZ_PokerInfo = new DDZ_PokerInfo();
                            TempDDZ_PokerInfo.bRealCardID = temp;
                            TempDDZ_PokerInfo.pcPKPaiGO = null;
                            destGameSeat.EnablePKList.Add(TempDDZ_PokerInfo);
                        }
                    }
                }

                if (CurGameRoom.CurGameRoomState < EGameRoomState_DDZ.room_state_lock && destGameSeat.EnablePKList.Count <= 17)
                {
                    StartCoroutine(DealPokerPai(this.transform.Find("GameSeatPai_" + n32LocalGameSeatID + "/EnablePKList"), destGameSeat));
                }
            }
            else
            {
                // Another seat's cards are appended without a repeat check, then drawn as a count
                // or as open small faces by setMingpai.
                for (int i = 0; i < Temp.list.Count; i++)
                {
                    if (i >= 2)
                    {
                        DDZ_PokerInfo TempDDZ_PokerInfo = new DDZ_PokerInfo();
                        TempDDZ_PokerInfo.bRealCardID = Temp.list[i];
                        TempDDZ_PokerInfo.pcPKPaiGO = null;
                        destGameSeat.EnablePKList.Add(TempDDZ_PokerInfo);
                    }
                }
                setMingpai(destGameSeat);
            }
            // From lock onward, cards pushing a hand past 17 are recorded as the shared bottom
            // cards, without repeats, until three are held. ResetUIElement_GameSeat then draws
            // them under DiPai.
            if (CurGameRoom.CurGameRoomState >= EGameRoomState_DDZ.room_state_lock && destGameSeat.EnablePKList.Count > 17 && DDZ_MainLogic.Instance.bLandPokerList.Count < 3)
            {
                for (int i = 0; i < Temp.list.Count; i++)
                {
                    if (i >= 2)
                    {
                        byte temp = Temp.list[i];
                        if (!DDZ_MainLogic.Instance.bLandPokerList.Contains(temp))
                        {
                            DDZ_MainLogic.Instance.bLandPokerList.Add(temp);
                        }
                    }
                }
            }

        }
        #endregion

        #region 魔法表情
        /// <summary>
        /// Two payload forms. A leading 0 is removed to leave [magic ID, sender, target]: exactly
        /// three entries, with IDs up to 12 and both users seated. A leading 2 carries [2,
        /// expression index, user] for an expression over one seat.
        /// </summary>
        private void OnGameEvent_NotifyMagicExpression(CGameEventDataBase cData)
        {
            CGameEventDataList<uint> data = (CGameEventDataList<uint>)cData;
            if (data.list[0] == 0)
            {
                data.list.RemoveAt(0);
                if (data.list.Count != 3 || data.list[0] < 0 || data.list[0] > 12) { return; }

                if (CurGameRoom.GetGameSeatByUserID(data.list[1]) == null || CurGameRoom.GetGameSeatByUserID(data.list[2]) == null) { return; }

                uint sourceGameSeat = Function_Poker.GetRelativeGameSeatID(3, SelfGameUser.CurPosInfo.un32GameSeatID, CurGameRoom.GetGameSeatByUserID(data.list[1]).GameSeatID);
                uint destGameSeat = Function_Poker.GetRelativeGameSeatID(3, SelfGameUser.CurPosInfo.un32GameSeatID, CurGameRoom.GetGameSeatByUserID(data.list[2]).GameSeatID);
                // The effect starts at the sender's head: the 2D head button when HeadToggle is
                // on, otherwise the GameRoleHead entry for that slot.
                GameObject Obj = GameObject.Instantiate((GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", "Magic_" + data.list[0].ToString()));
                Obj.transform.SetParent(this.transform);
                Obj.transform.localScale = Vector3.one;
                Obj.transform.localPosition = Vector3.zero;
                Obj.transform.localEulerAngles = Vector3.zero;
                RectTransform From = this.transform.Find("GameSeat_" + sourceGameSeat + "/2DUI/PlayerBtn").GetComponent<RectTransform>();
                RectTransform To = this.transform.Find("GameSeat_" + destGameSeat + "/2DUI/PlayerBtn").GetComponent<RectTransform>();
                if (!Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
                {
                    From = this.transform.Find("GameRoleHead/GameSeat_" + sourceGameSeat).GetComponent<RectTransform>();
                    To = this.transform.Find("GameRoleHead/GameSeat_" + destGameSeat).GetComponent<RectTransform>();
                }
                Obj.GetComponent<RectTransform>().position = From.position;
                Obj.GetComponent<SkeletonGraphic>().AnimationState.GetCurrent(0);
                // Magic 2 plays "animation" throughout; every other ID flies first. Magic 4 takes
                // 0.8 seconds and plays its sound at launch, while the others take 0.5 seconds and
                // sound on arrival.
                if (data.list[0] != 2)
                {
                    Obj.GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0, "fly", false);
                }
                else
                {
                    Obj.GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0, "animation", false);
                }

                float DoTime = 0.5f;
                if (data.list[0] == 4)
                {
                    DoTime = 0.8f;
                    TryPlaySound("GamePlaza", "magic_" + data.list[0].ToString() + ".mp3");
                }
                Obj.gameObject.SetActive(true);
                OBVOLIXDoTweenAgent.DOMove(Obj.transform, To.position, DoTime).OnComplete(() =>
                {
                    if (data.list[0] != 4)
                    {
                        TryPlaySound("GamePlaza", "magic_" + data.list[0].ToString() + ".mp3");
                    }
                    // On arrival the hit animation plays, and the object is destroyed when an
                    // animation on it completes.
                    Obj.GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0, "animation", false);
                    Obj.GetComponent<SkeletonGraphic>().AnimationState.Complete += (Spine.TrackEntry a) =>
                    {
                        GameObject.Destroy(Obj);
                    };
                });
                return;
            }

            if (data.list[0] == 2)
            {
                // Shows the expression over the target seat's widget, using the index from the
                // payload. Targets without a local slot are ignored.
                if (CurGameRoom.GetGameSeatByUserID(data.list[2]) == null) { return; }
                uint destGameSeat = Function_Poker.GetRelativeGameSeatID(3, SelfGameUser.CurPosInfo.un32GameSeatID, CurGameRoom.GetGameSeatByUserID(data.list[2]).GameSeatID);
                if (destGameSeat == 0) { return; }
                if (DDZ_GameSeatTraDic.ContainsKey(destGameSeat))
                {
                    DDZ_GameSeatTraDic[destGameSeat].RefreshExpression(true, CurGameRoom.GetGameSeatByUserID(data.list[2]).GameUser, (int)data.list[1]);
                }
            }
        }
        #endregion

        #region 聊天
        /// <summary>
        /// Shows a phrase bubble over the sender's seat and plays the chat clip for its index in
        /// the sender's voice. Senders without a seat or a local slot are ignored.
        /// </summary>
        private void OnGameEvent_NotifyCommonChat(CGameEventDataBase cData)
        {
            if (CurGameRoom == null) { return; }
            ChatData data = (ChatData)cData;
            if (CurGameRoom.GetGameSeatByUserID(data.un32UserID) == null) { return; }
            uint destGameSeat = Function_Poker.GetRelativeGameSeatID(3, SelfGameUser.CurPosInfo.un32GameSeatID, CurGameRoom.GetGameSeatByUserID(data.un32UserID).GameSeatID);
            if (destGameSeat == 0) { return; }
            if (DDZ_GameSeatTraDic.ContainsKey(destGameSeat))
            {

                DDZ_GameSeatTraDic[destGameSeat].RefreshChatPanel(true, CurGameRoom.GetGameSeatByUserID(data.un32UserID).GameUser, data.msg);
                PlayPokerSound("chat_" + data.n32idx.ToString(), CurGameRoom.GetGameSeatByUserID(data.un32UserID).GameUser.Sex);
            }
        }

        #region 发送语音
        /// <summary>
        /// Shows a two-second speech bubble under the sender's 2D or 3D widget, following
        /// HeadToggle. When voice is enabled it also plays the received samples.
        /// </summary>
        private void OnGameEvent_NotifyCommonSpeek(CGameEventDataBase cData)
        {
            if (CurGameRoom == null) { return; }
            SpeekData data = (SpeekData)cData;
            if (CurGameRoom.GetGameSeatByUserID(data.un32UserID) == null) { return; }
            uint destGameSeat = Function_Poker.GetRelativeGameSeatID(3, SelfGameUser.CurPosInfo.un32GameSeatID, CurGameRoom.GetGameSeatByUserID(data.un32UserID).GameSeatID);
            if (destGameSeat == 0) { return; }
            if (null != DDZ_GameSeatTraDic[destGameSeat])
            {
                // 显示特效冒泡
                GameObject pcSpeekPopPanel = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Common", "SpeekPop");
                if (null != pcSpeekPopPanel)
                {
                    GameObject pcPopPanel = GameObject.Instantiate(pcSpeekPopPanel);
                    string n32UIType = "2DUI";
                    if (!Framework_CUtils.ReadPlayerPrefs<bool>("HeadToggle", false))
                    {
                        n32UIType = "3DUI";
                    }
                    Transform tran = DDZ_GameSeatTraDic[destGameSeat].transform.Find(n32UIType).Find("SpeekPop");
                    if (null != tran)
                    {
                        pcPopPanel.transform.SetParent(tran);
                        pcPopPanel.transform.localPosition = Vector3.zero;
                        pcPopPanel.transform.localScale = Vector3.one;
                        pcPopPanel.transform.localRotation = Quaternion.Euler(Vector3.zero);

                        GameObject.Destroy(pcPopPanel, 2.0f);
                    }
                }
            }

            // 播放语音
            if (Framework_CUtils.ReadPlayerPrefs<bool>("YuYinToggle", true))
            {
                // Creates a mono, non-streamed clip at 8000 Hz with n32StrLen samples and fills it
                // from pData at offset 0. For example, 16000 samples play for 2 seconds.
                AudioClip myClip = AudioClip.Create("UserSpeek", (int)data.n32StrLen, 1, 8000, false, null);
                myClip.SetData(data.pData, 0);

                // Reuses one AudioSource on this panel, adding it the first time, so a new message
                // replaces the clip of the previous one.
                AudioSource audio = ((Component)this.transform).gameObject.GetComponent<AudioSource>();
                if (audio == null) { audio = ((Component)this.transform).gameObject.AddComponent<AudioSource>(); }
                //控制大小
                audio.volume = 1f;
                //读取数据并且播放
                audio.clip = myClip;
                audio.loop = false;
                audio.Play();

            }

        }

        /// <summary>
        /// Payload [magic ID, target user]. It builds [ID, target, count, other IDs...], where the
        /// others exclude both the local user and the target. For example, target a plus one more
        /// player b gives [ID, a, 1, b].
        /// </summary>
        private void OnCommonEvent_AskMagicExpression(CGameEventDataBase cData)
        {
            CGameEventDataList<uint> data = (CGameEventDataList<uint>)cData;

            if (data.list[0] < 0 || data.list[0] > 12) { return; }

            if (CurGameRoom.GetGameUserByID(data.list[1]) == null) { return; }

            List<uint> GameRoomUsers = new List<uint>();
            GameRoomUsers.Add(data.list[0]);
            GameRoomUsers.Add(data.list[1]);
            GameRoomUsers.Add(0);

            for (uint i = 1; i <= 4; i++)
            {
                if (CurGameRoom.GetGameSeatByID(i) != null && CurGameRoom.GetGameSeatByID(i).GameUser != null && CurGameRoom.GetGameSeatByID(i).GameUser.GameUserID != SelfGameUser.GameUserID && CurGameRoom.GetGameSeatByID(i).GameUser.GameUserID != data.list[1])
                {
                    GameRoomUsers[2]++;
                    GameRoomUsers.Add(CurGameRoom.GetGameSeatByID(i).GameUser.GameUserID);
                }
            }

            // With the MagicShilianfa preference on, the same request repeats through
            // OnClick_Shilianfa; otherwise it is sent once.
            if (Framework_CUtils.ReadPlayerPrefs<bool>("MagicShilianfa", false))
            {
                StartCoroutine(OnClick_Shilianfa(GameRoomUsers));
            }
            else
            {
                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMagicExpression(GameRoomUsers);
            }
        }

        /// <summary>
        /// Makes up to ten attempts. A request is sent, followed by a 0.5-second wait, only while
        /// the player holds at least one of item 16 or has more than 500 gold; attempts where
        /// neither holds pass without waiting.
        /// </summary>
        private IEnumerator OnClick_Shilianfa(List<uint> GameRoomUsers)
        {
            for (int i = 0; i < 10; i++)
            {
                if ((Common_MainLogic.PackListItem.ContainsKey(4) && Common_MainLogic.PackListItem[4].ContainsKey(16) && Common_MainLogic.PackListItem[4][16].num >= 1) || SelfGameUser.Gold > 500)
                {
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMagicExpression(GameRoomUsers);
                    yield return new WaitForSeconds(0.5f);
                }
            }
        }
        #endregion

        /// <summary>
        /// Turns background music off, shows the recording panel with a looping frame animation,
        /// and starts the seconds counter.
        /// </summary>
        private void OnGameEvent_BeginRecordSpeek(CGameEventDataBase cData)
        {
            if (Common_AudioMgr.Instance.MusicIsOn)
            {
                Common_AudioMgr.Instance.MusicIsOn = false;
            }
            m_pcSoundRecordingPanel.gameObject.SetActive(true);
            FramesPlayer FP = m_pcSoundRecordingPanel.Find("RawImage").GetComponent<FramesPlayer>();
            FP.IfLoop = true;
            FP.Play();
            StopCoroutine(SpeekTime());
            StartCoroutine(SpeekTime());
        }

        /// <summary>
        /// Adds one to the counter text each second while the panel is active, so the text must
        /// hold a whole number. OnGameEvent_EndRecordSpeek sets it back to "0".
        /// </summary>
        IEnumerator SpeekTime()
        {
            Text text = m_pcSoundRecordingPanel.Find("Text").GetComponent<Text>();
            while (m_pcSoundRecordingPanel.gameObject.activeInHierarchy)
            {
                text.text = (int.Parse(text.text) + 1).ToString();
                yield return new WaitForSeconds(1.0f);
            }
        }

        /// <summary>
        /// Resets the counter and hides the panel. The counting loop ends at its next check,
        /// because it tests that the panel is active.
        /// </summary>
        private void OnGameEvent_EndRecordSpeek(CGameEventDataBase cData)
        {
            m_pcSoundRecordingPanel.Find("Text").GetComponent<Text>().text = "0";
            m_pcSoundRecordingPanel.gameObject.SetActive(false);
            StopCoroutine(SpeekTime());
        }
        #endregion
        #endregion
    }
}
