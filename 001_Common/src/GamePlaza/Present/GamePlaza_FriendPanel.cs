/*
 * Drives a three-page friend window: a friend list, a search-and-add page, and a page of friend
 * application records. Each toggle switches pages and may ask GamePlaza_MainLogic for data.
 * Replies arrive as CGameEvent broadcasts, and each handler rebuilds its page by cloning a
 * template row. Listeners are added in OnEnable and removed in OnDisable behind a flag, so replies
 * are handled only while the window is enabled. The header shows coin and diamond totals from
 * Common_MainLogic.SelfUser and a mail tip dot, and it opens the shop, mail and settings windows.
 */
using Common.Logic;
using Common.Present;
using Framework;
using GamePlaza.Logic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    public class GamePlaza_FriendPanel : Common_UIWindowBase
    {
        /// <summary>
        /// The three page toggles. Awake wires each one to OnClick_Toggle and passes the toggle's
        /// GameObject name, which OnClick_Toggle compares against fixed strings to pick the page.
        /// </summary>
        private Toggle m_FirendListToggle;
        private Toggle m_FirendAddToggle;
        private Toggle m_FirendInfoTogglr;
        private Transform m_FriendListInfoPanel;
        private Transform m_FriendAddPenal;
        private Transform m_FriendInfoPenal;
        private Transform m_SearchInfoPenal;
        /// <summary>
        /// Content transform of the friend list's scroll area. OnGamePlazaEvent_AskFriendInfoRet
        /// clears it and resizes it, and AddFriendList fills it.
        /// </summary>
        private Transform m_pcFriendPaihangTrans;
        private Transform m_FriendInfoPenalContent;
        private Transform m_NoFriendInfo; //没有好友申请记录
        private Transform m_TipTra; //提示好友列表的Transform
        private InputField m_SearchInputField; //查找好友输入框
        private Button m_SearchBtn; //查找按钮
        private Button m_pcMailBtn; //邮件按钮
        private Image m_TipImage;
        /// <summary>
        /// Set in Awake to (0, 0, -5), so each CheckSignRotate call turns m_TipImage by -5 degrees
        /// around z.
        /// </summary>
        private Vector3 m_sRotation;
        /// <summary>
        /// The single result row on the search page. ResearchGameUserRet refills it in place
        /// instead of cloning it.
        /// </summary>
        private Transform RankItem; //搜索玩家item
        /// <summary>
        /// Template row for the friend list. Each friend gets an Instantiate copy of it.
        /// </summary>
        GameObject pcFriendListPrefab; //第一个页面item
        GameObject pcPrefab; //第三个页面的item
        /// <summary>
        /// Handle of the running AddFriendList fill. It is kept so a newer list can stop an older
        /// fill before it adds more rows.
        /// </summary>
        private Coroutine m_pcAddFriendListCoroutine;

        /// <summary>
        /// Set true when a page asks for data and the tip is shown. Set false when a reply rebuilds
        /// the friend list or the application records.
        /// </summary>
        private bool m_bIfShowTip = false; //是否打开了提示

        /// <summary>
        /// Guards CheckAddGameEventListener and CheckRemoveGameEventListener, so repeated enable
        /// and disable cycles never add a handler twice or remove one that is not registered.
        /// </summary>
        private bool m_bIfListenerAdd; //是否添加监听

        /// <summary>
        /// Looks up every child by fixed hierarchy path, so renaming or moving any of these objects
        /// breaks the lookup. It also wires all button and toggle callbacks.
        /// </summary>
        private void Awake()
        {
            m_sRotation.x = 0;
            m_sRotation.y = 0;
            m_sRotation.z = -5;

            m_FirendListToggle = this.transform.Find("TransparentBg/ButtonBg/FriendListBtn").GetComponent<Toggle>();
            // The lambda ignores its argument and reads the toggle's own isOn instead. The value
            // is the same, and OnClick_Toggle then gets the name along with the state.
            m_FirendListToggle.onValueChanged.AddListener((bool m_IsOn) => { OnClick_Toggle(m_FirendListToggle.name, m_FirendListToggle.isOn); });
            m_FirendAddToggle = this.transform.Find("TransparentBg/ButtonBg/FriendAddBtn").GetComponent<Toggle>();
            m_FirendAddToggle.onValueChanged.AddListener((bool m_IsOn) => { OnClick_Toggle(m_FirendAddToggle.name, m_FirendAddToggle.isOn); });
            m_FirendInfoTogglr = this.transform.Find("TransparentBg/ButtonBg/FriendInfoBtn").GetComponent<Toggle>();
            m_FirendInfoTogglr.onValueChanged.AddListener((bool m_IsOn) => { OnClick_Toggle(m_FirendInfoTogglr.name, m_FirendInfoTogglr.isOn); });

            m_FriendListInfoPanel = this.transform.Find("TransparentBg/FriendListInfoPanel");
            m_FriendAddPenal = this.transform.Find("TransparentBg/FriendAddPenal");
            m_FriendInfoPenal = this.transform.Find("TransparentBg/FriendInfoPanel");
            m_FriendInfoPenalContent = m_FriendInfoPenal.Find("Mask/Content");
            m_SearchInfoPenal = m_FriendAddPenal.Find("SearchInfoPanel");
            m_NoFriendInfo = m_FriendInfoPenal.Find("NoFriendInfo");
            m_TipTra = this.transform.Find("TransparentBg/Tip");
            RankItem = m_SearchInfoPenal.Find("Mask/Content/FriendList");
            m_pcFriendPaihangTrans = m_FriendListInfoPanel.Find("Mask/Content");
            m_SearchInputField = m_FriendAddPenal.Find("Searchkuang").GetComponent<InputField>();
            m_SearchBtn = m_FriendAddPenal.Find("SearchBtn").GetComponent<Button>();
            // The input text is read when the button is clicked, not when the listener is added.
            m_SearchBtn.onClick.AddListener(() => { OnClick_SearchBtn(m_SearchInputField.text); });
            // Opens the friend list page on creation, which also sends the first friend list
            // request. Awake runs before OnEnable, so this happens before the event listeners are
            // registered.
            OnClick_Toggle(m_FirendListToggle.name, true);

            // The templates are looked up after the toggle call above. That call does not touch
            // them, because it only sends a request.
            pcFriendListPrefab = m_pcFriendPaihangTrans.Find("FriendList").gameObject;
            pcPrefab = m_FriendInfoPenalContent.Find("FrendInfoList").gameObject;

            m_bIfShowTip = true;

            m_bIfListenerAdd = false;

            this.transform.Find("ExitBtn").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);

            Button ShopBtnCoin = this.transform.Find("GameHeadRight/CoinInfo/AddBtn").GetComponent<Button>();
            Button ShopBtnDiaInfo = this.transform.Find("GameHeadRight/DiaInfo/AddBtn").GetComponent<Button>();
            m_pcMailBtn = this.transform.Find("GameHeadRight/MailBtn").GetComponent<Button>();
            Button SetBtn = this.transform.Find("GameHeadRight/SetBtn").GetComponent<Button>();
            // Each header button is cleared before a listener is added, so it runs only the
            // handler set here.
            ShopBtnCoin.onClick.RemoveAllListeners();
            ShopBtnCoin.onClick.AddListener(() => { OnClick_ShopBtn_Coin(); });
            ShopBtnDiaInfo.onClick.RemoveAllListeners();
            ShopBtnDiaInfo.onClick.AddListener(() => { OnClick_ShopBtn_DiaInfo(); });
            m_pcMailBtn.onClick.RemoveAllListeners();
            m_pcMailBtn.onClick.AddListener(() => { OnClick_MailBtn(); });
            SetBtn.onClick.RemoveAllListeners();
            SetBtn.onClick.AddListener(() => { OnClick_SetBtn(); });
        }

        private void Start()
        {
        }

        /// <summary>
        /// Runs on every activation. It registers listeners, then refreshes the currency text and
        /// the mail dot, because changes made while the window was disabled were not seen.
        /// </summary>
        private void OnEnable()
        {
            CheckAddGameEventListener();
            initUserScore();
            m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
        }

        private void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        private void Update()
        {
        }

        /// <summary>
        /// Registers seven handlers: four on CGameEvent, with typed payloads, and three on
        /// Common_GameEvent, with CGameEventDataBase payloads. The remove method must stay in step
        /// with this list, with the same ids and the same method groups, or a handler will stay
        /// attached.
        /// </summary>
        private void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
            {
                return;
            }

            CGameEvent.AddListener<FriendListInfo>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyAddOneFriend, ResearchGameUserRet);
            CGameEvent.AddListener<List<FriendListInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyFriendListInfo, OnGamePlazaEvent_AskFriendInfoRet);
            CGameEvent.AddListener<List<FriendApplicationRecord>>((int)EGamePlazaEvent.eGamePlazaEvent_NofityFriendApplicationRecor, OnGamePlazaEvent_NofityFriendApplicationRecor);
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyGoldChange);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyDiamondChange);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);

            m_bIfListenerAdd = true;
        }

        /// <summary>
        /// The exact reverse of CheckAddGameEventListener. It runs from OnDisable so hidden windows
        /// stop reacting to broadcasts.
        /// </summary>
        private void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }

            CGameEvent.RemoveListener<FriendListInfo>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyAddOneFriend, ResearchGameUserRet);
            CGameEvent.RemoveListener<List<FriendListInfo>>((int)EGamePlazaEvent.eGamePlazaEvent_NotifyFriendListInfo, OnGamePlazaEvent_AskFriendInfoRet);
            CGameEvent.RemoveListener<List<FriendApplicationRecord>>((int)EGamePlazaEvent.eGamePlazaEvent_NofityFriendApplicationRecor, OnGamePlazaEvent_NofityFriendApplicationRecor);
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyGoldChange, OnGamePlazaEvent_NotifyGoldChange);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyDiamondChange, OnGamePlazaEvent_NotifyDiamondChange);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
            m_bIfListenerAdd = false;
        }

        /// <summary>
        /// The mail dot is the "Image" child of the mail button. It is visible exactly when
        /// GamePlaza_MainLogic's shared bIfMailTips flag is true.
        /// </summary>
        private void OnGamePlazaEvent_NotifyMailList(CGameEventDataBase cData)
        {
            m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
        }
        private void OnGamePlazaEvent_NotifyDiamondChange(CGameEventDataBase cdata)
        {
            initUserScore();
        }

        private void OnGamePlazaEvent_NotifyGoldChange(CGameEventDataBase cdata)
        {
            initUserScore();
        }

        /// <summary>
        /// Both the gold and diamond change events call this, so each one rewrites both labels from
        /// SelfUser rather than only the value that changed.
        /// </summary>
        void initUserScore()
        {
            this.transform.Find("GameHeadRight/CoinInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Gold, true);
            this.transform.Find("GameHeadRight/DiaInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Diamond, true);
        }

        private void OnClick_MailBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            GamePlaza_Function.OpenMailPanel();
        }

        private void OnClick_SetBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            GamePlaza_Function.OpenSetPanel();
        }

        private void OnClick_ShopBtn_Coin()
        {
            // The shop window is not opened directly. A broadcast is sent with the panel type,
            // gold here and diamond in the next handler, and whatever listens for
            // eGamePlazaEvent_ShowShopPanel opens it.
            CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_Gold);

        }

        private void OnClick_ShopBtn_DiaInfo()
        {
            CGameEvent.Broadcast((int)EGamePlazaEvent.eGamePlazaEvent_ShowShopPanel, EShopPanelType.eShopPanelType_Dia);
        }

        /// <summary>
        /// Handles the escape broadcast. When the payload is true, meaning the app is exiting,
        /// nothing happens. Otherwise this window closes through OnClick_BackBtn, unless the mail
        /// or settings window exists and is active, so escape does not close this window from under
        /// them.
        /// </summary>
        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_MailPanel) != null && Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_MailPanel).m_eStatus == EWindowStatus.eWindowStatus_Active)
                {

                    return;
                }
                else if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_SetPanel) != null && Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_SetPanel).m_eStatus == EWindowStatus.eWindowStatus_Active)
                {

                    return;
                }
                OnClick_BackBtn();
            }
        }

        /// <summary>
        /// Rebuilds the application record page. It hides the tip, destroys every row after the
        /// first child of the content, then clones pcPrefab once per record. An empty list shows
        /// NoFriendInfo instead.
        /// </summary>
        public void OnGamePlazaEvent_NofityFriendApplicationRecor(List<FriendApplicationRecord> friendApplicationRecords)
        {
            m_TipTra.gameObject.SetActive(false);
            m_bIfShowTip = false;
            // The children are collected before any are destroyed, so the index loop reads a
            // stable child list. Starting at index 1 always keeps child 0.
            List<GameObject> tempObj = new List<GameObject>();
            for (int i = 1; i < m_FriendInfoPenalContent.childCount; i++)
            {
                tempObj.Add(m_FriendInfoPenalContent.GetChild(i).gameObject);
            }
            for (int j = 0; j < tempObj.Count; j++)
            {
                UnityEngine.Object.Destroy(tempObj[j]);
            }

            // This toggles SearchInfoPanel under the add page, not a part of the record page. It
            // is shown only when there are records.
            m_FriendAddPenal.Find("SearchInfoPanel").gameObject.SetActive(friendApplicationRecords.Count == 0 ? false : true);
            m_NoFriendInfo.gameObject.SetActive(friendApplicationRecords.Count == 0);
            if (friendApplicationRecords.Count != 0)
            {
                for (int i = 0; i < friendApplicationRecords.Count; i++)
                {
                    // Each row is parented with SetParent and then reset to unit scale and zero
                    // local position. Without this reset, the world transform kept by SetParent
                    // would distort the row inside the layout.
                    GameObject Obj = GameObject.Instantiate(pcPrefab);
                    Obj.transform.SetParent(m_FriendInfoPenalContent);
                    Obj.transform.localScale = Vector3.one;
                    Obj.transform.localPosition = Vector3.zero;

                    // Online status sets both the text and the color: green (105,160,93) when
                    // online, grey (148,147,149) when offline.
                    if (friendApplicationRecords[i].bIfOnLine)
                    {
                        Obj.transform.Find("GoldText").GetComponent<Text>().text = "在线";
                        Obj.transform.Find("GoldText").GetComponent<Text>().color = new Color(105 / 255f, 160 / 255f, 93 / 255f);
                    }
                    else
                    {
                        Obj.transform.Find("GoldText").GetComponent<Text>().text = "不在线";
                        Obj.transform.Find("GoldText").GetComponent<Text>().color = new Color(148 / 255f, 147 / 255f, 149 / 255f);
                    }
                    // A head URL is used only when it is non-null, non-empty, and not the
                    // two-character text of a pair of quotes. Any other value falls back to the
                    // local HeadImg_0 sprite.
                    if (friendApplicationRecords[i].GameUserURL != "\"\""&& friendApplicationRecords[i].GameUserURL != ""&& friendApplicationRecords[i].GameUserURL != null)
                    {
                        StartCoroutine(CUtils.SetHeadImage(friendApplicationRecords[i].GameUserURL, Obj.transform.Find("PlayerBtn/Image").GetComponent<Image>()));
                    }
                    else
                    {
                        // 设置头像
                        CBorder headBorder = null;
                        Sprite sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0", headBorder);

                        Obj.transform.Find("PlayerBtn/Image").GetComponent<Image>().sprite = sprite;


                    }
                    
                    // A record involves two users. When the local user is the applicant, the row
                    // shows the other side, the accepter, and otherwise it shows the applicant. So
                    // the row always names the other person.
                    if (friendApplicationRecords[i].un32Applicant == Common_MainLogic.SelfUser.GameUserID)
                    {
                        Obj.transform.Find("NameText").GetComponent<Text>().text = friendApplicationRecords[i].AccepterUserName.ToString();
                        Obj.transform.Find("IDText").GetComponent<Text>().text = "ID:" + friendApplicationRecords[i].un32Accepter.ToString();
                    }
                    else
                    {
                        Obj.transform.Find("NameText").GetComponent<Text>().text = friendApplicationRecords[i].ApplicantUserName.ToString();
                        Obj.transform.Find("IDText").GetComponent<Text>().text = "ID:" + friendApplicationRecords[i].un32Applicant.ToString();
                    }
                    // nSex 1 shows Boy. Any other value, including 0, shows Girl, so exactly one
                    // icon is visible.
                    Obj.transform.Find("Boy").gameObject.SetActive(friendApplicationRecords[i].nSex == 1);
                    Obj.transform.Find("Girl").gameObject.SetActive(friendApplicationRecords[i].nSex == 1 ? false : true);
                    Button JJsButton = Obj.transform.Find("JuJueBtn").GetComponent<Button>();
                    // Despite its name, this holds the applicant's ID. Being a per-iteration
                    // local, each row's closures capture their own copy.
                    uint un32Accepter = friendApplicationRecords[i].un32Applicant;
                    JJsButton.onClick.RemoveAllListeners();
                    // Reject passes reply code 1 and accept passes 2. These match the record
                    // states below: 1 shows the refused text and 2 shows the agreed text.
                    JJsButton.onClick.AddListener(() => { ReplyFriendApplication(Obj.transform,un32Accepter, Common_MainLogic.SelfUser.GameUserID,1); });
                    Button TyJsButton = Obj.transform.Find("TongYiBtn").GetComponent<Button>();
                    TyJsButton.onClick.RemoveAllListeners();
                    TyJsButton.onClick.AddListener(() => { ReplyFriendApplication(Obj.transform,un32Accepter, Common_MainLogic.SelfUser.GameUserID, 2); });
                    GameObject textTra = Obj.transform.Find("Text").gameObject;
                    // The record's operation state picks the row's controls. State 0 is pending
                    // and shows both reply buttons. States 1 and 2 hide the buttons and show the
                    // result text. State 3 only logs and leaves the template's button visibility
                    // as it is.
                    switch ((uint)friendApplicationRecords[i].m_eGameUseroperatio)
                    {
                        case 2:
                            JJsButton.gameObject.SetActive(false);
                            TyJsButton.gameObject.SetActive(false);
                            textTra.SetActive(true);
                            textTra.GetComponent<Text>().text = "同意了您的好友申请";
                            break;

                        case 1:
                            JJsButton.gameObject.SetActive(false);
                            TyJsButton.gameObject.SetActive(false);
                            textTra.SetActive(true);
                            textTra.GetComponent<Text>().text = "拒绝了您的好友申请";
                            break;
                        case 0:
                            JJsButton.gameObject.SetActive(true);
                            TyJsButton.gameObject.SetActive(true);
                            break;
                        case 3:
                            Debug.LogError("Apply Delete Friend");
                            break;
                    }

                    // Clones of a template may start inactive, so each row is shown only after it
                    // is filled.
                    Obj.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Sends the reply for one application and hides that row's two buttons at once, so the
        /// same application cannot be answered twice from this row. The record's text is not
        /// updated here.
        /// </summary>
        void ReplyFriendApplication(Transform FriendInfo,uint un32ApplicantID, uint MySelfID, uint Count)
        {
            GamePlaza_MainLogic.Instance.OnUIAsk_AskApplyFriendList(un32ApplicantID, MySelfID, Count);
            FriendInfo.Find("TongYiBtn").gameObject.SetActive(false);
            FriendInfo.Find("JuJueBtn").gameObject.SetActive(false);
        }

        /// <summary>
        /// Shows the search result. UserID 0 means no user was found: the result panel is hidden
        /// and Empty is shown. Any positive ID fills the single RankItem row.
        /// </summary>
        private void ResearchGameUserRet(FriendListInfo friendListInfo)
        {
            m_FriendAddPenal.Find("SearchInfoPanel").gameObject.SetActive(friendListInfo.UserID!=0);
            m_FriendAddPenal.Find("Empty").gameObject.SetActive(friendListInfo.UserID == 0);
            if (friendListInfo.UserID > 0)
            {
                bool isShowAddBtn = true;
                RankItem.gameObject.SetActive(true);

                if (friendListInfo.GaneUserURl != "\"\"" && friendListInfo.GaneUserURl != "" && friendListInfo.GaneUserURl != null)
                {
                    StartCoroutine(CUtils.SetHeadImage(friendListInfo.GaneUserURl, RankItem.Find("PlayerBtn/Image").GetComponent<Image>()));
                }
                else
                {
                    // 设置头像
                    CBorder headBorder = null;
                    Sprite sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0", headBorder);
                    RankItem.Find("PlayerBtn/Image").GetComponent<Image>().sprite = sprite;

                }
                RankItem.Find("NameText").GetComponent<Text>().text = friendListInfo.UserName;
                RankItem.Find("IDText").GetComponent<Text>().text = "ID:" + friendListInfo.UserID.ToString();
                RankItem.Find("AddBtn").GetComponent<Button>().onClick.RemoveAllListeners();
                // The lambda captures this reply's friendListInfo, so a later search swaps the
                // listener for one with the new ID. The RemoveAllListeners call above keeps older
                // IDs from also firing.
                RankItem.Find("AddBtn").GetComponent<Button>().onClick.AddListener(() => { AskAddFriend(friendListInfo.UserID); });
                RankItem.Find("AddBtn").gameObject.SetActive(true);
                RankItem.Find("AddsBtn").gameObject.SetActive(false);
                RankItem.transform.Find("Boy").gameObject.SetActive(friendListInfo.nSex==1);
                RankItem.transform.Find("Girl").gameObject.SetActive(friendListInfo.nSex==1?false:true);

                // Scans the local friend list by ID. A match at any position hides the add button;
                // the loop does not stop early but the result is the same.
                for (int i = 0; i < Common_MainLogic.SelfUser.GameUserFriendListInfo.Count; i++)
                {
                    if (Common_MainLogic.SelfUser.GameUserFriendListInfo[i].UserID == friendListInfo.UserID)
                    {
                        isShowAddBtn = false;
                    }
                }
                // The add button is replaced by the AddsBtn state when the result is the local
                // user or is already a friend. Example: searching your own ID shows AddsBtn, not
                // an add button.
                if (friendListInfo.UserID == Common_MainLogic.SelfUser.GameUserID || !isShowAddBtn)
                {
                    RankItem.Find("AddBtn").GetComponent<Button>().gameObject.SetActive(false);
                    RankItem.Find("AddsBtn").gameObject.SetActive(true);
                }
                else
                {
                    RankItem.Find("AddBtn").GetComponent<Button>().gameObject.SetActive(true);
                    RankItem.Find("AddsBtn").gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Switches the row to the AddsBtn state before sending, so a second click cannot send a
        /// second request for the same search result.
        /// </summary>
        void AskAddFriend(uint GameUserID)
        {
            RankItem.Find("AddBtn").gameObject.SetActive(false);
            RankItem.Find("AddsBtn").gameObject.SetActive(true);
            GamePlaza_MainLogic.Instance.OnUIAsK_AskAddFriend(GameUserID, null);
            Common_TipsMgr.Instance.ShowFloatTips("已经发送添加请求，请等待通过");
        }
        /// <summary>
        /// Turns the tip image by m_sRotation on each call, and does nothing while m_TipImage is
        /// null.
        /// </summary>
        private void CheckSignRotate()
        {
            if (null == m_TipImage)
            {
                return;
            }

            m_TipImage.transform.Rotate(m_sRotation);
        }
        /// <summary>
        /// Setting isOn raises onValueChanged, which routes to OnClick_Toggle and opens the records
        /// page. If the toggle is already on, Unity raises no event and nothing is refreshed.
        /// </summary>
        public void viewInfo()
        {
            m_FirendInfoTogglr.isOn = true;
        }

        /// <summary>
        /// Also runs for the toggle that turns off. In that case no branch matches, but the page
        /// sound still plays and the search result panel is still hidden. The non-short-circuit
        /// &amp; evaluates both sides, which does not change the result here.
        /// </summary>
        void OnClick_Toggle(string ToggleName, bool m_IsOn)
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "changepage");
            m_FriendAddPenal.Find("SearchInfoPanel").gameObject.SetActive(false);
            if (ToggleName.Equals("FriendListBtn") & m_IsOn == true)
            {
                m_FriendListInfoPanel.gameObject.SetActive(true);
                // Each visit to the list page asks for a fresh list, and the page shows the tip
                // until OnGamePlazaEvent_AskFriendInfoRet arrives and hides it.
                GamePlaza_MainLogic.Instance.OnUIAsk_AskFriendList();
                m_FriendAddPenal.gameObject.SetActive(false);
                m_FriendInfoPenal.gameObject.SetActive(false);

                m_bIfShowTip = true;
                m_TipTra.gameObject.SetActive(true);
            }

            if (ToggleName.Equals("FriendAddBtn") & m_IsOn == true)
            {
                m_FriendListInfoPanel.gameObject.SetActive(false);
                m_FriendAddPenal.gameObject.SetActive(true);
                m_FriendInfoPenal.gameObject.SetActive(false);
                // Entering the add page hides any earlier search result row until a new search
                // returns.
                RankItem.gameObject.SetActive(false);
            }

            if (ToggleName.Equals("FriendInfoBtn") & m_IsOn == true)
            {
                m_FriendListInfoPanel.gameObject.SetActive(false);
                m_FriendAddPenal.gameObject.SetActive(false);
                m_FriendInfoPenal.gameObject.SetActive(true);
                // The records page asks for the application list on each visit, and
                // OnGamePlazaEvent_NofityFriendApplicationRecor later fills it.
                GamePlaza_MainLogic.Instance.OnUIAsk_AskApplyList();

                m_bIfShowTip = true;
                m_TipTra.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Only input that parses as an unsigned 32-bit number is sent. Examples: "12a", "-1" and
        /// "4294967296", which overflows, all show the input tip instead. The TryParse call alone
        /// already rejects null and empty text.
        /// </summary>
        void OnClick_SearchBtn(string SearchID)
        {
            uint searchUserID;
            if (SearchID != "" && SearchID != null && uint.TryParse(SearchID, out searchUserID))
            {
                GamePlaza_MainLogic.Instance.OnUIAsk_AskSearchFriendByID(searchUserID);
                m_bIfShowTip = true;
            }
            else
                Common_TipsMgr.Instance.ShowFloatTips("请正确输入玩家ID");
        }


        /// <summary>
        /// Clears the friend rows after child 0, sizes the content to 230 units per friend, then
        /// starts a new fill. Example: 4 friends give a height of 920, and 0 friends give a height
        /// of 0.
        /// </summary>
        private void OnGamePlazaEvent_AskFriendInfoRet(List<FriendListInfo> FriendInfoList)
        {
            Transform m_FriendTra = m_pcFriendPaihangTrans;

            List<GameObject> tempObj = new List<GameObject>();
            for (int i = 1; i < m_FriendTra.childCount; i++)
            {
                tempObj.Add(m_FriendTra.GetChild(i).gameObject);
            }
            for (int j = 0; j < tempObj.Count; j++)
            {
                UnityEngine.Object.Destroy(tempObj[j]);
            }
            m_FriendTra.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 230 * FriendInfoList.Count);
            // Stops a fill still running from an earlier reply. Without this, two coroutines would
            // add rows into the same content and duplicate entries.
            if (m_pcAddFriendListCoroutine != null)
            {
                StopCoroutine(m_pcAddFriendListCoroutine);
            }
            m_pcAddFriendListCoroutine = StartCoroutine(AddFriendList(FriendInfoList, m_FriendTra));
        }
        /// <summary>
        /// Fills the friend list one row per frame: it yields WaitForEndOfFrame after each row, so
        /// 20 friends take 20 frames. It also shows NoFriend for an empty list and hides the tip.
        /// </summary>
        IEnumerator AddFriendList(List<FriendListInfo> FriendInfoList, Transform m_FriendTra)
        {

            if (pcFriendListPrefab == null)
            {
                yield return null;
            }
            if (FriendInfoList.Count == 0)
            {
                m_FriendListInfoPanel.Find("NoFriend").gameObject.SetActive(true);
            }
            else
            {
                m_FriendListInfoPanel.Find("NoFriend").gameObject.SetActive(false);
            }

            m_TipTra.gameObject.SetActive(false);
            m_bIfShowTip = false;

            // Resets the content to its top position so a refreshed list is not left scrolled from
            // a previous view.
            m_FriendTra.transform.localPosition = Vector3.zero;
            for (int i = 0; i < FriendInfoList.Count; ++i)
            {
                FriendListInfo friendInfo = new FriendListInfo();
                friendInfo = FriendInfoList[i];
                GameObject Obj = GameObject.Instantiate(pcFriendListPrefab);
                Obj.transform.SetParent(m_FriendTra);
                Obj.transform.localScale = Vector3.one;
                Obj.transform.localPosition = Vector3.zero;

                if (FriendInfoList[i].GaneUserURl != "\"\"" && FriendInfoList[i].GaneUserURl != ""&& FriendInfoList[i].GaneUserURl != null)
                {
                    StartCoroutine(CUtils.SetHeadImage(FriendInfoList[i].GaneUserURl, Obj.transform.Find("PlayerBtn/Image").GetComponent<Image>()));
                }
                else
                { 
                    // 设置头像
                    CBorder headBorder = null;
                    Sprite sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "HeadImg_0", headBorder);
                    Obj.transform.Find("PlayerBtn/Image").GetComponent<Image>().sprite = sprite;
                }
                Obj.transform.Find("NameText").GetComponent<Text>().text = FriendInfoList[i].UserName;
                Obj.transform.Find("IDText").GetComponent<Text>().text = "ID:" + FriendInfoList[i].UserID.ToString();
                Obj.transform.Find("Boy").gameObject.SetActive(friendInfo.nSex == 1);
                Obj.transform.Find("Girl").gameObject.SetActive(friendInfo.nSex == 1 ? false : true);

                // Online friends get green text. Offline friends get grey text with a coarse label
                // for time since last login.
                if (friendInfo.Status)
                {
                    Obj.transform.Find("GoldText").GetComponent<Text>().text = "在线";
                    Obj.transform.Find("GoldText").GetComponent<Text>().color = new Color(105 / 255f, 160 / 255f, 93 / 255f);
                }
                else
                {
                    Obj.transform.Find("GoldText").GetComponent<Text>().color = new Color(148 / 255f, 147 / 255f, 149 / 255f);
                    DateTime Now = DateTime.Now;
                    CDateTime Today = new CDateTime(Now.Year, Now.Month, Now.Day);
                    string BeforeTime = "上次在线：";
                    // The difference in seconds between today's date-only timestamp and
                    // un32LastLoginSec, divided by 86400, gives days. Example: a difference of
                    // 216000 seconds is 2.5 days, which is not below 1 but is below 3, so the
                    // three-day label is chosen.
                    float Time = ((float)(Today.GetTimestamp() - friendInfo.un32LastLoginSec)) / 86400.0f;
                    // The thresholds are checked in order and the first match wins: under 1, 3, 7,
                    // 31, 91, 181 and 366 days, and anything else falls to the last label.
                    if (Time < 1)
                    {
                        BeforeTime += "今天";
                    }
                    else if (Time < 3)
                    {
                        BeforeTime += "3天内";
                    }
                    else if (Time < 7)
                    {
                        BeforeTime += "7天内";
                    }
                    else if (Time < 31)
                    {
                        BeforeTime += "1月内";
                    }
                    else if (Time < 91)
                    {
                        BeforeTime += "3月内";
                    }
                    else if (Time < 181)
                    {
                        BeforeTime += "半年内";
                    }
                    else if (Time < 366)
                    {
                        BeforeTime += "一年内";
                    }
                    else
                    {
                        BeforeTime += "超过一年";
                    }
                    Obj.transform.Find("GoldText").GetComponent<Text>().text = BeforeTime;
                }
                Obj.SetActive(true);

                // Copies the loop index so each button's lambda keeps its own row instead of the
                // loop's final value. The lambda reads FriendInfoList when clicked, so it relies
                // on that list not being changed afterwards.
                int index = i;
                Button blackBtn = Obj.transform.Find("PlayerBtn").GetComponent<Button>();
                blackBtn.onClick.RemoveAllListeners();
                blackBtn.onClick.AddListener(() => { Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click"); GamePlaza_Function.OpenUserInfoPanel(FriendInfoList[index].UserID); });
                // Yields after each row, so a newer reply can stop this coroutine partway;
                // OnGamePlazaEvent_AskFriendInfoRet then clears the partial rows.
                yield return new WaitForEndOfFrame();
            }
        }
    }
}
