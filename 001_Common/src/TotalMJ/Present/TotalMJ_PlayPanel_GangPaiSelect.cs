/*
 * Turns a map of gang categories to tile lists into either one immediate request to
 * TotalMJ_MainLogic or an on-screen chooser with one option per category. When the map holds a
 * single category in a shape the shortcut branches recognise, or several categories that each hold
 * one tile with real card ID 31, the request goes out at once. The request is OnUIAask_TingPai
 * when the seat's ting state allows it, and OnUIAsk_GangPai otherwise. Every other input,
 * including shapes the shortcuts reject, falls through to the chooser. Each chooser option
 * instantiates the "GamgPaiHit" prefab, lays out its tiles, marks the ones matching the seat's
 * CurGangPaiTips entry, and wires its confirm button to OnCilck_QueDingBtn.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Common.Present;
using DG.Tweening;
using UnityEngine.UI.Extensions;
using Framework;
using Common.Logic;
using TotalMJ.Logic;

namespace TotalMJ.Present
{
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {
        /// <summary>
        /// The method either returns early after sending one request, or builds chooser rows under
        /// mEatPaiHintPanel or m_pcPengPaiPanel and activates both panels. An empty dictionary
        /// skips every shortcut and reaches the chooser with no rows, so both panels are still
        /// shown. The map is only read, never changed.
        /// </summary>
        private void ShowGangPaiSelect(Dictionary<EGangPaiCate_TotalMJ, List<MJInfo_TotalMJ>> DicGaneHit)
        {
            // This is the running sum of option widths, used to decide when later options move
            // from mEatPaiHintPanel to m_pcPengPaiPanel.
            float TotalWidth = 0;
            // This starts true, and the multi-category scan clears it as soon as any category
            // fails the one-tile, real-ID-31 test.
            bool ifAllSame = true;
            // After the scan this holds the last key the enumeration yielded, which is the
            // category used for the single request.
            EGangPaiCate_TotalMJ OnlyGangCate = EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_None;

            // If none of the shortcut branches below returns, control leaves this block and ends
            // up in the chooser. That happens with AnGang or MingGang lists whose size is not
            // four, with other categories whose size is neither one nor three, or with a
            // three-tile list where FindGangPaiType reports a hit.
            if (DicGaneHit.Count == 1) //暗杠明杠东西南北发财中可以报听
            {
                // AnGang and MingGang take the shortcut only with exactly four tiles. The tiles
                // are passed from the last index to the first, and the category is passed as the
                // fifth argument.
                if (DicGaneHit.ContainsKey(EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang))
                {
                    if (DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang].Count == 4)
                    {
                        // The ting request is used only when IfTingPai is false, CurTingPaiList
                        // has entries, and IfOnClickTingBtn is false. Otherwise the plain gang
                        // request is sent with the same tile arguments.
                        if (!SelfGameSeat.IfTingPai && SelfGameSeat.CurTingPaiList.Count > 0 && !SelfGameSeat.IfOnClickTingBtn)
                        {
                            // Tile numbers go in reverse list order: [3], [2], [1], [0]. With a
                            // list A, B, C, D the call receives D, C, B, A.
                            TotalMJ_MainLogic.Instance.OnUIAask_TingPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang][3].bMJNO,
                                DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang][2].bMJNO,
                                DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang][1].bMJNO,
                                DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang][0].bMJNO,
                                EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang);
                        }
                        else
                        {
                            TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang][3].bMJNO,
                            DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang][2].bMJNO,
                            DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang][1].bMJNO,
                            DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang][0].bMJNO,
                            EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang);
                        }
                        // Returning here stops the chooser from being built, because the request
                        // has already been sent.
                        return;
                    }
                }
                // This mirrors the AnGang branch exactly, with the MingGang list and category.
                if (DicGaneHit.ContainsKey(EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang))
                {
                    if (DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang].Count == 4)
                    {
                        if (!SelfGameSeat.IfTingPai && SelfGameSeat.CurTingPaiList.Count > 0 && !SelfGameSeat.IfOnClickTingBtn)
                        {
                            TotalMJ_MainLogic.Instance.OnUIAask_TingPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang][3].bMJNO,
                                DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang][2].bMJNO,
                                DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang][1].bMJNO,
                                DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang][0].bMJNO,
                                EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang);
                        }
                        else
                        {
                            TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang][3].bMJNO,
                            DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang][2].bMJNO,
                            DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang][1].bMJNO,
                            DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang][0].bMJNO,
                            EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang);
                        }
                        return;
                    }
                }
                // The JiuGang, XunFengGang, YaoGang and XiGang branches share one shape. A
                // three-tile list passes its tiles in reverse, with 0 as the fourth tile number. A
                // one-tile list passes that tile followed by three zeros.
                if (DicGaneHit.ContainsKey(EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang))
                {
                    // FindGangPaiType is called with a null first argument. A true result blocks
                    // only the three-tile shortcut, so a three-tile list then falls through to the
                    // chooser.
                    bool hit = SelfGameSeat.FindGangPaiType(null, EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang);
                    if (DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang].Count == 3 && !hit)
                    {
                        if (!SelfGameSeat.IfTingPai && SelfGameSeat.CurTingPaiList.Count > 0 && !SelfGameSeat.IfOnClickTingBtn)
                        {
                            TotalMJ_MainLogic.Instance.OnUIAask_TingPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang][2].bMJNO,
                                DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang][1].bMJNO,
                                DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang][0].bMJNO,
                                0,
                                EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang);
                        }
                        else
                        {
                            TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang][2].bMJNO,
                            DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang][1].bMJNO,
                            DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang][0].bMJNO,
                            0,
                            EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang);
                        }
                        return;
                    }
                    // A single JiuGang tile is sent directly, whether or not the FindGangPaiType
                    // check above reported a hit.
                    if (DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang].Count == 1)
                    {
                        if (!SelfGameSeat.IfTingPai && SelfGameSeat.CurTingPaiList.Count > 0 && !SelfGameSeat.IfOnClickTingBtn)
                        {
                            // Ting detail is keyed by bRealCardID. A cached entry is broadcast
                            // through CGameEvent with eMJEvent_TingPaiDetailInfo. If there is
                            // none, the detail is requested by bMJNO together with AnKeMJInfoList.
                            if (SelfGameSeat.CurTingPaiDetaiLinfo.ContainsKey(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang][0].bRealCardID))
                            {
                                CGameEvent.Broadcast((int)EMJEvent_CQMJ.eMJEvent_TingPaiDetailInfo,
                                    DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang][0].bRealCardID,
                                    SelfGameSeat.CurTingPaiDetaiLinfo[DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang][0].bRealCardID]);
                            }
                            else
                            {
                                TotalMJ_MainLogic.Instance.OnUIAsk_AskTingPaiDetailInfo(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang][0].bMJNO, SelfGameSeat.AnKeMJInfoList);
                            }

                            // In the single-category branches, the detail is broadcast or
                            // requested before OnUIAask_TingPai is sent.
                            TotalMJ_MainLogic.Instance.OnUIAask_TingPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang][0].bMJNO,
                                0,
                                0,
                                0,
                                EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang);
                        }
                        else
                        {
                            TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang][0].bMJNO,
                            0,
                            0,
                            0,
                            EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang);
                        }
                        return;
                    }
                }
                // This follows the JiuGang pattern with the XunFengGang list and category,
                // including its own FindGangPaiType check.
                if (DicGaneHit.ContainsKey(EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang))
                {
                    bool hit = SelfGameSeat.FindGangPaiType(null, EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang);
                    if (DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang].Count == 3 && !hit)
                    {
                        if (!SelfGameSeat.IfTingPai && SelfGameSeat.CurTingPaiList.Count > 0 && !SelfGameSeat.IfOnClickTingBtn)
                        {
                            TotalMJ_MainLogic.Instance.OnUIAask_TingPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang][2].bMJNO,
                                DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang][1].bMJNO,
                                DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang][0].bMJNO,
                                0,
                                EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang);
                        }
                        else
                        {
                            TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang][2].bMJNO,
                            DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang][1].bMJNO,
                            DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang][0].bMJNO,
                            0,
                            EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang);
                        }
                        return;
                    }
                    if (DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang].Count == 1)
                    {
                        if (!SelfGameSeat.IfTingPai && SelfGameSeat.CurTingPaiList.Count > 0 && !SelfGameSeat.IfOnClickTingBtn)
                        {
                            if (SelfGameSeat.CurTingPaiDetaiLinfo.ContainsKey(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang][0].bRealCardID))
                            {
                                CGameEvent.Broadcast((int)EMJEvent_CQMJ.eMJEvent_TingPaiDetailInfo,
                                    DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang][0].bRealCardID,
                                    SelfGameSeat.CurTingPaiDetaiLinfo[DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang][0].bRealCardID]);
                            }
                            else
                            {
                                TotalMJ_MainLogic.Instance.OnUIAsk_AskTingPaiDetailInfo(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang][0].bMJNO, SelfGameSeat.AnKeMJInfoList);
                            }

                            TotalMJ_MainLogic.Instance.OnUIAask_TingPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang][0].bMJNO,
                                0,
                                0,
                                0,
                                EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang);
                        }
                        else
                        {
                            TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang][0].bMJNO,
                            0,
                            0,
                            0,
                            EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang);
                        }
                        return;
                    }
                }
                // This follows the JiuGang pattern with the YaoGang list and category.
                if (DicGaneHit.ContainsKey(EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang))
                {

                    bool hit = SelfGameSeat.FindGangPaiType(null, EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang);
                    if (DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang].Count == 3 && !hit)
                    {
                        if (!SelfGameSeat.IfTingPai && SelfGameSeat.CurTingPaiList.Count > 0 && !SelfGameSeat.IfOnClickTingBtn)
                        {
                            TotalMJ_MainLogic.Instance.OnUIAask_TingPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang][2].bMJNO,
                                DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang][1].bMJNO,
                                DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang][0].bMJNO,
                                0,
                                EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang);
                        }
                        else
                        {
                            TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang][2].bMJNO,
                            DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang][1].bMJNO,
                            DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang][0].bMJNO,
                            0,
                            EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang);
                        }
                        return;
                    }
                    if (DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang].Count == 1)
                    {
                        if (!SelfGameSeat.IfTingPai && SelfGameSeat.CurTingPaiList.Count > 0 && !SelfGameSeat.IfOnClickTingBtn)
                        {
                            if (SelfGameSeat.CurTingPaiDetaiLinfo.ContainsKey(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang][0].bRealCardID))
                            {
                                CGameEvent.Broadcast((int)EMJEvent_CQMJ.eMJEvent_TingPaiDetailInfo,
                                    DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang][0].bRealCardID,
                                    SelfGameSeat.CurTingPaiDetaiLinfo[DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang][0].bRealCardID]);
                            }
                            else
                            {
                                TotalMJ_MainLogic.Instance.OnUIAsk_AskTingPaiDetailInfo(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang][0].bMJNO, SelfGameSeat.AnKeMJInfoList);
                            }
                            TotalMJ_MainLogic.Instance.OnUIAask_TingPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang][0].bMJNO,
                                0,
                                0,
                                0,
                                EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang);
                        }
                        else
                        {
                            TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang][0].bMJNO,
                            0,
                            0,
                            0,
                            EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang);
                        }
                        return;
                    }
                }


                // This follows the JiuGang pattern with the XiGang list and category.
                if (DicGaneHit.ContainsKey(EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang))
                {
                    bool hit = SelfGameSeat.FindGangPaiType(null, EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang);
                    if (DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang].Count == 3 && !hit)
                    {
                        if (!SelfGameSeat.IfTingPai && SelfGameSeat.CurTingPaiList.Count > 0 && !SelfGameSeat.IfOnClickTingBtn)
                        {
                            TotalMJ_MainLogic.Instance.OnUIAask_TingPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang][2].bMJNO,
                                DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang][1].bMJNO,
                                DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang][0].bMJNO,
                                0,
                                EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang);
                        }
                        else
                        {
                            TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang][2].bMJNO,
                            DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang][1].bMJNO,
                            DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang][0].bMJNO,
                            0,
                            EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang);
                        }
                        return;
                    }
                    if (DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang].Count == 1)
                    {
                        if (!SelfGameSeat.IfTingPai && SelfGameSeat.CurTingPaiList.Count > 0 && !SelfGameSeat.IfOnClickTingBtn)
                        {
                            if (SelfGameSeat.CurTingPaiDetaiLinfo.ContainsKey(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang][0].bRealCardID))
                            {
                                CGameEvent.Broadcast((int)EMJEvent_CQMJ.eMJEvent_TingPaiDetailInfo,
                                    DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang][0].bRealCardID,
                                    SelfGameSeat.CurTingPaiDetaiLinfo[DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang][0].bRealCardID]);
                            }
                            else
                            {
                                TotalMJ_MainLogic.Instance.OnUIAsk_AskTingPaiDetailInfo(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang][0].bMJNO, SelfGameSeat.AnKeMJInfoList);
                            }
                            TotalMJ_MainLogic.Instance.OnUIAask_TingPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang][0].bMJNO,
                                0,
                                0,
                                0,
                                EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang);
                        }
                        else
                        {
                            TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(DicGaneHit[EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang][0].bMJNO,
                            0,
                            0,
                            0,
                            EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang);
                        }
                        return;
                    }
                }

            }

            // The multi-category shortcut applies only when every category holds exactly one tile
            // and that tile's bRealCardID is 31. Any other mix goes to the chooser.
            if (DicGaneHit.Count > 1)
            {
                // The loop does not break early. OnlyGangCate keeps being overwritten, so it ends
                // as the last key enumerated even after ifAllSame has turned false.
                foreach (EGangPaiCate_TotalMJ TmpePaiCate in DicGaneHit.Keys)
                {
                    OnlyGangCate = TmpePaiCate;
                    // For example, two keys each holding one tile with real ID 31 keep ifAllSame
                    // true. If one key holds two tiles, ifAllSame becomes false.
                    if (DicGaneHit[TmpePaiCate].Count != 1 ||
                        DicGaneHit[TmpePaiCate][0].bRealCardID != 31)
                    {
                        ifAllSame = false;
                    }
                }

                // Only one request is sent, using the tile of the last enumerated category. The
                // other categories' tiles are not sent.
                if (ifAllSame)
                {
                    if (!SelfGameSeat.IfTingPai && SelfGameSeat.CurTingPaiList.Count > 0 && !SelfGameSeat.IfOnClickTingBtn)
                    {
                        // Here OnUIAask_TingPai goes first and the detail broadcast or request
                        // follows, which is the reverse of the single-category branches.
                        TotalMJ_MainLogic.Instance.OnUIAask_TingPai(
                            DicGaneHit[OnlyGangCate][0].bMJNO,
                            0,
                            0,
                            0,
                            OnlyGangCate);

                        if (SelfGameSeat.CurTingPaiDetaiLinfo.ContainsKey(DicGaneHit[OnlyGangCate][0].bRealCardID))
                        {
                            CGameEvent.Broadcast((int)EMJEvent_CQMJ.eMJEvent_TingPaiDetailInfo, DicGaneHit[OnlyGangCate][0].bRealCardID,
                                SelfGameSeat.CurTingPaiDetaiLinfo[DicGaneHit[OnlyGangCate][0].bRealCardID]);
                        }
                        else
                        {
                            TotalMJ_MainLogic.Instance.OnUIAsk_AskTingPaiDetailInfo(DicGaneHit[OnlyGangCate][0].bMJNO, SelfGameSeat.AnKeMJInfoList);
                        }
                    }
                    else
                    {
                        TotalMJ_MainLogic.Instance.OnUIAsk_GangPai(
                        DicGaneHit[OnlyGangCate][0].bMJNO,
                        0,
                        0,
                        0,
                        OnlyGangCate);
                    }
                    // This return skips the chooser once the shared-tile request has gone out.
                    return;
                }
            }

            // The option prefab is loaded once per call and then instantiated once per category.
            GameObject GangPaiOptPrefab = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "GamgPaiHit");

            // All options share these size and position values. The height stays at 270 and the
            // card's local y stays at 43. Only x is recomputed for each category and each tile.
            Vector2 TmpObjSize = Vector2.zero;
            Vector3 TmpObjPos = Vector3.zero;
            TmpObjSize.y = 270;
            TmpObjPos.y = 43;
            TmpObjPos.z = 0;
            int Index = 0;

            // Each category gets its own option object, its own tile row and its own confirm
            // listener.
            foreach (EGangPaiCate_TotalMJ TmpePaiCate in DicGaneHit.Keys)
            {
                SMJCanGangPaiInfo_TotalMJ TmpGangPaiInfo = null;
                // The first CurGangPaiTips entry whose category matches is used to decide which
                // tiles start toggled on. If no entry matches, TmpGangPaiInfo stays null.
                for (int i = 0; i < SelfGameSeat.CurGangPaiTips.Count; i++)
                {
                    if (SelfGameSeat.CurGangPaiTips[i].eGangPaiCate_TotalMJ == TmpePaiCate)
                    {
                        TmpGangPaiInfo = SelfGameSeat.CurGangPaiTips[i];
                        break;
                    }
                }

                // New options go under mEatPaiHintPanel first. Scale, position and rotation are
                // reset so the prefab's stored transform does not carry over.
                GameObject Obj = GameObject.Instantiate(GangPaiOptPrefab);
                Obj.transform.SetParent(mEatPaiHintPanel);
                Obj.transform.localScale = Vector3.one;
                Obj.transform.localPosition = Vector3.zero;
                Obj.transform.localRotation = Quaternion.Euler(Vector3.zero);

                // Only the hint child named for this option's category is activated. A category
                // outside these six activates none.
                if (TmpePaiCate == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_AnGang)
                {
                    Obj.transform.Find("AnDanHit").gameObject.SetActive(true);
                }
                else if (TmpePaiCate == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_MingGang)
                {
                    Obj.transform.Find("MingDanHit").gameObject.SetActive(true);
                }
                else if (TmpePaiCate == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang)
                {
                    Obj.transform.Find("XiDanHit").gameObject.SetActive(true);
                }
                else if (TmpePaiCate == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang)
                {
                    Obj.transform.Find("FengDanHit").gameObject.SetActive(true);
                }
                else if (TmpePaiCate == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang)
                {
                    Obj.transform.Find("JiuDanHit").gameObject.SetActive(true);
                }
                else if (TmpePaiCate == EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang)
                {
                    Obj.transform.Find("YaoDanHit").gameObject.SetActive(true);

                }

                // The width is 120 per tile plus 105. Four tiles give 585, and one tile gives 225.
                TmpObjSize.x = DicGaneHit[TmpePaiCate].Count * 120 + 105;
                // The first tile's x centres the row. Four tiles start at -(3)*60 = -180, and one
                // tile sits at 0. The value is reset here because the tile loop below overwrites
                // TmpObjPos.x.
                TmpObjPos.x = -(DicGaneHit[TmpePaiCate].Count - 1) * 60;
                // The width is added before the check below, so the check includes the option
                // being placed now.
                TotalWidth += TmpObjSize.x;

                // TotalWidth only grows. Once the running sum passes Screen.width, this option and
                // every later one are moved under m_pcPengPaiPanel, with their transforms reset
                // again.
                if (TotalWidth > Screen.width)
                {
                    Obj.transform.SetParent(m_pcPengPaiPanel);
                    Obj.transform.localScale = Vector3.one;
                    Obj.transform.localPosition = Vector3.zero;
                    Obj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                }

                // The row size is applied to the option's RectTransform before its tiles are
                // placed.
                Obj.GetComponent<RectTransform>().sizeDelta = TmpObjSize;
                GameObject Card1 = Obj.transform.Find("MJBG").gameObject;
                Card1.transform.localScale = Vector3.one;
                Card1.transform.localPosition = TmpObjPos;

                // The sprite is looked up in s_pcMJSpriteDic by bRealCardID, and the label shows
                // bMJNO.
                Obj.transform.Find("MJBG/Card").GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[DicGaneHit[TmpePaiCate][0].bRealCardID];
                Obj.transform.Find("MJBG/Card/Text").GetComponent<Text>().text = DicGaneHit[TmpePaiCate][0].bMJNO.ToString();

                // A tile starts toggled on when its bMJNO equals any of the four numbers in the
                // matched tip, and starts off otherwise.
                if (DicGaneHit[TmpePaiCate][0].bMJNO == TmpGangPaiInfo.bMJNO ||
                    DicGaneHit[TmpePaiCate][0].bMJNO == TmpGangPaiInfo.bOPMJNO1 ||
                    DicGaneHit[TmpePaiCate][0].bMJNO == TmpGangPaiInfo.bOPMJNO2 ||
                    DicGaneHit[TmpePaiCate][0].bMJNO == TmpGangPaiInfo.bOPMJNO3)
                {
                    Obj.transform.Find("MJBG/Card").GetComponent<Toggle>().isOn = true;
                }
                else
                {
                    Obj.transform.Find("MJBG/Card").GetComponent<Toggle>().isOn = false;
                }

                // Tiles after the first are clones of Card1. Each clone's sprite, label and toggle
                // state are overwritten, so nothing from Card1 carries over.
                for (int i = 1; i < DicGaneHit[TmpePaiCate].Count; i++)
                {
                    // Clones are parented to the option object and not to Card1's parent path, so
                    // a clone is reached through "Card" and not "MJBG/Card".
                    GameObject TmpCardObj = GameObject.Instantiate(Card1);
                    TmpCardObj.transform.SetParent(Obj.transform);
                    TmpCardObj.transform.localScale = Vector3.one;
                    TmpCardObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    // Tile i sits 120 units to the right of the first tile. With four tiles, i =
                    // 1, 2, 3 gives -60, 60 and 180.
                    TmpObjPos.x = -(DicGaneHit[TmpePaiCate].Count - 1) * 60 + i * 120;
                    TmpCardObj.transform.localPosition = TmpObjPos;

                    TmpCardObj.transform.Find("Card").GetComponent<Image>().sprite = TotalMJ_MJPai.s_pcMJSpriteDic[DicGaneHit[TmpePaiCate][i].bRealCardID];
                    TmpCardObj.transform.Find("Card/Text").GetComponent<Text>().text = DicGaneHit[TmpePaiCate][i].bMJNO.ToString();
                    // This is the same tip-matching rule as the first tile, applied to tile i.
                    if (DicGaneHit[TmpePaiCate][i].bMJNO == TmpGangPaiInfo.bMJNO ||
                        DicGaneHit[TmpePaiCate][i].bMJNO == TmpGangPaiInfo.bOPMJNO1 ||
                        DicGaneHit[TmpePaiCate][i].bMJNO == TmpGangPaiInfo.bOPMJNO2 ||
                        DicGaneHit[TmpePaiCate][i].bMJNO == TmpGangPaiInfo.bOPMJNO3)
                    {
                        TmpCardObj.transform.Find("Card").GetComponent<Toggle>().isOn = true;
                    }
                    else
                    {
                        TmpCardObj.transform.Find("Card").GetComponent<Toggle>().isOn = false;
                    }
                }



                Obj.GetComponent<RectTransform>().sizeDelta = TmpObjSize;

                // TmpePaiCate and Obj are declared inside the loop body, so each button's listener
                // captures its own category and option object.
                Obj.transform.Find("CaoZuo/QueDing").GetComponent<Button>().
                    onClick.AddListener(() => OnCilck_QueDingBtn(TmpePaiCate, Obj.transform));
                Index += 1;
            }

            // Both panels are activated after all options are built, whether or not any option was
            // moved to m_pcPengPaiPanel.
            mEatPaiHintPanel.gameObject.SetActive(true);
            m_pcPengPaiPanel.gameObject.SetActive(true);
        }
    }
}
