/*
 * Shows the gold-room list for one game kind and play way, along with the player's gold and
 * diamond totals, shortcut buttons and a quick-start button. Awake wires the fixed buttons once. A
 * caller then sets GameKindID and GamePlayWayID and calls CheckInitPanel, which builds one item
 * per configured room from GamePlaza_MainLogic.Instance.GoldRoomList. Event listeners are attached
 * in OnEnable and detached in OnDisable, guarded by m_bIfListenerAdd so this panel does not
 * register them twice, and OnDisable also destroys the built items so the next build starts empty.
 * Gold changes and player counts arrive as events and update the existing items by child index, so
 * the items must stay in the same order as m_pcGoldList. The selected room is shared through
 * GamePlaza_MainLogic.Instance.CurGoldRoom, which drives both the highlight and the quick-start
 * label.
 */
using Common.Logic;
using Common.Present;
using DG.Tweening;
using Framework;
using GamePlaza.Logic;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    /// <summary>
    /// 金币房界面
    /// </summary>
    public class GamePlaza_GoldRoomPanel : Common_UIWindowBase
    {
        /// <summary>
        /// Set by the caller through GameKindID before CheckInitPanel; it is also passed to the
        /// rule window and to the quick-begin request.
        /// </summary>
        EGameKindID m_eGameKindID;//当前游戏ID
        /// <summary>
        /// Selects which list inside GoldRoomList is shown, and is compared in OnEnable to drop a
        /// CurGoldRoom belonging to another play way.
        /// </summary>
        int m_n32GamePlayWayID;//当前玩法ID

        private Button m_pcRoomGoldAddBtn;//房间金币加按钮
        private Button m_pcRoomDiaAddBtn;//房间钻石加按钮
        private Button m_pcRoomCarkAddBtn;//房间房卡加按钮

        //标题栏
        UnityEngine.GameObject m_pcCurChildPanel;//当前显示的子类

        Button m_pcQuestionBtn;//问号按钮

        /// <summary>
        /// True while the event listeners below are registered; it lets CheckAddGameEventListener
        /// and CheckRemoveGameEventListener be called repeatedly without double-adding or
        /// double-removing.
        /// </summary>
        private bool m_bIfListenerAdd = false;//是否监听

        Button m_pcRenWuBtn;//任务按钮
        Button m_pcMailBtn;//邮件单机按钮
        Button m_pcSetBtn;//设置按钮
        Button m_pcQuickJoinBtn;//快速加入按钮

        //标题栏
        UnityEngine.Transform m_pcKind1HitText;
        UnityEngine.Transform m_pcKind2HitText;
        UnityEngine.Transform m_pcKind3HitText;
        UnityEngine.Transform m_pcKind4HitText;
        UnityEngine.Transform m_pcKind5HitText;
        UnityEngine.Transform m_pcKind6HitText;


        Text mDiFenText_1;
        Text mDiFenText_2;
        Text mDiFenText_3;
        Text mDiFenText_4;
        Text mDiFenText_5;
        Text mDiFenText_6;

        Button m_pcExitBtn;//退出按钮

        /// <summary>
        /// Starts empty in Awake and is replaced by the configured list in CheckInitPanel; index i
        /// here matches child i of Items/Viewport/Content.
        /// </summary>
        List<GoldRoomType> m_pcGoldList;//金币房列表

        void Awake()
        {
            // These paths are looked up once; if the prefab lacks any of them, Find returns null
            // and the GetComponent call throws here.
            m_pcRoomGoldAddBtn = transform.Find("GameHeadRight/CoinInfo/AddBtn").GetComponent<Button>();
            m_pcRoomDiaAddBtn = transform.Find("GameHeadRight/DiaInfo/AddBtn").GetComponent<Button>();
            m_pcMailBtn = transform.Find("GameHeadRight/MailBtn").GetComponent<Button>();
            m_pcSetBtn = transform.Find("GameHeadRight/SetBtn").GetComponent<Button>();



            //点击图片的ADD
            m_pcRoomGoldAddBtn.onClick.RemoveAllListeners();
            m_pcRoomGoldAddBtn.onClick.AddListener(() => { OnClick_ShopBtn_Coin(); });

            m_pcRoomDiaAddBtn.onClick.RemoveAllListeners();
            m_pcRoomDiaAddBtn.onClick.AddListener(() => { OnClick_ShopBtn_DiaInfo(); });

            //问号按钮

            m_pcQuestionBtn = transform.Find("QuestionBtn").GetComponent<Button>();
            m_pcQuestionBtn.onClick.RemoveAllListeners();
            m_pcQuestionBtn.onClick.AddListener(() => { OnClick_Question(); });

            //邮件单机按钮
            m_pcMailBtn.onClick.RemoveAllListeners();
            m_pcMailBtn.onClick.AddListener(() => { OnClick_MailBtn(); });

            //设置按钮
            m_pcSetBtn.onClick.RemoveAllListeners();
            m_pcSetBtn.onClick.AddListener(() => {
                OnClick_SetBtn();
            });


          


            //快速加入按钮
            m_pcQuickJoinBtn = transform.Find("QuickStart").GetComponent<Button>();
            m_pcQuickJoinBtn.onClick.RemoveAllListeners();
            m_pcQuickJoinBtn.onClick.AddListener(() => { OnClick_QuickJoinBtn(); });

            // Gives the event handlers an empty list to loop over if an event arrives before
            // CheckInitPanel fills it.
            m_pcGoldList = new List<GoldRoomType>();
        }

      

        private void OnEnable()
        {
            // Listeners are only active while the panel is enabled, so a hidden panel ignores
            // gold, diamond, mail and back-key events.
            CheckAddGameEventListener();

            // Keeps the remembered room only if it belongs to this panel's play way; otherwise
            // quick start would offer a room from a different list.
            if (GamePlaza_MainLogic.Instance.CurGoldRoom != null)
            if (GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_GamePlayWayID != m_n32GamePlayWayID)
            {
                    GamePlaza_MainLogic.Instance.CurGoldRoom = null;

            }

            //邮件提示
            this.m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common.Logic.Common_MainLogic.GamePlazaInstance.bIfMailTips);
        }

        private void OnDisable()
        {
            CheckRemoveGameEventListener();

            int i = 0;
            
            // Destroy is deferred to the end of the frame, so childCount does not shrink during
            // the loop and every item is removed.
            for (; i < transform.Find("Items/Viewport/Content").childCount; i++)
            {
                GameObject.Destroy(transform.Find("Items/Viewport/Content").GetChild(i).gameObject);
            }

            // Lets other listeners know the list is closed and they may need to refresh their
            // quick-start room.
            CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_QuickStartCurRoomChange);
        }

        private void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
            {
                return;
            }

            Common.Logic.Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyGoldChange);
            // Player counts per room arrive on this numeric event id as a play-way id plus a
            // room-id-to-count dictionary.
            CGameEvent.AddListener<int, Dictionary<int, int>>(200034, OnGamePlazaEvent_NotifyGameKindBaseInfo);
            Common.Logic.Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyDiamondChange);
            // The back-key event carries whether the app itself is being exited; only the false
            // case closes this panel.
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);//添加物理按键监听
            CGameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_GoldIsNotEnough, OnGamePlazaEvent_GoldIsNotEnough);//金币不足消息
            Common.Logic.Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
            m_bIfListenerAdd = true;
        }

        private void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }

            // Each listener removed here must match the type and handler used in
            // CheckAddGameEventListener, or it stays attached.
            CGameEvent.RemoveListener<int, Dictionary<int, int>>(200034, OnGamePlazaEvent_NotifyGameKindBaseInfo);
            Common.Logic.Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyGoldChange);
            Common.Logic.Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyDiamondChange);
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);//移除物理按键监听
            CGameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_GoldIsNotEnough, OnGamePlazaEvent_GoldIsNotEnough);//金币不足消息
            Common.Logic.Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
            m_bIfListenerAdd = false;
        }

        private void OnGamePlazaEvent_NotifyMailList(CGameEventDataBase cData)
        {
            this.m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common.Logic.Common_MainLogic.GamePlazaInstance.bIfMailTips);
        }
        /// <summary>
        /// 金币不足
        /// </summary>
        private void OnGamePlazaEvent_GoldIsNotEnough()
        {
            GamePlaza_Function.GoldIsNotEnough();
        }
        /// <summary>
        /// 点击返回键
        /// </summary>
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                // The back key closes this panel only when none of the five overlay windows
                // (gold-room rules, shop, mail, settings, general rules) is open. A window counts
                // as closed if it was never created or is in the hiding state, so the key first
                // closes the topmost overlay through that window's own handler.
                if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_GoldRoomPanel_Rule) == null || Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_GoldRoomPanel_Rule).m_eStatus == EWindowStatus.EWindowStatus_Hiding)
                {
                    if (Common_UIMgr.Instance.GetWindow(EWindowType.ECommon_Common_ShopPanel) == null || Common_UIMgr.Instance.GetWindow(EWindowType.ECommon_Common_ShopPanel).m_eStatus == EWindowStatus.EWindowStatus_Hiding)
                    {
                        if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_MailPanel) == null || Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_MailPanel).m_eStatus == EWindowStatus.EWindowStatus_Hiding)
                        {
                            if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_SetPanel) == null || Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_SetPanel).m_eStatus == EWindowStatus.EWindowStatus_Hiding)
                            {
                                if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_RulePanel) == null || Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_RulePanel).m_eStatus == EWindowStatus.EWindowStatus_Hiding)
                                {
                                    OnClick_BackBtn();
                                }
                            }
                        }
                    }
                }
            }
        }

        private void OnGamePlazaEvent_NotifyGoldChange(CGameEventDataBase cdata)
        {
            // The shared current room is rechecked first so the highlight loop below compares
            // against the updated value.
            CGamePlaza_Function.CheckCurGoldRoom();
            for (int i = 0; i < m_pcGoldList.Count; i++)
            {
                // Assumes child i of Content is the item built for m_pcGoldList[i]; items are
                // created in list order in CheckInitPanel.
                GameObject m_pcSelect = transform.Find("Items/Viewport/Content").GetChild(i).Find("Selected").gameObject;
                // Reference comparison: exactly the item whose room object is CurGoldRoom is
                // highlighted, and none if it is null.
                if (m_pcGoldList[i] == GamePlaza_MainLogic.Instance.CurGoldRoom)
                {
                    m_pcSelect.SetActive(true);
                }
                else
                {
                    m_pcSelect.SetActive(false);
                }
            }
            initUserScore();
        }

        private void OnGamePlazaEvent_NotifyDiamondChange(CGameEventDataBase cdata)
        {
            initUserScore();
        }
        /// <summary>
        /// 快速加入最近的一个房间
        /// </summary>
        private void OnClick_QuickJoinBtn()
        {
            // Nothing happens without a remembered room; in that case initUserScore has already
            // hidden this button.
            if (GamePlaza_MainLogic.Instance.CurGoldRoom == null)
            {
                return;
            }
            OnClick_GoldRoom(GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_ID);
            Debug.Log("OnClick_QuickJoinBtn() GoldRoom_ID:" + GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_ID);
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
        private void OnClick_ShopBtn_Coin()
        {
            CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_Gold);
        }

        private void OnClick_ShopBtn_DiaInfo()
        {
            CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_Dia);
        }

        private void OnClick_ShopBtn(EShopPanelType eShopPanelType = EShopPanelType.eShopPanelType_Gold)
        {
            GamePlaza_Function.OpenShopPanel(eShopPanelType);
        }

        private void OnClick_Question()
        {
            CheckPlaySound_Click("sound_click");
            GamePlaza_GoldRoomPanel_Rule pcSelectBoat = (GamePlaza_GoldRoomPanel_Rule)Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_GoldRoomPanel_Rule, (panel) => { return panel.AddComponent<GamePlaza_GoldRoomPanel_Rule>(); }, true, ECanvesOrder.eCanvesOrder_Middle, EPanelAnimationType.ePanelAnimationType_Small);
            pcSelectBoat.GameKindID = m_eGameKindID;
            pcSelectBoat.GamePlayWayID = m_n32GamePlayWayID;
            pcSelectBoat.initRulePanelUI();
        }

        private void OnClick_GoldRoom(int un32GameRoomTemplateID)
        {
            CheckPlaySound_Click("sound_click");
            // The quick-begin request is sent only when CheckUserInGameRoom returns true; the room
            // template id is sent as uint.
            if (null != GamePlaza_MainLogic.Instance &&
                   GamePlaza_Function.CheckUserInGameRoom())
            {
                Common.Logic.Common_MainLogic.GamePlazaInstance.OnUIAsk_AskQuickBeginGame(m_eGameKindID,(uint)un32GameRoomTemplateID, false);
            }
        }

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


        public void CheckInitPanel()
        {
            // The list lookup indexes two levels of GoldRoomList, so the kind and play way must
            // both exist there or the indexer throws before the empty check.
            CGamePlaza_Function.CheckCurGoldRoom();
            //获得金币配置表
            m_pcGoldList = GamePlaza_MainLogic.Instance.GoldRoomList[GameKindID][m_n32GamePlayWayID];
            if (m_pcGoldList.Count <= 0)//如果该房间不存在就跳过
            {
                return;
            }
           
            // Content width is 562 per pair of rooms, rounded up. For example, 5 rooms give
            // ceil(2.5) = 3, so the width is 1686.
            transform.Find("Items/Viewport/Content").GetComponent<RectTransform>().sizeDelta = new Vector2((int)System.Math.Ceiling(m_pcGoldList.Count / 2f) * 562, 0);
             
            for (int i = 0; i < m_pcGoldList.Count; i++)
            {
                GameObject go = GameObject.Instantiate((GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", "GamePlaza_GoldRoom_Item"));
                go.transform.SetParent(transform.Find("Items/Viewport/Content"));

                go.transform.localScale = new Vector3(1, 1, 1);
                go.transform.GetComponent<RectTransform>().localPosition = Vector3.zero;
                // An empty corner text hides the Tips badge; otherwise the same text is written to
                // both of its Text children.
                if (m_pcGoldList[i].GoldRoom_JiaobiaoText == "")
                {
                    go.transform.Find("Tips").gameObject.SetActive(false);
                }
                else
                {
                    go.transform.Find("Tips/Text").GetComponent<Text>().text =
                    go.transform.Find("Tips/Text2").GetComponent<Text>().text = m_pcGoldList[i].GoldRoom_JiaobiaoText;
                }

                go.transform.Find("DiText").GetComponent<Text>().text = m_pcGoldList[i].GoldRoom_Difen.ToString();
                // The player count shows a loading text until
                // OnGamePlazaEvent_NotifyGameKindBaseInfo fills it in.
                go.transform.Find("Per/Text").GetComponent<Text>().text = "加载中";
                
                go.transform.Find("Gold/Text").GetComponent<Text>().text = LowAndHighGoldToString(m_pcGoldList[i]);
                string levelStr = "";
                Color tempColor = new Color(81f / 255f, 161f / 255f, 129f / 255f);
                // Levels 0 to 5 pick a sprite-name stem and a text colour. Any other level keeps
                // the level-0 colour and an empty stem, so the sprite names become e.g.
                // GamePlaza_GoldRoomPanel_BG.
                switch (m_pcGoldList[i].GoldRoom_Level)
                {
                    case 0:
                        levelStr = "Cainiao";
                        tempColor = new Color(81f / 255f, 161f / 255f, 129f / 255f);
                        break;
                    case 1:
                        levelStr = "Pingmin";
                        tempColor = new Color(57f / 255f, 144f / 255f, 136f / 255f);
                        break;
                    case 2:
                        levelStr = "Guanjia";
                        tempColor = new Color(53f / 255f, 106f / 255f, 177f / 255f);
                        break;
                    case 3:
                        levelStr = "Tuhao";
                        tempColor = new Color(99f / 255f, 112f / 255f, 206f / 255f);
                        break;
                    case 4:
                        levelStr = "Fushang";
                        tempColor = new Color(169f / 255f, 123f / 255f, 105f / 255f);
                        break;
                    case 5:
                        levelStr = "Zungui";
                        tempColor = new Color(194f / 255f, 95f / 255f, 114f / 255f);
                        break;
                }
                go.transform.Find("Per/Text").GetComponent<Text>().color = 
                go.transform.Find("Gold/Text").GetComponent<Text>().color =tempColor;
                go.GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_GoldRoomPanel_" + levelStr+"BG");
                go.transform.Find("Title").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_GoldRoomPanel_" + levelStr+"Title");
                go.transform.Find("Per").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_GoldRoomPanel_" + levelStr + "Per");
                go.transform.Find("Gold").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_GoldRoomPanel_" + levelStr + "Gold");

                // The prefab's Selected marker stays visible only for the item matching
                // CurGoldRoom.
                if (m_pcGoldList[i] != GamePlaza_MainLogic.Instance.CurGoldRoom)
                {
                    go.transform.Find("Selected").gameObject.SetActive(false);
                }

                Button btn = go.GetComponent<Button>();
                // The room is copied into a per-iteration local because the lambda would otherwise
                // capture the shared loop variable i and see its final value.
                GoldRoomType tempRoom = m_pcGoldList[i];
                btn.onClick.RemoveAllListeners();
                btn.onClick.AddListener(delegate ()
                {

                    // A high limit of 0 means no upper bound, matching LowAndHighGoldToString. For
                    // example, with High 100000 and 150000 gold, the player is offered room ID + 1
                    // instead.
                    if (Common_MainLogic.SelfUser.Gold > tempRoom.GoldRoom_High && tempRoom.GoldRoom_High > 0)
                    {

                        Common_TipsMgr.Instance.ShowMsgBox(
                            "提示",
                            "您的金豆已经超过该房间的上限\n是否进入下一房间？",
                            EMsgBoxStyle.eMsgBoxStyle_TwoBtn,
                            (bool bIfConfirm) =>
                            {
                                if (bIfConfirm)
                                {
                                    // On confirm, the next room id is requested and saved as the
                                    // last room, but CurGoldRoom is not changed on this path.
                                    OnClick_GoldRoom(tempRoom.GoldRoom_ID + 1);
                                    Framework_CUtils.SavePlayerPrefs("GoldLastGameID", tempRoom.GoldRoom_GamePlayWayID);
                                    Framework_CUtils.SavePlayerPrefs("GoldLastGameRoom", tempRoom.GoldRoom_ID+1);

                                }
                            },
                            "确 定");

                        return;
                    }

                    OnClick_GoldRoom(tempRoom.GoldRoom_ID);
                    Framework_CUtils.SavePlayerPrefs("GoldLastGameID", tempRoom.GoldRoom_GamePlayWayID);
                    Framework_CUtils.SavePlayerPrefs("GoldLastGameRoom", tempRoom.GoldRoom_ID);
                    // A direct entry also makes this room the shared current room used for
                    // highlight and quick start.
                    GamePlaza_MainLogic.Instance.CurGoldRoom = tempRoom;
                });

            }
            m_pcExitBtn = transform.Find("ExitBtn").GetComponent<Button>();
            m_pcExitBtn.onClick.AddListener(() => { OnClick_BackBtn(); });

            // The exit button's label shows the game name for the current kind and play way.
            m_pcExitBtn.transform.Find("Text").GetComponent<Text>().text = Common.Logic.Common_Function.GetGameCNName(m_eGameKindID, m_n32GamePlayWayID);
            initUserScore();
        }

        string LowAndHighGoldToString(GoldRoomType GoldRoom)
        {
            string tempStr = "";
            // For example, Low 1000 and High 0 give the converted low value followed by "以上",
            // while a non-zero High gives "low-high".
            if (GoldRoom.GoldRoom_High == 0)
            {
                tempStr = Framework_CUtils.BIgNumberToZHStr((long)GoldRoom.GoldRoom_Low, false) + "以上";
            }
            else
            {
                tempStr = Framework_CUtils.BIgNumberToZHStr((long)GoldRoom.GoldRoom_Low, false) + "-" + Framework_CUtils.BIgNumberToZHStr((long)GoldRoom.GoldRoom_High, false);
            }
            return tempStr;
        }
        /// <summary>
        /// 初始化玩家数值
        /// </summary>
        private void initUserScore()
        {
            transform.Find("GameHeadRight/CoinInfo/Text").GetComponent<Text>().text =  Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Gold, true);

            transform.Find("GameHeadRight/DiaInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Diamond, true);


            // With no current room, the quick-start button is hidden and its label is left
            // unchanged.
            if (GamePlaza_MainLogic.Instance.CurGoldRoom == null)
            {
                m_pcQuickJoinBtn.gameObject.SetActive(false);
                return;
            }
            transform.Find("QuickStart").gameObject.SetActive(true);
            // The label combines the game name from the room's own kind and play way with the
            // room's corner text.
            transform.Find("QuickStart/Text").GetComponent<Text>().text = Common.Logic.Common_Function.GetGameCNName((EGameKindID)GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_GameKindID, GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_GamePlayWayID)+" "+ GamePlaza_MainLogic.Instance.CurGoldRoom.GoldRoom_JiaobiaoText;


        }

        /// <summary>
        /// 播放页面按钮点击 
        /// </summary>
        public void CheckPlaySound_Click(string SoundName)
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", SoundName);
        }


        /// <summary>
        /// 请求玩家人数消息
        /// </summary>
        private void OnGamePlazaEvent_NotifyGameKindBaseInfo(int n32PlayWayID, Dictionary<int, int> PlayNumDic)
        {
            // The play-way argument is not checked, and each listed room id must be a key in
            // PlayNumDic or the dictionary indexer throws.
            for (int i = 0; i < m_pcGoldList.Count; i++)
            {
                transform.Find("Items/Viewport/Content").GetChild(i).Find("Per/Text").GetComponent<Text>().text = PlayNumDic[m_pcGoldList[i].GoldRoom_ID]+"人";
            }
        }
    }
}
