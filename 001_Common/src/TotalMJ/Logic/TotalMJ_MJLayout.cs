/*
 * Computes and applies 3D positions, rotations and scales for one seat's mahjong tiles: hand tiles
 * (EnableMJList), claimed and melded tiles (DisableMJList) and discards (OutMJList). The
 * CheckArrange* methods store a target in each tile info's sDelayMoveTarPos and sDelayRotation,
 * and the CheckMove* and CheckJump methods move the game objects there, either at once or through
 * chained DOTween tweens that end in event broadcasts. Tile sizes come from the standard tile mesh
 * and are cached in static fields on first use. Static scratch fields (pcMJList, pcMJInfo,
 * pcThisMJPai, TempPos, TempScale, TempOntMJList, tempGangMJPaiList) carry values between calls
 * and between the methods and their tween callbacks, so each call sees what the previous one left
 * behind.
 */
using Common.Logic;
using Framework;
using TotalMJ.Present;
/// <summary>
/// TotalMJ_MJLayout.cs
/// 描述：麻将布局脚本 
/// </summary>
/// 
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

namespace TotalMJ.Logic
{
    /// <summary>
    /// Every member is static, so layout needs no instance of this MonoBehaviour. All state lives
    /// in static fields shared by every seat and every call.
    /// </summary>
    public class TotalMJ_MJLayout : MonoBehaviour
    {
        private enum ERefreshCate
        {
            eRefreshCate_None,
            eRefreshCate_CheckDestroy,
            eRefreshCate_CheckAdd,
        }
        /// <summary>
        /// Discards per row in the discard area. With 9, the tenth discard (index 9) wraps to row
        /// 1, column 0, in both CheckArrangeOutMJList and TryOutTheCardsMobileInformation.
        /// </summary>
        private static int m_n32OutMJNumInLine = 9;

        /// <summary>
        /// Lazily created scratch list of tile components, cleared at the start of
        /// CheckArrangeDisableMJList.
        /// </summary>
        static List<TotalMJ_MJPai> s_pcTempMJPaiList;
        /// <summary>
        /// 获取临时的麻将牌列表
        /// </summary>
        static List<TotalMJ_MJPai> TempMJPaiList
        {
            get
            {
                if (null == s_pcTempMJPaiList)
                {
                    s_pcTempMJPaiList = new List<TotalMJ_MJPai>();
                }

                return s_pcTempMJPaiList;
            }
        }

        /// <summary>
        /// Cached size of a small tile. Vector3.zero means "not computed yet", so the value is
        /// built on the first call and reused after that.
        /// </summary>
        static Vector3 m_sMiniMJPaiBoundSize;
        /// <summary>
        /// 获取微型麻将牌的标准模型包围盒大小
        /// </summary>
        /// <returns></returns>
        static Vector3 GetMiniMJPaiBoundSize()
        {
            if (Vector3.zero == m_sMiniMJPaiBoundSize)
            {
                // Small tiles are 70% of the default size in every axis. For example, a default x
                // of 0.1 gives 0.07.
                m_sMiniMJPaiBoundSize = GetDefaultMJPaiBoundSize() * 0.7f;
            }

            return m_sMiniMJPaiBoundSize;
        }

        static Vector3 m_sDefaultMJPaiBoundsSize;
        /// <summary>
        /// 获取默认的麻将牌的标准模型包围盒大小
        /// </summary>
        /// <returns></returns>
        static Vector3 GetDefaultMJPaiBoundSize()
        {
            // Vector3.zero marks the cache as empty. If the computed size came out as zero, the
            // lookup would simply run again on the next call.
            if (Vector3.zero == m_sDefaultMJPaiBoundsSize)
            {
                GameObject pcTempMJGo = TotalMJ_MainWorld.StandardMJPai.transform.Find("MJ").gameObject;
                if (null != pcTempMJGo)
                {
                    // Renderer bounds are in world space, so the cached size depends on how the
                    // standard tile is scaled and rotated at the moment of the first call. The
                    // 0.18 factor scales that world size down to the layout unit the arrange
                    // methods step by.
                    m_sDefaultMJPaiBoundsSize = 0.18f * pcTempMJGo.GetComponent<MeshRenderer>().bounds.size;
                }
            }

            return m_sDefaultMJPaiBoundsSize;
        }
        static Vector3 m_sHandMJPaiBoundsSize;
        static Vector3 GetHandMJPaiBoundsSize()
        {
            if (Vector3.zero == m_sHandMJPaiBoundsSize)
            {
                // The hand size is the default size divided by 0.165, about 6.06 times as large. A
                // default width of 0.1 gives a hand step of about 0.606. The arrange methods use
                // it for the local player's own seat, where tiles are also scaled by 8 instead of
                // 1.3.
                m_sHandMJPaiBoundsSize = GetDefaultMJPaiBoundSize() / 0.165f;
            }

            return m_sHandMJPaiBoundsSize;
        }
        /// <summary>
        /// Holds the list passed to the most recent CheckMoveOutMJPai call. OnOutMJMoveComplete1
        /// reads its Count later to choose how far to shrink a discarded tile.
        /// </summary>
        static List<MJInfo_TotalMJ> TempOntMJList;
        static List<MJInfo_TotalMJ> TempGangPaiList;
        /// <summary>
        /// Scratch list used by CheckArrangeDisableMJList to find earlier tiles of the same card in
        /// the same state, so repeats can be counted instead of laid out again. The getter creates
        /// the list on first access. The setter replaces it outright, which can also set it to
        /// null, so the next get creates a fresh one.
        /// </summary>
        public static List<MJInfo_TotalMJ> tempGangMJPaiList
        {
            get
            {

                if (null == TempGangPaiList)
                {
                    TempGangPaiList = new List<MJInfo_TotalMJ>();
                }

                return TempGangPaiList;
            }
            set
            {

                TempGangPaiList = value;
            }
        }

        /// <summary>
        /// Sets the tile's MJScale and gives its BoxCollider a fixed local size of 0.3 x 1.0 x 0.4,
        /// centred on the tile. With no collider and bCheckAdd false, only the scale changes. The
        /// arrange methods pass true only for the local player's own seat, so colliders are added
        /// only to those tiles.
        /// </summary>
        static void SetMJPaiScale(float fScale, TotalMJ_MJPai pcMJPai, bool bCheckAdd)
        {
            pcMJPai.MJScale = fScale;
            BoxCollider pcBoxCollider = pcMJPai.GetComponent<BoxCollider>();
            if (null == pcBoxCollider)
            {
                if (bCheckAdd)
                {
                    pcBoxCollider = pcMJPai.gameObject.AddComponent<BoxCollider>();
                }
                else
                {
                    return;
                }
            }
            Vector3 pcSize = Vector3.zero;
            pcSize.x = 0.3f;
            pcSize.y = 1.0F;
            pcSize.z = 0.4f;
            pcBoxCollider.size = pcSize;
            Vector3 pcCenter = Vector3.zero;
            pcBoxCollider.center = pcCenter;
        }
        /// <summary>
        /// CreateMJGo
        /// </summary>
        /// <param name="pcMJInfo"></param>
        /// <param name="pszGOName"></param>
        /// <returns></returns>
        public static TotalMJ_MJPai Create3DMJPaiGO(MJInfo_TotalMJ pcMJInfo, string pszGOName)
        {
            // The tile is created through TotalMJ_MJPai.Create3DMJPai with the fixed name
            // "TableMJ".
            return TotalMJ_MJPai.Create3DMJPai(pcMJInfo, "TableMJ");
        }
        /// <summary>
        /// These four helpers build game object names by appending the tile number to a fixed
        /// prefix. For example, bMJNO 12 gives "TableMJ_12", "EnableMJ_12", "DisableMJ_12" or
        /// "OutMJ_12".
        /// </summary>
        public static string GetTableMJNameByMJNO(byte bMJNO)
        {
            string pszGOName = "TableMJ_" + bMJNO;
            return pszGOName;
        }
        public static string GetEnableMJNameByMJNO(byte bMJNO)
        {
            string pszGOName = "EnableMJ_" + bMJNO;
            return pszGOName;
        }
        public static string GetDisableMJNameByMJNO(byte bMJNO)
        {
            string pszGOName = "DisableMJ_" + bMJNO;
            return pszGOName;
        }
        public static string GetOutMJNameByMJNO(byte bMJNO)
        {
            string pszGOName = "OutMJ_" + bMJNO;
            return pszGOName;
        }

        /// <summary>
        /// Scratch vector written inside the tween callbacks of CheckMoveEnableMJPai. Each callback
        /// fills it completely just before passing it to a move, so a value left over from another
        /// tile is never read.
        /// </summary>
        static Vector3 TmepV3;
        //检查迁移的麻将牌
        public static void CheckJumpMJPai(List<MJInfo_TotalMJ> pcMJInfoList, List<MJInfo_TotalMJ> pcExceptMJInfoList)
        {
            // Snaps every tile not in the exception list straight to its stored target, cutting
            // short any animation in progress. Exceptions are found by reference equality and are
            // left exactly where they are. A null exception list means every tile is snapped.
            for (int i = 0; i < pcMJInfoList.Count; i++)
            {
                MJInfo_TotalMJ pcMJInfo = pcMJInfoList[i];
                if (null != pcExceptMJInfoList)
                {
                    bool bContune = false;
                    for (int j = 0; j < pcExceptMJInfoList.Count; j++)
                    {

                        if (pcMJInfo == pcExceptMJInfoList[j])
                        {
                            bContune = true;
                            break;
                        }
                    }

                    if (bContune)
                    {

                        continue;
                    }
                }

                // Destroy only takes effect at the end of the frame. DOKill on the next line stops
                // the DOTween tweens at once, so neither kind of animation can move the tile after
                // the snap.
                Common_ITween pcScript = (Common_ITween)pcMJInfo.pcMJPaiGO.GetComponent<Common_ITween>();
                if (null != pcScript)
                {
                    Destroy(pcScript);
                }
                pcMJInfo.pcMJPaiGO.transform.DOKill();
                pcMJInfo.pcMJPaiGO.transform.localPosition = pcMJInfo.sDelayMoveTarPos;
            }
        }
        /// <summary>
        /// Shared slot also written by CheckArrangeEnableMJList and CheckArrangeOutMJList. Methods
        /// that need a per-tile value in a loop declare a local of the same name, which hides this
        /// field.
        /// </summary>
        static MJInfo_TotalMJ pcMJInfo;
        /// <summary>
        /// Start pose for a large discarded tile. CheckMoveOutMJPai sets it per seat, and
        /// TryOutTheCardsMobileInformation also overwrites TempPos with a world position.
        /// </summary>
        public static Vector3 TempPos = Vector3.zero;
        public static Vector3 TempRotate = Vector3.zero;
        /// <summary>
        /// CheckMoveOutMJPai sets this from the current scale of any tile that is not moving.
        /// TryOutTheCardsMobileInformation sets it from the world scale of the last discard placed.
        /// </summary>
        public static Vector3 TempScale = Vector3.zero;
        static List<MJInfo_TotalMJ> pcMJList;
        /// <summary>
        /// One list reused by every TryOutTheCardsMobileInformation call. Each call clears and
        /// refills it, so a result a caller keeps changes on the next call.
        /// </summary>
        static List<Vector3> OutMJPaiMobileInformation = new List<Vector3>();
        //检查移入桌面的麻将牌
        public static void CheckMoveOutMJPai(List<MJInfo_TotalMJ> pcMJInfoList, List<MJInfo_TotalMJ> pcExceptMJInfoList, uint pcGameSeteID)
        {
            // Saved for OnOutMJMoveComplete1, which runs from a tween callback after this method
            // has returned.
            TempOntMJList = pcMJInfoList;
            // Seat IDs 1 to 4 each pick a fixed start position and rotation for the large discard.
            // Any other ID keeps whatever TempPos and TempRotate held from the last call. The
            // "HeadToggle" preference, false when unset, changes part of each pose.
            if (pcGameSeteID == 1)
            {
                TempPos.x = 1.19994f;

                TempPos.y = -2.40f;
                TempPos.z = -2.40f;

                TempRotate.x = 205.0f;
                TempRotate.y = 0f;
                TempRotate.z = 180f;

                if (Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
                {
                    TempRotate.x = 222.70f;
                    TempRotate.z = 179;
                }
            }
            if (pcGameSeteID == 2)
            {
                TempPos.x = 0;
                TempPos.y = 0;
                TempPos.z = -1.60f;
                TempRotate.x = -180;
                TempRotate.y = -25;
                TempRotate.z = 270;
                if (Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
                {
                    TempPos.x = -0.5f;
                    TempRotate.x = 181;
                    TempRotate.y = -40;
                    TempRotate.z = -87.6f;
                }
            }
            if (pcGameSeteID == 3)
            {
                TempPos.x = 1.20f;
                TempPos.y = 0;
                TempPos.z = -1.5f;
                TempRotate.x = -153;
                TempRotate.z = 0;
                TempRotate.y = 180;
                if (Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
                {
                    TempPos.y = 0.64f;
                    TempRotate.x = 219.1f;
                    TempRotate.z = 0.2f;
                }
            }
            if (pcGameSeteID == 4)
            {
                TempPos.x = 2.20f;
                TempPos.y = 0;
                TempPos.z = -1.34f;
                TempRotate.x = 180f;
                TempRotate.y = 25f;
                TempRotate.z = 90f;
                if (Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
                {
                    TempRotate.y = 35.3f;
                    TempRotate.z = 84.5f;
                }
            }

            // Excepted tiles are snapped to both target position and rotation here, unlike
            // CheckJumpMJPai, which leaves them alone. Other tiles are handled by eDelayMoveKind.
            for (int i = 0; i < pcMJInfoList.Count; i++)
            {
                MJInfo_TotalMJ pcMJInfo = pcMJInfoList[i];
                
                if (null != pcExceptMJInfoList)
                {
                    bool bContune = false;
                    for (int j = 0; j < pcExceptMJInfoList.Count; j++)
                    {

                        if (pcMJInfo == pcExceptMJInfoList[j])
                        {
                            bContune = true;
                            break;
                        }
                    }

                    if (bContune)
                    {
                        pcMJInfo.pcMJPaiGO.transform.localPosition = pcMJInfo.sDelayMoveTarPos;
                        pcMJInfo.pcMJPaiGO.transform.localRotation = Quaternion.Euler(pcMJInfo.sDelayRotation);

                        continue;
                    }
                }

                // The None and MoveToStand checks are separate ifs. The MoveToStand branch resets
                // the kind to None only at its end, after the None check has already run, so no
                // tile is handled twice in one pass. TempScale ends up as the scale of the last
                // None tile seen so far.
                if (pcMJInfo.eDelayMoveKind == EDelayMoveKind.eDelayMoveKind_None)
                {
                    TempScale = pcMJInfo.pcMJPaiGO.transform.localScale;
                    pcMJInfo.pcMJPaiGO.transform.localPosition = pcMJInfo.sDelayMoveTarPos;
                    pcMJInfo.pcMJPaiGO.transform.localRotation = Quaternion.Euler(pcMJInfo.sDelayRotation);
                }
                
                if (pcMJInfo.eDelayMoveKind == EDelayMoveKind.eDelayMoveKind_MoveToStand)
                {
                    
                    // "BigOutCardEnabled" is true when unset. When it is off, the tile snaps to
                    // its target and ShowSelfMJOutInfo is broadcast at once. When it is on, the
                    // tile first appears large at the seat pose, and OnOutMJMoveComplete1 shrinks
                    // it into place after a delay.
                    if (!Framework_CUtils.ReadPlayerPrefs("BigOutCardEnabled", true))
                    {
                        pcMJInfo.pcMJPaiGO.transform.localPosition = pcMJInfo.sDelayMoveTarPos;
                        OnBigOutCardMoveComplete(pcMJInfo.pcMJPaiGO);
                        pcMJInfo.pcMJPaiGO.transform.localRotation = Quaternion.Euler(pcMJInfo.sDelayRotation);
                    }
                    else
                    {
                        // Layer 1, the hidden "MongBan" child and the 3.21627 scale make up the
                        // large display pose. Both branches of the count check set the same scale.
                        pcMJInfo.pcMJPaiGO.layer = 1;
                        pcMJInfo.pcMJPaiGO.transform.localPosition = TempPos;
                        pcMJInfo.pcMJPaiGO.transform.Find("MongBan").gameObject.SetActive(false);
                        // This rotation lasts only until OnOutMJMoveComplete1 overwrites
                        // sDelayRotation with (-90, -180, 0), which becomes the tile's final
                        // resting rotation.
                        pcMJInfo.sDelayRotation = TempRotate;

                        if (pcMJInfoList.Count <= 18)
                        {
                            pcMJInfo.pcMJPaiGO.transform.localScale = Vector3.one * 3.21627f;
                        }
                        else
                        {
                            pcMJInfo.pcMJPaiGO.transform.localScale = Vector3.one * 3.21627f;
                        }
                        pcMJInfo.pcMJPaiGO.transform.localRotation = Quaternion.Euler(TempRotate);
                        OnOutMJMoveComplete1(pcMJInfo.pcMJPaiGO, TempScale);
                    }
                    // Resetting the kind keeps a later call from playing the large-discard
                    // animation again for the same tile.
                    pcMJInfo.eDelayMoveKind = EDelayMoveKind.eDelayMoveKind_None;
                }
            }
        }

        /// <summary>
        /// Writes the shared pcMJPai field and broadcasts the tile's bMJNO. A game object with no
        /// TotalMJ_MJPai component produces no event.
        /// </summary>
        static void OnBigOutCardMoveComplete(GameObject pcGO)
        {
            pcMJPai = pcGO.GetComponent<TotalMJ_MJPai>();
            if (null == pcMJPai)
            {
                return;
            }
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TotalMJ_ShowSelfMJOutInfo, pcMJPai.MJPaiInfo.bMJNO);
        }
        /// <summary>
        /// Schedules three 0.1 s tweens, each delayed by 0.5 s: scale, move to sDelayMoveTarPos,
        /// and rotate to (-90, -180, 0). Only the move's completion continues to
        /// OnOutMJMoveComplete2. The TempScale parameter hides the static field of the same name.
        /// </summary>
        static void OnOutMJMoveComplete1(GameObject pcGO, Vector3 TempScale)
        {
            //初始化偏移参数
            Vector3 pcRotate = Vector3.zero;
            pcRotate.x = -90;
            pcRotate.y = -180;

            pcMJPai = pcGO.GetComponent<TotalMJ_MJPai>();
            if (null == pcMJPai)
            {
                return;
            }
            MJInfo_TotalMJ pcMJInfo = pcMJPai.MJPaiInfo;
            pcMJInfo.sDelayRotation = pcRotate;
            // The count is that of the whole list passed to the last CheckMoveOutMJPai call, not
            // just the moving tiles. With 18 or fewer, the tile shrinks from its current scale by
            // 2.5 (3.21627 becomes about 1.2865). Otherwise it returns to the scale that was
            // passed in.
            if (TempOntMJList.Count <= 18)
            {
                pcMJInfo.pcMJPaiGO.transform.DOScale(pcMJInfo.pcMJPaiGO.transform.localScale / 2.5f, 0.1f).SetDelay(0.5f);
            }
            else
            {
                pcMJInfo.pcMJPaiGO.transform.DOScale(TempScale, 0.1f).SetDelay(0.5f);
            }

            pcMJInfo.pcMJPaiGO.transform.DOLocalMove(pcMJInfo.sDelayMoveTarPos, 0.1f).SetDelay(0.5f).OnComplete(() =>
            {
                OnOutMJMoveComplete2(pcMJInfo.pcMJPaiGO);

            });
            pcMJInfo.pcMJPaiGO.transform.DOLocalRotate(pcMJInfo.sDelayRotation, 0.1f).SetDelay(0.5f);
        }
        /// <summary>
        /// Runs when the move tween finishes. It sets rotation and position exactly, so the tile
        /// rests on its target even if the rotate tween has not quite finished, removes any
        /// Common_ITween, and broadcasts ShowSelfMJOutInfo.
        /// </summary>
        static void OnOutMJMoveComplete2(GameObject pcGO)
        {
            TotalMJ_MJPai pcPai = pcGO.GetComponent<TotalMJ_MJPai>();
            if (null == pcPai)
            {
                return;
            }
            pcGO.transform.localRotation = Quaternion.Euler(pcPai.MJPaiInfo.sDelayRotation);
            MJInfo_TotalMJ pcMJInfo = pcPai.MJPaiInfo;
            if (pcGO.GetComponent<Common_ITween>() != null)
            {
                Destroy(pcGO.GetComponent<Common_ITween>());
            }
            pcGO.transform.localPosition = pcPai.MJPaiInfo.sDelayMoveTarPos;
            CGameEvent.Broadcast((int)EGameEvent.eGameEvent_TotalMJ_ShowSelfMJOutInfo, pcMJInfo.bMJNO);
        }
        /// <summary>
        /// Shared component slot written by the completion handlers. Its value is only read
        /// straight after it is written, inside the same handler.
        /// </summary>
        static TotalMJ_MJPai pcMJPai;
        //移动允许牌列表麻将
        public static void CheckMoveEnableMJPai(List<MJInfo_TotalMJ> pcMJInfoList, List<MJInfo_TotalMJ> pcExceptMJInfoList, TotalMJ_GameSeat pcGameSeat)
        {
            Vector3 pcChangeVec = Vector3.zero;
            Vector3 sThisBoundSize = GetDefaultMJPaiBoundSize();
            if (Common_MainLogic.SelfUser.CurPosInfo.un32GameSeatID == pcGameSeat.GameSeatID)
            {
                sThisBoundSize = GetHandMJPaiBoundsSize();
            }

            for (int i = 0; i < pcMJInfoList.Count; i++)
            {
                MJInfo_TotalMJ pcMoveEnableMJInfo = pcMJInfoList[i];
                if (null != pcExceptMJInfoList)
                {
                    bool bContune = false;
                    for (int j = 0; j < pcExceptMJInfoList.Count; j++)
                    {

                        if (pcMoveEnableMJInfo == pcExceptMJInfoList[j])
                        {
                            bContune = true;
                            break;
                        }
                    }

                    if (bContune)
                    {

                        pcMoveEnableMJInfo.pcMJPaiGO.transform.localPosition = pcMoveEnableMJInfo.sDelayMoveTarPos;

                        continue;
                    }
                }
                //计算 pos-sThisBoundSize.z
                pcChangeVec = pcMoveEnableMJInfo.pcMJPaiGO.transform.localPosition;
                // pcChangeVec is the tile's current position pulled back by one tile depth in z.
                // It is the first leg of the three-step slide below.
                pcChangeVec.z -= sThisBoundSize.z;

                // A standing tile with a pending move, other than the seat's last standing tile,
                // takes three chained 0.1 s moves: pull back in z, slide across at that depth,
                // then step forward onto the target. For example, with current (5,0,0), target
                // (2,0,0) and depth 0.6, it goes to (5,0,-0.6), then (2,0,-0.6), then (2,0,0). The
                // last standing tile moves straight to its target.
                if (pcMoveEnableMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand)  //目标移动站立
                {
                    if (pcMoveEnableMJInfo.eDelayMoveKind == EDelayMoveKind.eDelayMoveKind_MoveToStand)
                    {
                        if (pcGameSeat.LastStandMJInfo != pcMoveEnableMJInfo)
                        {
                            // The lambdas capture pcMoveEnableMJInfo, which is declared inside the
                            // loop, and the method's sThisBoundSize. Each chain therefore keeps
                            // its own tile and size after the loop moves on.
                            OBVOLIXDoTweenAgent.DoLocalMove(pcMoveEnableMJInfo.pcMJPaiGO.transform, pcChangeVec, 0.1f).OnComplete(() =>
                            {
                                TmepV3 = Vector3.zero;
                                TmepV3.x = pcMoveEnableMJInfo.sDelayMoveTarPos.x;
                                TmepV3.y = pcMoveEnableMJInfo.sDelayMoveTarPos.y;
                                TmepV3.z = pcMoveEnableMJInfo.sDelayMoveTarPos.z - sThisBoundSize.z;
                                OBVOLIXDoTweenAgent.DoLocalMove(pcMoveEnableMJInfo.pcMJPaiGO.transform, TmepV3, 0.1f).OnComplete(() =>
                                {
                                    OBVOLIXDoTweenAgent.DoLocalMove(pcMoveEnableMJInfo.pcMJPaiGO.transform, pcMoveEnableMJInfo.sDelayMoveTarPos, 0.1f);
                                });
                            });
                        }
                        if (pcGameSeat.LastStandMJInfo == pcMoveEnableMJInfo)
                        {
                            
                            OBVOLIXDoTweenAgent.DoLocalMove(pcMoveEnableMJInfo.pcMJPaiGO.transform, pcMoveEnableMJInfo.sDelayMoveTarPos, 0.1f);

                        }
                    }
                    else if (pcMoveEnableMJInfo.eDelayMoveKind == EDelayMoveKind.eDelayMoveKind_None)
                    {
                        pcMoveEnableMJInfo.pcMJPaiGO.transform.localPosition = pcMoveEnableMJInfo.sDelayMoveTarPos;

                    }

                    // The kind is reset for every standing tile, including kinds other than None
                    // and MoveToStand, which do not move at all.
                    pcMoveEnableMJInfo.eDelayMoveKind = EDelayMoveKind.eDelayMoveKind_None;

                }
                // Lying-down (LiangDao) tiles use the same three-step slide. Only the seat's last
                // standing tile differs, taking a faster 0.05 s direct move.
                if (pcMoveEnableMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_LiangDao) //目标移动立倒
                {
                    if (pcMoveEnableMJInfo.eDelayMoveKind == EDelayMoveKind.eDelayMoveKind_MoveToStand)
                    {
                        if (pcGameSeat.LastStandMJInfo != pcMoveEnableMJInfo)
                        {
                            OBVOLIXDoTweenAgent.DoLocalMove(pcMoveEnableMJInfo.pcMJPaiGO.transform, pcChangeVec, 0.1f).OnComplete(() =>
                            {
                                TmepV3 = Vector3.zero;
                                TmepV3.x = pcMoveEnableMJInfo.sDelayMoveTarPos.x;
                                TmepV3.y = pcMoveEnableMJInfo.sDelayMoveTarPos.y;
                                TmepV3.z = pcMoveEnableMJInfo.sDelayMoveTarPos.z - sThisBoundSize.z;
                                OBVOLIXDoTweenAgent.DoLocalMove(pcMoveEnableMJInfo.pcMJPaiGO.transform, TmepV3, 0.1f).OnComplete(() =>
                                {
                                    OBVOLIXDoTweenAgent.DoLocalMove(pcMoveEnableMJInfo.pcMJPaiGO.transform, pcMoveEnableMJInfo.sDelayMoveTarPos, 0.1f);
                                });
                            });
                        }
                        if (pcGameSeat.LastStandMJInfo == pcMoveEnableMJInfo)
                        {
                            OBVOLIXDoTweenAgent.DoLocalMove(pcMoveEnableMJInfo.pcMJPaiGO.transform, pcMoveEnableMJInfo.sDelayMoveTarPos, 0.05f);
                        }
                    }
                    else if (pcMoveEnableMJInfo.eDelayMoveKind == EDelayMoveKind.eDelayMoveKind_None)
                    {
                        pcMoveEnableMJInfo.pcMJPaiGO.transform.localPosition = pcMoveEnableMJInfo.sDelayMoveTarPos;

                    }
                    pcMoveEnableMJInfo.eDelayMoveKind = EDelayMoveKind.eDelayMoveKind_None;
                    Debug.Log("pcMoveEnableMJInfo.eDelayMoveKind = EDelayMoveKind.eDelayMoveKind_None;");

                }
                // A drawn (Got) tile is placed one tile height above its target and dropped into
                // place in 0.03 s. It is then marked Stand with a pending MoveToStand, so the next
                // call treats it as a standing tile that still needs to move. This check comes
                // after the Stand check in the same iteration, so the state change cannot set off
                // the Stand branch until the next call.
                if (pcMoveEnableMJInfo.eMJState == EMJState_TotalMJ.eMJPaiState_TotalMJ_Got)  //目标移动已摸
                {
                    TmepV3 = Vector3.zero;
                    TmepV3.x = pcMoveEnableMJInfo.sDelayMoveTarPos.x;
                    TmepV3.y = pcMoveEnableMJInfo.sDelayMoveTarPos.y + sThisBoundSize.y;
                    TmepV3.z = pcMoveEnableMJInfo.sDelayMoveTarPos.z;
                    pcMoveEnableMJInfo.pcMJPaiGO.transform.localPosition = TmepV3;
                    OBVOLIXDoTweenAgent.DoLocalMove(pcMoveEnableMJInfo.pcMJPaiGO.transform, pcMoveEnableMJInfo.sDelayMoveTarPos, 0.03f);
                    pcMoveEnableMJInfo.eMJState = EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand;
                    pcMoveEnableMJInfo.eDelayMoveKind = EDelayMoveKind.eDelayMoveKind_MoveToStand;
                }

            }
        }
        /// <summary>
        /// Shared slots reused across the arrange methods. CheckArrangeEnableMJList hides
        /// sThisBoundSize with a local of the same name, while the disable and out arrangements
        /// write this field.
        /// </summary>
        static TotalMJ_MJPai pcThisMJPai;
        static Vector3 sThisBoundSize;
        static Vector3 sRotation;
/// <summary>
/// 排列允许牌列表麻将
/// </summary>
/// <param name="pcEnableMJTrans"></param>
/// <param name="pcSelfGameUser"></param>
/// <param name="pcGameRoom"></param>
/// <param name="pcGameSeat"></param>
        public static void CheckArrangeEnableMJList(Transform pcEnableMJTrans, Common_User pcSelfGameUser, TotalMJ_GameRoom pcGameRoom, TotalMJ_GameSeat pcGameSeat)
        {
            if (null == pcGameSeat || null == pcGameSeat.EnableMJList)
            {
                return;
            }
            pcMJList = pcGameSeat.EnableMJList;
            //允许牌列表麻将牌列表信息数量 < 最大手牌数量时
            Vector3 sLeftPos = Vector3.zero;
            // Other seats use scale 1.3 with the default size. The local player's seat uses scale
            // 8 with the hand size.
            float fScale = 1.3f;

            Vector3 sThisBoundSize = GetDefaultMJPaiBoundSize();
            if (pcSelfGameUser.CurPosInfo.un32GameSeatID == pcGameSeat.GameSeatID)
            {
                fScale = 8f;

                sThisBoundSize = GetHandMJPaiBoundsSize();



            }

            // Gets the seat's position relative to the local player. This method treats relative
            // ID 1 as the player's own seat for the Ting marks, and the same rule applies in the
            // two arrangements below.
            uint RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(pcGameRoom.GameKindRule.un32PlayerNum, pcSelfGameUser.CurPosInfo.un32GameSeatID, pcGameSeat.GameSeatID);

            // A local player sitting at seat 0 also gets the large hand scale for relative seat 1.
            if (pcSelfGameUser.CurPosInfo.un32GameSeatID == 0 && RelativeGameSeatID == 1)
            {
                fScale = 8f;
                sThisBoundSize = GetHandMJPaiBoundsSize();
            }

            Vector3 pcRotate = Vector3.zero;
            // With 14 or fewer tiles, outside dealing and HuanSanZhang, the row starts (14 -
            // count) widths in, so it ends on the right. Counts of 2, 5, 8, 11 and 14 start as
            // computed, and other counts start one width further left. With width 1, 13 tiles
            // occupy x = 1 to 13 and 11 tiles occupy x = 4 to 14, because the width is added
            // before each tile is placed.
            if (pcMJList.Count <= 14)
            {

                if (pcGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_DealingCards &&
                    pcGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_HuanSanZhang)
                {
                    
                    sLeftPos.x = (14 - pcMJList.Count) * sThisBoundSize.x;

                    if (pcMJList.Count != 2 && pcMJList.Count != 5 && pcMJList.Count != 8 && pcMJList.Count != 11 && pcMJList.Count != 14)
                    {
                        sLeftPos.x = sLeftPos.x - sThisBoundSize.x;
                    }

                }
            }
            // nTemp and the per-pass counters tally placed tiles. Only GotMJCount is used after
            // the loops.
            int nTemp = 0;
            int ExistedMaxCount = 0;
            for (int i = 0; i < pcMJList.Count; i++)
            {
                pcMJInfo = pcMJList[i];
                if (pcMJInfo != null)
                {
                    // In play ways 1 and 2, a card whose tens group equals QuePaiCate is marked
                    // disabled. For example, card 23 gives 23 / 10 * 10 = 20, so it is disabled
                    // when QuePaiCate is 20. Nothing here sets IfDisabled back to false.
                    if (pcGameRoom.GamePlayWayID == 2 || pcGameRoom.GamePlayWayID == 1)
                    {
                        if (pcMJInfo.bRealCardID / 10 * 10 == (int)pcGameSeat.QuePaiCate)
                        {
                            pcMJInfo.IfDisabled = true;
                        }
                    }
                    // LaiZi tiles go first, but only while LaiZiCardID is non-zero. The marker is
                    // shown only in the Playing state. The "MJ" child's local rotation is cleared
                    // so the face lines up with the parent rotation set below.
                    if (EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand == pcMJInfo.eMJState && !pcMJInfo.IfDisabled
                        && pcGameRoom.LaiZiCardID != 0 && pcMJInfo.bRealCardID == pcGameRoom.LaiZiCardID)
                    {
                        pcThisMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                        pcThisMJPai.transform.Find("MJ").transform.localEulerAngles = Vector3.zero;

                        pcMJInfo.pcMJPaiGO.transform.SetParent(pcEnableMJTrans);
                        if (pcGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
                        {
                            pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(true, pcThisMJPai, "LaiZi");
                        }
                        pcThisMJPai.MJPaiInfo = pcMJInfo; pcThisMJPai.CheckDifferentMJPai();
                        pcThisMJPai.CheckShowTingPaiFlag(pcGameSeat);

                        if (pcSelfGameUser.CurPosInfo.un32GameSeatID == pcGameSeat.GameSeatID)
                        {
                            SetMJPaiScale(fScale, pcThisMJPai, true);
                        }
                        else
                        {
                            SetMJPaiScale(fScale, pcThisMJPai, false);
                        }

                        // Standing tiles face the camera with rotation (0, 180, 0). The same pose
                        // is repeated in each standing pass.
                        pcRotate.x = 0.0f;
                        pcRotate.y = 180.0f;
                        pcThisMJPai.transform.localRotation = Quaternion.Euler(pcRotate);

                        sLeftPos.x += sThisBoundSize.x;
                        sLeftPos.z = 0;
                        sLeftPos.y = 0;

                        // A selected tile is raised by 2 in y. y is reset to 0 before each tile,
                        // so the raise applies to that tile only.
                        if (pcMJInfo.IfSelected)
                        {
                            sLeftPos.y += 2;
                        }
                        pcMJInfo.sDelayMoveTarPos = sLeftPos;
                        pcMJInfo.sDelayRotation = pcRotate;

                        nTemp++;
                        ExistedMaxCount++;
                        pcGameSeat.LastStandMJInfo = pcMJInfo;
                    }
                }
            }
            int ExistMaxCouldMJCount = 0;
            //----------------------痞子--------------
            for (int i = 0; i < pcMJList.Count; i++)
            {
                pcMJInfo = pcMJList[i];
                // PiZi matching runs only when the first entry of PiZiCardIDList is non-zero. A
                // tile matches any of the first four entries, so the list must hold at least four.
                if (pcMJInfo != null && EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand == pcMJInfo.eMJState &&
                    !pcMJInfo.IfDisabled
                        && pcGameRoom.PiZiCardIDList[0] != 0)
                {
                    if (pcMJInfo.bRealCardID == pcGameRoom.PiZiCardIDList[0] ||
                            pcMJInfo.bRealCardID == pcGameRoom.PiZiCardIDList[1] ||
                            pcMJInfo.bRealCardID == pcGameRoom.PiZiCardIDList[2] ||
                            pcMJInfo.bRealCardID == pcGameRoom.PiZiCardIDList[3])
                    {
                        pcMJInfo.pcMJPaiGO.transform.SetParent(pcEnableMJTrans);
                        pcThisMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                        pcThisMJPai.transform.Find("MJ").transform.localEulerAngles = Vector3.zero;
                        // Card 41 gets the "HongZhongLaiZi" marker instead of "PiZi". Under the
                        // ShiWuPiShiLai rule, card 42 gets "HongZhongLaiZi" as well, after the
                        // "PiZi" call has already run for it.
                        if (pcMJInfo.bRealCardID != 41 && pcGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
                        {

                            pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(true, pcThisMJPai, "PiZi");
                        }

                        if (pcMJInfo.bRealCardID == 41 && pcGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
                        {

                            pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(true, pcThisMJPai, "HongZhongLaiZi");
                        }
                        //十番拍 红中作为专属痞子
                        if (pcGameRoom.GameKindRule.eLaiPi == EGamePlayWay_TotalMJ_LaiPi.eGamePlayWay_TotalMJ_LaiPi_ShiWuPiShiLai &&
                            pcMJInfo.bRealCardID == 42 && pcGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
                        {

                            pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(true, pcThisMJPai, "HongZhongLaiZi");
                        }
                        pcThisMJPai.CheckDifferentMJPai();
                        pcThisMJPai.CheckShowTingPaiFlag(pcGameSeat);

                        pcThisMJPai.MJPaiInfo = pcMJInfo;

                        if (pcSelfGameUser.CurPosInfo.un32GameSeatID == pcGameSeat.GameSeatID)
                        {
                            SetMJPaiScale(fScale, pcThisMJPai, true);
                        }
                        else
                        {
                            SetMJPaiScale(fScale, pcThisMJPai, false);
                        }

                        pcRotate.x = 0f;
                        pcRotate.y = 180f;
                        pcThisMJPai.transform.localRotation = Quaternion.Euler(pcRotate);

                        sLeftPos.x += sThisBoundSize.x;
                        sLeftPos.z = 0;
                        sLeftPos.y = 0;
                        if (pcMJInfo.IfSelected)
                        {
                            sLeftPos.y += 2;
                        }
                        pcMJInfo.sDelayMoveTarPos = sLeftPos;
                        pcMJInfo.sDelayRotation = pcRotate;

                        nTemp++;
                        ExistMaxCouldMJCount++;
                        pcGameSeat.LastStandMJInfo = pcMJInfo;
                    }
                }
            }
            //---------------立倒-------------------
            int LiangDaoMaxMJCount = 0;
            for (int i = 0; i < pcMJList.Count; i++)
            {
                pcMJInfo = pcMJList[i];

                // LiangDao tiles are placed whether or not they are disabled. They tilt back to
                // -70 degrees on the local player's own seat and lie flat at -90 on other seats.
                if (pcMJInfo != null && EMJState_TotalMJ.eMJPaiState_TotalMJ_LiangDao == pcMJInfo.eMJState)
                {
                    pcThisMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                    pcThisMJPai.transform.Find("MJ").transform.localEulerAngles = Vector3.zero;
                    pcMJInfo.m_bChangeMJPai = false;

                    pcThisMJPai.CheckDisable();
                    pcThisMJPai.CheckDifferentMJPai();
                    pcThisMJPai.transform.SetParent(pcEnableMJTrans);
                    pcThisMJPai.MJPaiInfo = pcMJInfo;


                    if (pcSelfGameUser.CurPosInfo.un32GameSeatID == pcGameSeat.GameSeatID)
                    {
                        SetMJPaiScale(fScale, pcThisMJPai, true);
                        pcRotate.x = -70.0f;
                    }
                    else
                    {
                        SetMJPaiScale(fScale, pcThisMJPai, false);
                        pcRotate.x = -90.0f;
                    }
                    pcRotate.y = 180.0f;
                    pcThisMJPai.transform.localRotation = Quaternion.Euler(pcRotate);

                    sLeftPos.x += sThisBoundSize.x;
                    sLeftPos.z = 0;
                    sLeftPos.y = 0;
                    if (pcMJInfo.IfSelected)
                    {
                        sLeftPos.y += 2;
                    }
                    pcMJInfo.sDelayMoveTarPos = sLeftPos;
                    pcMJInfo.sDelayRotation = pcRotate;

                    nTemp++;
                    LiangDaoMaxMJCount++;
                    pcGameSeat.LastStandMJInfo = pcMJInfo;
                }
            }
            int nBeiZiNiumMaxMJCount = 0;

            //----------------------北自摸牛--------------
            for (int i = 0; i < pcMJList.Count; i++)
            {
                // Only on the local player's own seat in play way 10. For other seats this loop
                // places nothing, which is why the scale check inside always takes the true branch
                // when it runs.
                if (pcSelfGameUser.CurPosInfo.un32GameSeatID == pcGameSeat.GameSeatID && pcGameRoom.GamePlayWayID == 10)
                {
                    pcMJInfo = pcMJList[i];
                    if (pcMJInfo != null && EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand == pcMJInfo.eMJState &&
                        !pcMJInfo.IfDisabled
                         && pcMJInfo.bRealCardID == 41)
                    {
                        pcMJInfo.pcMJPaiGO.transform.SetParent(pcEnableMJTrans);
                        pcThisMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                        pcThisMJPai.transform.Find("MJ").transform.localEulerAngles = Vector3.zero;
                        pcThisMJPai.CheckDifferentMJPai();
                        pcThisMJPai.CheckShowTingPaiFlag(pcGameSeat);
                        pcThisMJPai.MJPaiInfo = pcMJInfo;

                        pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(1,true, pcThisMJPai, "JiLinLaiZi");
                        if (pcSelfGameUser.CurPosInfo.un32GameSeatID == pcGameSeat.GameSeatID)
                        {
                            SetMJPaiScale(fScale, pcThisMJPai, true);
                        }
                        else
                        {
                            SetMJPaiScale(fScale, pcThisMJPai, false);
                        }

                        pcRotate.x = 0f;
                        pcRotate.y = 180f;
                        pcThisMJPai.transform.localRotation = Quaternion.Euler(pcRotate);

                        sLeftPos.x += sThisBoundSize.x;
                        sLeftPos.z = 0;
                        sLeftPos.y = 0;
                        if (pcMJInfo.IfSelected)
                        {
                            sLeftPos.y += 2;
                        }
                        pcMJInfo.sDelayMoveTarPos = sLeftPos;
                        pcMJInfo.sDelayRotation = pcRotate;

                        nTemp++;
                        nBeiZiNiumMaxMJCount++;
                        pcGameSeat.LastStandMJInfo = pcMJInfo;
                    }
                }
            }

            // The main pass places every enabled standing tile not already handled. That leaves
            // out the LaiZi card, any PiZi card (when a PiZi list is set) and card 41 on the local
            // seat in play way 10. The two branches below differ only in whether the PiZi test
            // applies.
            int StandMaxCouldMJCount = 0;
            for (int i = 0; i < pcMJList.Count; i++)
            {
                pcMJInfo = pcMJList[i];
                if (pcMJInfo != null && EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand == pcMJInfo.eMJState && !pcMJInfo.IfDisabled)
                {
                    if (pcGameRoom.LaiZiCardID != 0 && pcMJInfo.bRealCardID == pcGameRoom.LaiZiCardID)
                    {
                    }
                    else
                    {
                        if (pcGameRoom.PiZiCardIDList[0] != 0)
                        {
                            if (pcMJInfo.bRealCardID == pcGameRoom.PiZiCardIDList[0] ||
                                pcMJInfo.bRealCardID == pcGameRoom.PiZiCardIDList[1] ||
                                pcMJInfo.bRealCardID == pcGameRoom.PiZiCardIDList[2] ||
                                pcMJInfo.bRealCardID == pcGameRoom.PiZiCardIDList[3])
                            {

                            }
                            else
                            {
                                if (pcSelfGameUser.CurPosInfo.un32GameSeatID == pcGameSeat.GameSeatID && pcGameRoom.GamePlayWayID == 10 && pcMJInfo.bRealCardID == 41)
                                {
                                    continue;
                                }
                                pcMJInfo.pcMJPaiGO.transform.SetParent(pcEnableMJTrans);
                                pcThisMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                                pcThisMJPai.transform.Find("MJ").transform.localEulerAngles = Vector3.zero;
                                pcThisMJPai.CheckDifferentMJPai();
                                pcThisMJPai.CheckShowTingPaiFlag(pcGameSeat);
                                pcThisMJPai.MJPaiInfo = pcMJInfo;

                                if (pcSelfGameUser.CurPosInfo.un32GameSeatID == pcGameSeat.GameSeatID)
                                {
                                    SetMJPaiScale(fScale, pcThisMJPai, true);
                                }
                                else
                                {
                                    SetMJPaiScale(fScale, pcThisMJPai, false);
                                }

                                pcRotate.x = 0.0f;
                                pcRotate.y = 180.0f;
                                pcThisMJPai.transform.localRotation = Quaternion.Euler(pcRotate);

                                sLeftPos.x += sThisBoundSize.x;
                                sLeftPos.z = 0;
                                sLeftPos.y = 0;
                                if (pcMJInfo.IfSelected)
                                {
                                    sLeftPos.y += 2;
                                }
                                pcMJInfo.sDelayMoveTarPos = sLeftPos;
                                pcMJInfo.sDelayRotation = pcRotate;

                                nTemp++;
                                StandMaxCouldMJCount++;
                                pcGameSeat.LastStandMJInfo = pcMJInfo;
                            }
                        }
                        else
                        {
                            if (pcSelfGameUser.CurPosInfo.un32GameSeatID == pcGameSeat.GameSeatID && pcGameRoom.GamePlayWayID == 10 && pcMJInfo.bRealCardID == 41)
                            {
                                continue;
                            }
                            pcMJInfo.pcMJPaiGO.transform.SetParent(pcEnableMJTrans);
                            pcThisMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                            pcThisMJPai.transform.Find("MJ").transform.localEulerAngles = Vector3.zero;
                            pcThisMJPai.CheckDifferentMJPai();
                            pcThisMJPai.CheckShowTingPaiFlag(pcGameSeat);
                            pcThisMJPai.MJPaiInfo = pcMJInfo;

                            if (pcSelfGameUser.CurPosInfo.un32GameSeatID == pcGameSeat.GameSeatID)
                            {
                                SetMJPaiScale(fScale, pcThisMJPai, true);
                            }
                            else
                            {
                                SetMJPaiScale(fScale, pcThisMJPai, false);
                            }

                            pcRotate.x = 0f;
                            pcRotate.y = 180f;
                            pcThisMJPai.transform.localRotation = Quaternion.Euler(pcRotate);

                            sLeftPos.x += sThisBoundSize.x;
                            sLeftPos.z = 0;
                            sLeftPos.y = 0;
                            if (pcMJInfo.IfSelected)
                            {
                                sLeftPos.y += 2;
                            }
                            pcMJInfo.sDelayMoveTarPos = sLeftPos;
                            pcMJInfo.sDelayRotation = pcRotate;

                            nTemp++;
                            StandMaxCouldMJCount++;
                            pcGameSeat.LastStandMJInfo = pcMJInfo;
                        }
                    }
                }
            }
            //----------------------失效的站立牌--------------
            int DisabledStandMJCount = 0;
            // Disabled standing tiles, such as the QuePai suit marked above, are placed after the
            // enabled ones. On relative seat 1 in play ways 1 and 2 they get the "Ting" marker.
            for (int i = 0; i < pcMJList.Count; i++)
            {
                pcMJInfo = pcMJList[i];
                if (pcMJInfo != null && pcMJInfo.IfDisabled && EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand == pcMJInfo.eMJState)
                {
                    pcThisMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                    pcThisMJPai.transform.Find("MJ").transform.localEulerAngles = Vector3.zero;
                    pcMJInfo.m_bChangeMJPai = false;

                    pcThisMJPai.CheckDisable();
                    pcThisMJPai.CheckDifferentMJPai();
                    pcThisMJPai.transform.SetParent(pcEnableMJTrans);
                    pcThisMJPai.MJPaiInfo = pcMJInfo;

                    if (RelativeGameSeatID == 1 && (pcGameRoom.GamePlayWayID == 2 || pcGameRoom.GamePlayWayID == 1))
                    {
                        pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(true, pcThisMJPai, "Ting");
                    }

                    if (pcSelfGameUser.CurPosInfo.un32GameSeatID == pcGameSeat.GameSeatID)
                    {
                        SetMJPaiScale(fScale, pcThisMJPai, true);
                    }
                    else
                    {
                        SetMJPaiScale(fScale, pcThisMJPai, false);
                    }

                    pcRotate.x = 0f;
                    pcRotate.y = 180f;
                    pcThisMJPai.transform.localRotation = Quaternion.Euler(pcRotate);

                    sLeftPos.x += sThisBoundSize.x;
                    sLeftPos.z = 0;
                    sLeftPos.y = 0;
                    if (pcMJInfo.IfSelected)
                    {
                        sLeftPos.y += 2;
                    }
                    pcMJInfo.sDelayMoveTarPos = sLeftPos;
                    pcMJInfo.sDelayRotation = pcRotate;

                    nTemp++;
                    DisabledStandMJCount++;
                    pcGameSeat.LastStandMJInfo = pcMJInfo;
                }
            }
            // For counts of 2, 5, 8, 11 and 14, a quarter-width gap is added before the drawn
            // tile. For example, with width 1 and 13 standing tiles ending at x = 13, the drawn
            // tile lands at 14.25.
            if (pcMJList.Count == 2 || pcMJList.Count == 5 || pcMJList.Count == 8 || pcMJList.Count == 11 || pcMJList.Count == 14)
            {
                sLeftPos.x += sThisBoundSize.x / 4;
            }
            // On relative seat 1, when the seat is Ting or Hu, every standing tile gets the "Ting"
            // marker.
            if (RelativeGameSeatID == 1)
            {
                int tempnum = 0;
                for (int i = 0; i < pcMJList.Count; i++)
                {
                    pcMJInfo = pcMJList[i];
                    if (EMJState_TotalMJ.eMJPaiState_TotalMJ_Stand == pcMJInfo.eMJState)
                    {
                        pcThisMJPai = (TotalMJ_MJPai)pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();

   
                        if ((pcGameSeat.IfTingPai || pcGameSeat.IfHuPai))
                        {
                            if (EMJState_TotalMJ.eMJPaiState_TotalMJ_Got != pcMJInfo.eMJState)
                            {
                                pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(true, pcThisMJPai, "Ting");
                            }
                            else
                            {
                                tempnum++;
                            }
                        }
                    }
                }
                
            }
            // The drawn tile is placed last, at the far right, and recorded as
            // pcGameSeat.GotMJInfo. It gets the same LaiZi, PiZi and JiLinLaiZi markers as in the
            // standing passes.
            int GotMJCount = 0;
            for (int i = 0; i < pcMJList.Count; i++)
            {
                pcMJInfo = pcMJList[i];
                if (EMJState_TotalMJ.eMJPaiState_TotalMJ_Got == pcMJInfo.eMJState)
                {
                    pcThisMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                    pcThisMJPai.transform.Find("MJ").transform.localEulerAngles = Vector3.zero;


                    pcThisMJPai.CheckDisable();
                    pcThisMJPai.CheckDifferentMJPai();

                    if (RelativeGameSeatID == 1 && (pcGameRoom.GamePlayWayID == 2 || pcGameRoom.GamePlayWayID == 1))
                    {
                        // In play ways 1 and 2 on relative seat 1, before Hu, a drawn card in the
                        // range (QuePaiCate, QuePaiCate + 10] gets the "Ting" marker. With
                        // QuePaiCate 20 that means cards 21 to 30.
                        if (!pcGameSeat.IfHuPai && pcMJInfo.bRealCardID <= (int)pcGameSeat.QuePaiCate + 10 && pcMJInfo.bRealCardID > (int)pcGameSeat.QuePaiCate)
                        {
                            pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(true, pcThisMJPai, "Ting");
                        }
                    }

                    if (pcGameRoom.LaiZiCardID != 0 && pcMJInfo.bRealCardID == pcGameRoom.LaiZiCardID && pcGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
                    {

                        pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(true, pcThisMJPai, "LaiZi");
                    }
                    if (pcGameRoom.PiZiCardIDList[0] != 0)
                    {
                        if (pcMJInfo.bRealCardID == pcGameRoom.PiZiCardIDList[0] ||
                            pcMJInfo.bRealCardID == pcGameRoom.PiZiCardIDList[1] ||
                            pcMJInfo.bRealCardID == pcGameRoom.PiZiCardIDList[2] ||
                            pcMJInfo.bRealCardID == pcGameRoom.PiZiCardIDList[3])
                        {
                            if (pcMJInfo.bRealCardID != 41 && pcGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
                            {

                                pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(true, pcThisMJPai, "PiZi");
                            }

                            if (pcMJInfo.bRealCardID == 41 && pcGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
                            {
                                pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(true, pcThisMJPai, "HongZhongLaiZi");
                            }
                            //十番拍 红中作为专属痞子
                            if (pcGameRoom.GameKindRule.eLaiPi == EGamePlayWay_TotalMJ_LaiPi.eGamePlayWay_TotalMJ_LaiPi_ShiWuPiShiLai &&
                                pcMJInfo.bRealCardID == 42 && pcGameRoom.CurGameRoomState == EGameRoomState_TotalMJ.eGameRoomState_Playing)
                            {

                                pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(true, pcThisMJPai, "HongZhongLaiZi");
                            }
                        }
  
                    }
                    if (pcSelfGameUser.CurPosInfo.un32GameSeatID == pcGameSeat.GameSeatID && pcGameRoom.GamePlayWayID == 10 && pcMJInfo.bRealCardID == 41)
                    {
                        pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(1,true, pcThisMJPai, "JiLinLaiZi");
                    }
                    pcThisMJPai.transform.SetParent(pcEnableMJTrans);

                    pcThisMJPai.MJPaiInfo = pcMJInfo;

                    if (pcSelfGameUser.CurPosInfo.un32GameSeatID == pcGameSeat.GameSeatID)
                    {
                        SetMJPaiScale(fScale, pcThisMJPai, true);
                    }
                    else
                    {
                        SetMJPaiScale(fScale, pcThisMJPai, false);
                    }

                    pcRotate.x = 0f;
                    pcRotate.y = 180f;
                    pcThisMJPai.transform.localRotation = Quaternion.Euler(pcRotate);

                    sLeftPos.x += sThisBoundSize.x;
                    sLeftPos.z = 0;
                    sLeftPos.y = 0;
                    if (pcMJInfo.IfSelected)
                    {
                        sLeftPos.y += 2;
                    }
                    pcMJInfo.sDelayMoveTarPos = sLeftPos;
                    pcMJInfo.sDelayRotation = pcRotate;
                    pcGameSeat.GotMJInfo = pcMJInfo;
                    nTemp++;
                    GotMJCount++;

                }

            }
            // With no drawn tile, the last standing tile is nudged right to open the gap. Products
            // other than HBMaJiang do this by a fifth of the default width, while the seat waits
            // for the user's operation. HBMaJiang does it by a quarter of the current width for
            // counts of 2, 5, 8, 11 and 14, outside dealing. The nudge changes only the stored
            // target.
            if (Framework_Entry.ProductID != EProductID.HBMaJiang)
            {
                if (GotMJCount == 0 && pcGameSeat.GameSeatState == EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation)
                {
                    pcGameSeat.LastStandMJInfo.sDelayMoveTarPos.x = pcGameSeat.LastStandMJInfo.sDelayMoveTarPos.x + GetDefaultMJPaiBoundSize().x / 5;

                }
            }
            else
            {
                if(pcGameRoom.CurGameRoomState != EGameRoomState_TotalMJ.eGameRoomState_DealingCards)
                {
                    if (GotMJCount == 0)
                    {
                        if (pcMJList.Count == 2 || pcMJList.Count == 5 || pcMJList.Count == 8 || pcMJList.Count == 11 || pcMJList.Count == 14)
                        {
                            pcGameSeat.LastStandMJInfo.sDelayMoveTarPos.x = pcGameSeat.LastStandMJInfo.sDelayMoveTarPos.x + sThisBoundSize.x / 4;
                        }


                    }
                }
                
            }

        }
        /// <summary>
        /// Scale applied to relative seat 1's claimed-tile container, recomputed at the end of
        /// CheckArrangeDisableMJList.
        /// </summary>
        public static float fSelfDisabledMJScale;
/// <summary>
/// 排列失效牌列表麻将
/// </summary>
/// <param name="pcDisableMJTrans"></param>
/// <param name="pcSelfGameUser"></param>
/// <param name="pcGameRoom"></param>
/// <param name="pcGameSeat"></param>
        public static void CheckArrangeDisableMJList(Transform pcDisableMJTrans, Common_User pcSelfGameUser, TotalMJ_GameRoom pcGameRoom, TotalMJ_GameSeat pcGameSeat)
        {


            if (null == pcGameSeat || null == pcGameSeat.DisableMJList)
            {
                return;
            }
            uint RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(pcGameRoom.GameKindRule.un32PlayerNum, pcSelfGameUser.CurPosInfo.un32GameSeatID, pcGameSeat.GameSeatID);

            // Relative seat 0 gets no layout.
            if (RelativeGameSeatID == 0)
            {
                return;
            }

            // Sorting first means tiles of one group are adjacent, which the bPaiXinNO gap checks
            // and the repeat counting depend on.
            pcGameSeat.SortDisableMJInfoByMJPaiXin();

            pcMJList = pcGameSeat.DisableMJList;
            float fScale = 1.3f;
                        // Writes the static sThisBoundSize and makes sure
                        // m_sDefaultMJPaiBoundsSize is filled. The passes below read that cache
                        // directly.
                        sThisBoundSize = GetDefaultMJPaiBoundSize();
            Vector3 pcRight = Vector3.zero;
            pcRight.z = 0;
            Vector3 pcRotate = Vector3.zero;


            byte LastPaiXinNo = 0;
            TempMJPaiList.Clear();
            tempGangMJPaiList.Clear();
            int DisableCount = 0;
            Vector3 NewPos = Vector3.zero;
            pcRight.y = 0;
            // The right edge starts to the left of the hand when it holds 14 tiles or fewer. gap
            // is 1.2 (1.25 with HeadToggle), and 0.9 overrides both for relative seats above 1.
            // For example, 13 hand tiles round up to 14, so with width 0.1 and gap 1.2 the edge
            // starts at -1.68. Seats 2 and 4 start 1.8 further left. Larger hands start at 0.
            if (pcGameSeat.EnableMJList.Count <= 14)
            {
                float gap = 1.2f;
                if (Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
                {
                    gap = 1.25f;
                }

                if (RelativeGameSeatID > 1)
                {
                    gap = 0.9f;
                }
            	var temp = pcGameSeat.EnableMJList.Count;       //放个一人一牌的牌
                if (temp != 2 && temp != 5 && temp != 8 && temp != 11 && temp != 14)
                {
                	temp++;
                }
                pcRight.x = temp * -sThisBoundSize.x * gap;
                if (RelativeGameSeatID == 2 || RelativeGameSeatID == 4)
                {
                    pcRight.x = pcRight.x - 1.8f;
                }
            }

            // The ChaozhoumahjongLicense product moves the starting edge left by a seventh of a
            // tile width.
            if (Framework_Entry.ProductID == EProductID.ChaozhoumahjongLicense)
            {
                pcRight.x -= m_sDefaultMJPaiBoundsSize.x/7;
            }
            
            // PiZi and LaiZi gang tiles sit one width apart, raised by two tile heights and pulled
            // back one tile depth. Their markers are hidden.
            for (int i = 0; i < pcMJList.Count; i++)
            {
                MJInfo_TotalMJ pcGangPaiMJInfo = pcMJList[i];
                switch (pcGangPaiMJInfo.eMJState)
                {
                    case EMJState_TotalMJ.eMJPaiState_TotalMJ_PiZiGang:
                    case EMJState_TotalMJ.eMJPaiState_TotalMJ_LaiZiGang:
                        {
                            TotalMJ_MJPai pcThisMJPai = pcGangPaiMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                            pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(false, pcThisMJPai);
                            pcThisMJPai.CheckDifferentMJPai();

                            pcThisMJPai.CheckShowTingPaiFlag(pcGameSeat);

                            pcThisMJPai.transform.SetParent(pcDisableMJTrans);
                            pcThisMJPai.MJPaiInfo = pcGangPaiMJInfo;
                            SetMJPaiScale(fScale, pcThisMJPai, false);
                            pcRotate = Vector3.zero;
                            pcRotate.x = -90.0f;
                            pcRotate.z = 180.0f;
                            pcGangPaiMJInfo.pcMJPaiGO.transform.localRotation = Quaternion.Euler(pcRotate);
                            pcRight.x = pcRight.x - sThisBoundSize.x;
                            pcRight.y = 2 * m_sDefaultMJPaiBoundsSize.y;
                            pcRight.z = 0f - m_sDefaultMJPaiBoundsSize.z;
                            NewPos = pcRight;
                            pcGangPaiMJInfo.sDelayMoveTarPos = NewPos;
                            pcGangPaiMJInfo.sDelayRotation = pcRotate;
                            DisableCount++;
                            break;
                        }

                    default:
                        break;
                }
            }
            // Resets the height so later groups on the main row sit at y = 0.
            pcRight.y = 0;
            int showMJNumMJtemp = 0;
            Vector3 pcMJPos = Vector3.zero;
            
            // On relative seats 1 and 3, Hu tiles fill a separate row from a fixed start and step
            // rightwards. Seat 1 steps by width / 1.3 at 3.2 heights with MJScale 1.0. Seat 3
            // steps by a full width at 2.8 heights. Other seats keep stepping leftwards along
            // pcRight.
            if (RelativeGameSeatID == 1)
            {
            	//从左到右
                pcMJPos = new Vector3(-6.6f, 0, 0);
            }
            if (RelativeGameSeatID == 3)
            {
            	//从右到左
                pcMJPos = new Vector3(-5.8f, 0, 0);
            }

            for (int i = 0; i < pcMJList.Count; i++)
            {
                pcMJInfo = pcMJList[i];
                switch (pcMJInfo.eMJState)
                {
                    case EMJState_TotalMJ.eMJPaiState_TotalMJ_Hu:
                        {
                            if (LastPaiXinNo != pcMJInfo.bPaiXinNO)
                            {
                                LastPaiXinNo = pcMJInfo.bPaiXinNO;
                            }
                            TotalMJ_MJPai pcThisMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                            pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(false, pcThisMJPai);
                            pcThisMJPai.CheckDifferentMJPai();

                            pcThisMJPai.CheckShowTingPaiFlag(pcGameSeat);

                            pcThisMJPai.transform.SetParent(pcDisableMJTrans);
                            pcThisMJPai.MJPaiInfo = pcMJInfo;
                            pcThisMJPai.MJScale = 1.3f;
                            
                            if(RelativeGameSeatID==3)
                            {
                                Vector3 _vec =Vector3.zero;
                                _vec.y = 180;
                                pcThisMJPai.transform.Find("MJ").localEulerAngles = _vec;
                            }
                            else
                            {
                                pcThisMJPai.transform.Find("MJ").localEulerAngles = Vector3.zero;
                            }
                            pcRotate = Vector3.zero;
                            pcRotate.x = -90.0f;
                            pcRotate.z = 180.0f;
                            pcMJInfo.pcMJPaiGO.transform.localRotation = Quaternion.Euler(pcRotate);

                            uint ID = 1;

                            MJInfo_TotalMJ pcMJData = null;
                            TotalMJ_MJPai pcFirstMJ = null;
                            // Counts earlier Hu tiles with the same card and state but a different
                            // bMJNO. The first one found becomes the anchor, and ID is one more
                            // than the number found. For example, a third tile of card 15 finds
                            // two earlier ones and gets ID 3.
                            for (int n = 0; n < tempGangMJPaiList.Count; n++)
                            {
                                if (tempGangMJPaiList[n].bRealCardID == pcMJInfo.bRealCardID &&
                                    tempGangMJPaiList[n].eMJState == pcMJInfo.eMJState &&
                                    tempGangMJPaiList[n].bMJNO != pcMJInfo.bMJNO)
                                {
                                    if (pcMJData == null)
                                    {
                                        pcMJData = tempGangMJPaiList[n];

                                    }
                                    ID++;
                                }

                            }
                            // A repeated tile is given no new slot. It shows the count through
                            // ShowDisableMJNum, using both overloads, and NewPos is left
                            // unchanged, so it takes the most recently assigned position. The
                            // first tile of a card takes the next slot and hides its MJBiaoJi
                            // mark.
                            if (pcMJData != null)
                            {
                                pcFirstMJ = pcMJData.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                                pcThisMJPai.ShowDisableMJNum(pcFirstMJ,ID);
                                pcThisMJPai.ShowDisableMJNum(RelativeGameSeatID, pcFirstMJ, ID);
                            }
                            else
                            {
                                if (RelativeGameSeatID == 1)
                                {
                                    pcMJPos.x = pcMJPos.x + sThisBoundSize.x / 1.3f;
                                    pcMJPos.y = 3.2f * m_sDefaultMJPaiBoundsSize.y;
                                    pcThisMJPai.MJScale = 1.0f;
                                    pcMJPos.z = 0f - m_sDefaultMJPaiBoundsSize.z;
                                    NewPos = pcMJPos;
                                }
                                else if (RelativeGameSeatID == 3)
                                {
                                    pcMJPos.x = pcMJPos.x + sThisBoundSize.x /1.0f;
                                    pcMJPos.y = 2.8f * m_sDefaultMJPaiBoundsSize.y;
                                    pcMJPos.z = 0f - m_sDefaultMJPaiBoundsSize.z;
                                    NewPos = pcMJPos;
                                }
                                else
                                {
                                    pcRight.x = pcRight.x - sThisBoundSize.x;
                                    pcRight.z = 0f - m_sDefaultMJPaiBoundsSize.z;
                                    NewPos = pcRight;
                                }
                                pcThisMJPai.MJBiaoJi.gameObject.SetActive(false);

                            }
                            pcMJInfo.sDelayMoveTarPos = NewPos;
                            pcMJInfo.sDelayRotation = pcRotate;
                            if (pcMJData == null)
                                showMJNumMJtemp++;
                            tempGangMJPaiList.Add(pcMJInfo);


                            break;
                        }

                    default:
                        break;
                }
            }
            // Cleared so the gang pass below does not count Hu tiles as repeats.
            tempGangMJPaiList.Clear();
           

            // Gangs are laid out four tiles at a time. AnGangMJCount runs across every gang in
            // this pass, so the layout expects each gang to add exactly four tiles in order.
            // STempTonTong counts the fourth tiles, which take no slot of their own.
            int AnGangMJCount = 0;
            int STempTonTong = 0;
            LastPaiXinNo = 0;
            NewPos = Vector3.zero;
            for (int i = 0; i < pcMJList.Count; i++)
            {
                pcMJInfo = pcMJList[i];
                switch (pcMJInfo.eMJState)
                {
                    case EMJState_TotalMJ.eMJPaiState_TotalMJ_AnGang:
                    case EMJState_TotalMJ.eMJPaiState_TotalMJ_MingGang:
                    case EMJState_TotalMJ.eMJPaiState_TotalMJ_LiangJianGang:
                        {
                            if (LastPaiXinNo != pcMJInfo.bPaiXinNO)
                            {
                                pcRight.x = pcRight.x - m_sDefaultMJPaiBoundsSize.x / 7;
                                LastPaiXinNo = pcMJInfo.bPaiXinNO;
                            }
                            
                            TotalMJ_MJPai pcThisMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                            pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(false, pcThisMJPai);
                            pcThisMJPai.CheckDifferentMJPai();

                            pcThisMJPai.CheckShowTingPaiFlag(pcGameSeat);

                            pcThisMJPai.transform.SetParent(pcDisableMJTrans);
                            pcThisMJPai.MJPaiInfo = pcMJInfo;
                            pcThisMJPai.MJScale = 1.3f;
                            if (RelativeGameSeatID == 3)
                            {
                                Vector3 _vec = Vector3.zero;
                                _vec.y = 180;
                                pcThisMJPai.transform.Find("MJ").localEulerAngles = _vec;
                            }
                            else
                            {
                                pcThisMJPai.transform.Find("MJ").localEulerAngles = Vector3.zero;
                            }
                            pcRotate = Vector3.zero;
                            pcRotate.x = -90.0f;
                            pcRotate.z = 180.0f;
                            // An AnGang tile gets rotation (-90, 0, 0) instead of (-90, 0, 180).
                            // On another player's seat, with bIfAnDanMingPai off and play way
                            // above 2, all four tiles turn and lose their shadow. With
                            // bIfAnDanMingPai on or play way 1 or 2, and on the local seat, the
                            // first three turn while the fourth keeps the default.
                            if (EMJState_TotalMJ.eMJPaiState_TotalMJ_AnGang == pcMJInfo.eMJState &&
                                pcGameSeat.GameSeatID != pcSelfGameUser.CurPosInfo.un32GameSeatID &&
                                !pcGameRoom.GameKindRule.bIfAnDanMingPai 
                                && pcGameRoom.GamePlayWayID > 2)
                            {
                                pcRotate.x = -90;
                                pcRotate.y = 0.0f;
                                pcRotate.z = 0.0f;
                                pcThisMJPai.MJShadow.gameObject.SetActive(false);
                            }
                            if (EMJState_TotalMJ.eMJPaiState_TotalMJ_AnGang == pcMJInfo.eMJState &&
                                pcGameSeat.GameSeatID != pcSelfGameUser.CurPosInfo.un32GameSeatID)
                            {
                                if (pcGameRoom.GameKindRule.bIfAnDanMingPai ||
                                    pcGameRoom.GamePlayWayID == 2 ||
                                    pcGameRoom.GamePlayWayID == 1)
                                {
                                    if ((AnGangMJCount % 4) != 3)
                                    {
                                        pcRotate.x = -90;
                                        pcRotate.y = 0.0f;
                                        pcRotate.z = 0.0f;
                                    }
                                    pcThisMJPai.MJShadow.gameObject.SetActive(false);
                                }
                            }
                            if (EMJState_TotalMJ.eMJPaiState_TotalMJ_AnGang == pcMJInfo.eMJState &&
                                pcGameSeat.GameSeatID == pcSelfGameUser.CurPosInfo.un32GameSeatID)
                            {
                                if ((AnGangMJCount % 4) != 3)
                                {
                                    pcRotate.x = -90;
                                    pcRotate.y = 0.0f;
                                    pcRotate.z = 0.0f;
                                }
                                pcThisMJPai.MJShadow.gameObject.SetActive(false);
                            }
                            if (EMJState_TotalMJ.eMJPaiState_TotalMJ_MingGang == pcMJInfo.eMJState && (AnGangMJCount % 4) == 3)
                            {
                                pcThisMJPai.MJShadow.gameObject.SetActive(false);
                            }
                            pcThisMJPai.transform.localRotation = Quaternion.Euler(pcRotate);
                            pcRight.x = pcRight.x - sThisBoundSize.x;
                            pcRight.z = 0f - m_sDefaultMJPaiBoundsSize.z;
                            NewPos = pcRight;
                            // The fourth tile of each gang is shifted by one tile height in z and
                            // moved back two widths, over the second tile. pcRight.x is then moved
                            // back by one width, so the group uses three slots. From a start of 0
                            // with width w, the tiles land at -w, -2w, -3w and -2w.
                            if ((AnGangMJCount % 4) == 3)
                            {
                                NewPos.z -= sThisBoundSize.y;


                                NewPos.x += sThisBoundSize.x * 2;
                                pcRight.x += m_sDefaultMJPaiBoundsSize.x;
                                STempTonTong++;
                            }
                            AnGangMJCount++;
                            pcMJInfo.sDelayMoveTarPos = NewPos;
                            pcMJInfo.sDelayRotation = pcRotate;
                            break;
                        }

                    default:
                        break;
                }
            }
            // AnGangMJCount becomes the number of slots the gangs used. The group gap is added
            // only if there were any.
            AnGangMJCount -= STempTonTong;
            if (0 < AnGangMJCount)
            {
                pcRight.x = pcRight.x - m_sDefaultMJPaiBoundsSize.x / 7;
            }
            // Jiu, Xi, Yao and XunFeng gang tiles tell the seat their gang type through
            // FindGangPaiType. A repeat now also needs the same bPaiXinNO. Its count appears on
            // the first tile and its target z is set to -500, while x, y and rotation keep their
            // earlier values. Each first tile takes the next slot.
            int XiGangPaiCount = 0;
            for (int i = 0; i < pcMJList.Count; i++)
            {
                MJInfo_TotalMJ pcXiGangPaiMJInfo;
                pcXiGangPaiMJInfo = pcMJList[i];
                MJInfo_TotalMJ pcThisXiGangPaiMJInfo = null;
                TotalMJ_MJPai pcFirstXiGaPaiMJ = null;
                switch (pcXiGangPaiMJInfo.eMJState)
                {
                    case EMJState_TotalMJ.eMJPaiState_TotalMJ_JiuGang:
                    case EMJState_TotalMJ.eMJPaiState_TotalMJ_XiGang:
                    case EMJState_TotalMJ.eMJPaiState_TotalMJ_YaoGang:
                    case EMJState_TotalMJ.eMJPaiState_TotalMJ_XunFengGang:
                        {
                            if (LastPaiXinNo != pcXiGangPaiMJInfo.bPaiXinNO)
                            {
                                pcRight.x = pcRight.x - m_sDefaultMJPaiBoundsSize.x / 7;
                                LastPaiXinNo = pcXiGangPaiMJInfo.bPaiXinNO;
                            }
                            
                            // ChangMJState turns the tile state into the matching gang category
                            // for FindGangPaiType.
                            pcGameSeat.FindGangPaiType("MJLayout", ChangMJState(pcXiGangPaiMJInfo.eMJState));
                            TotalMJ_MJPai pcThisMJPai = pcXiGangPaiMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();

                            pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(false, pcThisMJPai);
                            pcThisMJPai.CheckDifferentMJPai();
                            pcThisMJPai.CheckShowTingPaiFlag(pcGameSeat);

                            pcThisMJPai.transform.SetParent(pcDisableMJTrans);
                            pcThisMJPai.MJPaiInfo = pcXiGangPaiMJInfo;
                            pcThisMJPai.MJScale = 1.3f;
                            if (RelativeGameSeatID == 3)
                            {
                                Vector3 _vec = Vector3.zero;
                                _vec.y = 180;
                                pcThisMJPai.transform.Find("MJ").localEulerAngles = _vec;
                            }
                            else
                            {
                                pcThisMJPai.transform.Find("MJ").localEulerAngles = Vector3.zero;
                            }
                            pcRotate = Vector3.zero;
                            pcRotate.x = -90.0f;
                            pcRotate.z = 180.0f;
                            pcThisMJPai.transform.localRotation = Quaternion.Euler(pcRotate);
                            uint ID = 1;
                            for (int n = 0; n < tempGangMJPaiList.Count; n++)
                            {
                                if (tempGangMJPaiList[n].bRealCardID == pcXiGangPaiMJInfo.bRealCardID &&
                                   tempGangMJPaiList[n].eMJState == pcXiGangPaiMJInfo.eMJState &&
                                    tempGangMJPaiList[n].bMJNO != pcXiGangPaiMJInfo.bMJNO &&
                                    tempGangMJPaiList[n].bPaiXinNO == pcXiGangPaiMJInfo.bPaiXinNO)
                                {
                                    if (pcThisXiGangPaiMJInfo == null)
                                    {
                                        pcThisXiGangPaiMJInfo = tempGangMJPaiList[n];
                                    }
                                    ID++;
                                }
                            }
                            if (pcThisXiGangPaiMJInfo != null && pcThisXiGangPaiMJInfo.bPaiXinNO == pcXiGangPaiMJInfo.bPaiXinNO)
                            {
                                pcFirstXiGaPaiMJ = pcThisXiGangPaiMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                                
                                pcThisMJPai.ShowDisableMJNum(RelativeGameSeatID, pcFirstXiGaPaiMJ, ID);
                                pcXiGangPaiMJInfo.sDelayMoveTarPos.z = -500f;
                            }
                            else
                            {
                                if (LastPaiXinNo != pcXiGangPaiMJInfo.bPaiXinNO)
                                {
                                    pcRight.x = pcRight.x - m_sDefaultMJPaiBoundsSize.x / 7;
                                    LastPaiXinNo = pcXiGangPaiMJInfo.bPaiXinNO;
                                }
                                
                                pcRight.x = pcRight.x - sThisBoundSize.x;
                                pcRight.z = 0f - m_sDefaultMJPaiBoundsSize.z;
                                NewPos = pcRight;
                                pcThisMJPai.MJBiaoJi.gameObject.SetActive(false);
                                pcXiGangPaiMJInfo.sDelayMoveTarPos = NewPos;
                                pcXiGangPaiMJInfo.sDelayRotation = pcRotate;
                                if (pcThisXiGangPaiMJInfo == null)
                                    XiGangPaiCount++;

                            }
                            tempGangMJPaiList.Add(pcXiGangPaiMJInfo);
                            break;
                        }

                }
            }

            int POnGangPaiCount = 0;
            for (int i = 0; i < pcMJList.Count; i++)
            {
                pcMJInfo = pcMJList[i];
                switch (pcMJInfo.eMJState)
                {
                    // Peng tiles take one slot each with rotation (-90, 180, 0) and keep the scale
                    // they already had, since MJScale is set to 1.3.
                    case EMJState_TotalMJ.eMJPaiState_TotalMJ_Peng:
                        {
                            if (LastPaiXinNo != pcMJInfo.bPaiXinNO)
                            {
                                pcRight.x = pcRight.x - m_sDefaultMJPaiBoundsSize.x / 7;
                                LastPaiXinNo = pcMJInfo.bPaiXinNO;
                            }
                            
                            TotalMJ_MJPai pcThisMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                            if (RelativeGameSeatID == 3)
                            {
                                Vector3 _vec = Vector3.zero;
                                _vec.y = 180;
                                pcThisMJPai.transform.Find("MJ").localEulerAngles = _vec;
                            }
                            else
                            {
                                pcThisMJPai.transform.Find("MJ").localEulerAngles = Vector3.zero;
                            }
                            pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(false, pcThisMJPai);
                            pcThisMJPai.CheckDifferentMJPai();
                            pcThisMJPai.CheckShowTingPaiFlag(pcGameSeat);

                            pcThisMJPai.transform.SetParent(pcDisableMJTrans);
                            pcThisMJPai.MJPaiInfo = pcMJInfo;
                            pcThisMJPai.MJScale = 1.3f;
                            pcRotate = Vector3.zero;
                            pcRotate.x = -90.0f;
                            pcRotate.y = 180;
                            pcThisMJPai.transform.localRotation = Quaternion.Euler(pcRotate);
                            pcRight.x = pcRight.x - sThisBoundSize.x;
                            pcRight.z = 0f - m_sDefaultMJPaiBoundsSize.z;
                            NewPos = pcRight;
                            pcMJInfo.sDelayMoveTarPos = NewPos;
                            pcMJInfo.sDelayRotation = pcRotate;

                            POnGangPaiCount++;
                            break;
                        }

                }
            }

            int EatPaiCount = 0;
            for (int i = 0; i < pcMJList.Count; i++)
            {
                pcMJInfo = pcMJList[i];
                switch (pcMJInfo.eMJState)
                {
                    case EMJState_TotalMJ.eMJPaiState_TotalMJ_Eat:
                        {
                            if (LastPaiXinNo != pcMJInfo.bPaiXinNO)
                            {
                                pcRight.x = pcRight.x - m_sDefaultMJPaiBoundsSize.x / 7;
                                LastPaiXinNo = pcMJInfo.bPaiXinNO;
                            }
                            
                            TotalMJ_MJPai pcThisMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                            // Under the HBMaJiang product, Eat tiles keep whatever LaiZi or PiZi
                            // marker they already show. Other products hide it.
                            if (Framework_Entry.ProductID != EProductID.HBMaJiang)
                            {
                                pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(false, pcThisMJPai);
                            }
                            if (RelativeGameSeatID == 3)
                            {
                                Vector3 _vec = Vector3.zero;
                                _vec.y = 180;
                                pcThisMJPai.transform.Find("MJ").localEulerAngles = _vec;
                            }
                            else
                            {
                                pcThisMJPai.transform.Find("MJ").localEulerAngles = Vector3.zero;
                            }
                            pcThisMJPai.CheckDifferentMJPai();
                            pcThisMJPai.CheckShowTingPaiFlag(pcGameSeat);

                            pcThisMJPai.transform.SetParent(pcDisableMJTrans);
                            pcThisMJPai.MJPaiInfo = pcMJInfo;
                            SetMJPaiScale(fScale, pcThisMJPai, false);
                            pcRotate = Vector3.zero;
                            pcRotate.x = -90.0f;
                            pcRotate.y = 180.0f;
                            pcMJInfo.pcMJPaiGO.transform.localRotation = Quaternion.Euler(pcRotate);
                            pcRight.x = pcRight.x - sThisBoundSize.x;
                            pcRight.z = 0f - m_sDefaultMJPaiBoundsSize.z;
                            NewPos = pcRight;
                            pcMJInfo.sDelayMoveTarPos = NewPos;
                            pcMJInfo.sDelayRotation = pcRotate;
                            EatPaiCount++;
                            break;
                        }

                }
            }
            // A closing gap after the last group.
            pcRight.x -= m_sDefaultMJPaiBoundsSize.x / 7;
            // The whole container of relative seat 3 is tilted to (96, 180, 0) instead of each
            // tile being rotated.
            if (RelativeGameSeatID == 3)
            {
                pcRotate = Vector3.zero;
                pcRotate.x = 96f;
                pcRotate.y = 180.0f;
                pcDisableMJTrans.localRotation = Quaternion.Euler(pcRotate);
            }
            
            // On relative seat 1, the container shrinks once claimed tiles plus hand tiles pass
            // 13. Hu tiles and PiZi/LaiZi gangs are not counted, and a hand of 2, 5, 8, 11 or 14
            // counts one less. For example, 6 Eat, 3 Peng and 7 hand tiles make 16, giving 1 - 3 *
            // 0.045 = 0.865, or 0.9515 with HeadToggle's 1.1 factor.
            if (RelativeGameSeatID == 1)
            {
                int DisableMJCount;
                DisableMJCount = EatPaiCount + POnGangPaiCount + AnGangMJCount + XiGangPaiCount + pcGameSeat.EnableMJList.Count;
                if (pcGameSeat.EnableMJList.Count == 2 || pcGameSeat.EnableMJList.Count == 5 || pcGameSeat.EnableMJList.Count == 8 || pcGameSeat.EnableMJList.Count == 11 || pcGameSeat.EnableMJList.Count == 14)
                {
                    DisableMJCount--;
                }
                if (DisableMJCount > 13)
                {
                    fSelfDisabledMJScale = 1f - (DisableMJCount - 13) * 0.045f;
                    if (Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
                    {
                        fSelfDisabledMJScale *= 1.1f;
                    }
                }
                else
                {
                    fSelfDisabledMJScale = 1f;
                    if (Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
                    {
                        fSelfDisabledMJScale *= 1.1f;
                    }
                }

                // The 0.5 s scale tween runs only when the container's parent is named
                // "GameSeat1". fSelfDisabledMJScale is updated either way.
                if (pcDisableMJTrans.parent.name == "GameSeat1")
                {
                    pcDisableMJTrans.DOScale(new Vector3(fSelfDisabledMJScale, fSelfDisabledMJScale, fSelfDisabledMJScale), 0.5f);
                }
            }
            
        }
        /// <summary>
        /// 排列打牌列表麻将
        /// </summary>
        /// <param name="pcOutMJTrans"></param>
        /// <param name="pcSelfGameUser"></param>
        /// <param name="pcGameRoom"></param>
        /// <param name="pcGameSeat"></param>
        public static void CheckArrangeOutMJList(Transform pcOutMJTrans, Common_User pcSelfGameUser, TotalMJ_GameRoom pcGameRoom, TotalMJ_GameSeat pcGameSeat)
        {
            if (null == pcGameSeat || null == pcGameSeat.EnableMJList)
            {
                return;
            }

            pcMJList = pcGameSeat.OutMJList;

            int Count = 0;
            int Line = 0;
            int Queue = 0;

            Vector3 pcThisPos = Vector3.zero;

            sThisBoundSize = GetDefaultMJPaiBoundSize();
            int OutMJNumInLine = m_n32OutMJNumInLine;
            uint RelativeGameSeatID = Function_TotalMJ.GetRelativeGameSeatID(pcGameRoom.GameKindRule.un32PlayerNum, pcSelfGameUser.CurPosInfo.un32GameSeatID, pcGameSeat.GameSeatID);

            float fScale = 1.3f;
            for (int i = 0; i < pcMJList.Count; i++)
            {
                pcMJInfo = pcMJList[i];
                switch (pcMJInfo.eMJState)
                {
                    case EMJState_TotalMJ.eMJPaiState_TotalMJ_Out:
                        {
                            if (null == pcMJInfo.pcMJPaiGO)
                            {
                                continue;
                            }

                            TotalMJ_MJPai pcThisMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                            pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(false, pcThisMJPai);
                            pcMJInfo.IfDisabled = false;
                            pcThisMJPai.CheckDisable();
                            pcThisMJPai.CheckDifferentMJPai();

                            pcThisMJPai.transform.SetParent(pcOutMJTrans);
                            pcThisMJPai.MJPaiInfo = pcMJInfo;
                            SetMJPaiScale(fScale, pcThisMJPai, false);
                            pcThisMJPai.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            pcThisPos.x = sThisBoundSize.x * Line + sThisBoundSize.x;
                            pcThisPos.y = -sThisBoundSize.z * Queue;

                            // From index 27 on, the row number drops back by three and z moves out
                            // by 0.22 per block of 27, so the next discards layer over the first
                            // rows, and the "Quad" child is hidden. For example, index 30 (row 3,
                            // column 3) lands at row 0, column 3 with z = -0.22. pcThisPos.z is
                            // only set here, and i only grows, so earlier tiles keep z = 0.
                            if (i >= 27)
                            {
                                pcThisPos.y = -sThisBoundSize.z * (Queue - 3);
                                pcThisPos.z = -0.22f * (int)System.Math.Floor((float)i / 27);
	                            pcThisMJPai.transform.Find("Quad").gameObject.SetActive(false);
                            }
                            pcMJInfo.sDelayMoveTarPos = pcThisPos;

                            sRotation = Vector3.zero;
                            sRotation.x = -90.0f;
                            sRotation.y = 180.0f;
                            pcMJInfo.sDelayRotation = sRotation;

                            Line++;
                            if (OutMJNumInLine == Line)
                            {
                                Line = 0; Queue++;
                            }


                            //对家出牌修改面朝玩家
                            if (RelativeGameSeatID == 3)
                            {
                                Vector3 _vec = Vector3.zero;
                                _vec.y = 180;
                                pcThisMJPai.transform.Find("MJ").localEulerAngles = _vec;
                            }
                            else
                            {
                                //处理左手面朝
                                pcThisMJPai.transform.Find("MJ").localEulerAngles = Vector3.zero;
                            }


                            Count++;
                            break;
                        }

                    default:
                        break;
                }
            }
        }
        //返回移动的 牌 信息
        public static List<Vector3> TryOutTheCardsMobileInformation(Transform pcOutMJTrans, TotalMJ_GameSeat pcGameSeat,out Quaternion quaternion)
        {
            Quaternion _quaternion;
			_quaternion = new Quaternion();
            // With no seat or hand list, it returns null and passes out a default-constructed
            // Quaternion, which has all components zero rather than being the identity.
            if (null == pcGameSeat || null == pcGameSeat.EnableMJList)
            {
                quaternion = _quaternion;
                return null;
            }

            pcMJList = pcGameSeat.OutMJList;
            int Count = 0;

            int Line = 0;
            int Queue = 0;
            
            Vector3 pcThisPos = Vector3.zero;
            
            sThisBoundSize = GetDefaultMJPaiBoundSize();
            int OutMJNumInLine = m_n32OutMJNumInLine;
            float fScale = 1.3f;
            for (int i = 0; i < pcMJList.Count; i++)
            {
                pcMJInfo = pcMJList[i];
                switch (pcMJInfo.eMJState)
                {
                    case EMJState_TotalMJ.eMJPaiState_TotalMJ_Out:
                        {
                            if (null == pcMJInfo.pcMJPaiGO)
                            {
                                continue;
                            }
                            
                            TotalMJ_MJPai pcThisMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
                            pcThisMJPai.ShowMJLaiZiPiZiPaiInfo(false, pcThisMJPai);
                            pcMJInfo.IfDisabled = false;
                            pcThisMJPai.CheckDifferentMJPai();

                            pcThisMJPai.transform.SetParent(pcOutMJTrans);
                            pcThisMJPai.MJPaiInfo = pcMJInfo;
                            SetMJPaiScale(fScale, pcThisMJPai, false);
                            // lossyScale is the world scale. It is stored in the shared TempScale
                            // and later returned as the second list entry.
                            TempScale = pcThisMJPai.transform.lossyScale;
                            pcThisMJPai.transform.localRotation = Quaternion.Euler(Vector3.zero);
                            pcThisPos.x = sThisBoundSize.x * Queue + sThisBoundSize.x;
                            pcThisPos.z= -sThisBoundSize.y * Line;
                            pcThisMJPai.transform.localPosition = pcThisPos;
                            
                            // TempPos and the rotation are taken from the last discard that was
                            // placed. With no discards the rotation is left at its default.
                            TempPos = pcThisMJPai.transform.position;
                            sRotation = Vector3.zero;
                            sRotation.x = -90.0f;
                            sRotation.y = 180.0f;
                            pcThisMJPai.transform.localRotation = Quaternion.Euler(sRotation);
                            _quaternion = pcThisMJPai.transform.rotation;
                            Queue++;
                            if (OutMJNumInLine == Queue)
                            {
                                Queue = 0; Line++;
                            }
                            

                            Count++;
                            break;
                        }

                }
            }
            // A partly filled row puts the next slot one width to the right of the last discard. A
            // full row, or no discards, puts the next slot at the start of the next row, taken from
            // the container's local layout.
            if (Queue != 0)
            {
                // TempPos is a world position, so this step adds the width along world x, not
                // along the container's local axis. For example, after 4 discards (Queue 4), the
                // next slot is the fourth discard's world position plus one width in x.
                TempPos.x = TempPos.x + sThisBoundSize.x;
            }
            else
            {
                TempPos = pcOutMJTrans.TransformPoint(new Vector3(sThisBoundSize.x, 0, -sThisBoundSize.y * Line));
            }
            OutMJPaiMobileInformation.Clear();
            OutMJPaiMobileInformation.Add(TempPos);
            OutMJPaiMobileInformation.Add(TempScale);
            quaternion = _quaternion;
           return OutMJPaiMobileInformation;

        }
        /// <summary>
        /// Destroys all children of pcTra except the last one, and only when there are at least
        /// two. With 3 children, the first two are destroyed. Destroy takes effect at the end of
        /// the frame, so the children are gathered into a list first instead of being destroyed
        /// while the loop still reads childCount.
        /// </summary>
        static void DestroyObj(Transform pcTra)
        {
            Debug.Log("TotalMJ_MJLayout.DestroyObj() step1, pcTra.name:" + pcTra.gameObject.name);
            List<GameObject> pcGOList = new List<GameObject>();
            if (pcTra.childCount > 1)
            {
                for (int i = 0; i < pcTra.childCount - 1; i++)
                {
                    pcGOList.Add(pcTra.GetChild(i).gameObject);
                }
            }

            Debug.Log("TotalMJ_MJLayout.DestroyObj() step2 child ObjNum:" + pcGOList.Count);
            for (int i = 0; i < pcGOList.Count; i++)
            {
                Object.Destroy(pcGOList[i]);
            }
        }

        /// <summary>
        /// Maps the four special gang tile states to their gang categories. Any other state gives
        /// eGangPaiCate_TotalMJ_None.
        /// </summary>
        static EGangPaiCate_TotalMJ ChangMJState(EMJState_TotalMJ eMJState_TotalMJ)
        {
            EGangPaiCate_TotalMJ pcEGangPaiCate_TotalMJ = EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_None;
            switch (eMJState_TotalMJ)
            {
                case EMJState_TotalMJ.eMJPaiState_TotalMJ_JiuGang:
                    pcEGangPaiCate_TotalMJ = EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_JiuGang;
                    break;
                case EMJState_TotalMJ.eMJPaiState_TotalMJ_XiGang:
                    pcEGangPaiCate_TotalMJ = EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XiGang;
                    break;
                case EMJState_TotalMJ.eMJPaiState_TotalMJ_XunFengGang:
                    pcEGangPaiCate_TotalMJ = EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_XunFengGang;
                    break;
                case EMJState_TotalMJ.eMJPaiState_TotalMJ_YaoGang:
                    pcEGangPaiCate_TotalMJ = EGangPaiCate_TotalMJ.eGangPaiCate_TotalMJ_YaoGang;
                    break;
                     
            }
            return pcEGangPaiCate_TotalMJ;
        }
    }
}
