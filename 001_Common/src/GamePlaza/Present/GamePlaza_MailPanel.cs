/*
 * Shows the player's mail as a scrolling list and a detail popup, and turns clicks into mail
 * requests sent through Common_MainLogic.GamePlazaInstance. OnEnable registers event listeners and
 * builds the list from the plaza logic's MailList, and each mail-list notification rebuilds it, so
 * the list is never edited locally. Viewing a mail sends a read request and fills the detail
 * popup, whose claim and delete buttons are rewired for that mail on every view. Claim requests
 * store a gift list in curMailItem, which the receive notification later checks to offer a jump to
 * the backpack before clearing it. OnDisable removes the listeners and hides the popup.
 */
using Common.Logic;
using GamePlaza.Logic;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GamePlaza.Present
{
    public class GamePlaza_MailPanel : Common.Present.Common_UIWindowBase
    {
        /// <summary>
        /// Guards CheckAddGameEventListener and CheckRemoveGameEventListener so each listener is
        /// registered at most once however often the panel is enabled.
        /// </summary>
        private bool m_bIfListenerAdd = false;//监听是否添加

        private Transform m_pcEmptyTra;//提示

        private Transform m_pcListTra;//邮件总体
        private Transform m_pcListContent;//邮件容器

        private Transform m_pcMailInfoPanel;//邮件详情

        private Transform m_pcMailInfoAwards;//附件父层
        private Button m_pcMailInfoGetAwardsBtn;//领取附件
        private Button m_pcMailInfoDeleteBtn;//删除按钮

        private Button m_pcMailInfoDeleteAllBtn;//删除所有邮件
        private Button m_pcMailInfoGetAllBtn;//领取所有邮件

        /// <summary>
        /// Shared by the list builder, the delete-all and claim-all handlers; replaced by
        /// initMailList and ShowMailInfo, so row clicks read the list as it stood at the last
        /// rebuild.
        /// </summary>
        private List<SMailInfo> m_pcMailList; //邮件列表

        /// <summary>
        /// Set when a single claim or a claim-all is sent and read by the receive notification;
        /// null means no backpack prompt will be offered.
        /// </summary>
        private List<Common.Logic.SMailItem> curMailItem;//当前查看的附件

        #region Unity Callbacks
        /// <summary>
        /// 初始化
        /// </summary>
        private void Awake()
        {
            transform.Find("BackGround/CloseBtn").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);
            m_pcEmptyTra = transform.Find("BackGround/Empty");
            m_pcListTra = transform.Find("BackGround/List");
            m_pcListContent = transform.Find("BackGround/List/Viewport/Content/");
            m_pcMailInfoPanel = transform.Find("MailInfo");
            Button closeBtn = m_pcMailInfoPanel.Find("CloseBtn").GetComponent<Button>();
            // Existing listeners are cleared before adding, so a second Awake call would not leave
            // duplicate handlers on this button.
            closeBtn.onClick.RemoveAllListeners();
            closeBtn.onClick.AddListener(() => { m_pcMailInfoPanel.gameObject.SetActive(false); });
            m_pcMailInfoAwards = m_pcMailInfoPanel.Find("Awards");
            m_pcMailInfoGetAwardsBtn = m_pcMailInfoAwards.Find("GetBtn").GetComponent<Button>();
            m_pcMailInfoDeleteBtn = m_pcMailInfoPanel.Find("DeleteBtn").GetComponent<Button>();
            m_pcMailInfoDeleteAllBtn = transform.Find("BackGround/List/DeleteAll").GetComponent<Button>();
            m_pcMailInfoDeleteAllBtn.onClick.RemoveAllListeners();
            m_pcMailInfoDeleteAllBtn.onClick.AddListener(OnClick_DeleteAllBtn);
            m_pcMailInfoGetAllBtn = transform.Find("BackGround/List/GetAll").GetComponent<Button>();
            m_pcMailInfoGetAllBtn.onClick.RemoveAllListeners();
            m_pcMailInfoGetAllBtn.onClick.AddListener(OnClick_GetAllBtn);
        }

        /// <summary>
        /// 当UI界面全显示后调用
        /// </summary>
        private void OnEnable()
        {
            // Listeners must be in place before the list is built so that a list notification
            // arriving afterwards still triggers a rebuild.
            CheckAddGameEventListener();
            initMailList();
        }
        /// <summary>
        /// 初始化列表

        /// </summary>
        private void initMailList()
        {
            m_pcMailList = Common_MainLogic.GamePlazaInstance.MailList;
            // A null list from the logic is treated as empty, which shows only the empty tip.
            if (m_pcMailList == null)
                m_pcMailList = new List<SMailInfo>();
            m_pcEmptyTra.gameObject.SetActive(m_pcMailList.Count == 0);
            m_pcListTra.gameObject.SetActive(m_pcMailList.Count > 0);
            if (m_pcMailList.Count > 0)
            {
                // Each row is given 190 units of content height, so three mails give a content
                // height of 570; the width delta stays 0.
                m_pcListContent.GetComponent<RectTransform>().sizeDelta = new Vector2(0, m_pcMailList.Count * 190);
            }
            else
            {
                // With no mail the old rows are not destroyed; they stay under the list object,
                // which was just hidden.
                return;
            }
            List<GameObject> pcGoToClear = new List<GameObject>();
            // Starts at 1, so the first child is kept while every later row is destroyed before
            // the rows are rebuilt.
            for (int i = 1; i < m_pcListContent.childCount; i++)
            {
                pcGoToClear.Add(m_pcListContent.GetChild(i).gameObject);
            }

            for (int i = 0; i < pcGoToClear.Count; i++)
            {
                GameObject.Destroy(pcGoToClear[i]);
            }

            DateTime pcNow = DateTime.Now;
            // The current local time is passed to CDateTime field by field, and its GetTimestamp
            // value is compared with each mail's tSendTime below.
            Framework.CDateTime pcTime = new Framework.CDateTime(pcNow.Year, pcNow.Month, pcNow.Day, pcNow.Hour, pcNow.Minute, pcNow.Second);
            string cTime = "";
            // The Unix epoch expressed in local time; adding tSendTime seconds to it gives the
            // send time on the local clock.
            DateTime pcStandTime = TimeZoneInfo.ConvertTime(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc), TimeZoneInfo.Local);
            for (int i = 0; i < m_pcMailList.Count; i++)
            {
                // The row named MailList is the template each new row is cloned from; clones carry
                // a different name, so this lookup keeps finding the template.
                GameObject pcSInstance = m_pcListContent.Find("MailList").gameObject;
                GameObject pcInstance = GameObject.Instantiate<GameObject>(pcSInstance);
                pcInstance.transform.SetParent(m_pcListContent);
                pcInstance.transform.localScale = Vector3.one;
                pcInstance.transform.localPosition = Vector3.zero;
                pcInstance.transform.Find("Title").GetComponent<Text>().text = m_pcMailList[i].szTitle;
                pcInstance.transform.Find("Des").GetComponent<Text>().text = m_pcMailList[i].szContent;
                // The attachment mark shows only while a mail has gifts and tReceiveSec is still
                // 0, meaning nothing has been claimed yet.
                pcInstance.transform.Find("Fujian").gameObject.SetActive(m_pcMailList[i].stGifts.Count > 0 && m_pcMailList[i].tReceiveSec == 0);
                // The unread mark shows while tReadSec is 0.
                pcInstance.transform.Find("Tips").gameObject.SetActive(m_pcMailList[i].tReadSec == 0);
                // Age in days as a float, for example 200000 seconds since sending gives about
                // 2.31.
                float day = (pcTime.GetTimestamp() - m_pcMailList[i].tSendTime) / 86400f;
                var finaltime = pcStandTime.AddSeconds(m_pcMailList[i].tSendTime);

                if (day < 1)
                {
                    // Under one day the row shows the clock time; the parts are not zero-padded,
                    // so a mail sent at 9:05:03 shows as 9:5:3.
                    cTime = finaltime.Hour + ":" + finaltime.Minute + ":" + finaltime.Second;
                }
                else if (day < 7)
                {
                    // From one day up to seven days the age is truncated, so 2.31 days shows as
                    // 2天前.
                    cTime = ((int)day).ToString() + "天前";
                }
                else
                {
                    // Seven days or older shows only month and day.
                    cTime = finaltime.Month + "-" + finaltime.Day;
                }
                pcInstance.transform.Find("Time").GetComponent<Text>().text = cTime;
                Button viewbtn = pcInstance.transform.Find("View").GetComponent<Button>();
                viewbtn.onClick.RemoveAllListeners();
                // Copies the loop index so each click handler keeps its own row position instead
                // of the loop's final value.
                int index = i;
                viewbtn.onClick.AddListener(() =>
                {
                    OnClick_ViewBtn(m_pcMailList[index]);
                });
                pcInstance.SetActive(true);
            }
        }

        /// <summary>
        /// Looks the id up in the logic's current list and opens the detail view for each mail with
        /// that id; an unknown id does nothing.
        /// </summary>
        public void ShowMailInfo(int mailID)
        {
            m_pcMailList = Common_MainLogic.GamePlazaInstance.MailList;
            for (int i = 0; i < m_pcMailList.Count; i++)
            {
                if (m_pcMailList[i].iMailId == mailID)
                {
                    OnClick_ViewBtn(m_pcMailList[i]);
                }
            }
        }

        /// <summary>
        /// 点击查看按钮

        /// </summary>
        /// <param name="mailInfo"></param>
        private void OnClick_ViewBtn(SMailInfo mailInfo)
        {
            // A read request is sent on every view, including mails already marked as read.
            Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
            //有需要读取的邮件信息
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMailOp(EMailOp.eMailOpRead, mailInfo.iMailId);
            //填充邮件详情页面
            m_pcMailInfoPanel.Find("Title").GetComponent<Text>().text = mailInfo.szTitle;
            m_pcMailInfoPanel.Find("Des").GetComponent<Text>().text = mailInfo.szContent;
            // The award section is shown only for mails with gifts; for mails without gifts the
            // claim button keeps its listener from the last mail viewed.
            m_pcMailInfoAwards.gameObject.SetActive(mailInfo.stGifts.Count > 0);
            if (mailInfo.stGifts.Count > 0)
            {
                // Hides all five award slots first so slots filled by a previously viewed mail do
                // not remain visible.
                for (int i = 0; i < 5; i++)
                {
                    m_pcMailInfoAwards.Find("AwardList/" + (i + 1)).gameObject.SetActive(false);
                }
                for (int i = 0; i < mailInfo.stGifts.Count; i++)
                {
                    // A gift whose iId is 0 leaves its slot hidden, so the slot numbers follow
                    // gift positions rather than counting only visible gifts.
                    if (mailInfo.stGifts[i].iId != 0)
                    {
                        m_pcMailInfoAwards.Find("AwardList/" + (i + 1)).gameObject.SetActive(true);
                        m_pcMailInfoAwards.Find("AwardList/" + (i + 1) + "/Num").GetComponent<Text>().text = mailInfo.stGifts[i].iCount.ToString();
                        // Name, icon and effect come from Common_MainLogic.ItemInfo, keyed by the
                        // item id as a string.
                        m_pcMailInfoAwards.Find("AwardList/" + (i + 1) + "/Name").GetComponent<Text>().text = Common_MainLogic.ItemInfo[mailInfo.stGifts[i].iId.ToString()]["STR_Name"];
                        m_pcMailInfoAwards.Find("AwardList/" + (i + 1) + "/ShopImg").GetComponent<Image>().sprite = Framework.Framework_GameModelMgr.Instance.LoadSprite("GamePlaza", Common_MainLogic.ItemInfo[mailInfo.stGifts[i].iId.ToString()]["STR_Icon"]);
                        // Effect values 3 to 5 get a 101 by 84 icon, 6 gets 66.3 by 78.2 and 7
                        // gets 64 by 85; any other value keeps the size the slot already had.
                        if (int.Parse(Common_MainLogic.ItemInfo[mailInfo.stGifts[i].iId.ToString()]["INT_Effect"]) >= 3 && int.Parse(Common_MainLogic.ItemInfo[mailInfo.stGifts[i].iId.ToString()]["INT_Effect"]) <= 5)
                        {
                            m_pcMailInfoAwards.Find("AwardList/" + (i + 1) + "/ShopImg").GetComponent<RectTransform>().sizeDelta = new Vector2(101, 84);
                        }
                        if (Common_MainLogic.ItemInfo[mailInfo.stGifts[i].iId.ToString()]["INT_Effect"] == "6")
                        {
                            m_pcMailInfoAwards.Find("AwardList/" + (i + 1) + "/ShopImg").GetComponent<RectTransform>().sizeDelta = new Vector2(66.3f, 78.2f);
                        }
                        else if (Common_MainLogic.ItemInfo[mailInfo.stGifts[i].iId.ToString()]["INT_Effect"] == "7")
                        {
                            m_pcMailInfoAwards.Find("AwardList/" + (i + 1) + "/ShopImg").GetComponent<RectTransform>().sizeDelta = new Vector2(64, 85);
                        }
                    }
                }

                //发起领取附件request
                if (mailInfo.tReceiveSec == 0)
                {
                    m_pcMailInfoGetAwardsBtn.gameObject.SetActive(true);
                }
                else
                {
                    m_pcMailInfoGetAwardsBtn.gameObject.SetActive(false);
                }
                // Listeners are cleared first because the same button serves every mail, and each
                // handler captures the mail being viewed.
                m_pcMailInfoGetAwardsBtn.onClick.RemoveAllListeners();
                m_pcMailInfoGetAwardsBtn.onClick.AddListener(() =>
                {
                    Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMailOp(EMailOp.eMailOpReceive, mailInfo.iMailId);
                    // Remembers this mail's gifts so the receive notification can decide whether
                    // to offer the backpack prompt.
                    curMailItem = mailInfo.stGifts;
                });
            }

            //发起删除邮件request
            m_pcMailInfoDeleteBtn.onClick.RemoveAllListeners();
            m_pcMailInfoDeleteBtn.onClick.AddListener(() =>
            {
                Common.Present.Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");
                Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMailOp(EMailOp.eMailOpDelete, mailInfo.iMailId);
            });

            m_pcMailInfoPanel.gameObject.SetActive(true);
            // Runs after the popup is activated.
            Common.Present.Common_UIMgr.PaenlVibration(m_pcMailInfoPanel);
        }

        private void OnClick_DeleteAllBtn()
        {
            // Deletion waits for confirmation in a two-button message box; nothing is sent if the
            // player cancels.
            Common.Present.Common_TipsMgr.Instance.ShowMsgBox("提示", "是否删除所有已读邮件，删除后无法恢复\n未领取附件的邮件不会被删除", Common.Present.EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
            {
                if (bIfConfirm)
                {
                    // Collects only mails that are read and either have no gifts or have already
                    // been claimed; the request is sent even when this list is empty.
                    List<long> nowID = new List<long>();

                    for (int i = 0; i < m_pcMailList.Count; i++)
                    {
                        //判断是否读
                        if (m_pcMailList[i].tReadSec > 0)
                        {
                            //判断是否有没领的附件
                            if (m_pcMailList[i].stGifts.Count <= 0 || m_pcMailList[i].tReceiveSec != 0)
                            {
                                //加入删除列表
                                nowID.Add(m_pcMailList[i].iMailId);
                            }
                        }
                    }
                    Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMailOp(EMailOp.eMailOpDelete, nowID);
                }
            });
        }

        private void OnClick_GetAllBtn()
        {
            //查找所有能领取的邮件
            List<long> nowID = new List<long>();
            // Becomes true at the first mail holding an item with INT_Effect 2 or less; later
            // mails are then still collected but not scanned, so curMailItem holds that first
            // mail's gifts.
            bool SkinState = false;

            for (int i = 0; i < m_pcMailList.Count; i++)
            {
                if (m_pcMailList[i].stGifts.Count > 0 && m_pcMailList[i].tReceiveSec == 0)
                {
                    nowID.Add(m_pcMailList[i].iMailId);

                    //判定是否领到皮肤

                    if (!SkinState)
                    {
                        for (int j = 0; j < m_pcMailList[i].stGifts.Count; j++)
                        {
                            if (int.Parse(Common_MainLogic.ItemInfo[m_pcMailList[i].stGifts[j].iId.ToString()]["INT_Effect"].ToString()) <= 2)
                            {
                                SkinState = true;
                                curMailItem = m_pcMailList[i].stGifts;
                            }
                        }
                    }
                }
            }

            // With nothing claimable a floating tip is shown and no request is sent.
            if (nowID.Count == 0)
            {
                Common.Present.Common_TipsMgr.Instance.ShowFloatTips("当前没有可以领取的附件");
                return;
            }
            //发request
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskMailOp(EMailOp.eMailOpReceive, nowID);
            // After the claim request the collection and backpack data are requested too.
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskCollectionInfo();
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskKnapsackInfo();
        }

        /// <summary>
        /// 当UI界面全隐藏后调用
        /// </summary>
        private void OnDisable()
        {
            CheckRemoveGameEventListener();
            // Closing the panel also closes the detail popup, so the next opening starts at the
            // list.
            m_pcMailInfoPanel.gameObject.SetActive(false);
        }
        #endregion

        #region B-B
        /// <summary>
        /// 检测是否添加事件监听
        /// </summary>
        private void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
                return;
            CGameEvent.AddListener<Boolean>(EGameEvent.eGameEvent_OnClickEscape, OnGamePlazaEvent_OnCilckEscape);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
            Common_GameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailOP, OnGamePlazaEvent_NotifyMailOP);
            m_bIfListenerAdd = true;
        }

        /// <summary>
        /// 检测是否移除事件监听
        /// </summary>
        private void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
                return;
            CGameEvent.RemoveListener<Boolean>(EGameEvent.eGameEvent_OnClickEscape, OnGamePlazaEvent_OnCilckEscape);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailList, OnGamePlazaEvent_NotifyMailList);
            Common_GameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyMailOP, OnGamePlazaEvent_NotifyMailOP);
            m_bIfListenerAdd = false;
        }

        /// <summary>
        /// 处理event
        /// 请求对应操作邮件
        /// </summary>
        /// <param name="cData"></param>
        private void OnGamePlazaEvent_NotifyMailOP(CGameEventDataBase cData)
        {
            // The event payload must be a CGameEventData of EMailOp; operations other than delete
            // and receive, such as read, are ignored here.
            EMailOp op = ((CGameEventData<EMailOp>)cData).value;
            switch (op)
            {
                case EMailOp.eMailOpDelete:
                    //删除成功，关闭详情
                    m_pcMailInfoPanel.gameObject.SetActive(false);
                    break;
                case EMailOp.eMailOpReceive:
                    bool bIfSkin = false;

                    if (curMailItem != null)
                    {
                        for (int i = 0; i < curMailItem.Count; i++)
                        {
                            // An item with INT_Effect of 2 or less among the remembered gifts
                            // triggers the prompt to visit the backpack.
                            if (int.Parse(Common_MainLogic.ItemInfo[curMailItem[i].iId.ToString()]["INT_Effect"].ToString()) <= 2)
                            {
                                bIfSkin = true;
                            }
                        }
                    }

                    if (bIfSkin)
                    {
                        Common.Present.Common_TipsMgr.Instance.ShowMsgBox("提示", "已领取道具，是否去背包看看？", Common.Present.EMsgBoxStyle.eMsgBoxStyle_TwoBtn, (bool bIfConfirm) =>
                        {
                            if (bIfConfirm)
                            {
                                // Opens the backpack and then closes this panel through
                                // OnClick_BackBtn.
                                GamePlaza_Function.OpenPackPanel();
                                OnClick_BackBtn();
                            }
                        });
                    }

                    //领取成功,关闭附件栏
                    m_pcMailInfoAwards.gameObject.SetActive(false);
                    curMailItem = null;
                    break;
            }
        }

        /// <summary>
        /// 处理event
        /// 更新邮件列表
        /// </summary>
        /// <param name="cData"></param>
        private void OnGamePlazaEvent_NotifyMailList(CGameEventDataBase cData)
        {
            // The whole list is rebuilt from the logic's current MailList on every notification.
            initMailList();
        }

        /// <summary>
        /// 处理event
        /// 返回上一个页面

        /// </summary>
        /// <param name="IfEscapeAPP"></param>
        private void OnGamePlazaEvent_OnCilckEscape(Boolean IfEscapeAPP)
        {
            // Only an escape that is not leaving the app closes this panel.
            if (!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }
        }
        #endregion
    }
}
