/*
 * Drives a Unity coupon window with two tabs: a Duihuan grid of coupon items filtered by category,
 * and a Record list of past requests. Awake resolves child objects by path and wires buttons and
 * toggles once. OnEnable posts an HTTP request for the item list and subscribes to game events,
 * and OnDisable unsubscribes. Responses arrive as events: the list event rebuilds the grid from
 * Common_MainLogic.CouponItemList for the remembered category, and the record event rebuilds the
 * record rows. Clicking a grid item stores it in curCouponItem and opens DuihuanPanel, whose
 * submit button posts a swap request; the swap event closes the panel and requests a fresh list.
 */
using Common.Present;
using Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Common.Logic;
using GamePlaza.Logic;
namespace GamePlaza.Present
{
    /// <summary>
    /// Awake runs once per instance, so all wiring lives there. OnEnable and OnDisable run on every
    /// show and hide, and they hold the per-showing requests and event subscriptions.
    /// </summary>
    class GamePlaza_CouponPanel : Common_UIWindowBase
    {

        /// <summary>
        /// Tab categories for the Duihuan grid. OnClick_Toggle maps each category onto one or more
        /// CouponEffect lists, so a category is not the same as a coupon effect type.
        /// </summary>
        enum CouponType
        {
            CouponType_All,//全部
            CouponType_Daoju,//道具
            CouponType_Gold,//金币
            CouponType_Huafei,//话费
            CouponType_Other,//其他
        }
        #region Window
        void Awake()
        {
            transform.Find("ExitBtn").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);
            m_pcMailBtn = transform.Find("GameHeadRight/MailBtn").GetComponent<Button>();
            // The settings button is only needed to attach its handler, so it is kept in a local
            // rather than a field.
            Button m_pcSetBtn = transform.Find("GameHeadRight/SetBtn").GetComponent<Button>();

            // Listeners are cleared before adding, so each of these buttons holds only the one
            // runtime handler added here.
            m_pcMailBtn.onClick.RemoveAllListeners();
            m_pcMailBtn.onClick.AddListener(() => { OnClick_MailBtn(); });
            m_pcSetBtn.onClick.RemoveAllListeners();
            m_pcSetBtn.onClick.AddListener(() => { OnClick_SetBtn(); });

            m_pcListItem = transform.Find("ListItem");

            m_pcDuihuanBtn = transform.Find("ButtonBg/DuihuanBtn").GetComponent<Toggle>();
            m_pcRecordBtn = transform.Find("ButtonBg/RecordBtn").GetComponent<Toggle>();
            // Tab toggles act only on the event where they turn on. The off event for the other
            // tab is ignored, so each switch runs one branch.
            m_pcDuihuanBtn.onValueChanged.AddListener((m_IsOn) => {
                if (m_IsOn)
                {
                    Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "changepage");
                    transform.Find("DuihuanView").gameObject.SetActive(m_IsOn);
                    transform.Find("RecordView").gameObject.SetActive(!m_IsOn);
                    // Switching to the Duihuan tab requests the item list and clears the grid. The
                    // grid is refilled by OnGamePlazaEvent_CouponList when the list event fires.
                    Common_MainLogic.PostToHttp_CouponItemList();
                    clearCouponItem();
                }
            });
            m_pcRecordBtn.onValueChanged.AddListener((m_IsOn) => {
                if (m_IsOn)
                {
                    Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "changepage");
                    transform.Find("DuihuanView").gameObject.SetActive(!m_IsOn);
                    transform.Find("RecordView").gameObject.SetActive(m_IsOn);
                    // The record rows are cleared before the request is posted, and they are
                    // rebuilt by OnGamePlazaEvent_CouponRecord.
                    clearCouponRecord();
                    Common_MainLogic.PostToHttp_CouponRecord();
                }
            });

            m_pcDuihuanAll = transform.Find("DuihuanView/Type/All").GetComponent<Toggle>();
            m_pcDuihuanDaoju = transform.Find("DuihuanView/Type/Daoju").GetComponent<Toggle>();
            m_pcDuihuanGold = transform.Find("DuihuanView/Type/Gold").GetComponent<Toggle>();
            m_pcDuihuanHuafei = transform.Find("DuihuanView/Type/Huafei").GetComponent<Toggle>();
            m_pcDuihuanOther = transform.Find("DuihuanView/Type/Other").GetComponent<Toggle>();
            // Each category toggle forwards its fixed category, and OnClick_Toggle ignores the off
            // events.
            m_pcDuihuanAll.onValueChanged.AddListener((m_IsOn) => {
                OnClick_Toggle(CouponType.CouponType_All, m_IsOn);
            });
            m_pcDuihuanDaoju.onValueChanged.AddListener((m_IsOn) => {
                OnClick_Toggle(CouponType.CouponType_Daoju, m_IsOn);
            });
            m_pcDuihuanGold.onValueChanged.AddListener((m_IsOn) => {
                OnClick_Toggle(CouponType.CouponType_Gold, m_IsOn);
            });
            m_pcDuihuanHuafei.onValueChanged.AddListener((m_IsOn) => {
                OnClick_Toggle(CouponType.CouponType_Huafei, m_IsOn);
            });
            m_pcDuihuanOther.onValueChanged.AddListener((m_IsOn) => {
                OnClick_Toggle(CouponType.CouponType_Other, m_IsOn);
            });
            m_pcDuihuanViewContent = transform.Find("DuihuanView/Viewport/Content");
            m_pcRecordViewContent = transform.Find("RecordView/Viewport/Content");
            m_pcDuihuanPanel = transform.Find("DuihuanPanel");
            // Closing the panel also drops curCouponItem, so a swap event arriving afterwards does
            // not trigger the mail refresh for that item.
            m_pcDuihuanPanel.Find("BackGround/Close").GetComponent<Button>().onClick.AddListener(() => {
                Common_AudioMgr.Instance.PlayClipByCommon("close");
                m_pcDuihuanPanel.gameObject.SetActive(false);
                curCouponItem = null;
            });
            transform.Find("QuestionBtn").GetComponent<Button>().onClick.AddListener(() => {
                Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                string tipMsg = "完成任务，参与活动即可获得礼券\n礼券中心不定期更新各类实物奖品哦";
                // iPhone builds append one extra line to the tip before the one-button message box
                // is shown. The confirm callback does nothing.
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    tipMsg += "\n奖品由游戏方提供，与苹果公司无关";
                }
                Common_TipsMgr.Instance.ShowMsgBox("提示", tipMsg, EMsgBoxStyle.eMsgBoxStyle_OneBtn, (bool bIfConfirm) => {}, "确 定");
            });
        }
        void OnEnable()
        {
            // Each showing requests a fresh item list. The grid itself is built when
            // eGameEventDefine_CouponList fires, which is handled by a listener registered in
            // CheckAddGameEventListener.
            Common_MainLogic.PostToHttp_CouponItemList();
            CheckAddGameEventListener();
            initUserScore();
            // The badge image on the mail button mirrors bIfMailTips. It is refreshed again by
            // OnGamePlazaEvent_NotifyMailList.
            m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
            // Each showing resets the remembered category to All, so the first list event after
            // opening fills the grid with every effect type.
            curCouponType = CouponType.CouponType_All;
        }
        void OnDisable()
        {
            // Unsubscribing on disable pairs with the subscription in OnEnable. Without it, the
            // handlers would stay registered while hidden and be added again on the next showing,
            // running twice per event.
            CheckRemoveGameEventListener();
        }
        /// <summary>
        /// Subscribes the escape handler and the five data events. CheckRemoveGameEventListener
        /// must remove the same six pairs of id and handler.
        /// </summary>
        void CheckAddGameEventListener()
        {
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGamePlazaEvent_NotifyCouponChange, OnGamePlazaEvent_NotifyCouponChange);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_CouponList, OnGamePlazaEvent_CouponList);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_CouponSwap, OnGamePlazaEvent_CouponSwap);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_CouponRecord, OnGamePlazaEvent_CouponRecord);
        }
        void CheckRemoveGameEventListener()
        {
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_CouponList, OnGamePlazaEvent_CouponList);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGamePlazaEvent_NotifyCouponChange, OnGamePlazaEvent_NotifyCouponChange);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_CouponSwap, OnGamePlazaEvent_CouponSwap);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_CouponRecord, OnGamePlazaEvent_CouponRecord);
        }
        /// <summary>
        /// Children are collected into a list first and destroyed afterwards, so the index walk
        /// over childCount is not affected by removal. Object.Destroy takes effect at the end of
        /// the frame, so the old rows still exist until then.
        /// </summary>
        void clearCouponRecord()
        {
            List<GameObject> m_pcList = new List<GameObject>();
            for (int i = 0; i < m_pcRecordViewContent.childCount; i++)
            {
                m_pcList.Add(m_pcRecordViewContent.GetChild(i).gameObject);
            }
            for (int i = 0; i < m_pcList.Count; i++)
            {
                GameObject.Destroy(m_pcList[i]);
            }
        }

        #endregion
        /// <summary>
        /// Rebuilds the Record list from the event payload, which must be a
        /// CGameEventDataList&lt;CouponRecord&gt;. Any other payload type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        void OnGamePlazaEvent_CouponRecord(CGameEventDataBase cData)
        {
            clearCouponRecord();
            CGameEventDataList<CouponRecord> cStruct = (CGameEventDataList<CouponRecord>)cData;

            // The Empty placeholder shows only when the list has zero records, and in that case no
            // rows are created.
            transform.Find("RecordView/Empty").gameObject.SetActive(cStruct.list.Count == 0);
            if (cStruct.list.Count > 0)
            {
                // RecordItem is a template under RecordView that is cloned once per record. Each
                // clone is activated only after it is filled.
                GameObject itemtemp = transform.Find("RecordView/RecordItem").gameObject;
                // Content height is 182 per row, so 3 records give a height of 546 and the scroll
                // range fits the rows. A width of 0 makes the width equal to the anchors' span.
                m_pcRecordViewContent.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 182 * cStruct.list.Count);
                for (int i = 0; i < cStruct.list.Count; i++)
                {
                    GameObject itemNew = GameObject.Instantiate(itemtemp);
                    // SetParent keeps world position by default, so scale and local position are
                    // reset right after to place the clone under the content.
                    itemNew.transform.SetParent(m_pcRecordViewContent);
                    itemNew.transform.localScale = Vector3.one;
                    itemNew.transform.localPosition = Vector3.zero;
                    // The image is fetched as a coroutine on this window, so rows appear before
                    // their pictures. A load that is still running stops if the window's
                    // GameObject is deactivated.
                    StartCoroutine(CUtils.loadWWWImage(cStruct.list[i].CouponImg, itemNew.transform.Find("ItemBG/RawImage").GetComponent<RawImage>()));
                    itemNew.transform.Find("Title").GetComponent<Text>().text = cStruct.list[i].CouponTitle;
                    itemNew.transform.Find("Des").GetComponent<Text>().text = cStruct.list[i].CouponDes;
                    itemNew.transform.Find("Time").GetComponent<Text>().text = cStruct.list[i].CouponTime;
                    itemNew.transform.Find("OrderID").GetComponent<Text>().text = cStruct.list[i].CouponRecordID;//新增单号
                    itemNew.transform.Find("OrderID").GetComponent<Button>().onClick.RemoveAllListeners();
                    // The ID is copied into a local declared inside the loop, so each button's
                    // closure copies its own record's ID.
                    string tmpCouponRecordID = cStruct.list[i].CouponRecordID;
                    itemNew.transform.Find("OrderID").GetComponent<Button>().onClick.AddListener(() => {
                        GameFramework_ECCMgr.DoCopyTextToClipboard(tmpCouponRecordID);
                        Common_TipsMgr.Instance.ShowFloatTips("已将单号复制到剪切板");
                    });//玩家点击单号所在的按钮，复制到剪切板


                    // Finish and Other are mutually exclusive. Other's text is chosen from the
                    // status, and a finished record has no switch case because Other is hidden.
                    itemNew.transform.Find("Finish").gameObject.SetActive(cStruct.list[i].CouponStatus == CouponRecordStatus.CouponRecordStatus_Finish);
                    itemNew.transform.Find("Other").gameObject.SetActive(!(cStruct.list[i].CouponStatus == CouponRecordStatus.CouponRecordStatus_Finish));
                    switch (cStruct.list[i].CouponStatus)
                    {
                        case CouponRecordStatus.CouponRecordStatus_None:
                            itemNew.transform.Find("Other/Text").GetComponent<Text>().text = "申请中";
                            break;
                        case CouponRecordStatus.CouponRecordStatus_Contacting:
                            itemNew.transform.Find("Other/Text").GetComponent<Text>().text = "已联络";
                            break;
                        case CouponRecordStatus.CouponRecordStatus_Deliver:
                            itemNew.transform.Find("Other/Text").GetComponent<Text>().text = "已发货";
                            break;
                    }

                    itemNew.SetActive(true);
                }
            }
        }
        /// <summary>
        /// Handles the swap result: it shows the server's message, closes the panel, clears the
        /// grid and requests a new list. The list event then rebuilds the grid for curCouponType.
        /// </summary>
        void OnGamePlazaEvent_CouponSwap(CGameEventDataBase cData)
        {
            StringData cStruct = (StringData)cData;
            Common_TipsMgr.Instance.ShowFloatTips(cStruct.m_pszSData);
            m_pcDuihuanPanel.gameObject.SetActive(false);
            clearCouponItem();
            Common_MainLogic.PostToHttp_CouponItemList();

            // curCouponItem is read here before it is nulled below. Only coupons with the Item
            // effect trigger a mail list request.
            if (curCouponItem != null && curCouponItem.CouponEffectType == CouponEffect.CouponEffect_Item)
            {
                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMailListV2();
            }
            curCouponItem = null;
        }
        void clearCouponItem()
        {
            List<GameObject> m_pcList = new List<GameObject>();
            for (int i = 0; i < m_pcDuihuanViewContent.childCount; i++)
            {
                m_pcList.Add(m_pcDuihuanViewContent.GetChild(i).gameObject);
            }
            for (int i = 0; i < m_pcList.Count; i++)
            {
                GameObject.Destroy(m_pcList[i]);
            }
        }
        /// <summary>
        /// Remembered so that list events and the swap refresh rebuild the category that was last
        /// selected.
        /// </summary>
        CouponType curCouponType = CouponType.CouponType_All;
        /// <summary>
        /// Rebuilds the grid for one category from the cached list in Common_MainLogic. Only
        /// turning a toggle on does anything, and OnGamePlazaEvent_CouponList calls it with true to
        /// force a rebuild.
        /// </summary>
        void OnClick_Toggle(CouponType cType, bool m_IsOn)
        {
            if (!m_IsOn)
            {
                return;
            }
            curCouponType = cType;
            //首先清空原先选择的框
            clearCouponItem();
            List<CouponItem> tempCouponList = new List<CouponItem>();

            // All concatenates six effect lists in the order Object, PhoneBill, Item, Gold,
            // Diamond, Roomcard, which is also the display order. Gold also takes Diamond and
            // Roomcard, and Other takes only Object.
            switch (cType)
            {
                case CouponType.CouponType_All:
                    tempCouponList.AddRange(Common_MainLogic.CouponItemList[CouponEffect.CouponEffect_Object]);
                    tempCouponList.AddRange(Common_MainLogic.CouponItemList[CouponEffect.CouponEffect_PhoneBill]);
                    tempCouponList.AddRange(Common_MainLogic.CouponItemList[CouponEffect.CouponEffect_Item]);
                    tempCouponList.AddRange(Common_MainLogic.CouponItemList[CouponEffect.CouponEffect_Gold]);
                    tempCouponList.AddRange(Common_MainLogic.CouponItemList[CouponEffect.CouponEffect_Diamond]);
                    tempCouponList.AddRange(Common_MainLogic.CouponItemList[CouponEffect.CouponEffect_Roomcard]);
                    break;
                case CouponType.CouponType_Daoju:
                    tempCouponList.AddRange(Common_MainLogic.CouponItemList[CouponEffect.CouponEffect_Item]);
                    break;
                case CouponType.CouponType_Gold:
                    tempCouponList.AddRange(Common_MainLogic.CouponItemList[CouponEffect.CouponEffect_Gold]);
                    tempCouponList.AddRange(Common_MainLogic.CouponItemList[CouponEffect.CouponEffect_Diamond]);
                    tempCouponList.AddRange(Common_MainLogic.CouponItemList[CouponEffect.CouponEffect_Roomcard]);
                    break;
                case CouponType.CouponType_Huafei:
                    tempCouponList.AddRange(Common_MainLogic.CouponItemList[CouponEffect.CouponEffect_PhoneBill]);
                    break;
                case CouponType.CouponType_Other:
                    tempCouponList.AddRange(Common_MainLogic.CouponItemList[CouponEffect.CouponEffect_Object]);
                    break;
            }

            transform.Find("DuihuanView/Empty").gameObject.SetActive(tempCouponList.Count == 0);
            // Items are laid out in rows of four at 345 per row, rounded up. For example, 5 items
            // give CeilToInt(1.25) = 2 rows and a height of 690, 8 items also give 2 rows, and 0
            // items give 0.
            m_pcDuihuanViewContent.GetComponent<RectTransform>().sizeDelta = new Vector2(0, Mathf.CeilToInt(tempCouponList.Count / 4f) * 345);
            for (int i = 0; i < tempCouponList.Count; i++)
            {
                // ListItem is the clone source. Each clone is activated only after its texts,
                // image and button are set.
                GameObject itemNew = GameObject.Instantiate(m_pcListItem.gameObject);
                itemNew.transform.SetParent(m_pcDuihuanViewContent);
                itemNew.transform.localScale = Vector3.one;
                itemNew.transform.localPosition = Vector3.zero;

                itemNew.transform.Find("Title").GetComponent<Text>().text = tempCouponList[i].CouponTitle;
                itemNew.transform.Find("Click/Text").GetComponent<Text>().text = "兑换";
                itemNew.transform.Find("Click/Price").GetComponent<Text>().text = tempCouponList[i].CouponPrice.ToString();

                StartCoroutine(CUtils.loadWWWImage(tempCouponList[i].CouponImg, itemNew.transform.Find("ItemPic").GetComponent<RawImage>()));
                Button m_pcBtn = itemNew.transform.Find("Click").GetComponent<Button>();
                m_pcBtn.onClick.RemoveAllListeners();

                // Each iteration copies i into its own local because a for loop's variable is
                // shared by all closures. Without the copy, every button would read the final
                // count when clicked. tempCouponList is a new list per rebuild, so buttons keep
                // referring to the list they were built from.
                int index = i;
                m_pcBtn.onClick.AddListener(() =>
                {
                    Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                    // The item must be stored before initDuihuanPanel runs, because that method
                    // and its button handlers read curCouponItem.
                    curCouponItem = tempCouponList[index];
                    m_pcDuihuanPanel.gameObject.SetActive(true);
                    Common_UIMgr.PaenlVibration(m_pcDuihuanPanel);
                    initDuihuanPanel();
                });
                itemNew.SetActive(true);
            }
        }

        /// <summary>
        /// The coupon open in DuihuanPanel. It is set by a grid click and cleared when the panel's
        /// close button is used or after a swap result. The panel's button handlers read it at
        /// click time.
        /// </summary>
        CouponItem curCouponItem;
        /// <summary>
        /// Fills DuihuanPanel for curCouponItem and rebinds its plus, minus and submit buttons. It
        /// runs on every open, which is why listeners are removed before being added; otherwise one
        /// click would fire once per past opening.
        /// </summary>
        void initDuihuanPanel()
        {
            // With no current item, the panel is closed again with a tip instead of being filled.
            if (curCouponItem == null)
            {
                Common_TipsMgr.Instance.ShowFloatTips("没有找到商品，请重新进入");
                m_pcDuihuanPanel.gameObject.SetActive(false);
                return;
            }
            StartCoroutine(CUtils.loadWWWImage(curCouponItem.CouponImg, m_pcDuihuanPanel.Find("BackGround/ItemBG/RawImage").GetComponent<RawImage>()));
            m_pcDuihuanPanel.Find("BackGround/Title").GetComponent<Text>().text = curCouponItem.CouponTitle;
            m_pcDuihuanPanel.Find("BackGround/Des").GetComponent<Text>().text = curCouponItem.CouponDes;
            m_pcDuihuanPanel.Find("BackGround/Kucun").GetComponent<Text>().text = curCouponItem.CouponNum.ToString();
            // The quantity text is parsed with int.Parse throughout, so it must always hold an
            // integer. It is not reset here and carries over from the last opened item.
            Text DuihuanText = m_pcDuihuanPanel.Find("BackGround/DuihuanBG/Text").GetComponent<Text>();
            // A CouponNumLimit of 0 means there is no per-user limit. Otherwise the text shows the
            // limit and the count already taken, CouponNumYihuan.
            if (curCouponItem.CouponNumLimit == 0)
            {
                m_pcDuihuanPanel.Find("BackGround/Limit").GetComponent<Text>().text = "不限制兑换数量";
            }
            else
            {
                m_pcDuihuanPanel.Find("BackGround/Limit").GetComponent<Text>().text = "限兑" + curCouponItem.CouponNumLimit.ToString() + "个 已兑" + curCouponItem.CouponNumYihuan.ToString() + "个";
                // With a limit, a carried-over quantity above it is lowered to the limit: a
                // quantity of 5 with a limit of 3 becomes 3.
                if (int.Parse(DuihuanText.text) > curCouponItem.CouponNumLimit)
                {
                    DuihuanText.text = curCouponItem.CouponNumLimit.ToString();
                }
            }
            // This unit price is overwritten with the total by DuihuanPanelPriceChange just below.
            m_pcDuihuanPanel.Find("BackGround/Price").GetComponent<Text>().text = curCouponItem.CouponPrice.ToString();
            Button AddBtn = m_pcDuihuanPanel.Find("BackGround/DuihuanBG/jia").GetComponent<Button>();
            Button MinusBtn = m_pcDuihuanPanel.Find("BackGround/DuihuanBG/jian").GetComponent<Button>();
            Button duihuanbtn = m_pcDuihuanPanel.Find("BackGround/Submit").GetComponent<Button>();

            AddBtn.onClick.RemoveAllListeners();
            MinusBtn.onClick.RemoveAllListeners();
            duihuanbtn.onClick.RemoveAllListeners();

            DuihuanPanelPriceChange(duihuanbtn, DuihuanText);

            // The quantity never goes below 1. The total and submit state are refreshed after
            // every click, even when the value did not change.
            MinusBtn.onClick.AddListener(() => {
                if (int.Parse(DuihuanText.text) > 1)
                {
                    DuihuanText.text = (int.Parse(DuihuanText.text) - 1).ToString();
                }
                DuihuanPanelPriceChange(duihuanbtn, DuihuanText);
            });
            // Increments by at most one per click. With a limit, the quantity must stay below the
            // limit, below CouponNum and below the limit minus CouponNumYihuan: with limit 5, 2
            // already taken, stock 10 and quantity 3, it stops at 3 because 3 < 5 - 2 fails. With
            // limit 0, only CouponNum caps it, so quantity 3 and stock 4 step to 4 and then stop.
            AddBtn.onClick.AddListener(() => {
                if ((int.Parse(DuihuanText.text) < curCouponItem.CouponNumLimit) || (curCouponItem.CouponNumLimit == 0))
                {
                    if (curCouponItem.CouponNum > int.Parse(DuihuanText.text))
                    {
                        if ((int.Parse(DuihuanText.text) < (curCouponItem.CouponNumLimit - curCouponItem.CouponNumYihuan)) && (curCouponItem.CouponNumLimit > 0))
                        {
                            DuihuanText.text = (int.Parse(DuihuanText.text) + 1).ToString();
                        }
                        if (curCouponItem.CouponNumLimit == 0)
                        {
                            DuihuanText.text = (int.Parse(DuihuanText.text) + 1).ToString();
                        }
                    }
                }
                DuihuanPanelPriceChange(duihuanbtn, DuihuanText);
            });
            // The three form fields are read only when submit is clicked, so their contents at
            // that moment are what gets sent.
            InputField name = m_pcDuihuanPanel.Find("BackGround/TipsBG/Form/Name").GetComponent<InputField>();
            InputField Tel = m_pcDuihuanPanel.Find("BackGround/TipsBG/Form/Tel").GetComponent<InputField>();
            InputField TelConfirm = m_pcDuihuanPanel.Find("BackGround/TipsBG/Form/TelConfirm").GetComponent<InputField>();
            duihuanbtn.onClick.AddListener(() => {
                Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                // PhoneBill and Object coupons require a name, a phone number typed twice
                // identically, and a number accepted by Common_Util.CheckPhoneIsAble. The first
                // failing check shows a tip and sends nothing, while other effect types skip these
                // checks.
                if ((curCouponItem.CouponEffectType == CouponEffect.CouponEffect_PhoneBill) || (curCouponItem.CouponEffectType == CouponEffect.CouponEffect_Object))
                {
                    if (name.text == "" || Tel.text == "")
                    {
                        Common_TipsMgr.Instance.ShowFloatTips("请完整填写信息");
                        return;
                    }
                    else
                    {
                        if (Tel.text != TelConfirm.text)
                        {
                            Common_TipsMgr.Instance.ShowFloatTips("请确认两次输入手机号码相同");
                            return;
                        }
                        if (Common_Util.CheckPhoneIsAble(Tel.text) == false)
                        {
                            Common_TipsMgr.Instance.ShowFloatTips("手机号码格式不正确");
                            return;
                        }
                    }
                }
                // The contact string is the name and phone joined by one space. For types that
                // skip the form, the fields' current contents are sent unchanged.
                Common_MainLogic.PostToHttp_CouponSwap(curCouponItem.CouponID, int.Parse(DuihuanText.text), name.text + " " + Tel.text);
            });
        }
        /// <summary>
        /// Recomputes the total and sets the submit button and tip area from curCouponItem, the
        /// quantity text and SelfUser.Coupon. It is called on open and after every plus or minus
        /// click.
        /// </summary>
        void DuihuanPanelPriceChange(Button duihuanbtn, Text DuihuanText)
        {
            if (curCouponItem == null)
            {
                Common_TipsMgr.Instance.ShowFloatTips("没有找到商品，请重新进入");
                m_pcDuihuanPanel.gameObject.SetActive(false);
                return;
            }
            // The total is unit price times quantity: a price of 20 and a quantity of 3 show 60.
            m_pcDuihuanPanel.Find("BackGround/Price").GetComponent<Text>().text = (curCouponItem.CouponPrice * int.Parse(DuihuanText.text)).ToString();
            // Submit is shown only when the total fits the coupon balance, stock is above 0, and
            // the limit is either 0 or not yet reached. For example, with a balance of 50, a total
            // of 60 hides it.
            duihuanbtn.gameObject.SetActive(((curCouponItem.CouponPrice * int.Parse(DuihuanText.text)) <= Common_MainLogic.SelfUser.Coupon) && (curCouponItem.CouponNum > 0) && ((curCouponItem.CouponNumLimit == 0) || (curCouponItem.CouponNumLimit > curCouponItem.CouponNumYihuan)));
            // Tips are shown and the form is hidden by default. The stock and limit checks below
            // return early and leave it that way.
            m_pcDuihuanPanel.Find("BackGround/TipsBG/Tips").gameObject.SetActive(true);
            m_pcDuihuanPanel.Find("BackGround/TipsBG/Form").gameObject.SetActive(false);
            // Checks run in the order stock, limit, balance, so an out-of-stock item shows the
            // stock tip even when the balance would also be short.
            if (curCouponItem.CouponNum <= 0)
            {
                m_pcDuihuanPanel.Find("BackGround/TipsBG/Tips").GetComponent<Text>().text = "库存不足，请等待补充";
                return;
            }
            if ((curCouponItem.CouponNumLimit > 0) && (curCouponItem.CouponNumLimit <= curCouponItem.CouponNumYihuan))
            {
                m_pcDuihuanPanel.Find("BackGround/TipsBG/Tips").GetComponent<Text>().text = "您已经兑换超过最大限制";
                return;
            }

            if ((curCouponItem.CouponPrice * int.Parse(DuihuanText.text)) <= Common_MainLogic.SelfUser.Coupon)
            {
                // Only PhoneBill and Object coupons replace the tip with the contact form, and
                // only when affordable. This is the same pair of types for which submit runs the
                // form checks.
                if ((curCouponItem.CouponEffectType == CouponEffect.CouponEffect_PhoneBill) || (curCouponItem.CouponEffectType == CouponEffect.CouponEffect_Object))
                {
                    m_pcDuihuanPanel.Find("BackGround/TipsBG/Tips").gameObject.SetActive(false);
                    m_pcDuihuanPanel.Find("BackGround/TipsBG/Form").gameObject.SetActive(true);
                }
                else
                {
                    if (curCouponItem.CouponEffectType == CouponEffect.CouponEffect_Item)
                    {
                        // Item coupons get a different tip from the remaining effect types such as
                        // Gold, Diamond and Roomcard.
                        m_pcDuihuanPanel.Find("BackGround/TipsBG/Tips").GetComponent<Text>().text = "兑换后奖品将会发送到您的邮箱";
                    }
                    else
                    {
                        m_pcDuihuanPanel.Find("BackGround/TipsBG/Tips").GetComponent<Text>().text = "兑换后奖品将会直接进入账户";

                    }
                }
            }
            else
            {
                m_pcDuihuanPanel.Find("BackGround/TipsBG/Tips").GetComponent<Text>().text = "您的礼券数量不够兑换";
            }
        }

        private Button m_pcMailBtn;
        private Toggle m_pcDuihuanBtn;
        private Toggle m_pcRecordBtn;

        private Toggle m_pcDuihuanAll;
        private Toggle m_pcDuihuanDaoju;
        private Toggle m_pcDuihuanGold;
        private Toggle m_pcDuihuanHuafei;
        private Toggle m_pcDuihuanOther;
        private Transform m_pcListItem;
        private Transform m_pcDuihuanViewContent;
        private Transform m_pcDuihuanPanel;

        private Transform m_pcRecordViewContent;
        private int RawImageNum = 0;
        private int RawImageNum2 = 0;

        /// <summary>
        /// The list event is used only as a signal; the grid is rebuilt from the cache for the
        /// remembered category.
        /// </summary>
        void OnGamePlazaEvent_CouponList(CGameEventDataBase cData)
        {
            OnClick_Toggle(curCouponType, true);
        }

        void OnGamePlazaEvent_NotifyMailList(CGameEventDataBase cData)
        {
            m_pcMailBtn.transform.Find("Image").gameObject.SetActive(Common_MainLogic.GamePlazaInstance.bIfMailTips);
        }
        void OnGamePlazaEvent_NotifyCouponChange(CGameEventDataBase cData)
        {
            initUserScore();
        }
        /// <summary>
        /// Shows the current coupon balance formatted by BIgNumberToZHStr. It is called on every
        /// showing and on each coupon change event.
        /// </summary>
        void initUserScore()
        {
            transform.Find("GameHeadRight/CouponInfo/Text").GetComponent<Text>().text = Framework_CUtils.BIgNumberToZHStr(Common_MainLogic.SelfUser.Coupon, true);
        }

        void OnClick_MailBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            GamePlaza_Function.OpenMailPanel();
        }

        void OnClick_SetBtn()
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            GamePlaza_Function.OpenSetPanel();
        }
        /// <summary>
        /// When the flag is false, an open DuihuanPanel is closed first. If the mail or settings
        /// window is open, nothing happens here; otherwise the window goes back. A true flag is
        /// ignored by this handler.
        /// </summary>
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                if (m_pcDuihuanPanel.gameObject.activeInHierarchy)
                {
                    m_pcDuihuanPanel.gameObject.SetActive(false);
                    return;
                }
                // Each window lookup is checked for null before its m_eStatus is read.
                if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_MailPanel) != null)
                {
                    if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_MailPanel).m_eStatus == EWindowStatus.OPEN)
                    {
                        return;
                    }
                }
                if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_SetPanel) != null)
                {
                    if (Common_UIMgr.Instance.GetWindow(EWindowType.EGamePlaza_GamePlaza_SetPanel).m_eStatus == EWindowStatus.OPEN)
                    {
                        return;
                    }
                }
                OnClick_BackBtn();
            }
        }
    }
}
