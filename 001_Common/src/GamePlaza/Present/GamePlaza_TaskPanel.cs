/*
 * Drives a task window with three tabbed task lists fed by game events. While enabled, the panel
 * listens for two task-list events and an escape event. The load event rebuilds all three lists,
 * stores the dictionary and sizes the scroll contents, while the data event only rebuilds the
 * lists. ExamineTacklist clears a content node, filters tasks by kind, a platform check and the
 * application identifier, starts AddRenwuList for each shown task and updates the count badges on
 * the tab toggles. Row buttons either route the player to another panel through a broadcast or ask
 * the plaza logic to grant an award and resend the task list, and a claim-all button does the same
 * for every finished, unclaimed task.
 */
using Common.Logic;
using Framework;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Common.Present;
using System.Collections;
using System.Collections.Generic;

namespace GamePlaza.Present
{
    /// <summary>
    /// Every child lookup in Awake uses a fixed name, so renaming a node in the prefab makes Find
    /// return null and the following GetComponent call throws.
    /// </summary>
    public class GamePlaza_TaskPanel : Common_UIWindowBase
    {
        Transform m_pcTransparentBg;
        private Transform m_ToggleGroup;

        private Transform m_RenwuView1;
        private Transform m_RenwuView2;
        private Transform m_RenwuView3;

        private Transform m_RenwuView1Content;
        private Transform m_RenwuView2Content;
        private Transform m_RenwuView3Content;

        /// <summary>
        /// Count badges on the tab toggles, looked up again on every ExamineTacklist call.
        /// </summary>
        Transform m_WanchengShow1;
        Transform m_WanchengShow2;
        Transform m_WanchengShow3;

        Toggle m_RenWu1Toggle;
        Toggle m_RenWu2Toggle;
        Toggle m_RenWu3Toggle;

        RectTransform m_RenwuView1ContentRectTransform;
        RectTransform m_RenwuView2ContentRectTransform;
        RectTransform m_RenwuView3ContentRectTransform;

        /// <summary>
        /// Row template loaded once in Awake and passed as the prefab for all three lists.
        /// </summary>
        GameObject pcPrefab1;
        GameObject pcPrefab2;


        /// <summary>
        /// True while the three CGameEvent listeners are registered; it stops a second subscription
        /// and stops removal of handlers that were never added.
        /// </summary>
        bool m_bIfListenerAdd;

        /// <summary>
        /// Number of tasks left out of the lists, summed across every ExamineTacklist call; it is
        /// reset only by the load handler and subtracted only from the first view's height.
        /// </summary>
        int m_pcDeleteNum;

        private Button m_pcGetAllBtn;

        /// <summary>
        /// Last dictionary delivered by the load event, keyed 1 to 3 per tab; it stays null until
        /// that event fires, and OnClick_GetAllBtn reads it.
        /// </summary>
        Dictionary<uint, List<TaskInfo>> m_pcTaskInfoDic = null;

        /// <summary>
        /// Resolves the scene nodes and loads the row prefab; Start and every later handler depend
        /// on these references, so TransparentBg must hold ToggleGroup, the three views with
        /// Mask/Content, GetAllBtn and ExitBtn.
        /// </summary>
        private void Awake()
        {
            m_pcTransparentBg = transform.Find("TransparentBg");
            m_ToggleGroup = m_pcTransparentBg.Find("ToggleGroup");

            m_RenwuView1 = m_pcTransparentBg.Find("RenwuView1");
            m_RenwuView2 = m_pcTransparentBg.Find("RenwuView2");
            m_RenwuView3 = m_pcTransparentBg.Find("RenwuView3");

            m_RenwuView1Content = m_RenwuView1.Find("Mask/Content");
            m_RenwuView2Content = m_RenwuView2.Find("Mask/Content");
            m_RenwuView3Content = m_RenwuView3.Find("Mask/Content");
            
            m_pcGetAllBtn = m_pcTransparentBg.Find("GetAllBtn").GetComponent<Button>();

            m_RenWu1Toggle = m_ToggleGroup.Find("renwu1").GetComponent<Toggle>();
            m_RenWu2Toggle = m_ToggleGroup.Find("renwu2").GetComponent<Toggle>();
            m_RenWu3Toggle = m_ToggleGroup.Find("renwu3").GetComponent<Toggle>();

            m_RenwuView1ContentRectTransform = m_RenwuView1Content.GetComponent<RectTransform>();
            m_RenwuView2ContentRectTransform = m_RenwuView2Content.GetComponent<RectTransform>();
            m_RenwuView3ContentRectTransform = m_RenwuView3Content.GetComponent<RectTransform>();

            pcPrefab1 = Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", "RenwuListType") as GameObject;

 
            transform.Find("TransparentBg/ExitBtn").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);
            m_pcGetAllBtn.onClick.AddListener(OnClick_GetAllBtn);
        }

        /// <summary>
        /// Each lambda passes a fixed view name that OnValueChanged_Toggle compares as a string, so
        /// the names here and there must match exactly.
        /// </summary>
        private void Start()
        {
            m_RenWu1Toggle.onValueChanged.AddListener((bool isOn) => 
            {
                OnValueChanged_Toggle(isOn, "m_RenwuView1");
            });
            m_RenWu2Toggle.onValueChanged.AddListener((bool isOn) =>
            {
                OnValueChanged_Toggle(isOn, "m_RenwuView2");
            });
            m_RenWu3Toggle.onValueChanged.AddListener((bool isOn) =>
            {
                OnValueChanged_Toggle(isOn, "m_RenwuView3");
            });
        }

        /// <summary>
        /// Pairs with OnDisable, so the game events reach the panel only while it is active.
        /// </summary>
        private void OnEnable()
        {
            CheckAddGameEventListener();
        }
        private void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        /// <summary>
        /// 检查增加游戏事件监听器
        /// </summary>
        void CheckAddGameEventListener()
        {
            // Skips subscribing when the handlers are already attached, so no event is delivered
            // twice.
            if (m_bIfListenerAdd)
            {
                return;
            }

            // Event ids 200031 and 200032 go to the load and data handlers; the escape event
            // carries a bool.
            CGameEvent.AddListener<Dictionary<uint, List<TaskInfo>>>(200031, OnGamePlazaEvent_NotifyToLoadTasklist);
            CGameEvent.AddListener<Dictionary<uint, List<TaskInfo>>>(200032, OnGamePlazaEvent_NotifyGameUserTaskData);
            CGameEvent.AddListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);

            m_bIfListenerAdd = true;
        }
        /// <summary>
        /// 检查移除游戏事件监听器
        /// </summary>
        void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }

            CGameEvent.RemoveListener<Dictionary<uint, List<TaskInfo>>>(200031, OnGamePlazaEvent_NotifyToLoadTasklist);
            CGameEvent.RemoveListener<Dictionary<uint, List<TaskInfo>>>(200032, OnGamePlazaEvent_NotifyGameUserTaskData);
            CGameEvent.RemoveListener<bool>((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);

            m_bIfListenerAdd = false;
        }

        /// <summary>
        /// Escape acts as the back button only when the flag is false; when it is true the panel
        /// does nothing.
        /// </summary>
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }

           
        }

        /// <summary>
        /// Rebuilds the rows without storing the dictionary or resizing the content, so
        /// OnClick_GetAllBtn keeps using the dictionary from the last load event.
        /// </summary>
        void OnGamePlazaEvent_NotifyGameUserTaskData(Dictionary<uint, List<TaskInfo>> pcTaskInfoDic)
        {
            RefreshTaskList(pcTaskInfoDic);
        }


        /// <summary>
        /// Load path: resets the skip count, rebuilds each tab, keeps the dictionary for claim-all
        /// and sets each content height from the row count.
        /// </summary>
        void OnGamePlazaEvent_NotifyToLoadTasklist(Dictionary<uint, List<TaskInfo>> pcTaskInfoDic)
        {
            m_pcDeleteNum = 0;

            // The index i covers 0 to Count-1 and maps to key i+1, so three lists fill tabs 1 to 3
            // and entries past the third are ignored; the keys must run from 1 without gaps, or
            // the indexer throws.
            for (uint i = 0; i < pcTaskInfoDic.Count; i++)
            {
                switch (i+1)
                {
                    case 1:
                        ExamineTacklist(pcTaskInfoDic[1], m_RenwuView1Content, pcPrefab1,1);
                        break;
                    case 2:
                        ExamineTacklist(pcTaskInfoDic[2], m_RenwuView2Content, pcPrefab1,2);
                        break;
                    case 3:
                        ExamineTacklist(pcTaskInfoDic[3], m_RenwuView3Content, pcPrefab1,3);
                        break;
                }

            }

            m_pcTaskInfoDic = pcTaskInfoDic;


            // The claim-all button is shown once a load has stored the data it reads.
            m_pcGetAllBtn.gameObject.SetActive(true);

            // These lines replace the sizes ExamineTacklist set, using 190 per task instead of
            // 120. Only view 1 subtracts m_pcDeleteNum, which holds the skips from every list
            // examined in this call. For example, 6 tasks with 2 skipped give (6-2)*190 = 760.
            // Keys 1, 2 and 3 are read here whatever Count is, so all three must be present.
            m_RenwuView1ContentRectTransform.sizeDelta = new Vector2(0, (pcTaskInfoDic[1].Count- m_pcDeleteNum) * 190);
            m_RenwuView2ContentRectTransform.sizeDelta = new Vector2(0, pcTaskInfoDic[2].Count * 190);
            m_RenwuView3ContentRectTransform.sizeDelta = new Vector2(0, pcTaskInfoDic[3].Count * 190);

           
        }

        /// <summary>
        /// Acts only when a toggle turns on, and off events are ignored. The selected view is
        /// shown, the other two are hidden and the page sound plays.
        /// </summary>
        void OnValueChanged_Toggle(bool isOn, string ToggleName)
        {
            if (isOn)
            {
                if (ToggleName == "m_RenwuView1")
                {
                    m_RenwuView1.gameObject.SetActive(true);
                    m_RenwuView2.gameObject.SetActive(false);
                    m_RenwuView3.gameObject.SetActive(false);
                    Common_AudioMgr.Instance.PlayClipByGame("GamePlaza","changepage");
                }

                if (ToggleName == "m_RenwuView2")
                {
                    m_RenwuView1.gameObject.SetActive(false);
                    m_RenwuView2.gameObject.SetActive(true);
                    m_RenwuView3.gameObject.SetActive(false);
                    Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "changepage");
                }

                if (ToggleName == "m_RenwuView3")
                {
                    Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "changepage");
                    m_RenwuView1.gameObject.SetActive(false);
                    m_RenwuView2.gameObject.SetActive(false);
                    m_RenwuView3.gameObject.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Builds one task row under the given content node. StartCoroutine runs the body up to the
        /// first yield at once, so the whole row exists before the caller's next line; the final
        /// WaitForEndOfFrame only ends the coroutine a frame later.
        /// </summary>
        IEnumerator AddRenwuList(GameObject obj, TaskInfo UserTaskInfo, Transform m_RenwuView)
        {
    
            GameObject RenwuListType = GameObject.Instantiate(obj) as GameObject;

            // SetParent keeps the world position by default, which alters local scale and
            // position; these lines reset the row to scale 1 at the content's origin.
            RenwuListType.transform.SetParent(m_RenwuView);
            RenwuListType.transform.localScale = Vector3.one;
            RenwuListType.transform.GetComponent<RectTransform>().localPosition = Vector3.zero;
            
            RenwuListType.transform.Find("TaskText").GetComponent<Text>().text = UserTaskInfo.szTaskName;
            RenwuListType.transform.Find("Award/Text").GetComponent<Text>().text = UserTaskInfo.un64AwardNum.ToString();

            // Picks the award icon by kind. Coupon uses a smaller 66.3 by 78.2 box, the others 101
            // by 84, and an unlisted kind keeps the prefab's icon.
            switch (UserTaskInfo.eTaskAwardKind)
            {
                case ETaskAwardKind.eTaskAwardKind_Diamond:
                    RenwuListType.transform.Find("Award/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "Dia");
                    RenwuListType.transform.Find("Award/Image").GetComponent<RectTransform>().sizeDelta = new Vector2(101,84  );
                    break;
                case ETaskAwardKind.eTaskAwardKind_Gold:
                    RenwuListType.transform.Find("Award/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "Gold");
                    RenwuListType.transform.Find("Award/Image").GetComponent<RectTransform>().sizeDelta = new Vector2(101, 84);
                    break;
                case ETaskAwardKind.eTaskAwardKind_RoomCard:
                    RenwuListType.transform.Find("Award/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GameRoomCark");
                    RenwuListType.transform.Find("Award/Image").GetComponent<RectTransform>().sizeDelta = new Vector2(101, 84);
                    break;
                case ETaskAwardKind.eTaskAwardKind_Coupon:
                    RenwuListType.transform.Find("Award/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_Public_Coupon");
                    RenwuListType.transform.Find("Award/Image").GetComponent<RectTransform>().sizeDelta = new Vector2(66.3f,78.2f);
                    break;
                default:
                    break;
            }

            // Clearing the runtime listeners first leaves one click handler, and the lambda
            // captures this row's TaskInfo.
            Button GoToTaskBtn = RenwuListType.transform.Find("GoBtn_Gototask").GetComponent<Button>();
            GoToTaskBtn.onClick.RemoveAllListeners();
            GoToTaskBtn.onClick.AddListener(() => { OnClick_GoToTask(UserTaskInfo); });
            
            Transform tra1 = RenwuListType.transform.Find("Award");
            // Press handling on the award area comes from Framework_PressDown, which is added when
            // the prefab lacks one; its events are created if null before listeners are attached.
            Framework_PressDown framework_PressDown = tra1.GetComponent<Framework_PressDown>();
            if (framework_PressDown == null)
            {
                framework_PressDown = tra1.gameObject.AddComponent<Framework_PressDown>();
            }
            TaskInfo tempTaskinfo = UserTaskInfo;
            // Tips is one shared node under the panel, so a press on any row moves and refills the
            // same tooltip.
            GameObject AwardTips = transform.Find("Tips").gameObject;
            if (framework_PressDown.onPressDown == null)
            {
                framework_PressDown.onPressDown = new IUnityEvent();
            }
            framework_PressDown.onPressDown.AddListener((PointerEventData eventData) => {
                // Places the tooltip from the row's world y: y 2.1 gives a local y of 372 and y
                // 3.1 gives 472, while x stays at 150.
                float cellHight = RenwuListType.GetComponent<RectTransform>().position.y;
                AwardTips.GetComponent<RectTransform>().localPosition = new Vector3(150, (cellHight - 2.1f)*100+372);
                if (!AwardTips.activeInHierarchy)
                {
                    AwardTips.gameObject.SetActive(true);
                }
                
                // The tooltip's icon, title and description follow the pressed row's award kind;
                // an unlisted kind leaves the previous content in place.
                switch (tempTaskinfo.eTaskAwardKind)
                {
                    case ETaskAwardKind.eTaskAwardKind_Diamond:
                        AwardTips.transform.Find("Award/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "Dia");
                        AwardTips.transform.Find("Award/Image").GetComponent<RectTransform>().sizeDelta = new Vector2(101, 84);
                        AwardTips.transform.Find("Text").GetComponent<Text>().text = "钻石";
                        AwardTips.transform.Find("Info").GetComponent<Text>().text = "用于购买虚拟货币金豆或玉米，可在商城充值购买";
                        break;
                    case ETaskAwardKind.eTaskAwardKind_Gold:
                        AwardTips.transform.Find("Award/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "Gold");
                        AwardTips.transform.Find("Award/Image").GetComponent<RectTransform>().sizeDelta = new Vector2(101, 84);
                        AwardTips.transform.Find("Text").GetComponent<Text>().text = "金豆";
                        AwardTips.transform.Find("Info").GetComponent<Text>().text = "匹配使用，可在商城充值钻石购买或参与活动获得";
                        break;
                    case ETaskAwardKind.eTaskAwardKind_RoomCard:
                        AwardTips.transform.Find("Award/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GameRoomCark");
                        AwardTips.transform.Find("Award/Image").GetComponent<RectTransform>().sizeDelta = new Vector2(101, 84);
                        AwardTips.transform.Find("Text").GetComponent<Text>().text = "玉米";
                        AwardTips.transform.Find("Info").GetComponent<Text>().text = "用于开设好友房使用，可在商城充值钻石购买";
                        break;
                    case ETaskAwardKind.eTaskAwardKind_Coupon:
                        AwardTips.transform.Find("Award/Image").GetComponent<Image>().sprite = Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", "GamePlaza_Public_Coupon");
                        AwardTips.transform.Find("Award/Image").GetComponent<RectTransform>().sizeDelta = new Vector2(66.3f, 78.2f);
                        AwardTips.transform.Find("Text").GetComponent<Text>().text = "礼券";
                        AwardTips.transform.Find("Info").GetComponent<Text>().text = "用于兑换礼品，可完成任务领取或参与活动获得";
                        break;
                    default:
                        break;
                }
                
            });

            if (framework_PressDown.onPressUp == null)
            {
                framework_PressDown.onPressUp = new IUnityEvent();
            }
            // Releasing the press hides the shared tooltip again.
            framework_PressDown.onPressUp.AddListener((PointerEventData eventData) => {
                if (AwardTips.activeInHierarchy)
                {
                    AwardTips.gameObject.SetActive(false);
                }

            });

            Button GoToGetAwardBtn = RenwuListType.transform.Find("GoBtn_GetAward").GetComponent<Button>();
            Transform completedBtn = RenwuListType.transform.Find("AccomplishBtn");
            GoToGetAwardBtn.onClick.RemoveAllListeners();
            GoToGetAwardBtn.onClick.AddListener(() => { OnClickGoBtn_GetAward(UserTaskInfo); });

            // Sets the row state. A reached target with no award taken shows the claim button, a
            // reached target with the award taken shows the finished mark, and below target the
            // go-to-task button shows. For example, 5 of 5 with bIfGotAward 0 shows claim, and 2
            // of 5 shows go.
            if (UserTaskInfo.un64Account >= UserTaskInfo.un64AccomplishNum)
            {

                if (UserTaskInfo.bIfGotAward == 0)
                {
                    //领取奖励
                    completedBtn.gameObject.SetActive(false);
                    GoToTaskBtn.gameObject.SetActive(false);
                    GoToGetAwardBtn.gameObject.SetActive(true);
                }
                else
                {
                    //已完成
                    completedBtn.gameObject.SetActive(true);
                    GoToTaskBtn.gameObject.SetActive(false);
                    GoToGetAwardBtn.gameObject.SetActive(false);
                }
            }
            else 
            {
                //未完成
                if (UserTaskInfo.un64Account > 0 && UserTaskInfo.un64AccomplishNum>1)
                {
                    GoToTaskBtn.gameObject.SetActive(true);
                    GoToGetAwardBtn.gameObject.SetActive(false);
                    completedBtn.gameObject.SetActive(false);
                }
                else if (UserTaskInfo.un64Account == 0)
                {
                    GoToTaskBtn.gameObject.SetActive(true);
                    GoToGetAwardBtn.gameObject.SetActive(false);
                    completedBtn.gameObject.SetActive(false);
                }
            }

            // The progress bar and label use the raw counts: 3 and 10 give a fill of 0.3 and the
            // text 3/10. A count above target, such as 7 of 5, gives 1.4, which Image clamps to 1,
            // while the label still reads 7/5.
            RenwuListType.transform.Find("Jindu/JinduTiao").GetComponent<Image>().fillAmount = (float)UserTaskInfo.un64Account / (float)UserTaskInfo.un64AccomplishNum;
            RenwuListType.transform.Find("Jindu/JinduText").GetComponent<Text>().text = UserTaskInfo.un64Account + "/" + UserTaskInfo.un64AccomplishNum;

            RenwuListType.SetActive(true);

            yield return new WaitForEndOfFrame();
        }

        #region 事件
        /// <summary>
        /// Sends one award request for each finished, unclaimed task in tabs 1 to 3, then a single
        /// task-list request if any request was sent; otherwise it shows a float tip. It reads
        /// m_pcTaskInfoDic, so a load event must first have delivered all three keys.
        /// </summary>
        void OnClick_GetAllBtn()
        {
            int GetNum = 0;
            for (uint i = 1; i <= 3; i++)
            {
                foreach (TaskInfo item in m_pcTaskInfoDic[i])
                {
                    if (item.un64Account >= item.un64AccomplishNum)
                    {
                        if (item.bIfGotAward == 0)
                        {
                            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskGotTaskAward(item.un32TaskTempID);
                            GetNum++;
                        }
                    }
                }
            }

            if (GetNum > 0)
            {
                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskTaskList();
            }
            else
            {
                Common_TipsMgr.Instance.ShowFloatTips("当前没有可以领取的奖励哦");
            }
        }


        /// <summary>
        /// Maps the task's accomplish kind to the panel to open and broadcasts it with the
        /// TaskGetGO event. Game, friend-room, shop, sign and share kinds each pick their panel,
        /// and kinds not listed broadcast nothing.
        /// </summary>
        void OnClick_GoToTask(TaskInfo UserTaskInfo)
        {
            switch (UserTaskInfo.eTaskAccomplishKind)
            {
            case ETaskAccomplishKind.eTaskAccomplishKind_GoldRoomGameRoundTimes:
                    CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, EOpenPanelType.eOpenPanelType_GamePaenl);
                    break;
                case ETaskAccomplishKind.eTaskAccomplishKind_GoldRoomWinGameRoundTimes:
                    CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, EOpenPanelType.eOpenPanelType_GamePaenl);
                    break;
                case ETaskAccomplishKind.eTaskAccomplishKind_FriendRoomGameRoundTimes:
                    CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, EOpenPanelType.eOpenPanelType_FriendPlayPanel);
                    break;
                case ETaskAccomplishKind.eTaskAccomplishKind_FriendRoomOpenGameRoomTimes:
                    CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, EOpenPanelType.eOpenPanelType_FriendPlayPanel);
                    break;
                case ETaskAccomplishKind.eTaskAccomplishKind_GameBankTimer:
                    CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, EOpenPanelType.eOpenPanelType_GamePaenl);
                    break;
                case ETaskAccomplishKind.eTaskAccomplishKind_GangPaiTimes:
                    CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, EOpenPanelType.eOpenPanelType_GamePaenl);
                    break;
                case ETaskAccomplishKind.eTaskAccomplishKind_MoBaoTimes:
                CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, EOpenPanelType.eOpenPanelType_GamePaenl);
                break;
            case ETaskAccomplishKind.eTaskAccomplishKind_HuanTiWinTimes:
                CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, EOpenPanelType.eOpenPanelType_GamePaenl);
                break;
            case ETaskAccomplishKind.eTaskAccomplishKind_TotalBomNum:
                CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, EOpenPanelType.eOpenPanelType_GamePaenl);
                break;
            case ETaskAccomplishKind.eTaskAccomplishKind_TotalChargeDiamondNum:
                    CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, EOpenPanelType.eOpenPanelType_ShopPanel);
                    break;
                case ETaskAccomplishKind.eTaskAccomplishKind_TotalPlayGameRoundTimes:
                    CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, EOpenPanelType.eOpenPanelType_GamePaenl);
                    break;
                case ETaskAccomplishKind.eTaskAccomplishKind_TotalWinGameRoundTimes:
                    CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, EOpenPanelType.eOpenPanelType_GamePaenl);
                    break;
                case ETaskAccomplishKind.eTaskAccomplishKind_SignTimes:
                    CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, EOpenPanelType.eOpenPanelType_SignPanel);
                    break;
            case ETaskAccomplishKind.eTaskAccomplishKind_ShareGame:
                CGameEvent.Broadcast((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_TaskGetGO, EOpenPanelType.eOpenPanelType_SharePanel);
                break;
            default:
                    break;
            }

            // Runs for every kind, including unlisted ones, so a go click always ends with the
            // panel's back action.
            OnClick_BackBtn();
        }

        /// <summary>
        /// Claims one task's award and at once asks for the task list; the rows change only when a
        /// later list event reaches this panel.
        /// </summary>
        void OnClickGoBtn_GetAward(TaskInfo UserTaskInfo)
        {
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskGotTaskAward(UserTaskInfo.un32TaskTempID);
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskTaskList();
        }

        /// <summary>
        /// Uses the same key mapping as the load handler, but it leaves m_pcDeleteNum unreset, so
        /// its skips add to the count from the previous load. It neither stores the dictionary nor
        /// resizes the content.
        /// </summary>
        void RefreshTaskList(Dictionary<uint, List<TaskInfo>> TaskInfoDic)
        {


            for (uint i = 0; i < TaskInfoDic.Count; i++)
            {
                switch (i + 1)
                {
                    case 1:
                        ExamineTacklist(TaskInfoDic[1], m_RenwuView1Content, pcPrefab1,1);
                        break;
                    case 2:
                        ExamineTacklist(TaskInfoDic[2], m_RenwuView2Content, pcPrefab1,2);
                        break;
                    case 3:
                        ExamineTacklist(TaskInfoDic[3], m_RenwuView3Content, pcPrefab1,3);
                        break;
                }

            }
        }


        /// <summary>
        /// Rebuilds one tab: Num is the tab number 1 to 3, tra is its content node and Obj is the
        /// row prefab.
        /// </summary>
        void ExamineTacklist(List<TaskInfo> pcTaskInfo, Transform tra, GameObject Obj,int Num)
        {
            int Rw3_WanchengNum = 0;
            int Rw1_WanchengNum = 0;
            int Rw2_WanchengNum = 0;
            int WanChengNum = 0;
            float Hitnum = 0;

            // Destroy is deferred to the end of the frame, so childCount stays fixed during this
            // loop and every old row is removed; until then the new rows sit beside the old ones.
            for (int j = 0; j < tra.childCount; j++)
            {
                GameObject.Destroy(tra.GetChild(j).gameObject);
            }

            for (int i = 0; i < pcTaskInfo.Count; i++)
            {
                // Share tasks are shown only when GameFramework_ECCMgr.IfWeiXinInstalled is true
                // and the application identifier differs from one excluded value; otherwise they
                // count as skipped.
                if (pcTaskInfo[i].eTaskAccomplishKind == ETaskAccomplishKind.eTaskAccomplishKind_ShareGame)
                {
                    if (GameFramework_ECCMgr.IfWeiXinInstalled()&& Application.identifier != "com.norlanix.dalnotix.huawei")
                    {
                        StartCoroutine(AddRenwuList(Obj, (TaskInfo)pcTaskInfo[i], tra));
                        Hitnum += 120;
                        tra.GetComponent<RectTransform>().sizeDelta = new Vector2(535, Hitnum);
                    }
                    else
                    {
                        m_pcDeleteNum++;
                    }
                }
                else if (pcTaskInfo[i].eTaskAccomplishKind == ETaskAccomplishKind.eTaskAccomplishKind_RealNameAuthentic&& Application.identifier != "com.norlanix.dalnotix" && Application.identifier != "com.norlanix.zadimajiang")
                {
                    // Real-name tasks are skipped unless the application identifier is one of the
                    // two values listed in the condition.
                    m_pcDeleteNum++;
                }
                else
                {
                    if (pcTaskInfo[i].eTaskAccomplishKind == ETaskAccomplishKind.eTaskAccomplishKind_RealNameAuthentic
                        && (Application.identifier == "com.norlanix.dalnotix.vivo" || Application.identifier == "com.mivozo.nearme.gamecenter"))
                    {
                        m_pcDeleteNum++;
                    }
                    else
                    {
                        // Each shown task adds 120 to the content height, so four shown rows give
                        // 535 by 480; the load handler later replaces this size.
                        StartCoroutine(AddRenwuList(Obj, (TaskInfo)pcTaskInfo[i], tra));
                        Hitnum += 120;
                        tra.GetComponent<RectTransform>().sizeDelta = new Vector2(535, Hitnum);
                    }
                }

                // Counted for every task, shown or skipped: any task whose bIfGotAward is not 1
                // adds to the badge number.
                if (pcTaskInfo[i].bIfGotAward != 1)    //任务UI状态1完成
                {
                    WanChengNum++;
                }
            }


            // Only the local that matches Num gets the count; the other two stay 0 and this call
            // writes no badge from them.
            switch (Num)
            {
                case 1:
                    Rw1_WanchengNum = WanChengNum;
                    break;
                case 2:
                    Rw2_WanchengNum = WanChengNum;
                    break;
                case 3:
                    Rw3_WanchengNum = WanChengNum;
                    break;
            }

            // If any toggle lacks a WanchengShow child, the method returns here and leaves every
            // badge unchanged.
            m_WanchengShow1 = m_RenWu1Toggle.transform.Find("WanchengShow");
            m_WanchengShow2 = m_RenWu2Toggle.transform.Find("WanchengShow");
            m_WanchengShow3 = m_RenWu3Toggle.transform.Find("WanchengShow");
            if (m_WanchengShow1 == null || m_WanchengShow2 == null || m_WanchengShow3 == null)
            {
                return;
            }

            // Badge placement follows Num: list 3 writes the badge on the first toggle, list 1 the
            // second and list 2 the third.
            if (Num == 3)
            {
                m_WanchengShow1.gameObject.SetActive(true);
                m_WanchengShow1.Find("Text").GetComponent<Text>().text = Rw3_WanchengNum.ToString();
            }

            // Each badge is hidden when its text reads 0, even when another list's call set it;
            // the text must hold an integer, or int.Parse throws.
            if (int.Parse(m_WanchengShow1.Find("Text").GetComponent<Text>().text) == 0)
            {
                m_WanchengShow1.gameObject.SetActive(false);
            }

            if (Num == 1)
            {
                m_WanchengShow2.gameObject.SetActive(true);
                m_WanchengShow2.Find("Text").GetComponent<Text>().text = Rw1_WanchengNum.ToString();
            }

            if (int.Parse(m_WanchengShow2.Find("Text").GetComponent<Text>().text) == 0)
            {
                m_WanchengShow2.gameObject.SetActive(false);
            }

            if (Num == 2)
            {
                m_WanchengShow3.gameObject.SetActive(true);
                m_WanchengShow3.Find("Text").GetComponent<Text>().text = Rw2_WanchengNum.ToString();
            }

            if (int.Parse(m_WanchengShow3.Find("Text").GetComponent<Text>().text) == 0)
            {
                m_WanchengShow3.gameObject.SetActive(false);
            }
        }


        #endregion
    }
}
