/*
 * Runs the welfare panel window. Awake binds each welfare and header button once. Each enable
 * subscribes to game events, fills the gold and diamond text and rebuilds the welfare buttons
 * through InitWelFareButtons. InitWelFareButtons reads the per-type bIfShowWheel flags to set each
 * button's clickability, badges and order, and starts an ad cooldown countdown when the ad JSON
 * reports remaining seconds. Replies for sign records, alms info and ad success rebuild the
 * buttons again. OnDisable removes the same subscriptions.
 */
using UnityEngine;
using UnityEngine.UI;
using GamePlaza.Logic;
using Framework;
using Common.Logic;
using Common.Present;
using System;

namespace GamePlaza.Present
{
    public class GamePlaza_WelfarePanel : Common_UIWindowBase
    {
        /// <summary>
        /// True while this panel's game-event handlers are subscribed. CheckAddGameEventListener
        /// and CheckRemoveGameEventListener test it, so a repeated add or remove does nothing.
        /// </summary>
        private bool m_bIfListenerAdd = false;

        private Button m_pcRoomGoldAddBtn;  //添加金币按钮
        private Button m_pcRoomDiaAddBtn;   //添加钻石按钮
        private Button m_pcRoomCarkAddBtn;  //添加咔卡按钮
        private Button m_pcMailBtn;         //邮箱按钮
        private Button m_pcSetBtn;          //设置按钮

        /// <summary>
        /// Scroll content that parents every welfare button. InitWelFareButtons reorders its
        /// children and can change its width.
        /// </summary>
        private Transform m_pcWelContent;

        private Button m_pcTaskBtn;         //任务按钮
        private Button m_pcYaoqianshuBtn;   //摇钱树按钮
        private Button m_pcJiujijinBtn;     //救济金按钮
        private Button m_pcWatchADBtn;      //看广告按钮
        private Button m_pcWheelBtn;        //幸运转盘
        private Button m_pcSignBtn;         //签到

        /// <summary>
        /// Handle of the running ad cooldown. It is kept so a rebuild can stop the old countdown
        /// before starting a new one; otherwise two countdowns would both write the label and both
        /// post the request.
        /// </summary>
        private Coroutine m_cwatchAdDjs; //看广告倒数协程

        /// <summary>
        /// MonoBehavior将会调用的函数, 这里查找按钮并绑定点击事件.
        /// </summary>
        void Awake()
        {
            // Buttons are found by fixed child paths. If a path is missing, Find returns null and
            // the GetComponent call throws, so the prefab layout must match these names.
            transform.Find("ExitBtn").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);
            m_pcWelContent = transform.Find("List/Viewport/Content");

            m_pcTaskBtn = m_pcWelContent.Find("Task").GetComponent<Button>();
            // Clearing the code-added listeners first leaves exactly one runtime click handler on
            // the button.
            m_pcTaskBtn.onClick.RemoveAllListeners();
            m_pcTaskBtn.onClick.AddListener(() =>
            {
                CheckPlaySound_Click("sound_click");
                GamePlaza_Function.OpenTaskPanel();
            });
            m_pcYaoqianshuBtn = m_pcWelContent.Find("Yaoqianshu").GetComponent<Button>();
            m_pcYaoqianshuBtn.onClick.RemoveAllListeners();
            m_pcYaoqianshuBtn.onClick.AddListener(() =>
            {
                CheckPlaySound_Click("sound_click");
                // The lambda passed to ShowWnd attaches the GamePlaza_TreasurePanel script to the
                // panel object.
                Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_TreasurePanel, panel => panel.AddComponent<GamePlaza_TreasurePanel>());
            });
            m_pcJiujijinBtn = m_pcWelContent.Find("Jiujijin").GetComponent<Button>();
            m_pcJiujijinBtn.onClick.RemoveAllListeners();
            m_pcJiujijinBtn.onClick.AddListener(() =>
            {
                CheckPlaySound_Click("sound_click");
                // Today's count of alms already received is read when the click happens, not when
                // the handler is bound.
                GamePlaza_Function.OpenJiujijinPanel(Common_MainLogic.TodayJiujijinInfo.un32ToDayGotTimes);
            });
            m_pcWatchADBtn = m_pcWelContent.Find("WatchAD").GetComponent<Button>();
            m_pcWatchADBtn.onClick.RemoveAllListeners();
            m_pcWatchADBtn.onClick.AddListener(() =>
            {
                CheckPlaySound_Click("sound_click");
                Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_WatchAd, panel => panel.AddComponent<GamePlaza_WatchAd>());
            });
            m_pcWheelBtn = m_pcWelContent.Find("Wheel").GetComponent<Button>();
            m_pcWheelBtn.onClick.RemoveAllListeners();
            m_pcWheelBtn.onClick.AddListener(() =>
            {
                CheckPlaySound_Click("sound_click");
                Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_WheelOfFortunePanel, panel => panel.AddComponent<GamePlaza_WheelOfFortunePanel>());
            });
            m_pcSignBtn = m_pcWelContent.Find("Sign").GetComponent<Button>();
            m_pcSignBtn.onClick.RemoveAllListeners();
            m_pcSignBtn.onClick.AddListener(() =>
            {
                CheckPlaySound_Click("sound_click");
                // This click does not open the sign panel directly. It asks for the sign record,
                // and OnGamePlazaEvent_GameClientAskSignRecordRet opens the panel when the reply
                // arrives.
                Common_MainLogic.GamePlazaInstance.OnUIAsk_SignRecord();
            });
            
            // Header buttons live outside the scroll content, so they are found from the window
            // root.
            m_pcRoomGoldAddBtn = transform.Find("GameHeadRight/CoinInfo/AddBtn").GetComponent<Button>();
            m_pcRoomDiaAddBtn = transform.Find("GameHeadRight/DiaInfo/AddBtn").GetComponent<Button>();
            m_pcMailBtn = transform.Find("GameHeadRight/MailBtn").GetComponent<Button>();
            m_pcSetBtn = transform.Find("GameHeadRight/SetBtn").GetComponent<Button>();

            m_pcRoomGoldAddBtn.onClick.RemoveAllListeners();
            m_pcRoomGoldAddBtn.onClick.AddListener(delegate () { OnClick_ShopBtn_Coin(); });
            m_pcRoomDiaAddBtn.onClick.RemoveAllListeners();
            m_pcRoomDiaAddBtn.onClick.AddListener(delegate () { OnClick_ShopBtn_DiaInfo(); });
            m_pcMailBtn.onClick.RemoveAllListeners();
            m_pcMailBtn.onClick.AddListener(delegate () { OnClick_MailBtn(); });
            m_pcSetBtn.onClick.RemoveAllListeners();
            m_pcSetBtn.onClick.AddListener(delegate () { OnClick_SetBtn(); });
        }

        /// <summary>
        /// MonoBehavior的方法，开始的时候调用，暂时不使用
        /// </summary>
        void Start()
        {
        }

        /// <summary>
        /// 当窗口显示时需要调用，刷新页面信息
        /// </summary>
		void OnEnable()
        {
            // Clearing the flag first means CheckAddGameEventListener always subscribes on enable.
            // The removal in OnDisable sets the flag back to false, so each enable and disable
            // pair adds and removes the handlers once.
            m_bIfListenerAdd = false;
            CheckAddGameEventListener();
            //设置金币和钻石
            transform.Find("GameHeadRight/CoinInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Gold, true);
            transform.Find("GameHeadRight/DiaInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Diamond, true);
            // This runs before InitWelFareButtons, which reads the GamePlaza_MainLogic flags and
            // treasure info.
            GamePlaza_Function.initWelfareInfo();
            InitWelFareButtons();
            // The mail badge follows bIfMailTips; OnGamePlazaEvent_NotifyMailList refreshes it
            // later.
            m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
        }
        /// <summary>
        /// For Sign, Jiujijin, Wheel and WatchAD, a true flag enables the button and shows its
        /// Jiaobiao and gotodo children while hiding Text. A false flag disables the Button
        /// component, so clicks are ignored, and shows Text instead. Task and Yaoqianshu only have
        /// their badge toggled here, so they stay clickable.
        /// </summary>
        private void InitWelFareButtons() {
            m_pcSignBtn.enabled = GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Sign];
            m_pcSignBtn.transform.Find("Jiaobiao").gameObject.SetActive(GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Sign]);
            m_pcSignBtn.transform.Find("gotodo").gameObject.SetActive(GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Sign]);
            m_pcSignBtn.transform.Find("Text").gameObject.SetActive(!GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Sign]);

            m_pcTaskBtn.transform.Find("Jiaobiao").gameObject.SetActive(GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Task]);

            m_pcJiujijinBtn.enabled = GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Jiujijin];
            m_pcJiujijinBtn.transform.Find("Jiaobiao").gameObject.SetActive(GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Jiujijin]);
            m_pcJiujijinBtn.transform.Find("gotodo").gameObject.SetActive(GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Jiujijin]);
            m_pcJiujijinBtn.transform.Find("Text").gameObject.SetActive(!GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Jiujijin]);

            m_pcYaoqianshuBtn.transform.Find("Jiaobiao").gameObject.SetActive(GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Yaoqianshu]);

            m_pcWheelBtn.enabled = GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Wheel];
            m_pcWheelBtn.transform.Find("Jiaobiao").gameObject.SetActive(GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Wheel]);
            m_pcWheelBtn.transform.Find("gotodo").gameObject.SetActive(GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Wheel]);
            m_pcWheelBtn.transform.Find("Text").gameObject.SetActive(!GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Wheel]);

            // WatchADIson decides whether the ad button exists at all. WatchAD, below, decides
            // whether it is clickable.
            m_pcWatchADBtn.gameObject.SetActive(GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_WatchADIson]);
            if (!GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_WatchADIson]) {
                // With the ad button hidden, the content width is set to this fixed size. When the
                // button is shown, the size is left as it was.
                m_pcWelContent.GetComponent<RectTransform>().sizeDelta = new Vector2(2356.66f, 0);
            }
            m_pcWatchADBtn.enabled = GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_WatchAD];
            m_pcWatchADBtn.transform.Find("Jiaobiao").gameObject.SetActive(GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_WatchAD]);
            m_pcWatchADBtn.transform.Find("gotodo").gameObject.SetActive(GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_WatchAD]);
            m_pcWatchADBtn.transform.Find("Text").gameObject.SetActive(!GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_WatchAD]);
            // lasttime is the remaining cooldown in seconds, stored as a string and parsed with
            // Int32.Parse, which throws on a non-integer value. For example, a lasttime of "90"
            // starts CountDown(90). A value of 0 or less starts nothing, so the label keeps
            // whatever was set above.
            if(GamePlaza_MainLogic.Instance.WatchAdJsonData != null && GamePlaza_MainLogic.Instance.WatchAdJsonData["data"]["lasttime"] != null && Int32.Parse(GamePlaza_MainLogic.Instance.WatchAdJsonData["data"]["lasttime"].ToString()) > 0) {
                if(m_cwatchAdDjs != null)
                    StopCoroutine(m_cwatchAdDjs);
                m_cwatchAdDjs = StartCoroutine(CountDown(Int32.Parse(GamePlaza_MainLogic.Instance.WatchAdJsonData["data"]["lasttime"].ToString())));
            }

            //设置按钮位置
            if (GamePlaza_MainLogic.Instance.pcTreasureInfo.bIfTodayCouldIrrigation == 0 && GamePlaza_MainLogic.Instance.pcTreasureInfo.n32ContinueIrrigationDays < 7 && GamePlaza_MainLogic.Instance.pcTreasureInfo.dRemainTreasureTreeAward >= 0) {
                m_pcYaoqianshuBtn.transform.SetAsLastSibling();
                m_pcYaoqianshuBtn.transform.Find("gotodo").gameObject.SetActive(false);
                m_pcYaoqianshuBtn.transform.Find("Text").gameObject.SetActive(true);
                m_pcYaoqianshuBtn.transform.Find("Text").GetComponent<Text>().text = "已浇灌" + GamePlaza_MainLogic.Instance.pcTreasureInfo.n32ContinueIrrigationDays.ToString() + "天";
            }
            else {
                m_pcYaoqianshuBtn.transform.Find("gotodo").gameObject.SetActive(true);
                m_pcYaoqianshuBtn.transform.Find("Text").gameObject.SetActive(false);
            }
            
            // Each SetAsFirstSibling moves a button to index 0, so later calls end up in front of
            // earlier ones. Each SetAsLastSibling sends a button to the end. With every flag true,
            // the final order is Sign, Task, Wheel, WatchAD, Jiujijin, then the rest. Flagged-off
            // buttons collect at the end in call order, after a Yaoqianshu that was moved last
            // above.
            if (GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Jiujijin]) {
                m_pcJiujijinBtn.transform.SetAsFirstSibling();
            }
            else {
                m_pcJiujijinBtn.transform.SetAsLastSibling();
            }
            if (GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_WatchAD]) {
                m_pcWatchADBtn.transform.SetAsFirstSibling();
            }
            else {
                m_pcWatchADBtn.transform.SetAsLastSibling();
            }
            if (GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Wheel]) {
                m_pcWheelBtn.transform.SetAsFirstSibling();
            }
            else {
                m_pcWheelBtn.transform.SetAsLastSibling();
            }

            // Task is always placed first, but a flagged Sign is placed after it and so goes ahead
            // of it.
            m_pcTaskBtn.transform.SetAsFirstSibling();
            if (GamePlaza_MainLogic.Instance.bIfShowWheel[eWelfareType.eWelfareType_Sign]) {
                m_pcSignBtn.transform.SetAsFirstSibling();
            }
            else {
                m_pcSignBtn.transform.SetAsLastSibling();
            }
            // The content is activated only after all states and positions are set.
            m_pcWelContent.gameObject.SetActive(true);
        }


        /// <summary>
        /// The label is written once per second, counting down from TotalTime. When the decrement
        /// reaches exactly 0, one watch-ad request is posted with the "gameplaza" argument. For
        /// example, starting at 2 shows "2", then "1", posts, then shows "0". One more second later
        /// the count reaches -1 and the loop exits.
        /// </summary>
        System.Collections.IEnumerator CountDown(int TotalTime) {
            while (TotalTime >= 0) {
                m_pcWatchADBtn.transform.Find("Text").GetComponent<Text>().text = sectotime(TotalTime) + "秒后再来";
                yield return new WaitForSeconds(1f);
                if(--TotalTime == 0) {
                    StopCoroutine(CountDown(TotalTime));
                    Common_MainLogic.PostToHttp_WatchAD("gameplaza");
                }
            }
        }
        /// <summary>
        /// Durations of an hour or more print as H:M:SS, with unpadded minutes; from one minute
        /// they print as M:SS, and below that as plain seconds. For example, 3725 gives "1:2:05",
        /// 125 gives "2:05" and 45 gives "45". The three conditions are exclusive, so only one
        /// assignment applies.
        /// </summary>
        string sectotime(int duration) {
            TimeSpan ts = new TimeSpan(0, 0, duration);
            string durationText = "";
            if (ts.Hours > 0)
                durationText = ts.Hours.ToString()+ ":" + ts.Minutes.ToString()+":" +string.Format("{0:D2}", ts.Seconds);
            if (ts.Hours == 0 && ts.Minutes > 0)
                durationText = ts.Minutes.ToString()+ ":" + string.Format("{0:D2}", ts.Seconds);
            if (ts.Hours == 0 && ts.Minutes == 0)
                durationText = ts.Seconds.ToString();
            return durationText;
        }
        /// <summary>
		/// 当窗口关闭时需要调用，移除监听
		/// </summary>
		void OnDisable()
        {
            // This undoes the subscriptions made in OnEnable, so a disabled panel no longer reacts
            // to events.
            CheckRemoveGameEventListener();
        }

        /// <summary>
        /// 当点击邮箱图标的时候需要调用
        /// </summary>
        void OnClick_MailBtn()
        {
            CheckPlaySound_Click("sound_click");
            GamePlaza_Function.OpenMailPanel();
        }
        /// <summary>
        /// 当点击设置图标的时候需要调用
        /// </summary>
        void OnClick_SetBtn()
        {
            CheckPlaySound_Click("sound_click");
            GamePlaza_Function.OpenSetPanel();
        }
        /// <summary>
        /// 检测播放点击声音
        /// </summary>
        void CheckPlaySound_Click(string SoundName)
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", SoundName);
        }

        /// <summary>
        /// 当点击添加金币图标的时候需要调用
        /// </summary>
        void OnClick_ShopBtn_Coin()
        {
            // The coin button does not open the shop itself. It broadcasts a shop event carrying
            // the gold page type for whatever listens to it; the diamond button below does the
            // same with the diamond type.
            CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_Gold);
        }

        /// <summary>
        /// 当点击添加钻石图标的时候需要调用
        /// </summary>
        void OnClick_ShopBtn_DiaInfo()
        {
            CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_Dia);
        }
        /// <summary>
        /// 打开商店
        /// </summary>
        void OnClick_ShopBtn(EShopPanelType eShopPanelType = EShopPanelType.eShopPanelType_Gold)
        {
            // This opens the shop on the given page; the default is the gold page.
            GamePlaza_Function.OpenShopPanel(eShopPanelType);
        }

        /// <summary>
        /// 监听添加处理
        /// </summary>
        void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd == true)
            {
                return;
            }
            m_bIfListenerAdd = true;
            // Each subscription here must have a matching RemoveListener below, with the same
            // event id, generic type and handler. Without one, the handler would keep firing after
            // the panel is disabled.
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            Common_GameEvent.AddListener(EGameEvent.eGameEvent_GamePlaza_GoldChange, OnGamePlazaEvent_NotifyGoldChange);
            Common_GameEvent.AddListener(EGameEvent.eGameEvent_GamePlaza_DiamondChange, OnGamePlazaEvent_NotifyDiamondChange);

            Common_GameEvent.AddListener(EGameEvent.eGameEvent_GamePlaza_SignRecord, OnGamePlazaEvent_GameClientAskSignRecordRet);
            CGameEvent.AddListener<JiuJiJInBaseInfo>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserAlmsBaseInfo, OnGamePlazaEvent_NotifyGameUserAlmsBaseInfo);
            Common_GameEvent.AddListener(EGameEvent.eGameEvent_WatchADisOk, OnGamePlazaEvent_WatchADisOk);
            Common_GameEvent.AddListener(EGameEvent.eGameEvent_MailNotify, OnGamePlazaEvent_NotifyMailList);


        }
        /// <summary>
        /// 监听移除处理
        /// </summary>
        void CheckRemoveGameEventListener()
        {
            if (m_bIfListenerAdd == false)
            {
                return;
            }
            m_bIfListenerAdd = false;
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            Common_GameEvent.RemoveListener(EGameEvent.eGameEvent_GamePlaza_GoldChange, OnGamePlazaEvent_NotifyGoldChange);
            Common_GameEvent.RemoveListener(EGameEvent.eGameEvent_GamePlaza_DiamondChange, OnGamePlazaEvent_NotifyDiamondChange);

            Common_GameEvent.RemoveListener(EGameEvent.eGameEvent_GamePlaza_SignRecord, OnGamePlazaEvent_GameClientAskSignRecordRet);
            CGameEvent.RemoveListener<JiuJiJInBaseInfo>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyGameUserAlmsBaseInfo, OnGamePlazaEvent_NotifyGameUserAlmsBaseInfo);
            Common_GameEvent.RemoveListener(EGameEvent.eGameEvent_WatchADisOk, OnGamePlazaEvent_WatchADisOk);
            Common_GameEvent.RemoveListener(EGameEvent.eGameEvent_MailNotify, OnGamePlazaEvent_NotifyMailList);

        }
        /// <summary>
        /// 拿到邮箱列表回包
        /// </summary>
        /// <param name="cData"></param>
        void OnGamePlazaEvent_NotifyMailList(CGameEventDataBase cData) {
            // The mail reply only refreshes the red dot, using the same flag that OnEnable reads.
            m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
        }

        /// <summary>
        /// 看广告成功
        /// </summary>
        /// <param name="cData"></param>
        void OnGamePlazaEvent_WatchADisOk(CGameEventDataBase cData) {
            // A successful ad view rebuilds all buttons. This also restarts the countdown if the
            // ad data still reports remaining seconds.
            InitWelFareButtons();
        }
        /// <summary>
        /// 拿到签到回包
        /// </summary>
        /// <param name="cData"></param>
        void OnGamePlazaEvent_GameClientAskSignRecordRet(CGameEventDataBase cData)
        {
            // The event data must be a CGameEventData<SignRecord>; any other type makes this cast
            // throw.
            SignRecord signRecord = ((CGameEventData<SignRecord>)cData).value;
            // The buttons are rebuilt before the sign panel opens, so the sign button reflects the
            // new record state.
            InitWelFareButtons();

            if (signRecord.bIsTodaySign) //如果今天签到了就显示签到界面
            {
                // The record is assigned to the panel before InitSignPanel is called.
                GamePlaza_SignPanel signPanel = GamePlaza_Function.OpenSignPanel();
                signPanel.signRecord = signRecord;
                signPanel.InitSignPanel();
            }
        }

        /// <summary>
        /// 受到救济金回包
        /// </summary>
        /// <param name="jiuJiJInBaseInfo"></param>
        void OnGamePlazaEvent_NotifyGameUserAlmsBaseInfo(JiuJiJInBaseInfo jiuJiJInBaseInfo)
        {
            // The alms info argument is not read; the event only triggers a rebuild from the
            // shared logic state.
            InitWelFareButtons();
        }

        /// <summary>
        /// 金币变化
        /// </summary>
        void OnGamePlazaEvent_NotifyGoldChange(CGameEventDataBase cData)
        {
            // The gold label is re-read from SelfUser, using the same formatting as OnEnable.
            transform.Find("GameHeadRight/CoinInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Gold, true);
        }

        /// <summary>
        /// 钻石变化
        /// </summary>
        void OnGamePlazaEvent_NotifyDiamondChange(CGameEventDataBase cData)
        {
            transform.Find("GameHeadRight/DiaInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Diamond, true);
        }

        /// <summary>
        /// 当点击逃离游戏按钮
        /// </summary>
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            // The back key is ignored while the wheel, ad, treasure or task window is active, so
            // that window gets the back action. Otherwise this panel closes through
            // OnClick_BackBtn. When IfEscapeAPP is true, nothing happens here.
            if (!IfEscapeAPP)
            {
                // GetWindow is called a second time only after the first call returns non-null, so
                // the status read never runs on a null window.
                if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_WheelOfFortunePanel)!=null&& Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_WheelOfFortunePanel).m_eStatus == EWindowStatus.eWindowStatus_Active)
                    return;
                if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_WatchAd) != null && Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_WatchAd).m_eStatus == EWindowStatus.eWindowStatus_Active)
                    return;
                if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_TreasurePanel) != null && Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_TreasurePanel).m_eStatus == EWindowStatus.eWindowStatus_Active)
                    return;
                if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_TaskPanel) != null && Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_TaskPanel).m_eStatus == EWindowStatus.eWindowStatus_Active)
                    return;
                OnClick_BackBtn();

            }
        }
    }
}
