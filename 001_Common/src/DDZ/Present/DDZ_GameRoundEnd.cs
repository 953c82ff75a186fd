/*
 * Shows the local player's end-of-round summary window, with a per-category multiplier breakdown,
 * a share button and a share QR code. Awake runs once: it caches the controls, wires the click
 * handlers and builds the QR sprite. OnEnable runs each time the window is shown: it reloads the
 * sprites, refills the multiplier texts from the current room and registers event listeners, which
 * OnDisable removes. Every way of leaving the window goes through OnClick_BackBtn: the continue
 * button, an external back event, and a room state change away from the bill state.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using Common.Logic;
using Common.Present;
using Framework;
using GamePlaza.Logic;

namespace DDZ.Present
{
    /// <summary>
    /// 游戏单轮结束
    /// </summary>
    class DDZ_GameRoundEnd : Common_UIWindowBase
    {
        /// <summary>
        /// 显示自己信息面板按钮
        /// </summary>
        private Button m_SelfInfoBtn;

        /// <summary>
        /// 分享按钮
        /// </summary>
        private Button m_pcFenXiangBtn;
        /// <summary>
        /// 继续按钮
        /// </summary>
        private Button m_pcJixuBtn;

        /// <summary>
        /// 自己的信息界面
        /// </summary>
        private Transform m_SelfInfoPanel;

        /// <summary>
        /// True only while the three event listeners are registered, so repeated enable or disable
        /// calls add and remove them exactly once each.
        /// </summary>
        private bool m_bIfListenerAdd = false;

        /// <summary>
        /// 分享二维码
        /// </summary>
        private Image m_pcSharemQRCode;

        #region 游戏幕布逻辑
        /// <summary>
        /// 初始化
        /// </summary>
        void Awake()
        {
            //我的信息按钮提示框
            m_SelfInfoBtn = transform.Find("BackGround/Item1/InfoBtn").GetComponent<Button>();

            //分享好友按钮
            m_pcFenXiangBtn = transform.Find("Btn/Fenxiang").GetComponent<Button>();
            m_pcFenXiangBtn.onClick.AddListener(Onclick_ShareBtn);

            //个人信息面板
            m_SelfInfoPanel = transform.Find("BackGround/Item1/InfoPanel");
            m_SelfInfoBtn.onClick.AddListener(OnClick_SelfInfoBtn);

            //创建分享二维码
            m_pcSharemQRCode = transform.Find("QRCode").GetComponent<Image>();
            // The QR sprite is built once, at 512 by 512, from the local user's GameUserID, a
            // source tag and Application.identifier. It is not rebuilt on later enables.
            m_pcSharemQRCode.sprite = Framework_CUtils.CreateQRCode("https://share.sharehost.example/?id=" 
                                                                    + Common_MainLogic.SelfUser.GameUserID
                                                                    + "&from=ddz_round"
                                                                    + "&package=" 
                                                                    +  Application.identifier
                                                                    , 512, 512);

            // The continue button shares OnClick_BackBtn with the back button, so both leave the
            // window the same way.
            m_pcJixuBtn = transform.Find("Btn/NextGameRoundBtn").GetComponent<Button>();
            m_pcJixuBtn.onClick.AddListener(OnClick_BackBtn);
        }

        /// <summary>
        /// 启用
        /// </summary>
        void OnEnable()
        {
            // Nothing in this class shows the share button again, so once it is hidden it stays
            // hidden on later enables.
            if (!GameFramework_ECCMgr.IfWeiXinInstalled())
            {
                m_pcFenXiangBtn.gameObject.SetActive(false);
            }

            // Registering here and removing in OnDisable ties the listeners to the window's
            // visible lifetime.
            CheckAddGameEventListener();

            // The background sprites are loaded from the "Poker" model on every enable rather than
            // cached in Awake.
            transform.Find("BackGround").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("Poker", "Poker_GameRoundEnd_WinBG");
            transform.Find("BackGround/TitleBG").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("Poker", "Poker_GameRoundEnd_WinTitle");
            transform.Find("BackGround/Item1").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("Poker", "Poker_GameRoundEnd_WinSelf");
            //自己的
            Text selfNetName = transform.Find("BackGround/Item1/NickName").GetComponent<Text>();
            Text selfDiFen = transform.Find("BackGround/Item1/Difen").GetComponent<Text>();
            Text selfBeiShu = transform.Find("BackGround/Item1/Beishu").GetComponent<Text>();
            Text selfScore = transform.Find("BackGround/Item1/Score").GetComponent<Text>();

            //分数文字颜色
            Color scoreColor = new Color(235f / 255f, 71f / 255f, 0f / 255f);
            // All four self texts share this one RGB colour (235, 71, 0 out of 255).
            selfScore.color = scoreColor;

            //倍数文字颜色
            selfBeiShu.color = selfDiFen.color = selfNetName.color = scoreColor;

            //initBeishu
            transform.Find("BackGround/Item1/InfoPanel/ChushiBei").GetComponent<Text>().text = "x" + CurGameRoom.multipleList[enum_multiple_ddz.multiple_base];

            //mingpaiBeishu
            transform.Find("BackGround/Item1/InfoPanel/MingpaiBei").GetComponent<Text>().text 
                = "x" + CurGameRoom.multipleList[enum_multiple_ddz.multiple_open];

            //jiaofenBeishu
            transform.Find("BackGround/Item1/InfoPanel/JiaofenBei").GetComponent<Text>().text 
                = "x" + CurGameRoom.multipleList[enum_multiple_ddz.multiple_grab];

            //dipaiBeishu
            transform.Find("BackGround/Item1/InfoPanel/DipaiBei").GetComponent<Text>().text 
                = "x" + CurGameRoom.multipleList[enum_multiple_ddz.multiple_under];

            //zhadanBeishu
            transform.Find("BackGround/Item1/InfoPanel/ZhadanBei").GetComponent<Text>().text 
                = "x" + CurGameRoom.multipleList[enum_multiple_ddz.multiple_bomb];

            //chuntianBeishu
            transform.Find("BackGround/Item1/InfoPanel/ChuntianBei").GetComponent<Text>().text
                = "x" + CurGameRoom.multipleList[enum_multiple_ddz.multiple_spring];

            transform.Find("BackGround/Item1/InfoPanel/ChushiBei").GetComponent<Text>().text
                = "x" + CurGameRoom.multipleList[enum_multiple_ddz.multiple_base];

            // The common multiplier is the product of the six category multipliers. For example,
            // base 1, open 2, grab 3, under 1, bomb 2 and spring 1 give 1·2·3·1·2·1 = 12, shown as
            // "x12".
            int baseBeiShu = CurGameRoom.multipleList[enum_multiple_ddz.multiple_base] *
                           CurGameRoom.multipleList[enum_multiple_ddz.multiple_open] *
                           CurGameRoom.multipleList[enum_multiple_ddz.multiple_grab] *
                           CurGameRoom.multipleList[enum_multiple_ddz.multiple_under] *
                           CurGameRoom.multipleList[enum_multiple_ddz.multiple_bomb] *
                           CurGameRoom.multipleList[enum_multiple_ddz.multiple_spring];
            transform.Find("BackGround/Item1/InfoPanel/GonggongBei").GetComponent<Text>().text = "x" + baseBeiShu;

            if (SelfGameSeat.role == enum_role_ddz.role_landlord)
            {
                transform.Find("BackGround/Item1/InfoPanel/AllBei").GetComponent<Text>().text = "x" + baseBeiShu;
            }
            else
            {
                transform.Find("BackGround/Item1/InfoPanel/AllBei").GetComponent<Text>().text = "x" + baseBeiShu;
            }

            // The detail panel starts hidden each time the window opens and is revealed only
            // through OnClick_SelfInfoBtn.
            m_SelfInfoPanel.gameObject.SetActive(false);
        }

        /// <summary>
        /// 当前房间
        /// </summary>
        DDZ.Logic.DDZ_GameRoom CurGameRoom
        {
            // This is read through to the logic singleton on every access rather than cached, so
            // it reflects the current room. The room-state handler checks it for null.
            get { return DDZ.Logic.DDZ_MainLogic.Instance.CurGameRoom; }
        }

        /// <summary>
        /// 我的位置
        /// </summary>
        private Logic.DDZ_GameSeat SelfGameSeat
        {
            // Finds the local player's seat in the current room by the user's un32GameSeatID.
            // OnEnable reads its role.
            get { return CurGameRoom.GetGameSeatByID(Common_MainLogic.SelfUser.CurPosInfo.un32GameSeatID); }
        }

        void OnDisable()
        {
            // Paired with the registration in OnEnable, so a hidden window receives none of the
            // three events.
            CheckRemoveGameEventListener();
        }

        /// <summary>
        /// 自己信息基础
        /// </summary>
        void OnClick_SelfInfoBtn()
        {
            // Toggles the panel. If it is visible it is hidden, and otherwise it is shown.
            m_SelfInfoPanel.gameObject.SetActive(!m_SelfInfoPanel.gameObject.activeInHierarchy);
        }

        private void ePkEvent_BackBtn(CGameEventDataBase cData)
        {
            // Adapts the event-bus signature so an externally broadcast back request follows the
            // same path as a click.
            OnClick_BackBtn();
        }

        /// <summary>
        /// A visible QR code means the button bars were hidden by the show/hide event. They are
        /// restored first, then the destroy event is broadcast, the share panel is closed and the
        /// base class handles the back action last.
        /// </summary>
        protected override void OnClick_BackBtn()
        {
            //继续打开底部按钮栏目
            if (m_pcSharemQRCode.gameObject.activeInHierarchy)
            {
                GamePlazaEvent_GamePlazaEvent_ShowOrHiddenButton(true);
            }

            Common_GameEvent.BroadCast((int)EPKEvent_Poker.ePKEvent_GameRoundEndDestroy, null);

            //发送关闭分享面板的消息
            GamePlaza.Present.GamePlaza_Function.CloseSharePanel();

            base.OnClick_BackBtn();
        }
        #endregion

        #region 游戏自身事件注册
        private void CheckAddGameEventListener()
        {
            // Returns early when the listeners are already registered, so a second enable does not
            // add duplicate handlers.
            if (m_bIfListenerAdd)
            {
                return;
            }

            // Subscribes to three events: the plaza button show/hide toggle, the external back
            // request and room state change notifications.
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_ShowOrHiddenButton, GamePlazaEvent_GamePlazaEvent_ShowOrHiddenButton);
            Common_GameEvent.AddListener((int)EPKEvent_Poker.ePKEvent_GameRoundEndOnClick_backBtn, ePkEvent_BackBtn);
            Common_GameEvent.AddListener((int)EPKEvent_Poker.ePKEvent_room_state_change_ntf, OnGameEvent_room_state_change_ntf);
            m_bIfListenerAdd = true;
        }

        private void CheckRemoveGameEventListener()
        {
            // Returns early when nothing is registered, so disabling twice does not try to remove
            // handlers that are absent.
            if (!m_bIfListenerAdd)
            {
                return;
            }

            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_ShowOrHiddenButton, GamePlazaEvent_GamePlazaEvent_ShowOrHiddenButton);
            Common_GameEvent.RemoveListener((int)EPKEvent_Poker.ePKEvent_GameRoundEndOnClick_backBtn, ePkEvent_BackBtn);
            Common_GameEvent.RemoveListener((int)EPKEvent_Poker.ePKEvent_room_state_change_ntf, OnGameEvent_room_state_change_ntf);
            m_bIfListenerAdd = false;
        }

        //处理底部按钮栏目
        void GamePlazaEvent_GamePlazaEvent_ShowOrHiddenButton(bool IfShow)
        {
            // The bottom bar and both top bars follow IfShow, and the QR code takes the opposite
            // state. A false event therefore leaves the QR code as the only visible control of
            // these.
            transform.Find("Btn").gameObject.SetActive(IfShow);
            m_pcSharemQRCode.gameObject.SetActive(!IfShow);
            //处理顶部按钮栏目
            transform.Find("Top_Left_Btn").gameObject.SetActive(IfShow);
            transform.Find("Top_Right_Btn").gameObject.SetActive(IfShow);
        }

        void OnGameEvent_room_state_change_ntf(CGameEventDataBase cData)
        {
            // With no current room, only the continue button is hidden and the window stays open.
            if (CurGameRoom == null)
            {
                m_pcJixuBtn.gameObject.SetActive(false);
                return;
            }

            // The window closes itself as soon as the room leaves the bill state, such as when a
            // new round starts.
            if (CurGameRoom.CurGameRoomState != EGameRoomState_DDZ.room_state_bill)
            {
                OnClick_BackBtn();
            }
        }

        /// <summary>
        /// 分享按钮
        /// </summary>
        void Onclick_ShareBtn()
        {
            // Passes the same "ddz_round" source tag that is embedded in the QR code.
            GamePlaza.Present.GamePlaza_Function.OpenSharePanel("ddz_round");
        }
        #endregion
    }
}
