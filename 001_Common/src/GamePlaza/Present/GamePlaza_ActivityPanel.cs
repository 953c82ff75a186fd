/*
 * Window that lists server-sent activities and announcements and shows the selected entry's title,
 * text and an optional action button. Enabling it registers the escape and list listeners and
 * turns on the activity tab. When the list event arrives, OnGamePlazaEvent_ActivityList sorts the
 * entries into two lists and calls initUI, which rebuilds the title toggles for whichever tab
 * m_cSelectType names. Selecting a title fills the shared content area and rebinds its button to
 * that entry's action. Listeners are removed again when the window is disabled.
 */
using System.Collections.Generic;
using Common.Logic;
using Common.Present;
using Framework;
using GamePlaza.Logic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;

namespace GamePlaza.Present
{
	public class GamePlaza_ActivityPanel : Common_UIWindowBase
	{		
		#region  初始化

        /// <summary>
        /// Keeps listener registration and removal from running twice across enable and disable
        /// cycles.
        /// </summary>
        private bool m_bIfListenerAdd = false;
	    private bool m_bIfWeiXinInstalle = false;       //是否安装微信客户端
        private JsonData Activity;
        private Transform m_pcContent;

        /// <summary>
        /// Holds the title toggles; child 0 is the template Item that initUI clones and never
        /// destroys.
        /// </summary>
        private Transform m_pcGGTitleList;

        private Toggle m_pcActiveBtn;
        private Toggle m_pcGonggaoBtn;

        private GameObject pcPrefab;

	    private CActivityType m_cSelectType;            //默认选择中的是活动还是公告列表


        /// <summary>
        /// Scene nodes are cached by fixed paths; if a path is missing, Find returns null and the
        /// GetComponent that follows throws.
        /// </summary>
        private void Awake()
        {
            //退出按钮
            transform.Find("TransparentBg/ExitBtn").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);

            m_pcContent = transform.Find("TransparentBg/Content");

            m_pcGGTitleList = transform.Find("TransparentBg/GGLists/ToggleGroup");


            m_pcActiveBtn = transform.Find("TransparentBg/LeftBG/ActiveBtn").GetComponent<Toggle>();
            m_pcGonggaoBtn = transform.Find("TransparentBg/LeftBG/GonggaoBtn").GetComponent<Toggle>();

            pcPrefab = m_pcGGTitleList.Find("Item").gameObject;

            // Both tab handlers ignore a toggle turning off and a re-selection of the tab already
            // shown, so each real switch plays the page sound once and rebuilds the list once.
            m_pcActiveBtn.onValueChanged.AddListener((bool bol) =>
            {
                if (bol)
                {
                    if (m_cSelectType != CActivityType.CActivityType_Active)
                    {
                        Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "changepage");
                        m_cSelectType = CActivityType.CActivityType_Active;
                        initUI();
                    }
                }
            });

            m_pcGonggaoBtn.onValueChanged.AddListener((bool bol) =>
            {
                if (bol)
                {
                    if (m_cSelectType != CActivityType.CActivityType_Gongao)
                    {
                        Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "changepage");
                        m_cSelectType = CActivityType.CActivityType_Gongao;
                        initUI();
                    }
                }
            });

        }

        /// <summary>
        /// Queries the WeChat install state on every read and stores the result in the field.
        /// </summary>
        private bool IfWeiXinInstalle
        {
            get
            {
                m_bIfWeiXinInstalle = GameFramework_ECCMgr.IfWeiXinInstalled();
                return m_bIfWeiXinInstalle;

            }
        }

        private Common_User SelfUser
        {
            get { return Common_MainLogic.SelfUser; }
        }

        List<CActivityInfo> m_cActivityInfo;    //活动列表
        List<CActivityInfo> m_cGonggaoInfo;     //公司公告
        private void initUI()
        {
            List<CActivityInfo> tempList;
            if (m_cSelectType == CActivityType.CActivityType_Gongao)
            {
                tempList = m_cGonggaoInfo;
            }
            else
            {
                tempList = m_cActivityInfo;
            }

            // The content area stays hidden until a title toggle is switched on.
            m_pcContent.gameObject.SetActive(false);

            // Children from index 1 are gathered first and destroyed afterwards so the template at
            // index 0 survives. Destroy is deferred to the end of the frame, so the old items
            // still count as children during this call.
            List<GameObject> tempObjList = new List<GameObject>();
            for (int i = 1; i < m_pcGGTitleList.childCount; i++)
            {
                tempObjList.Add(m_pcGGTitleList.GetChild(i).gameObject);
            }
            for (int i = 0; i < tempObjList.Count; i++)
            {
                Destroy(tempObjList[i]);
            }
            // Null means no list event has arrived yet; the toggles are cleared and no tip is
            // shown.
            if (tempList == null)
            {
                return;
            }
            // An empty list shows the no-announcement tip on either tab.
            if (tempList.Count == 0)
            {
                Common_TipsMgr.Instance.ShowFloatTips("暂时没有公告信息");
                return;
            }
            for (int i = 0; i < tempList.Count; i++)
            {
                GameObject t = Instantiate(pcPrefab);
                t.transform.SetParent(m_pcGGTitleList);
                t.transform.localScale = Vector3.one;
                t.transform.localPosition = Vector3.zero;
                // Copying the entry into a local gives each closure its own entry; capturing i
                // would make every toggle see the loop's final value.
                CActivityInfo tempInfo = tempList[i];
                t.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
                t.GetComponent<Toggle>().onValueChanged.AddListener(delegate (bool bol)
                {
                    if (bol)
                    {
                        m_pcContent.transform.Find("TitleBG/Text").GetComponent<Text>().text = tempInfo.strTitle;

                        m_pcContent.transform.Find("Button").gameObject.SetActive(tempInfo.pcAction != CActivityAction.CActivityAction_None);

                        // Only <p>, </p> and <br> are handled: opening paragraph tags are removed,
                        // and closing tags and breaks become newlines. Any other tag is passed to
                        // the Text unchanged.
                        var tmpStr = tempInfo.strContent.Replace("<p>", "");
                        tmpStr = tmpStr.Replace("</p>", "\n");
                        tmpStr = tmpStr.Replace("<br>", "\n");

                        m_pcContent.transform.Find("ContentView/Viewport/Content/Text").GetComponent<Text>().text = tmpStr;

                        // The one shared button is rebound on each selection, so only the selected
                        // entry's action runs when it is clicked.
                        m_pcContent.transform.Find("Button").GetComponent<Button>().onClick.RemoveAllListeners();
                        m_pcContent.transform.Find("Button").GetComponent<Button>().onClick.AddListener(delegate ()
                        {
                            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                            switch (tempInfo.pcAction)
                            {
                                case CActivityAction.CActivityAction_None:
                                    break;
                                case CActivityAction.CActivityAction_Webview:
                                    // Web view and open-URL actions append the user id to
                                    // action_do as a userid query parameter.
                                    Framework_CUtils.WebViewShow(tempInfo.strAction.ToString() + "?userid=" + SelfUser.GameUserID);
                                    break;
                                case CActivityAction.CActivityAction_Openurl:
                                    Application.OpenURL(tempInfo.strAction.ToString() + "?userid=" + SelfUser.GameUserID);
                                    break;
                                case CActivityAction.CActivityAction_EnterRoom:
                                    break;
                                case CActivityAction.CActivityAction_Share:
                                    GamePlaza_MainLogic.Instance.OnUIAsk_AskShareGame();
                                    // Share reads the link, title and description from the plaza's
                                    // server JSON and shares the saved screenshot under
                                    // persistentDataPath.
                                    var tmpw = GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_url"] + "/?id=" + SelfUser.GameUserID + "&fromzd=gameplaza&package=" + Application.identifier;
                                    //区分游戏，直接在GameFramework_ECCMgr.WeiXin_Share()里做判断
                                    GameFramework_ECCMgr.WeiXin_Share(EShareType.EShareType_WebSite, GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_title"].ToString(), GamePlaza_MainLogic.Instance.pcJsonData["data"]["wx_desc"].ToString(), Application.persistentDataPath + "/shareData/ScaleScreenShot.png", 
                                        tmpw);
                                    break;
                                case CActivityAction.CActivityAction_Wechatxcc:
                                    // For this action, action_do holds JSON with appid and path,
                                    // and the user id is appended to the path; nothing opens if
                                    // either key is null.
                                    JsonData data = JsonMapper.ToObject(tempInfo.strAction.ToString());
                                    if (data["appid"] != null && data["path"] != null)
                                    {
                                        GameFramework_ECCMgr.Open_Weixin_Xcx(data["appid"].ToString(), data["path"].ToString() + "?userid=" + SelfUser.GameUserID);
                                    }
                                    break;


                            }
                        });


                        m_pcContent.gameObject.SetActive(true);
                    }
                });


                // Status chooses which badge shows. The title goes into both the normal and the
                // checked label, so it reads the same in either toggle state.
                t.transform.Find("New").gameObject.SetActive(tempList[i].pcStatus == CActivityStatus.CActivityStatus_New);
                t.transform.Find("Hot").gameObject.SetActive(tempList[i].pcStatus == CActivityStatus.CActivityStatus_Hot);
                t.transform.Find("Background/NameText").GetComponent<Text>().text = t.transform.Find("Checkmark/NameText").GetComponent<Text>().text = tempList[i].strTitle;
                // Only the first item is set on; if the template starts off, this fires its
                // handler, so the first entry's content shows right after the rebuild.
                t.GetComponent<Toggle>().isOn = i == 0;

                t.SetActive(true);
            }
        }
        #endregion

		#region  逻辑实现
		private void OnEnable()
		{			
			this.CheckAddGameEventListener();

            // The click sound plays unless the announcement tab was the last one selected; setting
            // the activity toggle on then switches tabs through its handler.
            if (m_cSelectType != CActivityType.CActivityType_Gongao)
            {
                Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            }
            m_pcActiveBtn.isOn = true;

        }

        private void OnDisable()
		{			
			this.CheckRemoveGameEventListener();
		}

        #region  监听
        /// <summary>
        /// 检查是否需要添加监听
        /// </summary>
        private void CheckAddGameEventListener()
		{			
			if (this.m_bIfListenerAdd == true)
			{
				return;
			}
			
			// Listeners are live only while the window is enabled, so list events sent while it is
			// hidden are not received.
			CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, this.OnGamePlazaEvent_OnCilckEscape);
            //活动信息
            Common_GameEvent.AddListener(2089, OnGamePlazaEvent_ActivityList);
            this.m_bIfListenerAdd = true;			
		}
		
		/// <summary>
		/// 检查是否需要移除监听
		/// </summary>
		private void CheckRemoveGameEventListener()
		{			
			if (this.m_bIfListenerAdd == false)
			{
				return;
			}

            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, this.OnGamePlazaEvent_OnCilckEscape);
            //活动信息
            Common_GameEvent.RemoveListener(2089, OnGamePlazaEvent_ActivityList);
            this.m_bIfListenerAdd = false;
        }

        /// <summary>
        /// Both lists are replaced on every event. An empty payload shows the tip and closes the
        /// window. Entries with status None are skipped. The others get an action from the action
        /// string, where an unknown string sets none, and go to announcements when type is gonggao
        /// and to activities otherwise.
        /// </summary>
        private void OnGamePlazaEvent_ActivityList(CGameEventDataBase cdata)
        {
            CGameEventData<JsonData> tcData = (CGameEventData<JsonData>)cdata;

            m_cActivityInfo = new List<CActivityInfo>();
            m_cGonggaoInfo = new List<CActivityInfo>();
            if (tcData.value.Count == 0)
            {
                Common_TipsMgr.Instance.ShowFloatTips("暂时没有公告信息");
                OnClick_BackBtn();
                return;
            }
            for (int i = 0; i < tcData.value.Count; i++)
            {
                CActivityInfo t = new CActivityInfo();
                t.strTitle = tcData.value[i]["Title"].ToString();
                // status must be an integer string, because int.Parse throws on anything else.
                t.pcStatus = (CActivityStatus)int.Parse(tcData.value[i]["status"].ToString());
                if (t.pcStatus != CActivityStatus.CActivityStatus_None)
                {
                    switch (tcData.value[i]["action"].ToString())
                    {
                        case "none":
                            t.pcAction = CActivityAction.CActivityAction_None;
                            break;
                        case "webview":
                            t.pcAction = CActivityAction.CActivityAction_Webview;
                            break;
                        case "openurl":
                            t.pcAction = CActivityAction.CActivityAction_Openurl;
                            break;
                        case "enterroom":
                            t.pcAction = CActivityAction.CActivityAction_EnterRoom;
                            break;
                        case "share":
                            t.pcAction = CActivityAction.CActivityAction_Share;
                            break;
                        case "wechatxcc":
                            t.pcAction = CActivityAction.CActivityAction_Wechatxcc;
                            break;
                    }
                    t.strAction = tcData.value[i]["action_do"].ToString();
                    t.strContent = tcData.value[i]["content"].ToString();
                    if (tcData.value[i]["type"].ToString() == "gonggao")
                    {
                        t.pcActiveType = CActivityType.CActivityType_Gongao;
                        m_cGonggaoInfo.Add(t);
                    }
                    else
                    {
                        t.pcActiveType = CActivityType.CActivityType_Active;
                        m_cActivityInfo.Add(t);
                    }
                }
            }
            // Rebuilds only the tab currently selected; the other list is kept for the next tab
            // switch.
            initUI();
        }

        private void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            // Closes the window only when the escape event's flag is false.
            if (!IfEscapeAPP)
                OnClick_BackBtn();
        }

        #endregion

        #endregion
    }
}
