/*
 * Drives the club window: it shows the user's diamond and corn counts, lists the clubs the user
 * belongs to and the user's join applications, and hosts a six-digit keypad for joining a club by
 * its code. Awake looks up child objects and wires the buttons, and each OnEnable refreshes the
 * counts, asks for the club list and registers event handlers once. The club-list event rebuilds
 * the club rows, caches the list, then asks for the application records, whose event rebuilds the
 * record rows. On the sixth keypad digit the code is checked against the cached club list before a
 * join request is sent.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using Common.Logic;
using Framework;
using Common.Present;
using GamePlaza.Logic;

namespace GamePlaza.Present
{
    /// <summary>
    /// 亲友圈窗口类
    /// </summary>
    public class GamePlaza_Clubpanel : Common_UIWindowBase
    {
        private Transform m_pcMyClubPanelConent;//我的亲友圈_Conent
        private Transform m_pcMyClubRecordConent;//亲友圈记录_Conent

        private Transform m_pcMyClubPanelHitImage;//创建/加入 亲友圈 提示图
        private Transform m_pcJoinClubPanel;//加入亲友圈
        private Transform m_pcEstablishClubPanel;//创建亲友圈
        private Transform m_pcCanCreatePanel;//创建亲友圈
        private Transform m_pcCannotCreatePanel;//不能创建亲友圈

        private Button m_pcMyClubPanelRefreshBtn;//我的亲友圈_刷新按钮
        private Button m_pcEstablishClubBtn;//我的亲友圈_创建按钮
        private Button m_pcJoinClubBtn;//我的亲友圈_加入按钮

        private Button m_pcApplyPanelRefreshBtn;//申请记录_刷新按钮

        private Button m_pcMailBtn;//邮件按钮
        private Button m_pcSetBtn;//设置按钮
        private Button m_pcEixtBtn;//退出游戏按钮

        private Button m_pcAddDiaBtn;//添加钻石按钮
        private Button m_pcAddYuMiBtn;//添加玉米按钮

        private Button m_pcInputBtn_0;//0
        private Button m_pcInputBtn_1;//1
        private Button m_pcInputBtn_2;//2
        private Button m_pcInputBtn_3;//3
        private Button m_pcInputBtn_4;//4
        private Button m_pcInputBtn_5;//5
        private Button m_pcInputBtn_6;//6
        private Button m_pcInputBtn_7;//7
        private Button m_pcInputBtn_8;//8
        private Button m_pcInputBtn_9;//9
        private Button m_pcInputBtn_Del;//清空
        private Button m_pcInputBtn_Backspace;//删除

        private Button m_pcEstablishClubPanelDetermineBtn;//创建亲友圈 确定按钮
        private Button m_pcEstablishClubPanelEixtBtn;//创建亲友圈 退出按钮
        private Button m_pcEstablishClubPanelCopyBtn;//创建亲友圈 复制按钮

        private Button m_pcJoinClubPanelEixtBtn;//加入亲友圈 退出按钮
        private Text m_pcDiaNumTxet;//钻石数量
        private Text m_pcYuMiNumTxet;//玉米数量
        private Text m_pcMyClubPanelNoInfo;//没有任何信息
        private Text m_pcApplyPanelNoInfo;//没有任何信息
        private InputField m_pcInputField_1;//inputField_1
        private InputField m_pcInputField_2;//inputField_2
        private InputField m_pcInputField_3;//inputField_3
        private InputField m_pcInputField_4;//inputField_4
        private InputField m_pcInputField_5;//inputField_5
        private InputField m_pcInputField_6;//inputField_6
        
        /// <summary>
        /// 俱乐部申请记录
        /// </summary>
        private List<MyClubApplicationRecord> m_pcMyClubApplicationRecordList;
        /// <summary>
        /// 俱乐部信息
        /// </summary>
        private List<CSClubInfo> m_pcSClubInfoList;   
       
        /// <summary>
        /// 自己的用户数据
        /// </summary>
        private Common_User m_pcSelfUser;
        #region Behaviour生命周期 

        /// <summary>
        /// Set once the game-event handlers are registered, so that OnEnable, which runs every time
        /// the window is shown again, does not register them a second time; cleared again when they
        /// are removed.
        /// </summary>
        private bool m_bIfListenerAdded = false;
        private float f_SwitchingTime = 0;
        /// <summary>
        /// These two flags hold the results of QueryClubApplicationRecord and
        /// QueryGameUserClubList; each query resets its flag to false before scanning, so no
        /// earlier result carries over.
        /// </summary>
        private bool m_bIfJoin;
        private bool m_bIfExisting;
        private int pcMyClubApplicationRecordListCount = 0;
        private GameObject m_pcCurChildPanel;
        private GameObject m_pcClubDetailsInfo;
        private GameObject m_pcClubRecordsInfo;       
        /// <summary>
        /// Reads Common_MainLogic.SelfUser on first access and then keeps that reference, so every
        /// later read in this window uses the same user object.
        /// </summary>
        public Common_User SelfUser
        {
            get
            {
                if (m_pcSelfUser == null)
                {
                    m_pcSelfUser = Common_MainLogic.SelfUser;
                }
                return m_pcSelfUser;
            }
        }

        /// <summary>
        /// Runs once when the window object is created. Transform.Find returns null for a path that
        /// is not in the hierarchy, and calling GetComponent on that null then throws here, so
        /// these paths must match the window's children exactly.
        /// </summary>
        private void Awake()
        {          
            //1、界面相关初始化           
            this.m_pcMyClubPanelConent = this.transform.Find("MyClubPanel/ScrollRect/Mask/Conent");
            this.m_pcMyClubRecordConent = this.transform.Find("ApplyPanel/ScrollRect/Mask/Conent");
            // Must be found first, because the cancel button, the keypad and the six input fields
            // below are all looked up relative to this panel.
            this.m_pcJoinClubPanel = this.transform.Find("JoinClubPanel");
            
            this.m_pcMyClubPanelRefreshBtn = this.transform.Find("MyClubPanel/RefreshBtn").GetComponent<Button>();
            this.m_pcMyClubPanelRefreshBtn.onClick.AddListener(() => { OnClick_MyClubPanelRefreshBtn(); });

            this.m_pcEstablishClubBtn = this.transform.Find("EstablishClubBtn").GetComponent<Button>();
            this.m_pcEstablishClubBtn.onClick.AddListener(() => { OnClick_EstablishClubBtn(); });

            this.m_pcJoinClubBtn = this.transform.Find("JoinClubBtn").GetComponent<Button>();
            this.m_pcJoinClubBtn.onClick.AddListener(() => { OnClick_JoinClubBtn(); });

            this.m_pcApplyPanelRefreshBtn = this.transform.Find("ApplyPanel/RefreshBtn").GetComponent<Button>();
            this.m_pcApplyPanelRefreshBtn.onClick.AddListener(() => { OnClick_ApplyPanelRefreshBtn(); });            

            this.m_pcMailBtn = this.transform.Find("GameHeadRight/MailBtn").GetComponent<Button>();
            this.m_pcMailBtn.onClick.AddListener(() => { OnClick_MailBtn(); });

            this.m_pcSetBtn = this.transform.Find("GameHeadRight/SetBtn").GetComponent<Button>();
            this.m_pcSetBtn.onClick.AddListener(() => { OnClick_SetBtn(); });
            
            this.m_pcAddDiaBtn = this.transform.Find("GameHeadRight/DiaInfo/AddBtn").GetComponent<Button>();
            this.m_pcAddDiaBtn.onClick.AddListener(() => { OnClick_AddDiaBtn(); });
            
            this.m_pcAddYuMiBtn = this.transform.Find("GameHeadRight/YumiInfo/AddBtn").GetComponent<Button>();
            this.m_pcAddYuMiBtn.onClick.AddListener(() => { OnClick_AddYuMiBtn(); });
            //JoinClubPanel
            this.m_pcJoinClubPanelEixtBtn = this.m_pcJoinClubPanel.Find("Cancel").GetComponent<Button>();
            this.m_pcJoinClubPanelEixtBtn.onClick.AddListener(() => { OnClick_JoinClubPanelEixtBtn(); });

            // Each digit key passes its own digit as a string to OnClickNum, which writes it into
            // the first empty field.
            this.m_pcInputBtn_0 = this.m_pcJoinClubPanel.Find("keyboard/0").GetComponent<Button>();
            this.m_pcInputBtn_0.onClick.AddListener(() => { OnClickNum("0"); });

            this.m_pcInputBtn_1 = this.m_pcJoinClubPanel.Find("keyboard/1").GetComponent<Button>();
            this.m_pcInputBtn_1.onClick.AddListener(() => { OnClickNum("1"); });

            this.m_pcInputBtn_2 = this.m_pcJoinClubPanel.Find("keyboard/2").GetComponent<Button>();
            this.m_pcInputBtn_2.onClick.AddListener(() => { OnClickNum("2"); });

            this.m_pcInputBtn_3 = this.m_pcJoinClubPanel.Find("keyboard/3").GetComponent<Button>();
            this.m_pcInputBtn_3.onClick.AddListener(() => { OnClickNum("3"); });

            this.m_pcInputBtn_4 = this.m_pcJoinClubPanel.Find("keyboard/4").GetComponent<Button>();
            this.m_pcInputBtn_4.onClick.AddListener(() => { OnClickNum("4"); });

            this.m_pcInputBtn_5 = this.m_pcJoinClubPanel.Find("keyboard/5").GetComponent<Button>();
            this.m_pcInputBtn_5.onClick.AddListener(() => { OnClickNum("5"); });

            this.m_pcInputBtn_6 = this.m_pcJoinClubPanel.Find("keyboard/6").GetComponent<Button>();
            this.m_pcInputBtn_6.onClick.AddListener(() => { OnClickNum("6"); });

            this.m_pcInputBtn_7 = this.m_pcJoinClubPanel.Find("keyboard/7").GetComponent<Button>();
            this.m_pcInputBtn_7.onClick.AddListener(() => { OnClickNum("7"); });

            this.m_pcInputBtn_8 = this.m_pcJoinClubPanel.Find("keyboard/8").GetComponent<Button>();
            this.m_pcInputBtn_8.onClick.AddListener(() => { OnClickNum("8"); });

            this.m_pcInputBtn_9 = this.m_pcJoinClubPanel.Find("keyboard/9").GetComponent<Button>();
            this.m_pcInputBtn_9.onClick.AddListener(() => { OnClickNum("9"); });

            // The "keyboard/Reset" key clears all six fields, while the "keyboard/Del" key removes
            // only the last digit entered.
            this.m_pcInputBtn_Del = this.m_pcJoinClubPanel.Find("keyboard/Reset").GetComponent<Button>();
            this.m_pcInputBtn_Del.onClick.AddListener(() => { onClicl_InputBtn_Del(); });

            this.m_pcInputBtn_Backspace = this.m_pcJoinClubPanel.Find("keyboard/Del").GetComponent<Button>();
            this.m_pcInputBtn_Backspace.onClick.AddListener(() => { onClicl_InputBtn_Backspace(); });
            
            this.m_pcDiaNumTxet = this.transform.Find("GameHeadRight/DiaInfo/Text").GetComponent<Text>();
            this.m_pcYuMiNumTxet = this.transform.Find("GameHeadRight/YumiInfo/Text").GetComponent<Text>();
            this.m_pcMyClubPanelNoInfo = this.transform.Find("MyClubPanel/ScrollRect/NoInfo").GetComponent<Text>();
            this.m_pcApplyPanelNoInfo = this.transform.Find("ApplyPanel/NoInfo").GetComponent<Text>();
            this.m_pcInputField_1 = this.m_pcJoinClubPanel.Find("Pwd/1").GetComponent<InputField>();
            this.m_pcInputField_2 = this.m_pcJoinClubPanel.Find("Pwd/2").GetComponent<InputField>();
            this.m_pcInputField_3 = this.m_pcJoinClubPanel.Find("Pwd/3").GetComponent<InputField>();
            this.m_pcInputField_4 = this.m_pcJoinClubPanel.Find("Pwd/4").GetComponent<InputField>();
            this.m_pcInputField_5 = this.m_pcJoinClubPanel.Find("Pwd/5").GetComponent<InputField>();
            this.m_pcInputField_6 = this.m_pcJoinClubPanel.Find("Pwd/6").GetComponent<InputField>();
            // Row templates: they sit outside the two Conent containers, so the child-clearing
            // loops in the notify handlers never destroy them, and each new row is a clone of one
            // of them.
            this.m_pcClubDetailsInfo = this.transform.Find("MyClubPanel/ClubDetails").gameObject;
            this.m_pcClubRecordsInfo = this.transform.Find("ApplyPanel/ClubRecords").gameObject;
            this.pcMyClubApplicationRecordListCount = 0;
            //2、添加事件监听
            this.m_bIfListenerAdded = false;
            // RemoveAllListeners drops listeners added from script, so after this line
            // OnClick_BackBtn is the only script listener on the exit button; listeners set in the
            // Inspector are persistent and are not removed by this call.
            Button ExitBtn = this.transform.Find("ExitBtn").GetComponent<Button>();
            ExitBtn.onClick.RemoveAllListeners();
            ExitBtn.onClick.AddListener(this.OnClick_BackBtn);
        }
        private void Start()
        {
            CGameFramework_Function.ToScaleView(transform);
        }

        /// <summary>
        /// Runs on every show: the counts are read again from SelfUser, and the club list request
        /// is answered through the club-list event, which OnGameEvent_NotifyMyClubList handles.
        /// </summary>
        private void OnEnable()
        {            
            m_pcDiaNumTxet.text = Framework_CUtils.BIgNumberToZHStr(SelfUser.Diamond);
            m_pcYuMiNumTxet.text = Framework_CUtils.BIgNumberToZHStr(SelfUser.GameRoomCard);
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMyClubList();
            // The "Image" child of the mail button is shown or hidden from the bIfMailTips flag;
            // OnGamePlazaEvent_NotifyMailList repeats this whenever the mail list changes.
            m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
            CheckAddGameEventListener();
        }
        /// <summary>
        /// This class removes listeners nowhere except here, so handlers registered in OnEnable
        /// stay active while the window is hidden and keep updating its texts and rows.
        /// </summary>
        private void OnDestroy()
        {
            CheckRemoveGameEventListener();
        }
        #endregion

        #region 事件监听
        /// <summary>
        /// Each AddListener here must be matched by a RemoveListener in
        /// CheckRemoveGameEventListener with the same event id and the same method; a handler added
        /// without its pair would stay registered after the window is destroyed.
        /// </summary>
        private void CheckAddGameEventListener()
        {
			if(!m_bIfListenerAdded)
            {
                // 游戏广场_点击退出
                CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
                //通知 我的亲友圈 详情
                CGameEvent.AddListener<List<MyClubApplicationRecord>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMyClubApplicationRecord, OnGameEvent_NotifyMyClubApplicationRecord);
                //通知 俱乐部信息
                CGameEvent.AddListener<List<CSClubInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMyClubList, OnGameEvent_NotifyMyClubList);
                //通知 进入亲友圈通知
                Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyEnterClub, OnGameEvent_NotifyEnterRelativesAndFriend);
                //通知 钻石数量变化
                Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyDiamondChange);
                //通知 房间卡变化
                Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyRoomCardChange, OnGamePlazaEvent_NotifyGameRoomCardChange);
                //通知 邮件列表
                Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
                m_bIfListenerAdded = true;
            }
        }
		/// <summary> 只用于重置，之后OnDestroy会自动执行一遍 </summary>
		private void CheckRemoveGameEventListener()
		{
			if(m_bIfListenerAdded)
			{
                // 游戏广场_点击退出
                CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
                //通知 我的亲友圈 详情
                CGameEvent.RemoveListener<List<MyClubApplicationRecord>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMyClubApplicationRecord, OnGameEvent_NotifyMyClubApplicationRecord);
                //通知 俱乐部信息
                CGameEvent.RemoveListener<List<CSClubInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMyClubList, OnGameEvent_NotifyMyClubList);
                //通知 进入亲友圈通知
                Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyEnterClub, OnGameEvent_NotifyEnterRelativesAndFriend);
                //通知 钻石数量变化
                Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyDiamondChange);
                //通知 房间卡变化
                Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyRoomCardChange, OnGamePlazaEvent_NotifyGameRoomCardChange);
                //通知 邮件列表
                Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
                m_bIfListenerAdded = false;
            }
		}

        /// <summary>
        /// The payload is not read; the flag is fetched again from GamePlazaInstance, exactly as in
        /// OnEnable.
        /// </summary>
        private void OnGamePlazaEvent_NotifyMailList(CGameEventDataBase cData)
        {
            m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
        }
        /// <summary>
        /// 回到桌面关闭窗口       
        /// </summary>
        /// <param name="IfEscapeAPP"></param>
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_MailPanel) != null && Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_MailPanel).m_eStatus != EWindowStatus.eWindowStatus_InActive)
                {                   
                }
                else if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_PackPanel) != null && Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_PackPanel).m_eStatus != EWindowStatus.eWindowStatus_InActive)
                {    
                }
                else if (Common_UIMgr.Instance.GetWindow(EWindowType.ECommon_Common_ShopPanel) != null && Common_UIMgr.Instance.GetWindow(EWindowType.ECommon_Common_ShopPanel).m_eStatus != EWindowStatus.eWindowStatus_InActive)
                {   
                }
                else
                {
                    OnClick_BackBtn();
                }
            }
        }
        /// <summary>
        /// 房间卡数量变化
        /// </summary>
        /// <param name="cData"></param>
        private void OnGamePlazaEvent_NotifyGameRoomCardChange(CGameEventDataBase cData)
        {
            // GameRoomCard is the value shown in the corn text, and it is the same value
            // OnClick_EstablishClubBtn compares with 1000.
            m_pcYuMiNumTxet.text = Framework_CUtils.BIgNumberToZHStr(SelfUser.GameRoomCard);
        }

        /// <summary>
        /// 钻石数量变化
        /// </summary>
        /// <param name="cData"></param>
        private void OnGamePlazaEvent_NotifyDiamondChange(CGameEventDataBase cData)
        {
            // The payload is ignored; the new count is read again from SelfUser.
            m_pcDiaNumTxet.text = Framework_CUtils.BIgNumberToZHStr(SelfUser.Diamond);
        }

        /// <summary>
        /// 通知 进入亲友圈通知
        /// </summary>
        /// <param name="cData"></param>
        private void OnGameEvent_NotifyEnterRelativesAndFriend(CGameEventDataBase cData)
        {
            // The payload must be a CGameEventData<Common_Club>: for any other type the as-cast
            // yields null and reading .value throws a NullReferenceException.
            Common_Club m_pcClub = (cData as CGameEventData<Common_Club>).value;
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            GamePlaza_Function.InitClubInfo(m_pcClub);
        }

        /// <summary>
        /// 通知 我的亲友圈详情
        /// </summary>
        /// <param name="m_pcClubList"></param>
        private void OnGameEvent_NotifyMyClubList(List<CSClubInfo> m_pcClubList)
        {
            // Caching the list here is what lets QueryGameUserClubList tell whether a typed code
            // belongs to a club the user already joined; until the first notification the cache is
            // null and that check returns false.
            m_pcSClubInfoList = m_pcClubList;
            // The children are copied into a list first and then destroyed. GameObject.Destroy
            // only takes effect at the end of the frame, so the old rows still count as children
            // for now and the new rows are added after them.
            List<GameObject> childList = new List<GameObject>();
            for (int i = 0; i < m_pcMyClubPanelConent.childCount; i++)
            {
                childList.Add(m_pcMyClubPanelConent.GetChild(i).gameObject);
            }
            for (int i = 0; i < childList.Count; i++)
            {
                GameObject.Destroy(childList[i]);
            }
            if (m_pcClubList.Count <= 0)
            {
                m_pcMyClubPanelNoInfo.gameObject.SetActive(true);
            }
            else
            {
                m_pcMyClubPanelNoInfo.gameObject.SetActive(false);
            }
            // The container is resized only for more than three clubs, with a height of 191 per
            // club, so 5 clubs give 5 * 191 = 955; with three or fewer the size is left as it was.
            if (m_pcClubList.Count > 3)
            {
                m_pcMyClubPanelConent.GetComponent<RectTransform>().sizeDelta = new Vector2(511.01f, m_pcClubList.Count * 191);
            }
            // The template is moved to the container's local origin before it is cloned.
            m_pcClubDetailsInfo.transform.localPosition = Vector3.zero;

            for (int i = 0; i < m_pcClubList.Count; i++)
            {
                if (m_pcClubDetailsInfo == null)
                {
                    return;
                }
                //此处因为lambda表达式只会复制，所以使用临时值来传递闭包
                CSClubInfo m_pcCSClubInfo = m_pcClubList[i];
                //创建俱乐部信息
                GameObject obj
                    = GameObject.Instantiate(m_pcClubDetailsInfo);
                // SetParent keeps the world transform by default, so the local position and scale
                // are set afterwards to place the clone at the container's origin at scale one.
                obj.transform.SetParent(m_pcMyClubPanelConent);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                //进入亲友圈
                obj.transform.GetComponent<Button>().onClick.AddListener(() => { OnClick_ClubInfo(m_pcCSClubInfo); });
                //名称
                obj.transform.Find("Name").GetComponent<Text>().text = m_pcCSClubInfo.ClubName;
                //亲友圈ID
                obj.transform.Find("Text").GetComponent<Text>().text = "ID: " + string.Format("{0:D6}", m_pcCSClubInfo.ClubPwd);
                // The ID text set just above pads ClubPwd to six digits with D6, so 4321 is shown
                // as "ID: 004321". This matches the six keypad fields and the int.Parse in
                // QueryGameUserClubList.
                obj.SetActive(true);

                //检查头像
                if (m_pcCSClubInfo.CoinerHeadURl != "\"\"" && m_pcCSClubInfo.CoinerHeadURl != "")
                {
                    // A URL that is empty, or that is the two-character string of two double
                    // quotes, is treated as having no avatar, and the local "HeadImg_0" sprite is
                    // used instead; any other URL is loaded in a coroutine owned by this window.
                    StartCoroutine(CUtils.SetHeadImage(m_pcCSClubInfo.CoinerHeadURl, obj.transform.Find("PlayerBtn/Image").GetComponent<Image>()));
                }
                else
                {
                    obj.transform.Find("PlayerBtn/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                }

                // Each of the three known roles shows exactly one badge: Owner shows "My", Normal
                // shows "Administrators" and Manager shows "VIP". Any other value hides all three,
                // so a reused template never keeps a badge from an earlier state.
                if (m_pcCSClubInfo.EClubMemberPosition == EClubMemberPosition.eClubMemberPosition_Owner)
                {
                    obj.transform.Find("My").gameObject.SetActive(true);
                    obj.transform.Find("Administrators").gameObject.SetActive(false);
                    obj.transform.Find("VIP").gameObject.SetActive(false);
                }
                else if (m_pcCSClubInfo.EClubMemberPosition == EClubMemberPosition.eClubMemberPosition_Normal)
                {
                    obj.transform.Find("Administrators").gameObject.SetActive(true);
                    obj.transform.Find("My").gameObject.SetActive(false);
                    obj.transform.Find("VIP").gameObject.SetActive(false);
                }
                else if (m_pcCSClubInfo.EClubMemberPosition == EClubMemberPosition.eClubMemberPosition_Manager)
                {
                    obj.transform.Find("VIP").gameObject.SetActive(true);
                    obj.transform.Find("My").gameObject.SetActive(false);
                    obj.transform.Find("Administrators").gameObject.SetActive(false);
                }
                else
                {
                    obj.transform.Find("My").gameObject.SetActive(false);
                    obj.transform.Find("Administrators").gameObject.SetActive(false);
                    obj.transform.Find("VIP").gameObject.SetActive(false);
                }
            }
            // Every club-list notification ends by asking for the application records, so one
            // club-list refresh also rebuilds the records panel through
            // OnGameEvent_NotifyMyClubApplicationRecord.
            OnClick_ApplyPanelRefreshBtn();
        }
       
        /// <summary>
        /// Sends nothing when GamePlaza_Function.CheckUserInGameRoom returns false. Otherwise the
        /// club is requested by its ClubID cast to uint, and the entry arrives later through the
        /// enter-club event handled by OnGameEvent_NotifyEnterRelativesAndFriend.
        /// </summary>
        private void OnClick_ClubInfo(CSClubInfo m_pcCSClubInfo)
        {
            if (GamePlaza_Function.CheckUserInGameRoom() == false)
            {
                return;
            }
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskEnterClub((uint)m_pcCSClubInfo.ClubID, 1u);
        }

        /// <summary>
        /// 通知 我的亲友圈申请记录
        /// </summary>
        /// <param name="myClubApplicationRecords"></param>
        private void OnGameEvent_NotifyMyClubApplicationRecord(List<MyClubApplicationRecord> myClubApplicationRecords)
        {
            // The "no info" text is shown exactly when the list is empty. The rest of this method
            // follows the same clear, resize and clone steps as OnGameEvent_NotifyMyClubList, but
            // with 180 per row.
            m_pcApplyPanelNoInfo.gameObject.SetActive(myClubApplicationRecords.Count > 0 ? false : true);
            m_pcMyClubApplicationRecordList = myClubApplicationRecords;
            List<GameObject> childList = new List<GameObject>();
            for (int i = 0; i < m_pcMyClubRecordConent.childCount; i++)
            {
                childList.Add(m_pcMyClubRecordConent.GetChild(i).gameObject);
            }
            for (int i = 0; i < childList.Count; i++)
            {
                GameObject.Destroy(childList[i]);
            }
            if (m_pcMyClubApplicationRecordList.Count > 3)
            {
                // For example, 4 records give a height of 4 * 180 = 720; with three or fewer
                // records the size is left as it was.
                m_pcMyClubRecordConent.GetComponent<RectTransform>().sizeDelta = new Vector2(511.01f, m_pcMyClubApplicationRecordList.Count * 180);
            }
            m_pcClubDetailsInfo.transform.localPosition = Vector3.zero;
            for (int i = 0; i < m_pcMyClubApplicationRecordList.Count; i++)
            {
                if (m_pcClubDetailsInfo == null)
                {
                    return;
                }
                //此处因为lambda表达式只会复制，所以使用临时值来传递闭包
                MyClubApplicationRecord m_pcMyClubApplicationRecord = m_pcMyClubApplicationRecordList[i];
                //创建俱乐部记录
                GameObject obj = GameObject.Instantiate(m_pcClubRecordsInfo);
                obj.transform.SetParent(m_pcMyClubRecordConent);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                //名称
                if (m_pcMyClubApplicationRecord.ClubName != "")
                {
                    // An empty club name falls back to the fixed label "亲友圈".
                    obj.transform.Find("Name").GetComponent<Text>().text = m_pcMyClubApplicationRecord.ClubName;
                }
                else
                {
                    obj.transform.Find("Name").GetComponent<Text>().text = "亲友圈";
                }

                //申请时间               
                DateTime dt = UTC.ConvertIntDatetime(m_pcMyClubApplicationRecord.n32ApplicationTime);
                // The parts of the date are joined without zero padding, so minute 7 is shown as
                // "7", not "07".
                obj.transform.Find("Time").GetComponent<Text>().text = dt.Year + "-" + dt.Month + "-"
                    + dt.Day + " " + dt.Hour + ":" + dt.Minute + ":" + dt.Second;

                //亲友圈ID
                obj.transform.Find("Text").GetComponent<Text>().text = "ID: " + string.Format("{0:D6}", m_pcMyClubApplicationRecord.ClubPwd);
                //审核状态
                obj.transform.Find("Waiting").gameObject.SetActive(m_pcMyClubApplicationRecord.eClubApplicationType == EClubApplicationType.eClubApplicationType_WaitFor);
                // Together with the Waiting line above, at most one of the three status markers is
                // visible; an application type other than these three shows none of them.
                obj.transform.Find("Fail").gameObject.SetActive(m_pcMyClubApplicationRecord.eClubApplicationType == EClubApplicationType.eClubApplicationType_Fail);
                obj.transform.Find("Succ").gameObject.SetActive(m_pcMyClubApplicationRecord.eClubApplicationType == EClubApplicationType.eClubApplicationType_Success);
                obj.SetActive(true);

                //检查头像
                if (m_pcMyClubApplicationRecord.CoinerHeadURl != "\"\"" && m_pcMyClubApplicationRecord.CoinerHeadURl != "")
                {
                    // Same avatar rule as for the club rows: an empty URL, or one of two double
                    // quotes, uses the local default sprite.
                    StartCoroutine(CUtils.SetHeadImage(m_pcMyClubApplicationRecord.CoinerHeadURl, obj.transform.Find("PlayerBtn/Image").GetComponent<Image>()));
                }
                else
                {
                    obj.transform.Find("PlayerBtn/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0");
                }
            }
        }

        #endregion

        #region 一般函数

        /// <summary>
        /// 关闭加入亲友圈界面
        /// </summary>
        private void OnClick_JoinClubPanelEixtBtn()
        {
            // Clearing before hiding means the panel never opens again with digits left over from
            // an earlier attempt.
            onClicl_InputBtn_Del();
            m_pcJoinClubPanel.gameObject.SetActive(false);
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void onClicl_InputBtn_Backspace()
        {
            // Scans from the sixth field back to the first and clears only the last filled one;
            // when all fields are empty nothing changes. For example, with "123" entered, field 3
            // is cleared and "12" remains.
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            if (this.m_pcInputField_6.text != "")
            {
                this.m_pcInputField_6.text = "";
            }
            else if (this.m_pcInputField_5.text != "")
            {
                this.m_pcInputField_5.text = "";
            }
            else if (this.m_pcInputField_4.text != "")
            {
                this.m_pcInputField_4.text = "";
            }
            else if (this.m_pcInputField_3.text != "")
            {
                this.m_pcInputField_3.text = "";
            }
            else if (this.m_pcInputField_2.text != "")
            {
                this.m_pcInputField_2.text = "";
            }
            else if (this.m_pcInputField_1.text != "")
            {
                this.m_pcInputField_1.text = "";
            }
        }
        /// <summary>
        /// 清空
        /// </summary>
        private void onClicl_InputBtn_Del()
        {
            // Plays no sound, so calling it from OnClick_JoinClubPanelEixtBtn, OnClick_JoinClubBtn
            // and OnClickNum adds no second click to their own.
            this.m_pcInputField_1.text = "";
            this.m_pcInputField_2.text = "";
            this.m_pcInputField_3.text = "";
            this.m_pcInputField_4.text = "";
            this.m_pcInputField_5.text = "";
            this.m_pcInputField_6.text = "";
        }

        /// <summary>
        /// 输入框数字
        /// </summary>
        /// <param name="str"></param>
        private void OnClickNum(string str)
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            // The digit goes into the first empty field from 1 to 6. Because the fields are only
            // filled in order by this method and only emptied from the end by backspace, the
            // filled fields always form an unbroken run starting at field 1.
            if (this.m_pcInputField_1.text == "")
            {
                this.m_pcInputField_1.text = str;
            }
            else if (this.m_pcInputField_2.text == "")
            {
                this.m_pcInputField_2.text = str;
            }
            else if (this.m_pcInputField_3.text == "")
            {
                this.m_pcInputField_3.text = str;
            }
            else if (this.m_pcInputField_4.text == "")
            {
                this.m_pcInputField_4.text = str;
            }
            else if (this.m_pcInputField_5.text == "")
            {
                this.m_pcInputField_5.text = str;
            }
            else if (this.m_pcInputField_6.text == "")
            {
                this.m_pcInputField_6.text = str;
            }
            // Each field holds at most one keypad digit, so the joined string reaches length 6
            // only when all six are filled; for example, keys 0,0,4,3,2,1 give "004321".
            string pszClubPwd = this.m_pcInputField_1.text +
                this.m_pcInputField_2.text +
                this.m_pcInputField_3.text +
                this.m_pcInputField_4.text +
                this.m_pcInputField_5.text +
                this.m_pcInputField_6.text;

            if (pszClubPwd != null && pszClubPwd.Length == 6)
            {
                // Codes of clubs the user already belongs to are rejected locally with a tip, and
                // no request is sent.
                if (this.QueryGameUserClubList(pszClubPwd))
                {
                    Common_TipsMgr.Instance.ShowFloatTips("你已是该亲友圈成员");
                }
                else
                {
                    // After the join request, the application records are asked for again so that
                    // the new application can show up in the records panel.
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskJoinClub(pszClubPwd);
                    OnClick_ApplyPanelRefreshBtn();
                }
                // Clearing comes after the request is sent, because pszClubPwd already holds the code
                // and the fields must be empty for the next time the panel opens.
                onClicl_InputBtn_Del();
                this.m_pcJoinClubPanel.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// int.Parse drops leading zeros, so "004321" becomes 4321 and matches a club whose ClubPwd
        /// is 4321. The input is always six keypad digits, so the parse cannot fail here. The loop
        /// does not stop at the first match, but any match makes the result true.
        /// </summary>
        private bool QueryGameUserClubList(string strPwd)
        {
            m_bIfExisting = false;
            int pwd = int.Parse(strPwd);
            if (m_pcSClubInfoList != null)
            {
                foreach (var clubinfo in m_pcSClubInfoList)
                {
                    if (clubinfo.ClubPwd == pwd)
                    {
                        m_bIfExisting = true;
                    }
                }
            }
            return m_bIfExisting;
        }

        /// <summary>
        /// Same matching as QueryGameUserClubList, but against the cached application records; with
        /// no records cached yet it returns false.
        /// </summary>
        private bool QueryClubApplicationRecord(string strPwd)
        {
            m_bIfJoin = false;
            int pwd = int.Parse(strPwd);
            if (m_pcMyClubApplicationRecordList != null)
            {
                foreach (var clubinfo in m_pcMyClubApplicationRecordList)
                {
                    if (clubinfo.ClubPwd == pwd)
                    {
                        m_bIfJoin = true;
                    }
                }
            }
            return m_bIfJoin;
        }
        /// <summary>
        /// 通知我的亲友圈
        /// </summary>
        private void OnClick_MyClubPanelRefreshBtn()
        {
            // The reply rebuilds the club rows and then asks for the application records too.
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMyClubList();
        }
        /// <summary>
        /// 打开创建亲友圈规则界面
        /// </summary>
        private void OnClick_EstablishClubBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            // The create-club rule window opens only at 1000 or more; for example, 999 corn shows
            // the message box instead.
            if (SelfUser.GameRoomCard >= 1000)
            {
                // The lambda is a factory used by ShowWnd: it adds the
                // GamePlaza_EstablishClubRulePanel component to the panel object and returns it.
                Common_UIMgr.Instance.ShowWnd(EWindowType.EGamePlaza_GamePlaza_EstablishClubRulePanel, (panel) => { return panel.AddComponent<GamePlaza_EstablishClubRulePanel>(); });
            }
            else
            {
                Common_TipsMgr.Instance.ShowMsgBox("提示", "您当前玉米不足1000，暂时无法创建\n开通推广员可低价买玉米", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bIfConfirm) =>
                {
                    // Only the confirm button plays the click and broadcasts NotifyAddAgent;
                    // cancelling just closes the box.
                    if (bIfConfirm)
                    {
                        Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                        CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_NotifyAddAgent);
                    }
                }, "开 通", MsgBoxType.None);
            }
        }

        /// <summary>
        /// 加入亲友圈
        /// </summary>
        private void OnClick_JoinClubBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            // The fields are cleared before the panel opens, so it always starts empty, whatever
            // way it was last closed.
            onClicl_InputBtn_Del();
            m_pcJoinClubPanel.gameObject.SetActive(true);
            Common_UIMgr.PaenlVibration(m_pcJoinClubPanel);
        }
        /// <summary>
        /// 刷新申请记录
        /// </summary>
        private void OnClick_ApplyPanelRefreshBtn()
        {
            // The reply goes through the application-record event and rebuilds the records panel
            // in OnGameEvent_NotifyMyClubApplicationRecord.
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMyClubApplicationRecord();
        }
        /// <summary>
        /// 打开邮件窗口
        /// </summary>
        private void OnClick_MailBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            GamePlaza_Function.OpenMailPanel();
        }
        /// <summary>
        /// 打开设置窗口
        /// </summary>
        private void OnClick_SetBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            GamePlaza_Function.OpenSetPanel();
        }

        /// <summary>
        /// 添加钻石          
        /// </summary>
        private void OnClick_AddDiaBtn()
        {
            // The shop window is not opened here; a ShowShopPanel event with the diamond page type
            // is broadcast for whichever listener handles it.
            CGameEvent.Broadcast<EShopPanelType>((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_Dia);
        }
        /// <summary>
        /// 添加玉米
        /// </summary>
        private void OnClick_AddYuMiBtn()
        {
            // Same broadcast as OnClick_AddDiaBtn, with the corn page type.
            CGameEvent.Broadcast<EShopPanelType>((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_YuMi);
        }
        #endregion
    }
}
