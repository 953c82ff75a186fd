/*
 * Lists the user's friend-room match records. On enable it registers event handlers and asks the
 * game logic for the record list, and the reply event rebuilds the scroll content in a coroutine.
 * A record that shares a room password with the record after it in the list is folded into the
 * same card. Each card holds one row per match and a running total score. Each row's button asks
 * for a replay of that match, but only when the room check passes. The escape event closes the
 * panel, and the review-info event switches the user state.
 */
using Common.Logic;
using Common.Present;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GamePlaza.Logic;

namespace GamePlaza.Present
{
    public class GamePlaza_ZhanjiPanel : Common_UIWindowBase
    {
        Transform m_ZhanjiScrollContent = null;
        Transform m_TipTra = null;
        Transform m_NoZhanJiRecord = null;
        Image m_TipImage = null;

        /// <summary>
        /// Rotation applied on each CheckSignRotate call: -5 degrees about z.
        /// </summary>
        Vector3 m_sRotation = new Vector3();
        List<FriendZhanJi> m_pcFriendZhanJiList = null; 
        /// <summary>
        /// Card template under the scroll content; every new card is instantiated from it.
        /// </summary>
        GameObject pcFriendPlayZhanJI;

        /// <summary>
        /// Stops the event handlers from being registered or removed twice across repeated
        /// enable/disable cycles.
        /// </summary>
        bool m_bIfListenerAdd;
        bool m_bIfShowTip;

        // Use this for initialization
        void Awake()
        {
            m_sRotation.x = 0.0f;
            m_sRotation.y = 0.0f;
            m_sRotation.z = -5.0f;
            m_ZhanjiScrollContent = transform.Find("TransparentBg/ZhanjiView/ZhanjiScroll/Mask/Content");
            m_TipTra = transform.Find("TransparentBg/ZhanjiView/Tip");
            m_NoZhanJiRecord = transform.Find("TransparentBg/NoZhanJiRecord");

            pcFriendPlayZhanJI = m_ZhanjiScrollContent.Find("FriendPlayZhanJI").gameObject;

            m_bIfListenerAdd = false;
            m_bIfShowTip = true;

            m_pcFriendZhanJiList = new List<FriendZhanJi>();
      
            transform.Find("TransparentBg/ExitBtn").GetComponent<Button>().onClick.AddListener(this.OnClick_BackBtn);
        }

        private void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }

        /// <summary>
        /// Turns m_TipImage by m_sRotation on each call, and does nothing while the image is null.
        /// </summary>
        void CheckSignRotate()
        {
            if (null == m_TipImage)
            {
                return;
            }

            m_TipImage.transform.Rotate(m_sRotation);
        }

        void OnEnable()
        {
            CheckAddGameEventListener();

            // The list is requested on every enable, so each opening rebuilds from a fresh reply.
            Common_MainLogic.GamePlazaInstance.OnUIAsk_AskFriendsRoomRecordList(EGameKindID.eGameKindID_TotalMJ, 0, 500);   //  申请展示某类游戏的战绩列表  0表示麻将的所有游戏战绩   500表示显示记录数目
        }

        void OnDisable()
        {
            CheckRemoveGameEventListener();
        }

        void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd)
            {
                return;
            }

            CGameEvent.AddListener<List<FriendZhanJi>>((int)EGamePlazaEvent.eGamePlazaEvent_AskFriendsRecord, OnFriendPlayEvent_AskFriendsRecord);
            CGameEvent.AddListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyReviewInfo, OnFriendPlayEvent_NotifyReviewInfo);

            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);

            m_bIfListenerAdd = true;
        }

        void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd)
            {
                return;
            }
            CGameEvent.RemoveListener<List<FriendZhanJi>>((int)EGamePlazaEvent.eGamePlazaEvent_AskFriendsRecord, OnFriendPlayEvent_AskFriendsRecord);
            CGameEvent.RemoveListener((int)EGamePlazaEvent.eGamePlazaEvent_NotifyReviewInfo, OnFriendPlayEvent_NotifyReviewInfo);

            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);

            m_bIfListenerAdd = false;
        }

        /// <summary>
        /// An escape that is not an app exit closes this panel.
        /// </summary>
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (!IfEscapeAPP)
            {
                OnClick_BackBtn();
            }
        }


        #region -- 收到游戏消息 --

        void OnFriendPlayEvent_NotifyReviewInfo()
        {
            // Only changes the user's state; the panel itself does not react.
            Common_MainLogic.SelfUser.GameUserState = EUserState.eUserState_CompetitionReview;
        }

        //收到好友战绩
        void OnFriendPlayEvent_AskFriendsRecord(List<FriendZhanJi> pcFriendZhanJiList)
        {
            // Any reply hides the tip, including an empty list.
            m_bIfShowTip = false;
            m_TipTra.gameObject.SetActive(false);

            // An empty list shows the no-record node and returns before the coroutine starts, so
            // the content is not rebuilt.
            if (pcFriendZhanJiList.Count == 0)
            {
                m_NoZhanJiRecord.gameObject.SetActive(true);
                return;
            }
            else
            {
                m_NoZhanJiRecord.gameObject.SetActive(false);
            }

            // Cards are built in a coroutine, so their creation is spread over several steps.
            StartCoroutine(RefurbishFriendZhanList(pcFriendZhanJiList));
        }

        /// <summary>
        /// Walks the records from last to first. The first record visited, and any record whose
        /// room password differs from the one visited just before it, starts a new card; a matching
        /// record adds a row to the current card. For example, passwords [A, B, B] give card B with
        /// rows 1 and 2, then card A, so count is 2 and the content height is 354.
        /// </summary>
        IEnumerator RefurbishFriendZhanList(List<FriendZhanJi> pcFriendZhanJiList)
        {
            List<GameObject> chidren = new List<GameObject>();
            // Starts at index 1, keeping the content's first child; every later child is collected
            // for removal.
            for (int i = 1; i < m_ZhanjiScrollContent.childCount; i++)
            {
                chidren.Add(m_ZhanjiScrollContent.GetChild(i).gameObject);
            }

            // Destroyed after collection; Unity's Destroy takes effect at the end of the frame.
            for (int i = 0; i < chidren.Count; i++)
            {
                GameObject.Destroy(chidren[i]);
            }

            // count is the number of cards and sets the content height; areaPlayCount counts extra
            // rows on the current card and resets with each new card.
            int count = 0;
            int areaPlayCount = 0;
            GameObject pcFriendPlayZhanJIItem = null;

            for (int i = pcFriendZhanJiList.Count - 1; i >= 0; i--)
            {
                FriendZhanJi pcFriendZhanJi = pcFriendZhanJiList[i];

                DateTime t = UTC.ConvertIntDatetime(pcFriendZhanJiList[i].un32UserBattleTime);

                //当前比赛包含前一场比赛的同一房间           
                if (i < pcFriendZhanJiList.Count - 1 && pcFriendZhanJi.n32GameRoomPwd == pcFriendZhanJiList[i + 1].n32GameRoomPwd)
                {
                    // The grouping branch needs i < Count - 1, so an earlier iteration has already
                    // set pcFriendPlayZhanJIItem. The card's first row is cloned with its current
                    // texts, and Find by name keeps matching that first row because Unity gives
                    // copies a (Clone) suffix.
                    GameObject Clone = GameObject.Instantiate(pcFriendPlayZhanJIItem.transform.Find("ZhanjiList/Viewport/Content/ZhanjiList/").gameObject);
                    Clone.transform.SetParent(pcFriendPlayZhanJIItem.transform.Find("ZhanjiList/Viewport/Content/"));

                    Clone.transform.localScale = Vector3.one;
                    Clone.transform.localPosition = Vector3.zero;

                    // Pre-increment plus one, so the first extra row shows 2 and the next shows 3,
                    // since the card's first row is 1.
                    Clone.transform.Find("xuhao/Num").GetComponent<Text>().text = (++areaPlayCount + 1).ToString();
                    // Time parts are joined without zero padding, so 9:05:03 shows as 9:5:3.
                    Clone.transform.Find("time/Num").GetComponent<Text>().text = t.Hour + ":" + t.Minute + ":" + t.Second;

                    Clone.transform.Find("defen/Num").GetComponent<Text>().text = pcFriendZhanJi.n32ScoreChanged.ToString();
                    // Negative scores get one colour and zero or positive scores another; the card
                    // total below follows the same rule.
                    if (pcFriendZhanJi.n32ScoreChanged < 0)
                    {
                        Clone.transform.Find("defen/Num").GetComponent<Text>().color = new Color(48.0f / 255, 148.0f / 255, 67.0f / 255);
                    }
                    else
                    {
                        Clone.transform.Find("defen/Num").GetComponent<Text>().color = new Color(214.0f / 255, 45.0f / 255, 28.0f / 255);
                    }

                    // Widens the row container by 265 for each extra row and sets its height to 0.
                    pcFriendPlayZhanJIItem.transform.Find("ZhanjiList/Viewport/Content/").GetComponent<RectTransform>().sizeDelta =
                        new Vector2(pcFriendPlayZhanJIItem.transform.Find("ZhanjiList/Viewport/Content/").GetComponent<RectTransform>().sizeDelta.x + 265, 0);

                    // Running card total: parses the displayed total and adds this match's score
                    // change, so that text must stay a plain integer.
                    pcFriendPlayZhanJIItem.transform.Find("Fenshu/FenTXT").GetComponent<Text>().text = ((int.Parse(pcFriendPlayZhanJIItem.transform.Find("Fenshu/FenTXT").GetComponent<Text>().text) + pcFriendZhanJi.n32ScoreChanged)).ToString();

                    if (int.Parse(pcFriendPlayZhanJIItem.transform.Find("Fenshu/FenTXT").GetComponent<Text>().text) < 0)
                    {
                        pcFriendPlayZhanJIItem.transform.Find("Fenshu/FenTXT").GetComponent<Text>().color = new Color(48.0f / 255, 148.0f / 255, 67.0f / 255);
                    }
                    else
                    {
                        pcFriendPlayZhanJIItem.transform.Find("Fenshu/FenTXT").GetComponent<Text>().color = new Color(214.0f / 255, 45.0f / 255, 28.0f / 255);
                    }

                    // Listeners added with AddListener are not copied by Instantiate, so each
                    // clone gets its own. pcFriendZhanJi is declared inside the loop, so each
                    // lambda keeps its own record.
                    Clone.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        OnClick_ReviewBtn(pcFriendZhanJi);
                    });
                }
                else
                {
                    // A new card is made from the template and parented under the scroll content.
                    pcFriendPlayZhanJIItem = GameObject.Instantiate(pcFriendPlayZhanJI);
                    pcFriendPlayZhanJIItem.transform.SetParent(m_ZhanjiScrollContent);
                    pcFriendPlayZhanJIItem.transform.localScale = Vector3.one;
                    pcFriendPlayZhanJIItem.transform.localPosition = Vector3.zero;

                    Text beginTime = pcFriendPlayZhanJIItem.transform.Find("KaijuTimeText").GetComponent<Text>();
                    Text roomNumText = pcFriendPlayZhanJIItem.transform.Find("FangjianhaoText").GetComponent<Text>();
                    // The room password is padded to six digits; for example, 1234 becomes 001234.
                    string roomNum = string.Format("{0:D6}", pcFriendZhanJiList[i].n32GameRoomPwd);
                    roomNumText.text = "房间号：<color=#e15d23>" + roomNum + "</color>";
                    // The card shows year-month-day here, while the clock time goes on the child
                    // TimeText.
                    beginTime.text = t.Year + "-" + t.Month + "-" + t.Day;
                    beginTime.transform.Find("TimeText").GetComponent<Text>().text = t.Hour + ":" + t.Minute + ":" + t.Second;
                    pcFriendPlayZhanJIItem.transform.Find("GameText/Text").GetComponent<Text>().text = Common_Function.GetGameCNName((EGameKindID)pcFriendZhanJiList[i].un32UserGameKindID, (int)pcFriendZhanJiList[i].un32UserPlayWayID);
                    pcFriendPlayZhanJIItem.SetActive(true);

                    // The first row is always numbered 1, and its score also seeds the card's
                    // total text.
                    pcFriendPlayZhanJIItem.transform.Find("ZhanjiList/Viewport/Content/ZhanjiList/xuhao/Num").GetComponent<Text>().text = 1.ToString();
                    pcFriendPlayZhanJIItem.transform.Find("ZhanjiList/Viewport/Content/ZhanjiList/defen/Num").GetComponent<Text>().text = pcFriendPlayZhanJIItem.transform.Find("Fenshu/FenTXT").GetComponent<Text>().text = pcFriendZhanJi.n32ScoreChanged.ToString();

                    if (pcFriendZhanJi.n32ScoreChanged < 0)
                    {
                        pcFriendPlayZhanJIItem.transform.Find("ZhanjiList/Viewport/Content/ZhanjiList/defen/Num").GetComponent<Text>().color = pcFriendPlayZhanJIItem.transform.Find("Fenshu/FenTXT").GetComponent<Text>().color = new Color(48.0f / 255, 148.0f / 255, 67.0f / 255);
                    }
                    else
                    {
                        pcFriendPlayZhanJIItem.transform.Find("ZhanjiList/Viewport/Content/ZhanjiList/defen/Num").GetComponent<Text>().color = pcFriendPlayZhanJIItem.transform.Find("Fenshu/FenTXT").GetComponent<Text>().color = new Color(214.0f / 255, 45.0f / 255, 28.0f / 255);
                    }

                    pcFriendPlayZhanJIItem.transform.Find("ZhanjiList/Viewport/Content/ZhanjiList/time/Num").GetComponent<Text>().text = t.Hour + ":" + t.Minute + ":" + t.Second;

                    // The first row's button opens a replay of the record that created the card.
                    pcFriendPlayZhanJIItem.transform.Find("ZhanjiList/Viewport/Content/ZhanjiList/").GetComponent<Button>().onClick.AddListener(() =>
                    {
                        OnClick_ReviewBtn(pcFriendZhanJi);
                    });

                    count++;
                    areaPlayCount = 0;
                    // Waits one physics step after each new card, but not after added rows.
                    yield return new WaitForFixedUpdate();
                }
            }

            // Content height is 177 per card and is set after all cards are built; for example, 3
            // cards give 531.
            m_ZhanjiScrollContent.GetComponent<RectTransform>().sizeDelta = new Vector2(0f, count * 177);
        }

        #endregion

        #region -- 按钮点击 --

        /// <summary>
        /// The click sound always plays; the replay request, carrying the record's room id, round
        /// id and game kind, is sent only when CheckUserInGameRoom returns true.
        /// </summary>
        private void OnClick_ReviewBtn(FriendZhanJi pcFriendZhanJi)
        {
            Common_AudioMgr.Instance.PlayClipByGame("GamePlaza", "sound_click");

            if (GamePlaza_Function.CheckUserInGameRoom())
            {
                Common_MainLogic.GamePlazaInstance.OnUIAsk_eMsgToCS_FriendReviewMgr(pcFriendZhanJi.un32GameRoomID,
                    pcFriendZhanJi.un64GameRoundID, pcFriendZhanJi.un32UserGameKindID);
            }
        }

        #endregion
    }
}
