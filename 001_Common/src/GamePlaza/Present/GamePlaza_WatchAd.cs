/*
 * Drives a three-slot "watch an ad for a reward" window. On enable it draws the slots from the ad
 * state cached in GamePlaza_MainLogic, sends a watch-ad request, and subscribes to the escape and
 * ad-finished events, which OnDisable removes. initUI reads today's watch count and a remaining
 * wait in seconds. It then masks finished and locked slots, starts at most one countdown coroutine
 * for the next slot, and binds that slot's button to a new watch-ad request. Each ad-finished
 * event re-runs initUI, so the window follows the server-side count without being reopened.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using LitJson;
using Common.Logic;
using Common.Present;
using GamePlaza.Logic;
using Framework;
namespace GamePlaza.Present
{
    class GamePlaza_WatchAd : Common_UIWindowBase
    {
        /// <summary>
        /// Backing store for WatchAdJsondata; initUI takes its data from
        /// GamePlaza_MainLogic.Instance.WatchAdJsonData, not from here.
        /// </summary>
        JsonData m_pcWatchAdJsondata;
        /// <summary>
        /// Handle of the running slot countdown, kept so initUI can stop it before starting
        /// another.
        /// </summary>
        Coroutine m_cwatchAdDjs;
        /// <summary>
        /// Cleared on every enable and set whenever initUI starts a countdown.
        /// </summary>
        bool m_bIfWatchadDJS;
        public JsonData WatchAdJsondata {
          	get{
              return m_pcWatchAdJsondata;
            }
          	set{
              m_pcWatchAdJsondata=value;  
            }
        }
        /// <summary>
        /// Awake runs once per object, so the exit button gets one listener however often the
        /// window is shown again.
        /// </summary>
        void Awake()
        {
            transform.Find("TransparentBg/ExitBtn").GetComponent<Button>().onClick.AddListener(OnClick_BackBtn);
        }
        private void OnEnable()
        {
            // Reset before initUI, which sets it again if a countdown is started.
            m_bIfWatchadDJS = false;
            // Draws from the cached state first; the request on the next line triggers a later
            // redraw through the ad-finished event.
            initUI();
            Common_MainLogic.PostToHttp_WatchAD("gameplaza");
            CGameFramework_Function.ToScaleView(this.transform);
            // Each AddListener here pairs with a RemoveListener in OnDisable, so listeners don't
            // pile up across repeated show and hide cycles.
            CGameEvent.AddListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            Common_GameEvent.AddListener((int)EGameEventDefine.eGameEventDefine_WatchADisOk, OnGamePlazaEvent_WatchADisOk);
        }
        /// <summary>
        /// Runs on the ad-finished event and redraws the whole window from the current cached
        /// state.
        /// </summary>
        void OnGamePlazaEvent_WatchADisOk(CGameEventDataBase cData) {
            initUI();
        }
        /// <summary>
        /// Guards each indexer step, because the code treats a missing key or a non-object node as
        /// "data not ready" rather than as an error.
        /// </summary>
        private static bool HasKey(JsonData jd, string key) {
            return jd != null && jd.IsObject && ((IDictionary)jd).Contains(key);
        }
        private void initUI() {
            JsonData m_jsonData_get = GamePlaza_MainLogic.Instance.WatchAdJsonData;
            // Requires data.GoldNums with non-null one, two and three entries; when this fails,
            // initUI leaves the window exactly as it was.
            if (HasKey(m_jsonData_get, "data") && HasKey(m_jsonData_get["data"], "GoldNums")
                && HasKey(m_jsonData_get["data"]["GoldNums"], "one") && HasKey(m_jsonData_get["data"]["GoldNums"], "two") && HasKey(m_jsonData_get["data"]["GoldNums"], "three")
                && m_jsonData_get["data"]["GoldNums"]["one"] != null && m_jsonData_get["data"]["GoldNums"]["two"] != null && m_jsonData_get["data"]["GoldNums"]["three"] != null)
            {
                string todayWatchs = m_jsonData_get["data"]["TodayWatch"].ToString();
                string lastTimeWatchs = m_jsonData_get["data"]["lasttime"].ToString();
                string one = m_jsonData_get["data"]["GoldNums"]["one"].ToString();
                string two = m_jsonData_get["data"]["GoldNums"]["two"].ToString();
                string three = m_jsonData_get["data"]["GoldNums"]["three"].ToString();
                // With all three ads watched, the reward marker and its signed tag are shown. The
                // entry is moved to the end of its parent's children, which draws it above its
                // siblings.
                if (todayWatchs == "3")
                {
                    transform.Find("TransparentBg/Image/Layout/watchAdGotGold/Icon").gameObject.SetActive(true);
                    transform.Find("TransparentBg/Image/Layout/watchAdGotGold/Signed").gameObject.SetActive(true);
                    transform.Find("TransparentBg/Image/Layout/watchAdGotGold").SetAsLastSibling();
                }
                // Block1 stands for the whole slot layout; if it is missing, the window closes
                // itself instead of drawing.
                if (transform.Find("TransparentBg/Block1") != null)
                {
                    // The three reward amounts from GoldNums go onto the three slots in order,
                    // each followed by the unit character.
                    transform.Find("TransparentBg/Block1/BackGround/Text").GetComponent<Text>().text = one + "豆";
                    transform.Find("TransparentBg/Block2/BackGround/Text").GetComponent<Text>().text = two + "豆";
                    transform.Find("TransparentBg/Block3/BackGround/Text").GetComponent<Text>().text = three + "豆";
                    // int.Parse throws a FormatException if either value isn't a plain integer,
                    // which ends initUI at this point.
                    int lastTimeWatch=int.Parse(lastTimeWatchs);
                    int TodayWatch = int.Parse(todayWatchs);
                    // TodayWatch picks the layout. Slots below it are masked with the
                    // come-back-tomorrow text. The slot at index TodayWatch+1 is open or counting
                    // down. Slots beyond that are masked with the watch-the-previous-one text.
                    switch (TodayWatch)
                    {
                        // Nothing watched yet: slot 1 keeps whatever mask state it already has
                        // while slots 2 and 3 are locked.
                        case 0:
                       transform.Find("TransparentBg/Block2/MongBan/Text").GetComponent<Text>().text = "先看前一个";
                       transform.Find("TransparentBg/Block2/MongBan/Text").gameObject.SetActive(true);
                       transform.Find("TransparentBg/Block2/MongBan/").gameObject.SetActive(true);
                       transform.Find("TransparentBg/Block3/MongBan/Text").GetComponent<Text>().text = "先看前一个";
                          transform.Find("TransparentBg/Block3/MongBan/").gameObject.SetActive(true);
                          transform.Find("TransparentBg/Block3/MongBan/Text").gameObject.SetActive(true);
                            break;
                        case 1:
                            transform.Find("TransparentBg/Block1/MongBan/Text").GetComponent<Text>().text = "请明日再来";
                            transform.Find("TransparentBg/Block1/MongBan/Text").gameObject.SetActive(true);
                            transform.Find("TransparentBg/Block1/MongBan/").gameObject.SetActive(true);
                            // A positive lasttime means the next slot must wait; for example, 90
                            // draws a 1:30 clock on slot 2 and keeps its mask up until the
                            // coroutine removes it.
                            if (lastTimeWatch > 0)
                            {
                                if (m_cwatchAdDjs != null) {
                                    StopCoroutine(m_cwatchAdDjs);
                                }
                                
                                // The third argument is the slot number that CountDown uses to
                                // find the mask to hide at zero.
                                m_cwatchAdDjs = StartCoroutine(CountDown(lastTimeWatch, transform.Find("TransparentBg/Block2/MongBan/Clock/Text").GetComponent<Text>(), "2"));
                                transform.Find("TransparentBg/Block2/MongBan/").gameObject.SetActive(true);
                                transform.Find("TransparentBg/Block2/MongBan/Clock").gameObject.SetActive(true);
                                transform.Find("TransparentBg/Block2/MongBan/Text").gameObject.SetActive(false);
                                m_bIfWatchadDJS = true;
                            }
                            else {
                                // No wait left, so slot 2's mask and clock are hidden and the slot
                                // can be pressed.
                                transform.Find("TransparentBg/Block2/MongBan/").gameObject.SetActive(false);
                                transform.Find("TransparentBg/Block2/MongBan/Clock").gameObject.SetActive(false);
                            }
                            transform.Find("TransparentBg/Block3/MongBan/Text").GetComponent<Text>().text = "先看前一个";
                            transform.Find("TransparentBg/Block3/MongBan/Text").gameObject.SetActive(true);
                            transform.Find("TransparentBg/Block3/MongBan/").gameObject.SetActive(true);
                            break;
                        case 2:
                            transform.Find("TransparentBg/Block1/MongBan/Text").GetComponent<Text>().text = "请明日再来";
                            transform.Find("TransparentBg/Block1/MongBan/").gameObject.SetActive(true);
                            transform.Find("TransparentBg/Block1/MongBan/Text").gameObject.SetActive(true);
                            transform.Find("TransparentBg/Block2/MongBan/Text").GetComponent<Text>().text = "请明日再来";
                            transform.Find("TransparentBg/Block2/MongBan/").gameObject.SetActive(true);
                            transform.Find("TransparentBg/Block2/MongBan/Text").gameObject.SetActive(true);
                            // Same wait logic as case 1, applied to slot 3.
                            if (lastTimeWatch > 0)
                            {
                                if (m_cwatchAdDjs != null)
                                {
                                    StopCoroutine(m_cwatchAdDjs);
                                }
                                m_cwatchAdDjs=StartCoroutine(CountDown(lastTimeWatch, transform.Find("TransparentBg/Block3/MongBan/Clock/Text").GetComponent<Text>(), "3"));
                                transform.Find("TransparentBg/Block3/MongBan/").gameObject.SetActive(true);
                                transform.Find("TransparentBg/Block3/MongBan/Clock").gameObject.SetActive(true);
                                transform.Find("TransparentBg/Block3/MongBan/Text").gameObject.SetActive(false);
                                m_bIfWatchadDJS = true;
                            }
                            else
                            {
                                transform.Find("TransparentBg/Block3/MongBan/").gameObject.SetActive(false);
                                transform.Find("TransparentBg/Block3/MongBan/Clock").gameObject.SetActive(false);
                            }
                            break;
                        case 3:
                            transform.Find("TransparentBg/Block1/MongBan/Text").GetComponent<Text>().text = "请明日再来";
                            transform.Find("TransparentBg/Block1/MongBan/Text").gameObject.SetActive(true);
                            transform.Find("TransparentBg/Block1/MongBan/").gameObject.SetActive(true);
                            transform.Find("TransparentBg/Block2/MongBan/Text").GetComponent<Text>().text = "请明日再来";
                            transform.Find("TransparentBg/Block2/MongBan/Text").gameObject.SetActive(true);
                            transform.Find("TransparentBg/Block2/MongBan/").gameObject.SetActive(true);
                            transform.Find("TransparentBg/Block3/MongBan/Text").GetComponent<Text>().text = "请明日再来";
                            transform.Find("TransparentBg/Block3/MongBan/Text").gameObject.SetActive(true);
                            transform.Find("TransparentBg/Block3/MongBan/").gameObject.SetActive(true);
                            break;
                        default:
                            // An out-of-range count closes the window, but execution still
                            // continues to the button wiring below.
                            OnClick_BackBtn();
                            break;
                    }
                    // Index of the next slot to watch; a count of 1, for example, wires Block2's
                    // background button.
                    TodayWatch = int.Parse(todayWatchs) + 1;
                    string blockIndex = TodayWatch.ToString();
                    // The null check skips the wiring when no block with that number is found.
                    if (transform.Find("TransparentBg/Block" + blockIndex + "/BackGround") != null)
                    {
                        Button backGround = transform.Find("TransparentBg/Block" + blockIndex + "/BackGround").GetComponent<Button>();
                        // initUI runs again on every ad-finished event, so earlier listeners are
                        // cleared to keep one request per click.
                        backGround.onClick.RemoveAllListeners();
                        backGround.onClick.AddListener(() => {
                            Common_MainLogic.PostToHttp_WatchAD(null);
                        });
                    }
                }
                else
                {
                    OnClick_BackBtn();
                }
            }
        }

        /// <summary>
        /// Formats seconds for the clock. Hours and minutes are not zero-padded, but seconds are:
        /// 3725 gives "1:2:05", 125 gives "2:05", and 45 gives "45". TimeSpan.Hours drops whole
        /// days, so 90000 seconds shows as "1:0:00".
        /// </summary>
        string sectotime(int duration)
        {
            TimeSpan t = new TimeSpan(0, 0, duration);
            string shit = "";
            if (t.Hours > 0)
            {
                shit = t.Hours.ToString() + ":" + t.Minutes.ToString() + ":" + string.Format("{0:D2}", t.Seconds);
            }
            if (t.Hours == 0 && t.Minutes > 0)
            {
                shit = t.Minutes.ToString() + ":" + string.Format("{0:D2}", t.Seconds);
            }
            if (t.Hours == 0 && t.Minutes == 0)
            {
                shit = t.Seconds.ToString();
            }
            return shit;
        }

        /// <summary>
        /// Updates the label once per second. For TotalTime 3 it shows 3, 2 and 1. After the third
        /// wait the value reaches 0 and the slot's mask and clock are hidden. One more pass shows
        /// "0" on the hidden label, waits, and ends at -1.
        /// </summary>
        private IEnumerator CountDown(int TotalTime, Text text, string num) {
            while (TotalTime >= 0)
            {
                text.text = sectotime(TotalTime);
                yield return new WaitForSeconds(1.0f);
                // The hide happens only on the step that lands exactly on zero.
                if (--TotalTime == 0) {
                    transform.Find("TransparentBg/Block" + num + "/MongBan/").gameObject.SetActive(false);
                    transform.Find("TransparentBg/Block" + num + "/MongBan/Clock").gameObject.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Drops both event subscriptions, so events that fire while the window is hidden do not
        /// redraw it.
        /// </summary>
        void OnDisable()
        {
            CGameEvent.RemoveListener<bool>((int)EGamePlazaEvent.eGamePlazaEvent_OnCilckEscape, OnGamePlazaEvent_OnCilckEscape);
            Common_GameEvent.RemoveListener((int)EGameEventDefine.eGameEventDefine_WatchADisOk, OnGamePlazaEvent_WatchADisOk);
        }
        /// <summary>
        /// Closes the window on escape only when the flag is false; a true flag leaves the window
        /// alone here.
        /// </summary>
        void OnGamePlazaEvent_OnCilckEscape(bool IfEscapeAPP)
        {
            if (IfEscapeAPP == false)
                OnClick_BackBtn();
        }
    }
}
