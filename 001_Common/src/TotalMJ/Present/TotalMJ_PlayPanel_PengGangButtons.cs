/*
 * Builds the tile choices offered to the local player for peng and gang, and handles the gang
 * button click. PengHintButton turns each peng tip on the seat into SOPChoice_TotalMJ entries,
 * each naming three tiles by MJNO and card ID taken from the seat's EnableMJList plus the tipped
 * tile. OnClick_GangPaiBtnn checks the user, room, seat, tips and IfTuoGuan state, then branches
 * on Framework_Entry.ProductID. One branch shows a category-keyed selection from GetGangHitInfo,
 * one sends the first tip directly, and the last sends a hint list at once only when it has
 * exactly one entry. GetGangHitInfo clears the children of mEatPaiHintPanel and m_pcPengPaiPanel
 * before grouping tiles by gang category.
 */
using Common.Logic;
using Common.Present;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using TotalMJ.Logic;
using Framework;
using UnityEngine;

namespace TotalMJ.Present
{
    /// <summary>
    /// 牌局界面
    /// </summary>
    public partial class  TotalMJ_PlayPanel : Common_UIWindowBase {

        #region 玩家操作按钮

        #region 碰牌按钮
        /// <summary>
        /// Returns every peng option for all entries of CurPengPaiTips, in tip order. A tip with no
        /// matching tiles adds nothing, so the list can be empty. Each option puts two of the
        /// seat's own tiles in slots 1 and 2 and the tipped tile in slot 3.
        /// </summary>
        private List<SOPChoice_TotalMJ> PengHintButton(TotalMJ_GameSeat pcSelfGameSeat)
        {
            // Accumulates choices across all tips. It is never null, even when no tip yields an
            // option.
            List<SOPChoice_TotalMJ> SOPChoice_TotalMJList = new List<SOPChoice_TotalMJ>();
            for (int i = 0; i < pcSelfGameSeat.CurPengPaiTips.Count; i++)
            {

                //邵阳一把抓玩法
                if (3 == this.CurGameRoom.GameKindRule.n32GamePlayWayID || this.CurGameRoom.GameKindRule.bIfYaoJiTiYong)
                {
                    // Under play way 3 or bIfYaoJiTiYong, a tip whose card is ID 31 yields
                    // nothing. For other cards, tiles with card ID 31 may fill one or both of the
                    // two own slots.
                    if (pcSelfGameSeat.CurPengPaiTips[i].bRealCardID != 31)
                    {
                        // The counts come from this.SelfGameSeat in the Got and Stand states, not
                        // from pcSelfGameSeat's EnableMJList. The branches below depend on SameNum
                        // and zhongNum.
                        byte SameNum = (byte)this.SelfGameSeat.GetMJNumByCardIDAndState(pcSelfGameSeat.CurPengPaiTips[i].bRealCardID, EMJState_TotalMJ.eMJPaiState_TotalMJ_Got, EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand);
                        byte zhongNum = (byte)this.SelfGameSeat.GetMJNumByCardIDAndState(31, EMJState_TotalMJ.eMJPaiState_TotalMJ_Got, EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand);

                        // Zero means nothing was found yet. The search below fills these with the
                        // first matching own tile, and later loops pair it with a second tile.
                        byte SelfMJNO = 0;
                        byte SelfCardID = 0;
                        // When the seat holds the tipped card, up to three options can come out.
                        // They are two matching tiles, a matching tile plus an ID 31 tile, and two
                        // ID 31 tiles. For example, with own tiles 15(#10), 15(#11), 31(#20),
                        // 31(#21), a tip 15(#40), and counts of 2 and 2, the options are
                        // {10,11,40}, {10,20,40} and {20,21,40}.
                        if (SameNum > 0)
                        {
                            // Picks the first own tile of the tipped card whose MJNO differs from
                            // the tipped tile. It anchors the next two loops.
                            for (int j = 0; j < pcSelfGameSeat.EnableMJList.Count; j++)
                            {
                                if (pcSelfGameSeat.EnableMJList[j].bRealCardID == pcSelfGameSeat.CurPengPaiTips[i].bRealCardID && pcSelfGameSeat.EnableMJList[j].bMJNO != pcSelfGameSeat.CurPengPaiTips[i].bMJNO)
                                {
                                    SelfMJNO = pcSelfGameSeat.EnableMJList[j].bMJNO;
                                    SelfCardID = pcSelfGameSeat.EnableMJList[j].bRealCardID;
                                    break;
                                }
                            }
                            // Finds a second tile of the anchor's card with a different MJNO. Only
                            // the first such tile is used, so this step adds at most one option.
                            for (int j = 0; j < pcSelfGameSeat.EnableMJList.Count; j++)
                            {
                                if (pcSelfGameSeat.EnableMJList[j].bRealCardID == SelfCardID && pcSelfGameSeat.EnableMJList[j].bMJNO != SelfMJNO)
                                {
                                    SOPChoice_TotalMJ m_SOPChoice_TotalMJ = new SOPChoice_TotalMJ();
                                    m_SOPChoice_TotalMJ.bChoiceMJNO1 = SelfMJNO;
                                    m_SOPChoice_TotalMJ.bChoiceMJNO2 = pcSelfGameSeat.EnableMJList[j].bMJNO;
                                    m_SOPChoice_TotalMJ.bChoiceMJNO3 = pcSelfGameSeat.CurPengPaiTips[i].bMJNO;

                                    m_SOPChoice_TotalMJ.bChoiceCardID1 = SelfCardID;
                                    m_SOPChoice_TotalMJ.bChoiceCardID2 = pcSelfGameSeat.EnableMJList[j].bRealCardID;
                                    m_SOPChoice_TotalMJ.bChoiceCardID3 = pcSelfGameSeat.CurPengPaiTips[i].bRealCardID;
                                    SOPChoice_TotalMJList.Add(m_SOPChoice_TotalMJ);
                                    break;
                                }

                            }
                            // Pairs the anchor with the first ID 31 tile in EnableMJList. The
                            // SelfCardID check keeps an ID 31 anchor from being paired this way.
                            for (int j = 0; j < pcSelfGameSeat.EnableMJList.Count; j++)
                            {
                                if (pcSelfGameSeat.EnableMJList[j].bRealCardID == 31 && SelfCardID != 31)
                                {
                                    SOPChoice_TotalMJ m_SOPChoice_TotalMJ = new SOPChoice_TotalMJ();
                                    m_SOPChoice_TotalMJ.bChoiceMJNO1 = SelfMJNO;
                                    m_SOPChoice_TotalMJ.bChoiceMJNO2 = pcSelfGameSeat.EnableMJList[j].bMJNO;
                                    m_SOPChoice_TotalMJ.bChoiceMJNO3 = pcSelfGameSeat.CurPengPaiTips[i].bMJNO;
                                    m_SOPChoice_TotalMJ.bChoiceCardID1 = SelfCardID;
                                    m_SOPChoice_TotalMJ.bChoiceCardID2 = pcSelfGameSeat.EnableMJList[j].bRealCardID;
                                    m_SOPChoice_TotalMJ.bChoiceCardID3 = pcSelfGameSeat.CurPengPaiTips[i].bRealCardID;
                                    SOPChoice_TotalMJList.Add(m_SOPChoice_TotalMJ);
                                    break;
                                }

                            }
                        }
                        else
                        {
                            // Without the tipped card, the only option uses the first two ID 31
                            // tiles in list order. The outer break stops after the first ID 31
                            // tile even if no second one follows, so at most one option is added.
                            for (int j = 0; j < pcSelfGameSeat.EnableMJList.Count; j++)
                            {
                                if (pcSelfGameSeat.EnableMJList[j].bRealCardID == 31)
                                {
                                    for (int k = j + 1; k < pcSelfGameSeat.EnableMJList.Count; k++)
                                    {
                                        if (pcSelfGameSeat.EnableMJList[k].bRealCardID == 31)
                                        {
                                            SOPChoice_TotalMJ m_SOPChoice_TotalMJ = new SOPChoice_TotalMJ();
                                            m_SOPChoice_TotalMJ.bChoiceMJNO1 = pcSelfGameSeat.EnableMJList[j].bMJNO;
                                            m_SOPChoice_TotalMJ.bChoiceMJNO2 = pcSelfGameSeat.EnableMJList[k].bMJNO;
                                            m_SOPChoice_TotalMJ.bChoiceMJNO3 = pcSelfGameSeat.CurPengPaiTips[i].bMJNO;
                                            m_SOPChoice_TotalMJ.bChoiceCardID1 = pcSelfGameSeat.EnableMJList[j].bRealCardID;
                                            m_SOPChoice_TotalMJ.bChoiceCardID2 = pcSelfGameSeat.EnableMJList[k].bRealCardID;
                                            m_SOPChoice_TotalMJ.bChoiceCardID3 = pcSelfGameSeat.CurPengPaiTips[i].bRealCardID;
                                            SOPChoice_TotalMJList.Add(m_SOPChoice_TotalMJ);
                                            break;
                                        }
                                    }
                                    break;
                                }

                            }
                        }
                        // Adds the two-ID-31 option only when the seat also holds the tipped card.
                        // The SameNum == 0 case already added that option in the else branch
                        // above.
                        if (zhongNum > 1 && SameNum != 0)
                        {
                            for (int j = 0; j < pcSelfGameSeat.EnableMJList.Count; j++)
                            {
                                // This overwrites the anchor from the first branch. The ID 31 pair
                                // below is built independently of the natural-tile options.
                                if (pcSelfGameSeat.EnableMJList[j].bRealCardID == 31)
                                {
                                    SelfMJNO = pcSelfGameSeat.EnableMJList[j].bMJNO;
                                    SelfCardID = pcSelfGameSeat.EnableMJList[j].bRealCardID;

                                    break;
                                }
                            }
                            for (int j = 0; j < pcSelfGameSeat.EnableMJList.Count; j++)
                            {
                                if (pcSelfGameSeat.EnableMJList[j].bRealCardID == 31 && pcSelfGameSeat.EnableMJList[j].bMJNO != SelfMJNO)
                                {
                                    SOPChoice_TotalMJ m_SOPChoice_TotalMJ = new SOPChoice_TotalMJ();
                                    m_SOPChoice_TotalMJ.bChoiceMJNO1 = SelfMJNO;
                                    m_SOPChoice_TotalMJ.bChoiceMJNO2 = pcSelfGameSeat.EnableMJList[j].bMJNO;
                                    m_SOPChoice_TotalMJ.bChoiceMJNO3 = pcSelfGameSeat.CurPengPaiTips[i].bMJNO;
                                    m_SOPChoice_TotalMJ.bChoiceCardID1 = SelfCardID;
                                    m_SOPChoice_TotalMJ.bChoiceCardID2 = pcSelfGameSeat.EnableMJList[j].bRealCardID;
                                    m_SOPChoice_TotalMJ.bChoiceCardID3 = pcSelfGameSeat.CurPengPaiTips[i].bRealCardID;
                                    SOPChoice_TotalMJList.Add(m_SOPChoice_TotalMJ);
                                    break;
                                }

                            }
                        }
                    }
                }
                else
                {
                    // Under other rules, only two own tiles of the tipped card form an option. The
                    // scan takes the first two matches in list order.
                    for (int j = 0; j < pcSelfGameSeat.EnableMJList.Count; j++)
                    {
                        if (pcSelfGameSeat.EnableMJList[j].bRealCardID == pcSelfGameSeat.CurPengPaiTips[i].bRealCardID && pcSelfGameSeat.EnableMJList[j].bMJNO != pcSelfGameSeat.CurPengPaiTips[i].bMJNO)
                        {

                            // Starting at j + 1 keeps the second tile distinct from the first.
                            for (int k = j + 1; k < pcSelfGameSeat.EnableMJList.Count; k++)
                            {
                                if (pcSelfGameSeat.EnableMJList[k].bRealCardID == pcSelfGameSeat.CurPengPaiTips[i].bRealCardID && pcSelfGameSeat.EnableMJList[k].bMJNO != pcSelfGameSeat.CurPengPaiTips[i].bMJNO)
                                {
                                    SOPChoice_TotalMJ m_SOPChoice_TotalMJ = new SOPChoice_TotalMJ();
                                    m_SOPChoice_TotalMJ.bChoiceMJNO1 = pcSelfGameSeat.EnableMJList[j].bMJNO;
                                    m_SOPChoice_TotalMJ.bChoiceMJNO2 = pcSelfGameSeat.EnableMJList[k].bMJNO;
                                    m_SOPChoice_TotalMJ.bChoiceMJNO3 = pcSelfGameSeat.CurPengPaiTips[i].bMJNO;

                                    m_SOPChoice_TotalMJ.bChoiceCardID1 = pcSelfGameSeat.EnableMJList[j].bRealCardID;
                                    m_SOPChoice_TotalMJ.bChoiceCardID2 = pcSelfGameSeat.EnableMJList[k].bRealCardID;
                                    m_SOPChoice_TotalMJ.bChoiceCardID3 = pcSelfGameSeat.CurPengPaiTips[i].bRealCardID;

                                    SOPChoice_TotalMJList.Add(m_SOPChoice_TotalMJ);
                                    break;
                                }
                            }
                            // This stops after the first candidate j whether or not a partner was
                            // found. Each tip therefore gives at most one option here.
                            break;
                        }
                    }
                }
            }
            // The caller decides how to show the options. The order is by tip, then by the branch
            // order above.
            return SOPChoice_TotalMJList;
        }
        #endregion

        #region 杠牌方法
        /// <summary>
        /// Handles the gang button. It returns silently when the user, room or seat is missing,
        /// when there are no gang tips, or while IfTuoGuan is set.
        /// </summary>
        private void OnClick_GangPaiBtnn()
        {
            TryPlaySound("GamePlaza", "sound_click");
            if (this.SelfGameUser == null || this.CurGameRoom == null) {
                return;
            }
            // The seat is looked up through the room by the user's un32GameSeatID, so a stale ID
            // gives null and an early return.
            TotalMJ_GameSeat pcSelfGameSeat = this.CurGameRoom.GetGameSeatByID(this.SelfGameUser.CurPosInfo.un32GameSeatID);
            if (pcSelfGameSeat == null) {
                return;
            }
            // Guards the CurGangPaiTips[0] access in the ChongQingMJ branch.
            if (0 >= pcSelfGameSeat.CurGangPaiTips.Count) {
                return;
            }
            #region 临时处理托管状态下的问题
            if (pcSelfGameSeat.IfTuoGuan) { return; }
            #endregion
            // Only this product shows the multi-category selection. Its data comes from
            // GetGangHitInfo, which also clears the hint panels.
            if (EProductID.LongYanDDZ == Framework_Entry.ProductID)
            {
                ShowGangPaiSelect(GetGangHitInfo(pcSelfGameSeat));
            }
            else if (EProductID.ChongQingMJ == Framework_Entry.ProductID)
            {
                // Sends the first tip as is, with no player choice, even when several tips exist.
                TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(pcSelfGameSeat.CurGangPaiTips[0].bMJNO, pcSelfGameSeat.CurGangPaiTips[0].bOPMJNO1, pcSelfGameSeat.CurGangPaiTips[0].bOPMJNO2, pcSelfGameSeat.CurGangPaiTips[0].bOPMJNO3, pcSelfGameSeat.CurGangPaiTips[0].eGangPaiCate_TotalMJ);
            }
            else
            {
                // One hint entry is sent straight to OnUIAsk_GangPai. Any other count, zero
                // included, goes to CreatioGangPaiHint_CQMJ.
                List<SOPChoice_TotalMJ> hintList = GangPaiHintButton_CQMJ(pcSelfGameSeat);
                if (hintList.Count == 1)
                {
                    TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(hintList[0].bChoiceMJNO1, hintList[0].bChoiceMJNO2, hintList[0].bChoiceMJNO3, hintList[0].bChoiceMJNO4, hintList[0].eGangPaiCate_TotalMJ);
                }
                else
                {
                    CreatioGangPaiHint_CQMJ(hintList);
                }
            }
        }
        /// <summary>
        /// 多选杠
        /// </summary>
        private Dictionary<EGangPaiCate_TotalMJ, List<MJInfo_TotalMJ>> GetGangHitInfo(TotalMJ_GameSeat pcGameSeat)
        {
            // These are reassigned on every tip. A category with no switch case keeps the previous
            // tip's list.
            List<MJInfo_TotalMJ> mMJinfoList = new List<MJInfo_TotalMJ>();
            List<MJInfo_TotalMJ> bMJinfoList = new List<MJInfo_TotalMJ>();
            EGangPaiCate_TotalMJ eGangtempPaiCate;
            // Keyed by gang category. Only the first tip of each category with a non-empty tile
            // list is stored.
            Dictionary<EGangPaiCate_TotalMJ, List<MJInfo_TotalMJ>> GangPaiMJList = new Dictionary<EGangPaiCate_TotalMJ, List<MJInfo_TotalMJ>>();

            // Children are collected first and then destroyed, so the loops that walk childCount
            // do not destroy while indexing the panel.
            List<GameObject> mGameobjc = new List<GameObject>();
            MJInfo_TotalMJ bMJ = null;
            for (int i = 0; i < this.mEatPaiHintPanel.childCount; i++)
            {
                mGameobjc.Add(this.mEatPaiHintPanel.GetChild(i).gameObject);
            }
            for (int i = 0; i < mGameobjc.Count; i++)
            {
                GameObject.Destroy(mGameobjc[i]);
            }
            mGameobjc.Clear();

            // The list is not cleared before this second collection. Objects already queued from
            // the first panel get Destroy called again.
            for (int i = 0; i < this.m_pcPengPaiPanel.childCount; i++)
            {
                mGameobjc.Add(this.m_pcPengPaiPanel.GetChild(i).gameObject);
            }
            for (int i = 0; i < mGameobjc.Count; i++)
            {
                GameObject.Destroy(mGameobjc[i]);
            }

            for (int i = 0; i < pcGameSeat.CurGangPaiTips.Count; i++)
            {
                SMJCanGangPaiInfo_TotalMJ gangInfo = pcGameSeat.CurGangPaiTips[i];
                eGangtempPaiCate = gangInfo.eGangPaiCate_TotalMJ;
                switch (eGangtempPaiCate)
                {
                    // Both kinds gather the seat's usable tiles of the card, its disabled tiles of
                    // that card and, when the tip targets another seat, that seat's tile. This
                    // makes the group.
                    case EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang:
                    case EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang:
                        {
                            // m_pcTempCardIDList is a shared field. It is cleared on every case,
                            // so the card IDs never carry over between tips.
                            m_pcTempCardIDList.Clear();
                            m_pcTempCardIDList.Add(gangInfo.bRealCardID);
                            mMJinfoList = pcGameSeat.FindEnableMJList(gangInfo, m_pcTempCardIDList, eGangtempPaiCate, 31);
                            bMJinfoList = pcGameSeat.FindDisableList(gangInfo.bRealCardID);
                            for (int i1 = 0; i1 < bMJinfoList.Count; i1++)
                            {
                                mMJinfoList.Add(bMJinfoList[i1]);
                            }
                            // When the tip targets this seat, no tile is added from another seat.
                            if (gangInfo.un32TarSeatID != this.SelfGameSeat.GameSeatID)
                            {
                                // GetGameSeatByID is dereferenced directly, so the target seat ID
                                // must name an existing seat.
                                MJInfo_TotalMJ m_MJInfo = this.CurGameRoom.GetGameSeatByID(gangInfo.un32TarSeatID).GetMJInfoByNO(gangInfo.bMJNO);
                                if (m_MJInfo != null)
                                {
                                    mMJinfoList.Add(m_MJInfo);
                                }
                                else
                                {
                                    Debug.LogError("没有这个麻将哟！");
                                }
                            }
                            // Moves the tip's own tile (bMJNO) to the end of the list so it is
                            // shown last. For example, [tip, A, B, C] becomes [A, B, C, tip],
                            // while [A, B, C, tip] is left alone.
                            if (mMJinfoList[3].bMJNO != gangInfo.bMJNO)
                            {
                                for (int k = 0; k < mMJinfoList.Count; k++)
                                {
                                    if (mMJinfoList[k].bMJNO == gangInfo.bMJNO)
                                    {
                                        bMJ = mMJinfoList[k];
                                    }
                                }
                                mMJinfoList.Remove(bMJ);
                                mMJinfoList.Add(bMJ);
                            }
                        }
                        break;
                    // The special categories below pass a fixed set of card IDs, each set led by
                    // 31, to FindEnableMJList. No disabled or other-seat tiles are added.
                    case EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang:
                        {
                            m_pcTempCardIDList.Clear();
                            m_pcTempCardIDList.Add(31);
                            m_pcTempCardIDList.Add(19);
                            m_pcTempCardIDList.Add(29);
                            m_pcTempCardIDList.Add(39);
                            mMJinfoList = pcGameSeat.FindEnableMJList(gangInfo, m_pcTempCardIDList, eGangtempPaiCate, 31);
                        }
                        break;
                    case EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang:
                        {
                            m_pcTempCardIDList.Clear();
                            m_pcTempCardIDList.Add(31);
                            m_pcTempCardIDList.Add(41);
                            m_pcTempCardIDList.Add(42);
                            m_pcTempCardIDList.Add(43);
                            mMJinfoList = pcGameSeat.FindEnableMJList(gangInfo, m_pcTempCardIDList, eGangtempPaiCate, 31);
                        }
                        break;
                    case EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang:
                        {
                            m_pcTempCardIDList.Clear();
                            m_pcTempCardIDList.Add(31);
                            m_pcTempCardIDList.Add(51);
                            m_pcTempCardIDList.Add(52);
                            m_pcTempCardIDList.Add(53);
                            m_pcTempCardIDList.Add(54);
                            mMJinfoList = pcGameSeat.FindEnableMJList(gangInfo, m_pcTempCardIDList, eGangtempPaiCate, 31);
                        }
                        break;
                    case EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang:
                        {
                            m_pcTempCardIDList.Clear();
                            m_pcTempCardIDList.Add(31);
                            m_pcTempCardIDList.Add(11);
                            m_pcTempCardIDList.Add(21);
                            mMJinfoList = pcGameSeat.FindEnableMJList(gangInfo, m_pcTempCardIDList, eGangtempPaiCate, 31);
                        }
                        break;
                }
                // A later tip of a category already present is ignored, and an empty tile list is
                // never stored.
                if (!GangPaiMJList.ContainsKey(eGangtempPaiCate) && mMJinfoList.Count > 0)
                {
                    GangPaiMJList.Add(eGangtempPaiCate, mMJinfoList);
                }
            }
            // An empty dictionary is returned when no tip produced tiles.
            return GangPaiMJList;
        }
        #endregion

        #endregion
    }
}
