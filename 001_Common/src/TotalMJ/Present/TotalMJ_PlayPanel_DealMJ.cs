/*
 * Part of the play panel that reacts to tiles being dealt and to changes in the local user's
 * state. Depending on the play-way ID, product and room state, the deal handler flashes a short
 * banner, moves the focus marker to the acting seat, or warns the local player who still holds
 * tiles of their que suit. The state handler resets seats and UI once the local user returns to
 * matching. QianSi and HouSi show a text object for one second and then hide it again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Common.Logic;
using Common.Present;
using TotalMJ.Logic;
using System;
using DG.Tweening;
using Spine.Unity;
using System.Collections.Generic;
using Framework;

namespace TotalMJ.Present
{
    /// <summary>
    /// 游戏界面
    /// </summary>
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {
        bool isShow = true;
        bool isChatShow = true;

        private void OnMJEvent_DealMJPaiList(uint un32GameSeatID, List<MJInfo_TotalMJ> pcMJList)
        {
            // Play way 3 only: discard piles are counted through fixed scene paths, and each
            // GameObject.Find must succeed or reading .transform throws.
            if (CurGameRoom.GameKindRule.n32GamePlayWayID == 3)
            {
                Transform g1 = GameObject.Find("MainWorld/GameSeat1/OutMJList").transform;
                Transform g2 = GameObject.Find("MainWorld/GameSeat2/OutMJList").transform;
                Transform g3 = GameObject.Find("MainWorld/GameSeat3/OutMJList").transform;
                Transform g4 = GameObject.Find("MainWorld/GameSeat4/OutMJList").transform;

                if (g1.childCount + g2.childCount + g3.childCount + g4.childCount == 4)  //当出牌数量为4 表明前四圈已经完成
                {
                    Transform QianSiHouSi = this.transform.Find("QianSiHouSiText");
                    StartCoroutine(QianSi(QianSiHouSi));
                }
                //后四圈已经开始
                if (TableMJCount == 4)
                {
                    Transform QianSiHouSi = this.transform.Find("QianSiHouSiText");
                    StartCoroutine(HouSi(QianSiHouSi));
                }
            }

            if (Framework_Entry.ProductID == EProductID.eProductID_HuaiHuaMJ)
            {
                // Only for HuaiHuaMJ, and never while the room is in the dealing state, so the
                // focus marker does not move while opening hands are dealt.
                if (CurGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_DealingCards)
                {
                    ChangeFocusPointer(un32GameSeatID);
                }
            }

            // Converts the server seat ID into this client's relative position, which the check
            // below compares with 1 before reading the local seat's tiles.
            uint un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, un32GameSeatID);

            if (EGameRoomState_TotalMJ.eGameRoomState_Playing == CurGameRoom.CurGameRoomState)
            {
                if (CurGameRoom.GamePlayWayID == 1 || CurGameRoom.GamePlayWayID == 2)
                {
                    if (un32RelativeGameSeatID == 1)
                    {
                        int Num = 0;
                        for (int a = 0; a < pcSelfGameSeat.EnableMJList.Count; a++)
                        {
                            // The suit is taken from the tens of the real card ID: 23 gives
                            // floor(2.3) * 10 = 20, which matches when (int)QuePaiCate is 20.
                            if (Math.Floor(pcSelfGameSeat.EnableMJList[a].bRealCardID / 10.0f) * 10 == (int)pcSelfGameSeat.QuePaiCate)
                            {
                                Num++;
                            }
                        }

                        if (Num > 0)
                        {
                            // No warning is shown once the local player has already hu'd.
                            if (SelfGameSeat != null && SelfGameSeat.IfHuPai == false)
                            {
                                transform.Find("QuepaiTips").gameObject.SetActive(true);
                                StartCoroutine(UIActiveFalse(transform.Find("QuepaiTips"), false, 2));
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Acts only when the local user is matching. It clears the GameUser of all four room
        /// seats, empties GameSeatList, resets the UI and destroys any round-end panel. Other
        /// states change nothing.
        /// </summary>
        private void OnGameEvent_GameUserStateChange()
        {
            if (SelfGameUser.GameUserState == EUserState.eUserState_Matching)
            {
                if (CurGameRoom != null)
                {
                    for (int a = 0; a < 4; a++)
                    {
                        TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID((uint)(a + 1));
                        if (null != pcGameSeat)
                        {
                            pcGameSeat.GameUser = null;
                        }
                    }
                }

                GameSeatList.Clear();

                ResetUIElement();
                CheckHandleWaitQuickBeginGamePanel();
                if (null != m_pcGameRoundEndPanel)
                {
                    GameObject.Destroy(m_pcGameRoundEndPanel.gameObject);
                    // Cleared after destroying so a later call skips the destroy.
                    m_pcGameRoundEndPanel = null;
                }
            }
        }

        /// <summary>
        /// 改变焦点
        /// </summary>
        /// <param name="un32GameSeatID"></param>
        void ChangeFocusPointer(uint un32GameSeatID)
        {
            uint un32RelativeGameSeatID = 0;
            // Does nothing before a room exists.
            if (CurGameRoom == null)
                return;
            un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, un32GameSeatID);
            // Relative seats 1 to 4 are all visited, and TotalMJ_GameSeatTraDic must contain each
            // key or the indexer throws. The focused seat gets (true, false) and every other seat
            // gets (false, true).
            for (uint i = 1; i <= 4; i++)
            {
                TotalMJ_GameSeatTra item = TotalMJ_GameSeatTraDic[i];
                if (i == un32RelativeGameSeatID)
                {
                    item.ShowPlayerNaneOrFenShu(true, false);
                }
                else
                {
                    item.ShowPlayerNaneOrFenShu(false, true);
                }
            }
        }

        /// <summary>
        /// Both banners share the single QianSiHouSiText object, so if one starts while the other
        /// runs, the earlier coroutine hides the text when its second ends.
        /// </summary>
        IEnumerator QianSi(Transform QianSiHouSi)
        {
            QianSiHouSi.gameObject.SetActive(true);
            QianSiHouSi.GetComponent<Text>().text = "前四已结束！！！";
            yield return new WaitForSeconds(1f);
            QianSiHouSi.gameObject.SetActive(false);
        }
        IEnumerator HouSi(Transform QianSiHouSi)
        {
            QianSiHouSi.gameObject.SetActive(true);
            QianSiHouSi.GetComponent<Text>().text = "后四已开始！！！";
            yield return new WaitForSeconds(1f);
            QianSiHouSi.gameObject.SetActive(false);
        }
    }
}
