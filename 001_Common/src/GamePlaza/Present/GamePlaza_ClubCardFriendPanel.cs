/*
 * Shows a club's member list as a paged scroll view. A member query goes out through the plaza
 * logic, and the reply event rebuilds one 135-unit row per member from a template and works out
 * the page count at four members per page. The previous and next buttons move a 1-based display
 * page counter. Inside a batch they scroll the content by 540 units (four rows); on every sixth
 * page they reset the scroll and ask for the neighbouring batch, blocking further clicks until the
 * reply arrives. Listeners are added on enable and removed on disable, guarded by a flag, and
 * club-info events refresh the header texts and the sign-out button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Framework;
using Common.Logic;
using Common.Present;
using System;
using GamePlaza.Logic;

/// <summary>  
/// 描    述：亲友圈卡友面板
/// </summary>  
namespace GamePlaza.Present
{
    public class GamePlaza_ClubCardFriendPanel : Common_UIWindowBase
    {

        private RectTransform m_pcClubInfoContent;      /// 俱乐部内容面板
        private Button m_pcClubInfoSignOutBtn;          /// 退出茶馆按钮	
        private Button m_pcClubInfoPreviousPageBtn;		/// 前一页按钮
        private Button m_pcClubInfoNextPageBtn;			/// 后一页按钮
        private Button m_pcClubInfoEixtBtn;             /// 退出按钮

        private Button m_pcDetermineBtn;
        private Button m_pcCanceBtn;

        private Text m_pcClubInfoTeahouseName;			/// 俱乐部名称	
        private Text m_pcClubInfoTeahouseID;            /// 俱乐部ID
        private Text m_pcPageNum;						/// 页数
        private Text m_pcMemberNumText;					/// 人数

        private Text m_pcClubNameText;                  /// 俱乐部名称
        private Text m_pcClubIDText;                    /// 俱乐部ID

        /// <summary>
        /// Template row under the list; each member reply clones it once per member into the
        /// content panel.
        /// </summary>
        private GameObject pcGameUserInfo;              /// 用户信息预制体	

        /// <summary>
        /// Keeps add and remove of listeners paired, so repeated enable or disable cycles never
        /// register a handler twice or remove one that is not there.
        /// </summary>
        private bool m_bIfListenerAdd;                  /// 监听是否添加
        /// <summary>
        /// Total display pages, taken as ceil(total members / 4). For example, 30 members gives 8.
        /// </summary>
        private int n32ClubCardFriendPanelPageNumber;   /// 俱乐部卡片面板页数
        /// <summary>
        /// 1-based display page shown in the label. It changes at once on click, before any batch
        /// reply arrives.
        /// </summary>
        private int n32ClubCardFriendPanelCurrentLocation;/// 俱乐部卡片面板当前位置

        private Common_Club m_pcClubInfo;                /// 俱乐部数据
        public Common_Club GamePlazaClubInfo             /// 俱乐部数据
        {
            // Lazily creates an empty club object, so reads through the property never see null.
            // Setting null makes the next read create a fresh one.
            get
            {
                if (null == m_pcClubInfo)
                {
                    m_pcClubInfo = new Common_Club();
                }
                return m_pcClubInfo;
            }
            set
            {
                m_pcClubInfo = value;
            }
        }

        /// <summary>
        /// Batch index of the last member reply received, set to 0 by initUI. The paging buttons
        /// request this value plus or minus one.
        /// </summary>
        private int n32CurrentQueryPageIdx;              /// 当前查询的俱乐部成员页	
        /// <summary>
        /// While true, both paging buttons refuse clicks. It is cleared only inside the member
        /// reply handler.
        /// </summary>
        private bool m_bIfInquiryMember;                 /// 是否正在查询俱乐部成员

        /// UI回调函数注册
        private void Awake()
        {

            // Every path must exist in the panel hierarchy, or GetComponent is called on a null
            // Transform and Awake throws.
            m_pcClubInfoContent = transform.Find("BG/DownPanel/ScrollView/Viewport/Content").GetComponent<RectTransform>();
            m_pcClubInfoTeahouseName = transform.Find("BG/HeadImage/TeahouseName").GetComponent<Text>();
            m_pcClubInfoTeahouseID = transform.Find("BG/HeadImage/TeahouseID").GetComponent<Text>();
            m_pcPageNum = transform.Find("BG/DownPanel/Btn/PageNum").GetComponent<Text>();
            m_pcMemberNumText = transform.Find("BG/DownPanel/MemberNumText").GetComponent<Text>();

            m_pcClubInfoSignOutBtn = transform.Find("BG/DownPanel/Btn/SignOutBtn").GetComponent<Button>();
            m_pcClubInfoSignOutBtn.onClick.AddListener(() => { onClick_ClubInfoSignOutBtn(); });
            m_pcClubInfoPreviousPageBtn = transform.Find("BG/DownPanel/Btn/PreviousPageBtn").GetComponent<Button>();
            m_pcClubInfoPreviousPageBtn.onClick.AddListener(() => { OnClick_PreviousPageBtn(); });
            m_pcClubInfoNextPageBtn = transform.Find("BG/DownPanel/Btn/NextPageBtn").GetComponent<Button>();
            m_pcClubInfoNextPageBtn.onClick.AddListener(() => { onClick_NextPageBtn(); });
            m_pcClubInfoEixtBtn = transform.Find("BG/EixtBtn").GetComponent<Button>();
            m_pcClubInfoEixtBtn.onClick.AddListener(OnClick_BackBtn);

            pcGameUserInfo = transform.Find("BG/DownPanel/GameUserInfo").gameObject;

        }
        void Start()
        {
        }

        private void OnEnable()
        {
            CheckAddGameEventListener();
            Common_UIMgr.PaenlVibration(transform);

            /// 布尔参数
            m_bIfInquiryMember = true;
        }


        /// <summary>
        /// Requests batch 0 and fills the header from the held club data. It also resets the
        /// display page to 1, so the label reads "1/N" once the reply sets N.
        /// </summary>
        public void initUI()
        {
            /// 查询成员
            n32CurrentQueryPageIdx = 0;
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskViewClubMembers(0);
            
            /// 初始化俱乐部界面数据
            m_pcClubInfoTeahouseName.text = "亲友圈名称：" + GamePlazaClubInfo.ClubInfo.ClubName;
            // Reads the field directly. This is only safe because the property access on the line
            // above has already created the object if it was null.
            m_pcClubInfoTeahouseID.text = "ID:" + string.Format("{0:D6}", m_pcClubInfo.ClubInfo.ClubPwd);
            
            /// 如果不是创建者 有一个退出俱乐部功能
            if (GamePlazaClubInfo.eMyCurrentIdentity != EClubMemberPosition.eClubMemberPosition_Owner)
            {
                m_pcClubInfoSignOutBtn.gameObject.SetActive(true);
            }
            else
            {
                m_pcClubInfoSignOutBtn.gameObject.SetActive(false);
            }

            /// 页面定向到第一页
            n32ClubCardFriendPanelCurrentLocation = 1;
        }
        private void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        /// <summary>
        /// 检查注册事件
        /// </summary>
        private void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
            {
                return;
            }

            // All four subscriptions here must match the four removals in
            // CheckRemoveGameEventListener exactly, including the generic argument types, or the
            // removal will not find the handler.
            CGameEvent.AddListener<int, uint, uint, List<GameUserInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyViewClubMembers, OnGameEvent_NotifyViewClubMembers);/// 亲友圈成员信息		
            CGameEvent.AddListener<Common_Club>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubInfoChange, OnGameEvent_NotifyClubInfoChange);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_GameStatePlaza, OnGameEvent_GameStatePlaza);
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            m_bIfListenerAdd = true;
        }

        /// <summary>
        /// 移除注册事件
        /// </summary>
        private void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }

            CGameEvent.RemoveListener<int, uint, uint, List<GameUserInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyViewClubMembers, OnGameEvent_NotifyViewClubMembers);/// 亲友圈成员信息		
            CGameEvent.RemoveListener<Common_Club>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyClubInfoChange, OnGameEvent_NotifyClubInfoChange);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_GameStatePlaza, OnGameEvent_GameStatePlaza);
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            m_bIfListenerAdd = false;
        }

        /// <summary>
        /// Only an escape that is not an app exit sends the panel back; an exit request is ignored
        /// here.
        /// </summary>
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }
        }

        /// <summary>
        /// Any switch to the plaza game state sends this panel back through the inherited back
        /// handler.
        /// </summary>
        private void OnGameEvent_GameStatePlaza(CGameEventDataBase cData)
        {
            OnClick_BackBtn();
        }

        /// <summary>
        /// 通知亲友圈信息变更
        /// </summary>
        private void OnGameEvent_NotifyClubInfoChange(Common_Club gamePlaza_Club)
        {
            // Copies fields one by one onto the held object instead of replacing the reference, so
            // the same instance stays in place.
            GamePlazaClubInfo.eMyCurrentIdentity = gamePlaza_Club.eMyCurrentIdentity;
            GamePlazaClubInfo.IfShowRecommendClub = gamePlaza_Club.IfShowRecommendClub;
            GamePlazaClubInfo.IfViewMembers = gamePlaza_Club.IfViewMembers;
            GamePlazaClubInfo.IfViewRankingList = gamePlaza_Club.IfViewRankingList;
            GamePlazaClubInfo.IfViewRecord = gamePlaza_Club.IfViewRecord;
            GamePlazaClubInfo.n32GameRoomCard = gamePlaza_Club.n32GameRoomCard;
            GamePlazaClubInfo.ClubGameRoleNum = gamePlaza_Club.ClubGameRoleNum;
            GamePlazaClubInfo.ClubInfo.CoinerHeadID = gamePlaza_Club.ClubInfo.CoinerHeadID;
            GamePlazaClubInfo.ClubInfo.CoinerHeadURl = gamePlaza_Club.ClubInfo.CoinerHeadURl;
            GamePlazaClubInfo.ClubInfo.CoinerNickName = gamePlaza_Club.ClubInfo.CoinerNickName;
            GamePlazaClubInfo.ClubInfo.eClubApplicationType = gamePlaza_Club.ClubInfo.eClubApplicationType;
            GamePlazaClubInfo.ClubInfo.EClubMemberPosition = gamePlaza_Club.ClubInfo.EClubMemberPosition;
            GamePlazaClubInfo.ClubInfo.ClubDescribe = gamePlaza_Club.ClubInfo.ClubDescribe;
            GamePlazaClubInfo.ClubInfo.ClubID = gamePlaza_Club.ClubInfo.ClubID;
            GamePlazaClubInfo.ClubInfo.ClubName = gamePlaza_Club.ClubInfo.ClubName;
            GamePlazaClubInfo.ClubInfo.ClubPwd = gamePlaza_Club.ClubInfo.ClubPwd;
            GamePlazaClubInfo.ClubInfo.un32CoinerUserID = gamePlaza_Club.ClubInfo.un32CoinerUserID;

            /// 如果不是创建者 有一个退出亲友圈功能
            if (GamePlazaClubInfo.eMyCurrentIdentity != EClubMemberPosition.eClubMemberPosition_Owner)
            {
                m_pcClubInfoSignOutBtn.gameObject.SetActive(true);
            }
            else
            {
                m_pcClubInfoSignOutBtn.gameObject.SetActive(false);
            }
            // Rewrites the header in the same format as initUI, zero-padding the ID to six digits
            // (for example, 42 shows as "ID:000042").
            m_pcClubInfoTeahouseName.text = "亲友圈名称：" + GamePlazaClubInfo.ClubInfo.ClubName;
            m_pcClubInfoTeahouseID.text = "ID:" + string.Format("{0:D6}", m_pcClubInfo.ClubInfo.ClubPwd);
        }

        /// <summary>
        ///  亲友圈成员信息 
        /// </summary>
        private void OnGameEvent_NotifyViewClubMembers(int n32PageIdx, uint un32TotalMemberNum, uint un32OnlineMemberNum, List<GameUserInfo> pcGameUserInfoList)
        {
            if (pcGameUserInfoList.Count < 0)
            {
                return;
            }

            /// 销毁之前的内容
            List<GameObject> m_pcAllocatedMemberList = new List<GameObject>();
            for (int i = 0; i < m_pcClubInfoContent.childCount; ++i)
            {
                m_pcAllocatedMemberList.Add(m_pcClubInfoContent.GetChild(i).gameObject);
            }
            for (int i = 0; i < m_pcAllocatedMemberList.Count; ++i)
            {
                Destroy(m_pcAllocatedMemberList[i]);
            }

            /// 设置总人数信息
            m_pcMemberNumText.text = "共计" + un32TotalMemberNum + "人，" + un32OnlineMemberNum + "人在线";

            /// 重新设置大小
            m_pcClubInfoContent.sizeDelta = new Vector2(1622.9f, 135 * pcGameUserInfoList.Count);
            // Scrolls to the top of the new batch. This is the right place after a "next" request;
            // a "previous" reply is moved again further down.
            m_pcClubInfoContent.localPosition = Vector3.zero;
            for (int i = 0; i < pcGameUserInfoList.Count; ++i)
            {
                GameObject obj = null;

                /// 创建实例化
                obj = Instantiate(pcGameUserInfo);
                obj.transform.SetParent(m_pcClubInfoContent);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.SetActive(true);

                /// 设置身份
                if (pcGameUserInfoList[i].EClubMemberPosition == EClubMemberPosition.eClubMemberPosition_Owner)
                {
                    obj.transform.Find("Identity_1").gameObject.SetActive(true);
                }
                else if (pcGameUserInfoList[i].EClubMemberPosition == EClubMemberPosition.eClubMemberPosition_Manager)
                {
                    obj.transform.Find("Identity_2").gameObject.SetActive(true);

                }
                else if (pcGameUserInfoList[i].EClubMemberPosition == EClubMemberPosition.eClubMemberPosition_Normal)
                {
                    obj.transform.Find("Identity_3").gameObject.SetActive(true);
                }

                /// 用户名
                obj.transform.Find("GameUserNameText").GetComponent<Text>().text = pcGameUserInfoList[i].GameUserName;

                /// UID 
                obj.transform.Find("GameUserIDText").GetComponent<Text>().text = pcGameUserInfoList[i].un32GameUserID.ToString();

                /// 是否在线
                if (pcGameUserInfoList[i].IsLine)
                {
                    obj.transform.Find("GameUserStateText").GetComponent<Text>().text = "在线";
                }
                else
                {
                    obj.transform.Find("GameUserStateText").GetComponent<Text>().text = "离线";
                }

                /// 头像
                if (pcGameUserInfoList[i].un32GameUsereadURl != "\"\"" && pcGameUserInfoList[i].un32GameUsereadURl != ""
                    && pcGameUserInfoList[i].un32GameUsereadURl != null)
                {
                    StartCoroutine(CUtils.SetHeadImage(pcGameUserInfoList[i].un32GameUsereadURl, obj.transform.Find("HeadImage").GetComponent<Image>()));
                }
                else
                {
                    obj.transform.Find("HeadImage").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0", null);
                }

                // The ID is copied into a per-iteration local so each button's closure keeps its
                // own member. Capturing the shared loop variable i would make every button read
                // the value i has after the loop ends.
                uint userid = pcGameUserInfoList[i].un32GameUserID;
                obj.transform.Find("HeadImage").GetComponent<Button>().onClick.RemoveAllListeners();
                obj.transform.Find("HeadImage").GetComponent<Button>().onClick.AddListener(() =>
                {
                    Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                    GamePlaza_Function.OpenUserInfoPanel(userid);
                });
            }

            /// 计算页数
            if (un32TotalMemberNum % 4 > 0)
            {
                n32ClubCardFriendPanelPageNumber = (int)(un32TotalMemberNum / 4) + 1;
            }
            else
            {
                n32ClubCardFriendPanelPageNumber = (int)(un32TotalMemberNum / 4);
            }

            // A reply for a lower batch means "previous" crossed a batch boundary. It jumps to y =
            // 2700 (5 × 540), the sixth and last display page of that batch, so the view continues
            // backwards without a gap.
            if (n32PageIdx < n32CurrentQueryPageIdx)
            {
                m_pcClubInfoContent.localPosition = new Vector3(0, 2700, 0);
            }
            // Unlocks the paging buttons, whichever direction triggered the query.
            m_bIfInquiryMember = false;
            /// 记录当前查询的位置
            n32CurrentQueryPageIdx = n32PageIdx;

            /// 更新界面信息
            m_pcPageNum.text = n32ClubCardFriendPanelCurrentLocation + "/" + n32ClubCardFriendPanelPageNumber;
        }

        private void onClick_ClubInfoSignOutBtn()
        {
            // The club owner is detected by user ID and cannot leave, only get a tip.
            if(GamePlazaClubInfo.ClubInfo.un32CoinerUserID == Common_MainLogic.SelfUser.GameUserID)
            {
                Common_TipsMgr.Instance.ShowFloatTips("您是老板，只能解散亲友圈无法退出");
                return;
            }
            Common_TipsMgr.Instance.ShowMsgBox("提示", "您是否确定退出本亲友圈？\n退出不需要审核，请三思后行", EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) => 
            {
                // After confirming, the sign-out request is sent and the teahouse panel close
                // event is broadcast. The panel is then closed at once, without waiting for any
                // reply.
                if (bIfConfirm)
                {
                    /// 申请退出俱乐部
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskSignOutClub(Common_MainLogic.SelfUser.GameUserID, (uint)GamePlazaClubInfo.ClubInfo.ClubID);
                    CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_CloseTeaeHousePanel);
                    OnClick_BackBtn();
                }
            }, "确 定", MsgBoxType.None);

        
        }

        /// <summary>
        /// 上一页
        /// </summary>
        private void OnClick_PreviousPageBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            /// 正在不允许点击
            if (m_bIfInquiryMember)
            {
                Common_TipsMgr.Instance.ShowFloatTips("正在查询信息，请稍候！");
                return;
            }

            // Page 1 is the floor; clicks there do nothing beyond the sound.
            if (n32ClubCardFriendPanelCurrentLocation <= 1)
            {
                return;
            }

            Vector3 vector = m_pcClubInfoContent.localPosition;



            // A page of 7, 13, 19 and so on is the first page of a batch, so going back needs the
            // previous batch. For example, from page 7 it requests batch index − 1 and sets the
            // page to 6; the reply then moves the scroll to 2700 to show that batch's last page.
            if (n32ClubCardFriendPanelCurrentLocation != 1 && n32ClubCardFriendPanelCurrentLocation % 6 == 1)
            {
                vector.y = 0;
                m_pcClubInfoContent.localPosition = vector;

                /// 查询上一页
                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskViewClubMembers(n32CurrentQueryPageIdx - 1);
                m_bIfInquiryMember = true;
            }
            else
            {
       
                // Within a batch, one page is 540 units (four 135-unit rows). The scroll for page
                // n sits at ((n − 1) mod 6) × 540, so going from page 3 to page 2 moves y from
                // 1080 to 540.
                vector.y -= 540;
                m_pcClubInfoContent.localPosition = vector;
            }
     

            --n32ClubCardFriendPanelCurrentLocation;

            /// 更新界面信息
            m_pcPageNum.text = n32ClubCardFriendPanelCurrentLocation + "/" + n32ClubCardFriendPanelPageNumber;
        }
        
        /// <summary>
        /// 下一页
        /// </summary>
        private void onClick_NextPageBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            /// 正在不允许点击
            if (m_bIfInquiryMember)
            {
                Common_TipsMgr.Instance.ShowFloatTips("正在查询信息，请稍候！");
                return;
            }

            /// 最后一页
            if (n32ClubCardFriendPanelPageNumber <= n32ClubCardFriendPanelCurrentLocation)
            {
                return;
            }

            Vector3 vector = m_pcClubInfoContent.localPosition;
            // Pages 6, 12, 18 and so on end a batch. For example, from page 6 it requests the next
            // batch and the page becomes 7; the reply keeps y at 0, which shows the first rows of
            // the new batch as page 7.
            if (n32ClubCardFriendPanelCurrentLocation % 6 == 0)
            {
                vector.y = 0;
                m_pcClubInfoContent.localPosition = vector;

                /// 查询下一页
                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskViewClubMembers(n32CurrentQueryPageIdx + 1);
                m_bIfInquiryMember = true;
            }
            else
            {
                // Scrolls one page of four rows down inside the current batch. For example, from
                // page 2 to page 3, y goes from 540 to 1080.
                vector.y += 540;
                m_pcClubInfoContent.localPosition = vector;
            }

            ++n32ClubCardFriendPanelCurrentLocation;

            /// 更新界面信息
            m_pcPageNum.text = n32ClubCardFriendPanelCurrentLocation + "/" + n32ClubCardFriendPanelPageNumber;
        }
    }
}
