/*
 * Reacts to mahjong game events on the play panel by updating widgets and playing timed effects
 * and voice lines. Most handlers turn the acting server seat ID into a relative seat number with
 * Function_TotalMJ.GetRelativeGameSeatID. They then spawn an effect under the matching
 * "GameSeatFocus_N" child and destroy it after a fixed delay. Effects mostly come from
 * m_pcSpecialEffectDic, and sounds are picked by the player's sex, the product ID and
 * GamePlayWayID. CheckShowTingPaiDetaInfoList stores m_pcDetailHuPaiInfoList, and
 * OnMJGameEvent_GameUserHuPai later rebroadcasts it. The claim handlers also hide m_pcPengPaiPanel
 * and mEatPaiHintPanel once a claim or win has happened.
 */
using System.Collections.Generic;
using Framework;
using Common.Present;
using Common.Logic;
using TotalMJ.Logic;
using UnityEngine;
using UnityEngine.UI;

namespace TotalMJ.Present
{
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {
        /// <summary>
        /// Shows the list of winning-tile details in one of two ways, chosen by product.
        /// ChangShaZhuanZhuanNew keeps the list and wires the jiao button to open a detail panel; a
        /// null or empty list leaves the earlier state untouched. Every other product rebuilds a
        /// horizontal strip of tile cells under m_pcTingDateInfoList, one cell per entry, and hides
        /// the strip when the list is null or empty.
        /// </summary>
        void CheckShowTingPaiDetaInfoList(byte bCadID, List<SMJHuPaiInfo_TotalMJ> pcDetailInfoList)
        {
            if (Framework_Entry.ProductID == EProductID.ChangShaZhuanZhuanNew)
            {
                if (pcDetailInfoList != null && pcDetailInfoList.Count > 0)
                {
                    // The stored list is what the win handler later broadcasts when the own seat
                    // wins.
                    m_pcDetailHuPaiInfoList = pcDetailInfoList;
                    CheckShowTingPaiDetaiInfo(true);
                    m_JiaoPaiBtn.gameObject.SetActive(true);
                    // Clearing listeners first means repeated calls leave exactly one click
                    // handler instead of stacking one per call.
                    m_JiaoPaiBtn.onClick.RemoveAllListeners();
                    // The flag is reset to false on every new list. The delegate reads the field
                    // when the button is clicked, not its value here, so later changes to the flag
                    // are seen.
                    bIsShowJianPaiPanel = false;
                    m_JiaoPaiBtn.onClick.AddListener(delegate
                    {
                        Oncik_JiaoPaiBtn(bIsShowJianPaiPanel, m_pcTingPaiDetailPanel);
                    });
                }
            }
            else if (Framework_Entry.ProductID != EProductID.ChangShaZhuanZhuanNew)
            {
                // pcPos holds the local position of the next cell; only x and y are changed below.
                Vector3 pcPos = Vector3.zero;
                // Children are gathered into a list before destroying. Object.Destroy takes effect
                // at the end of the frame, so childCount stays unchanged during this loop.
                List<GameObject> pcDestroyTingPaiInfoList = new List<GameObject>();
                for (int i = 0; i < m_pcTingDateInfoList.childCount; i++)
                {
                    GameObject pcDestroyTingPaiInfoPanel = m_pcTingDateInfoList.GetChild(i).gameObject;
                    pcDestroyTingPaiInfoList.Add(pcDestroyTingPaiInfoPanel);
                }
                for (int k = 0; k < pcDestroyTingPaiInfoList.Count; k++)
                {
                    Object.Destroy(pcDestroyTingPaiInfoList[k]);
                }
                // The old strip is cleared before the null and empty checks, so a stale strip
                // never stays on screen while the container is hidden.
                if (pcDetailInfoList == null)
                {
                    m_pcTingDateInfoList.gameObject.SetActive(false);
                    return;
                }
                if (pcDetailInfoList.Count <= 0)
                {
                    m_pcTingDateInfoList.gameObject.SetActive(false);
                    return;
                }
                m_pcTingDateInfoList.gameObject.SetActive(true);
                // The strip prefab is loaded from the "TotalMJ" assets and cloned; its root
                // becomes the container for all cells.
                GameObject pcTingPaiInfoList = GameObject.Instantiate((GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TingPaiDetaInfo"));
                pcTingPaiInfoList.transform.SetParent(m_pcTingDateInfoList);
                pcTingPaiInfoList.transform.localScale = Vector3.one;
                pcTingPaiInfoList.transform.localPosition = Vector3.one;
                pcTingPaiInfoList.transform.localRotation = Quaternion.Euler(Vector3.zero);
                // Cells are 80 units apart and centred on the container origin. For 3 entries the
                // first x is -(3-1)*40 = -80, and the loop then places the others at 0 and 80.
                pcPos.x = -(pcDetailInfoList.Count - 1) * 40;
                pcPos.y = 15f;
                // Width grows by 80 per cell plus a 50 margin, with a fixed height of 165. For
                // example, 3 entries give 290 by 165.
                pcTingPaiInfoList.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(pcDetailInfoList.Count * 80 + 50, 165);
                // The prefab's own "MJMG" child serves as the first cell and as the template for
                // the rest. It is filled before cloning, so each clone starts with entry 0's data
                // until its fields are overwritten.
                GameObject pcTarTingPaiInfo = pcTingPaiInfoList.transform.Find("MJMG").gameObject;
                pcTarTingPaiInfo.transform.localPosition = pcPos;
                // The card sprite is looked up in the static sprite table by bRealCardID, so each
                // card ID shown must have an entry there.
                pcTarTingPaiInfo.transform.Find("CaerID").GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[pcDetailInfoList[0].sTarMJPaiInfo.bRealCardID];
                // The label is n32FenShu followed by the "倍" suffix.
                pcTarTingPaiInfo.transform.Find("Text").GetComponent<Text>().text = pcDetailInfoList[0].n32FenShu.ToString() + "倍";
                // The count label shows whatever SurplusMJNun returns for that card ID.
                pcTarTingPaiInfo.transform.Find("Count/Text").GetComponent<Text>().text = SurplusMJNun(pcDetailInfoList[0].sTarMJPaiInfo.bRealCardID).ToString();
                // The loop starts at 1 because entry 0 already filled the template cell.
                for (int j = 1; j < pcDetailInfoList.Count; j++)
                {
                    GameObject pcTingPaiInfoPanel = GameObject.Instantiate(pcTarTingPaiInfo);
                    // SetParent runs before the local scale, rotation and position are set, so
                    // those values are relative to the strip container.
                    pcTingPaiInfoPanel.transform.SetParent(pcTingPaiInfoList.transform);
                    pcTingPaiInfoPanel.transform.localScale = Vector3.one;
                    pcTingPaiInfoPanel.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    // Each further cell sits 80 units to the right of the previous one, matching
                    // the width formula above.
                    pcPos.x = pcPos.x + 80;
                    pcTingPaiInfoPanel.transform.localPosition = pcPos;
                    pcTingPaiInfoPanel.transform.Find("CaerID").GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[pcDetailInfoList[j].sTarMJPaiInfo.bRealCardID];
                    pcTingPaiInfoPanel.transform.Find("Text").GetComponent<Text>().text = pcDetailInfoList[j].n32FenShu.ToString() + "倍";
                    pcTingPaiInfoPanel.transform.Find("Count/Text").GetComponent<Text>().text = SurplusMJNun(pcDetailInfoList[j].sTarMJPaiInfo.bRealCardID).ToString();
                }
            }
        }

        #region 麻将游戏事件响应部分

        /// <summary>
        /// Shows or hides the auto-play (tuoguan) indicator for one seat. The own seat uses the
        /// shared tips panel; any other seat uses its seat transform object.
        /// </summary>
        void OnMJGameEvent_GameSeatTuoGuanChange(TotalMJ_GameSeat pcGameSeat)
        {
            // The own seat is detected by reference comparison with SelfGameSeat, before the null
            // check below.
            if (pcGameSeat == SelfGameSeat)
            {
                if (SelfGameSeat.IfTuoGuan)
                {
                    m_pcTuoGuanTipsPanel.gameObject.SetActive(true);
                }
                else
                {
                    m_pcTuoGuanTipsPanel.gameObject.SetActive(false);
                }
            }
            else
            {
                if (pcGameSeat == null)
                    return;

                // A relative ID of 0 means the seat could not be mapped, so nothing is shown.
                uint un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcGameSeat.GameSeatID);
                if (un32RelativeGameSeatID == 0)
                    return;

                // The relative ID is used directly as the dictionary key, so every non-zero
                // relative ID must already be registered in TotalMJ_GameSeatTraDic.
                TotalMJ_GameSeatTra pcTarGameSeatTra = TotalMJ_GameSeatTraDic[un32RelativeGameSeatID];
                if (pcGameSeat.IfTuoGuan)
                {
                    // The seat's user is passed along with the flag so the seat transform can show
                    // that player's state.
                    pcTarGameSeatTra.ShowTuoGuanTra(true, pcGameSeat.GameUser);
                }
                else
                {
                    pcTarGameSeatTra.ShowTuoGuanTra(false, pcGameSeat.GameUser);
                }
            }
        }

        void OnMJGameEvent_GameAccount(SGameAccountRecord_TotalMJ pCGameAccountRecord_TotalMJ)
        {
        }

        /// <summary>
        /// Handles a chow. It spawns the "Eat" effect at the eater's focus anchor, plays the eat
        /// voice for that player's sex, moves the focus pointer on ChangShaZhuanZhuanNew, and hides
        /// the eat hint panel.
        /// </summary>
        void OnMJGameEvent_GameUserEatPai(CEatPaiInfo pcEatPaiInfo)
        {
            uint un32SelfGameSeatID = 0;
            if (SelfGameUser != null)
                un32SelfGameSeatID = SelfGameUser.CurPosInfo.un32GameSeatID;

            // The relative seat number picks the anchor. For example, relative 2 resolves to the
            // child named "GameSeatFocus_2".
            uint un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcEatPaiInfo.un32EatPaiGameSeatID);
            Transform pcGameSeatGF = transform.Find("GameSeatFocus_" + un32RelativeGameSeatID);
            // The eating seat is fetched by its server ID; it supplies the sex used for the voice
            // line.
            TotalMJ_GameSeat pcEatPaiGameSeat = CurGameRoom.GetGameSeatByID(pcEatPaiInfo.un32EatPaiGameSeatID);

            GameObject pcSpecialEffect = null;
            //吃牌效果
            pcSpecialEffect = m_pcSpecialEffectDic["Eat"];
            if (null != pcSpecialEffect)
            {
                // The clone is parented to the seat anchor and its local transform is reset, so
                // the effect sits exactly on the anchor whatever the prefab's stored transform is.
                GameObject pcSpecialEffectInstance = Object.Instantiate(pcSpecialEffect as GameObject);
                pcSpecialEffectInstance.transform.SetParent(pcGameSeatGF);
                pcSpecialEffectInstance.transform.localPosition = Vector3.zero;
                pcSpecialEffectInstance.transform.localScale = Vector3.one;
                pcSpecialEffectInstance.transform.localRotation = Quaternion.Euler(Vector3.zero);
                //播放特效动画
                if (Framework_Entry.ProductID == EProductID.HeiBangMaJiangNew)
                {
                    // Only HeiBangMaJiangNew starts the frame animation by hand; on other products
                    // the effect is shown as instantiated.
                    FramesPlayer pcFramesPlayer = pcSpecialEffectInstance.GetComponent<FramesPlayer>();
                    if (pcFramesPlayer != null)
                        pcFramesPlayer.Play();
                }
                // The delayed Destroy removes the effect after one second.
                Object.Destroy(pcSpecialEffectInstance, 1f);
            }
            if (Framework_Entry.ProductID == EProductID.ChangShaZhuanZhuanNew)
            {
                //吃牌音效
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    // Random.Range with int arguments excludes the upper bound, so it yields 0 to
                    // 9. Values 0 to 4 pick "_chi0" and 5 to 9 pick "_chi1", a five-in-ten split.
                    TryPlayGameUserSound(pcEatPaiGameSeat.GameUser.Sex, "TotalMJ", "_chi0");
                }
                else
                {
                    TryPlayGameUserSound(pcEatPaiGameSeat.GameUser.Sex, "TotalMJ", "_chi1");
                }
            }
            else
            {
                // Products other than ChangShaZhuanZhuanNew always use the first eat voice.
                TryPlayGameUserSound(pcEatPaiGameSeat.GameUser.Sex, "TotalMJ", "_chi0");
            }
            
            if (Framework_Entry.ProductID == EProductID.ChangShaZhuanZhuanNew)
                ChangeFocusPointer(pcEatPaiInfo.un32EatPaiGameSeatID);
            mEatPaiHintPanel.gameObject.SetActive(false);
        }

        /// <summary>
        /// Handles a win. It picks one win effect from the record's flags, plays it at the winner's
        /// anchor, plays a win or self-draw voice, and hides the claim panels. When the winner is
        /// the own seat, it also rebroadcasts the stored winning-tile list and may swap the jiao
        /// button for the change-table button.
        /// </summary>
        void OnMJGameEvent_GameUserHuPai(CMJHuPaiRecord_TotalMJ pcHuPaiRecord, MJInfo_TotalMJ pcMJInfo)
        {
            uint un32SelfGameSeatID = 0;
            if (SelfGameUser != null)
                un32SelfGameSeatID = SelfGameUser.CurPosInfo.un32GameSeatID;

            uint un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.un32HuPaiGameSeatID);
            // An unmapped winner (relative 0) ends the handler before any effect, sound or panel
            // change.
            if (0 == un32RelativeGameSeatID)
                return;
            Transform pcGameSeatGF = transform.Find("GameSeatFocus_" + un32RelativeGameSeatID);

            GameObject pcSpecialEffect = null;
            // Every effect lives one second except "HDLY", which sets two.
            float fHuDuration = 1f;
            // This branch needs self-draw without kong-bloom and without either treasure flag. A
            // kong-bloom self-draw falls through to the later checks.
            if (pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.bIfZhiMo && !pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.bIfMoBao && !pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.bIfTongBao && !pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.bIfGangShangHua)
            {
                //自摸
                pcSpecialEffect = m_pcSpecialEffectDic["Zimo"];
            }
            else if (pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.bIfHaiDiLaoYue)
            {
                //妙手回春
                pcSpecialEffect = m_pcSpecialEffectDic["HDLY"];
                // A win with both bIfHaiDiLaoYue and bIfGangShangHua reaches this branch first,
                // because it is tested earlier, so it shows "HDLY" for two seconds.
                fHuDuration = 2f;
            }
            else if (pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.bIfGangShangHua)
            {
                //杠上花
                pcSpecialEffect = m_pcSpecialEffectDic["GangShangHua"];
            }
            else if (pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.bIfGangShangPao)
            {
                //杠上炮
                pcSpecialEffect = m_pcSpecialEffectDic["GSP"];
            }
            else if (pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.bIfMoBao)
            {
                //摸宝
                pcSpecialEffect = m_pcSpecialEffectDic["MoBao"];
            }
            else if (pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.bIfTongBao)
            {
                //通宝
                pcSpecialEffect = m_pcSpecialEffectDic["TongBao"];
            }
            else if (pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.bIfLongQiDui || pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.bIfQiaoQiDui)
            {
                //七对
                pcSpecialEffect = pcSpecialEffect = m_pcSpecialEffectDic["QiDui"];
            }
            else
            {
                // A win with none of the flags above gets the plain "Hu" effect.
                pcSpecialEffect = m_pcSpecialEffectDic["Hu"];
            }

            // If the chosen dictionary entry is null, the plain "Hu" effect is used instead, so a
            // missing special effect still shows something.
            if (pcSpecialEffect == null)
                pcSpecialEffect = m_pcSpecialEffectDic["Hu"];
            if (null != pcSpecialEffect)
            {
                GameObject pcSpecialEffectInstance = GameObject.Instantiate(pcSpecialEffect as GameObject);
                pcSpecialEffectInstance.transform.SetParent(pcGameSeatGF);
                pcSpecialEffectInstance.transform.localPosition = Vector3.zero;
                pcSpecialEffectInstance.transform.localScale = Vector3.one;
                pcSpecialEffectInstance.transform.localRotation = Quaternion.Euler(Vector3.zero);
                //播放特效动画
                if (Framework_Entry.ProductID == EProductID.HeiBangMaJiangNew)
                {
                    FramesPlayer pcFramesPlayer = pcSpecialEffectInstance.GetComponent<FramesPlayer>();
                    if (pcFramesPlayer != null)
                        pcFramesPlayer.Play();
                }
                // The delayed Destroy uses fHuDuration, so the effect is removed after 1 or 2
                // seconds depending on the branch taken above.
                Object.Destroy(pcSpecialEffectInstance, fHuDuration);
            }
            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.un32HuPaiGameSeatID);
            // When the seat cannot be found, the effect has already been spawned, but the voice
            // line and the panel hiding below are skipped.
            if (pcGameSeat == null)
                return;
            
            if (Framework_Entry.ProductID == EProductID.ChangShaZhuanZhuanNew)
            {
                //自摸、胡牌音效
                int TempInt = UnityEngine.Random.Range(0, 10);
                // The single random draw above serves both branches. Winning off a discard uses
                // "_hu0" or "_hu1"; a self-draw uses "_zimo0" or "_zimo1", each with a five-in-ten
                // split.
                if (!pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.bIfZhiMo)
                {
                    if (TempInt < 5)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_hu0");
                    }
                    else
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_hu1");
                    }
                }
                else
                {
                    if (TempInt < 5)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_zimo0");
                    }
                    else
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_zimo1");
                    }
                }
            }
            else
            {
                // Other products always use the first variant of the win or self-draw voice.
                if (!pcHuPaiRecord.sMJHuPaiInfo_TotalMJ.bIfZhiMo)
                {
                    TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_hu0");
                }
                else
                {
                    TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_zimo0");
                }
            }

            // After any win the pung panel and the eat hint panel are hidden, since no claim is
            // pending any more.
            m_pcPengPaiPanel.gameObject.SetActive(false);
            mEatPaiHintPanel.gameObject.SetActive(false);

            //如果是自己胡牌
            if (un32RelativeGameSeatID == 1)
            {
                // The win-on event is broadcast with card 0 and the stored win-on list. This is the
                // same signature as the strip builder above.
                CGameEvent.Broadcast<byte, List<SMJHuPaiInfo_TotalMJ>>(EGameEvent.eGameEvent_TingPaiInfoUpdate, 0, m_pcDetailHuPaiInfoList);
                // The button swap happens only when the own seat is marked as having won and
                // GamePlayWayID is 1.
                if (SelfGameSeat.IfHuPai && CurGameRoom.GamePlayWayID == 1)
                {
                    m_JiaoPaiBtn.gameObject.SetActive(false);
                    m_pcTingPaiDetailPanel.gameObject.SetActive(false);
                    m_pcChangeTableBtn.gameObject.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Handles a kong in four stages: choose the base effect, play voice and ambient sounds,
        /// possibly override the effect, then spawn it. GamePlayWayID 1 and 2 get their own effects
        /// and sounds, while other ways choose sounds by the tile state and the card ID. The focus
        /// pointer moves only on ChangShaZhuanZhuanNew, and the claim panels are hidden before any
        /// effect is spawned.
        /// </summary>
        void OnMJGameEvent_GameUserGangPai(CGangPaiInfo pcGangPaiInfo)
        {
            uint un32SelfGameSeatID = 0;
            if (SelfGameUser != null)
                un32SelfGameSeatID = SelfGameUser.CurPosInfo.un32GameSeatID;

            // A relative ID of 0 ends the handler before any effect, sound or panel change.
            uint un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcGangPaiInfo.un32GangPaiGameSeatID);
            if (un32RelativeGameSeatID == 0)
                return;
            Transform pcGameSeatGF = transform.Find("GameSeatFocus_" + un32RelativeGameSeatID);

            GameObject pcSpecialEffect = null;

            //血战麻将
            if (CurGameRoom.GamePlayWayID == 1 || CurGameRoom.GamePlayWayID == 2)
            {
                // In play ways 1 and 2 the base effect depends on b_IfBuGang: "TotalMJ_GuaFeng"
                // when it is set, "TotalMJ_XiaYu" otherwise. The block at the end then replaces
                // this choice with "NorGang".
                if (pcGangPaiInfo.b_IfBuGang)
                {
                    //刮风
                    pcSpecialEffect = Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_GuaFeng") as GameObject;
                }
                else
                {
                    //下雨
                    pcSpecialEffect = Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_XiaYu") as GameObject;
                }
            }
            else
            {
                //非血战麻将
                pcSpecialEffect = m_pcSpecialEffectDic["Gang"];
            }

            TotalMJ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(pcGangPaiInfo.un32GangPaiGameSeatID);
            // "_gang0" is the default voice and is reused as the generic voice in several branches
            // below.
            string pcSoundID = "_gang0";

            if (CurGameRoom.GamePlayWayID == 1 || CurGameRoom.GamePlayWayID == 2)
            {
                // In play ways 1 and 2 the voice ID carries the ".mp3" extension, and a second
                // ambient sound follows. It is "guafeng.mp3" for a MingGang tile and "xiayu.mp3"
                // for any other state.
                pcSoundID = "_gang_xl.mp3";
                //气泡光效，杠牌声音
                TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", pcSoundID);
                if (pcGangPaiInfo.pcTarMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_MingGang)
                {
                    TryPlaySound("TotalMJ", "guafeng.mp3");
                }
                else
                {
                    TryPlaySound("TotalMJ", "xiayu.mp3");
                }
            }
            else
            {
                //杠牌声音
                if (pcGangPaiInfo.pcTarMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_MingGang)
                {
                    TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", pcSoundID);
                }
                else if (pcGangPaiInfo.pcTarMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_AnGang)
                {
                    TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_AG");
                }
                else if (pcGangPaiInfo.pcTarMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_JiuGang)
                {
                    // For these special states, a non-empty pcOPMJInfoList gets the generic voice.
                    // Otherwise the voice is chosen by card ID, for example card 19 plays
                    // "_gang_19". A card ID not listed plays no voice.
                    if (pcGangPaiInfo.pcTarMJInfo != null && pcGangPaiInfo.pcOPMJInfoList.Count > 0)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", pcSoundID);
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 31)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_31");
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 19)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_19");
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 29)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_29");
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 39)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_39");
                    }
                }
                else if (pcGangPaiInfo.pcTarMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_XiGang)
                {
                    // Same pattern as the JiuGang branch, but the card-specific voices cover IDs
                    // 31, 41, 42 and 43.
                    if (pcGangPaiInfo.pcTarMJInfo != null && pcGangPaiInfo.pcOPMJInfoList.Count > 0)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", pcSoundID);
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 31)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_31");
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 41)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_41");
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 42)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_42");
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 43)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_43");
                    }
                }
                else if (pcGangPaiInfo.pcTarMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_XunFengGang)
                {
                    // Same pattern, with card-specific voices for IDs 31 and 51 to 54.
                    if (pcGangPaiInfo.pcTarMJInfo != null && pcGangPaiInfo.pcOPMJInfoList.Count > 0)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", pcSoundID);
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 31)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_31");
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 51)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_51");
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 52)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_52");
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 53)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_53");
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 54)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_54");
                    }
                }
                else if (pcGangPaiInfo.pcTarMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_YaoGang)
                {
                    // Same pattern, with card-specific voices for IDs 31, 11 and 21.
                    if (pcGangPaiInfo.pcTarMJInfo != null && pcGangPaiInfo.pcOPMJInfoList.Count > 0)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", pcSoundID);
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 31)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_31");
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 11)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_11");
                    }
                    else if (pcGangPaiInfo.pcTarMJInfo.bRealCardID == 21)
                    {
                        TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", "_gang_21");
                    }
                }
                else
                {
                    // Any other tile state gets the generic "_gang0" voice.
                    TryPlayGameUserSound(pcGameSeat.GameUser.Sex, "TotalMJ", pcSoundID);
                }
            }

            //设置游戏座位玩家杠牌指针
            if (Framework_Entry.ProductID == EProductID.ChangShaZhuanZhuanNew)
                ChangeFocusPointer(pcGangPaiInfo.un32GangPaiGameSeatID);

            // The claim panels are hidden before the effects are spawned.
            m_pcPengPaiPanel.gameObject.SetActive(false);
            mEatPaiHintPanel.gameObject.SetActive(false);

            // For the four special states with an empty operation list, the base effect is
            // replaced by a card-specific entry. For example, card 31 looks up the key "Gang31",
            // which is kept only when it is not null.
            if (pcGangPaiInfo.pcTarMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_YaoGang
               || pcGangPaiInfo.pcTarMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_JiuGang
               || pcGangPaiInfo.pcTarMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_XiGang
               || pcGangPaiInfo.pcTarMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_XunFengGang)
            {
                if (pcGangPaiInfo.pcTarMJInfo == null || pcGangPaiInfo.pcOPMJInfoList.Count <= 0)
                {
                    if (m_pcSpecialEffectDic["Gang" + pcGangPaiInfo.pcTarMJInfo.bRealCardID.ToString()] != null)
                    {
                        pcSpecialEffect = m_pcSpecialEffectDic["Gang" + pcGangPaiInfo.pcTarMJInfo.bRealCardID.ToString()];
                    }
                }
            }
            //播放下雨刮风特效
            if (CurGameRoom.GamePlayWayID == 2 || CurGameRoom.GamePlayWayID == 1)
            {
                // In play ways 1 and 2 an extra overlay is spawned: "Xiayu" for an AnGang tile and
                // "Guafeng" for every other state. It lives 1.5 seconds.
                GameObject pcTarSpecialEffect = null;

                if (pcGangPaiInfo.pcTarMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_AnGang)
                {
                    pcTarSpecialEffect = m_pcSpecialEffectDic["Xiayu"];
                }
                else
                    pcTarSpecialEffect = m_pcSpecialEffectDic["Guafeng"];

                // This assignment replaces every earlier choice of base effect in play ways 1 and
                // 2, so those ways always spawn "NorGang" on top of the overlay.
                pcSpecialEffect = m_pcSpecialEffectDic["NorGang"];

                //加载特效
                GameObject pcTarSpecialEffectInstance = GameObject.Instantiate(pcTarSpecialEffect as GameObject);
                pcTarSpecialEffectInstance.transform.SetParent(pcGameSeatGF);
                pcTarSpecialEffectInstance.transform.localPosition = Vector3.zero;
                pcTarSpecialEffectInstance.transform.localScale = Vector3.one;
                pcTarSpecialEffectInstance.transform.localRotation = Quaternion.Euler(Vector3.zero);
                Object.Destroy(pcTarSpecialEffectInstance, 1.5f);
            }
            // The base effect is spawned at the same anchor as the overlay and removed after one
            // second.
            if (null != pcSpecialEffect)
            {
                GameObject pcSpecialEffectInstance = GameObject.Instantiate(pcSpecialEffect as GameObject);
                pcSpecialEffectInstance.transform.SetParent(pcGameSeatGF);
                pcSpecialEffectInstance.transform.localPosition = Vector3.zero;
                pcSpecialEffectInstance.transform.localScale = Vector3.one;
                pcSpecialEffectInstance.transform.localRotation = Quaternion.Euler(Vector3.zero);
                Object.Destroy(pcSpecialEffectInstance, 1f);
            }
        }

        /// <summary>
        /// Handles a pung. It spawns "Peng", or "NorPeng" in play ways 1 and 2, plays the pung
        /// voice, and refreshes the remaining-count label of the bao tile when there is one. It
        /// then calls GetHuHitCardNum, moves the focus pointer on ChangShaZhuanZhuanNew, and hides
        /// the claim panels.
        /// </summary>
        void OnMJGameEvent_GameUserPengPai(CPengPaiInfo pcPengPaiInfo)
        {
            uint un32SelfGameSeatID = 0;
            if (SelfGameUser != null)
                un32SelfGameSeatID = SelfGameUser.CurPosInfo.un32GameSeatID;

            uint un32RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(CurGameRoom.GameKindRule.un32PlayerNum, SelfGameUser.CurPosInfo.un32GameSeatID, pcPengPaiInfo.un32PengPaiGameSeatID);
            if (0 == un32RelativeGameSeatID)
                return;
            Transform pcGameSeatGF = transform.Find("GameSeatFocus_" + un32RelativeGameSeatID);

            // The explicit cast means the later Instantiate returns a GameObject directly.
            GameObject pcSpecialEffect = (GameObject)m_pcSpecialEffectDic["Peng"];

            if (CurGameRoom.GamePlayWayID == 2 || CurGameRoom.GamePlayWayID == 1)
            {
                pcSpecialEffect = m_pcSpecialEffectDic["NorPeng"];
            }

            if (null != pcSpecialEffect)
            {
                GameObject pcSpecialEffectInstance = GameObject.Instantiate(pcSpecialEffect);
                pcSpecialEffectInstance.transform.SetParent(pcGameSeatGF);
                pcSpecialEffectInstance.transform.localPosition = Vector3.zero;
                pcSpecialEffectInstance.transform.localScale = Vector3.one;
                pcSpecialEffectInstance.transform.localRotation = Quaternion.Euler(Vector3.zero);
                //播放特效动画
                if (Framework_Entry.ProductID == EProductID.HeiBangMaJiangNew)
                {
                    FramesPlayer pcFramesPlayer = pcSpecialEffectInstance.GetComponent<FramesPlayer>();
                    if (pcFramesPlayer != null)
                        pcFramesPlayer.Play();
                }
                Object.Destroy(pcSpecialEffectInstance, 1f);
            }

            TotalMJ_GameSeat pcPengGameSeat = CurGameRoom.GetGameSeatByID(pcPengPaiInfo.un32PengPaiGameSeatID);
            if (Framework_Entry.ProductID == EProductID.ChangShaZhuanZhuanNew)
            {
                //碰牌音效
                if (CurGameRoom.GamePlayWayID == 2 || CurGameRoom.GamePlayWayID == 1)
                {
                    // On ChangShaZhuanZhuanNew, play ways 1 and 2 use the "_peng_xl.mp3" voice,
                    // and other ways pick "_cha0" or "_cha1" with a five-in-ten split. All other
                    // products use "_peng0".
                    TryPlayGameUserSound(pcPengGameSeat.GameUser.Sex, "TotalMJ", "_peng_xl.mp3");
                }
                else
                {
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        TryPlayGameUserSound(pcPengGameSeat.GameUser.Sex, "TotalMJ", "_cha0");
                    }
                    else
                    {
                        TryPlayGameUserSound(pcPengGameSeat.GameUser.Sex, "TotalMJ", "_cha1");
                    }
                }
            }
            else
            {
                TryPlayGameUserSound(pcPengGameSeat.GameUser.Sex, "TotalMJ", "_peng0");
            }

            // A bao card ID of 0 skips the count, so the label keeps its last text.
            if (CurGameRoom.BaoMJPaiInfo.bRealCardID != 0)
            {
                int iAllCount = 0;
                // Seats 1 to 4 are visited. For the own seat, the enabled tiles of the bao card
                // are counted as well as the disabled and discarded ones; for other seats only the
                // disabled and discarded ones count.
                for (uint i = 0; i < 4; i++)
                {
                    TotalMJ_GameSeat pcTarGameSeat = CurGameRoom.GetGameSeatByID(i + 1);
                    if (pcTarGameSeat == SelfGameSeat)
                    {
                        iAllCount += pcTarGameSeat.GetEnableMJNumByCard(CurGameRoom.BaoMJPaiInfo.bRealCardID);
                    }
                    iAllCount += pcTarGameSeat.GetDisableAndOutMJNumByCard(CurGameRoom.BaoMJPaiInfo.bRealCardID);
                }
                // The label shows 3 minus the counted copies. For example, one copy in the own
                // hand and one discarded gives a count of 2, so the label reads "X1".
                m_pcBaoPaiInfoTra.Find("Text").GetComponent<Text>().text = "X" + (3-iAllCount);
            }


            GetHuHitCardNum();
            //设置游戏座位玩家碰牌指针
            if (Framework_Entry.ProductID == EProductID.ChangShaZhuanZhuanNew)
                ChangeFocusPointer(pcPengPaiInfo.un32PengPaiGameSeatID);

            m_pcPengPaiPanel.gameObject.SetActive(false);
            mEatPaiHintPanel.gameObject.SetActive(false);
        }

        /// <summary>
        /// Forwards the seat to CheckShowJiaoPaiList, which decides what to show for that seat.
        /// </summary>
        void OnGameEvent_GameSeatJaoPaiList(TotalMJ_GameSeat pcGameSeat)
        {
            CheckShowJiaoPaiList(pcGameSeat);
        }

        /// <summary>
        /// Shows a speech bubble over the speaking seat for two seconds. The bubble prefab comes
        /// from the "Common" assets and is placed under the seat's "SpeekPop" anchor.
        /// </summary>
        void OnGameEvent_GameUserSpeek(uint un32GameSeatID, uint un32DataLen, float[] pabData)
        {
            // The server seat ID is turned into the local seat transform; a null result means no
            // bubble is shown.
            Transform pcSpeekTransform = GetLocalGameSeatTransByServerGameSeatID(un32GameSeatID);
            if (null != pcSpeekTransform)
            {
                GameObject pcSpeekPopObject = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("Common", "SpeekPop");
                if (null != pcSpeekPopObject)
                {
                    GameObject pcSpeekPopInstance = GameObject.Instantiate(pcSpeekPopObject);
                    string path = "2DUI";
                    // When ReadPlayerPrefs returns false for "HeadToggle", the bubble goes under
                    // the "3DUI" child; otherwise it goes under "2DUI".
                    if(!Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
                        path = "3DUI";
                    Transform pcSpecialEffectTransform = pcSpeekTransform.Find(path).Find("SpeekPop");
                    if (null != pcSpecialEffectTransform)
                    {
                        pcSpeekPopInstance.transform.SetParent(pcSpecialEffectTransform);
                        pcSpeekPopInstance.transform.localPosition = Vector3.zero;
                        pcSpeekPopInstance.transform.localScale = Vector3.one;
                        pcSpeekPopInstance.transform.localRotation = Quaternion.Euler(Vector3.zero);
                        // The delayed Destroy removes the bubble two seconds after it is parented.
                        Object.Destroy(pcSpeekPopInstance, 2f);
                    }
                }
            }
        }

        #endregion
    }
}
