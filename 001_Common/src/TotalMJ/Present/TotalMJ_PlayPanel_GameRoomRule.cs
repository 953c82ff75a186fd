/*
 * Turns the current room's rule settings into one display string, and fills the per-card detail
 * slots of a scrollable panel for this play panel. GetGameRoomRule reads only
 * CurGameRoom.GameKindRule (plus RoomKindID in one branch) and appends a fixed label for each
 * recognised setting, with one branch per play-way ID. GetHuHitCardNum walks
 * m_pcDetailHuPaiInfoList and writes each entry into the slot "MJ1", "MJ2" and so on under the
 * panel's ScrolRect child, then hides every slot up to 28 that has no entry. The two event
 * handlers react to a card choice: an exchange pick opens the exchange panel, and a detail request
 * stores the chosen card in m_bCurSelectedCardID before passing the list to
 * CheckShowTingPaiDetaInfoList.
 */
using Common.Logic;
using Common.Present;
using Framework;
using System.Collections.Generic;
using TotalMJ.Logic;
using UnityEngine;
using UnityEngine.UI;

namespace TotalMJ.Present
{
    public partial class TotalMJ_PlayPanel : Common_UIWindowBase
    {
        /// <summary>
        /// Builds the rule summary by plain string concatenation, one switch branch per play-way
        /// ID. Each setting is matched only against the exact values listed, so a value outside
        /// them adds no label rather than a default. The order of the if-checks is the order the
        /// labels appear in the text. Example: WZMJ with AA pay, un32MaxTimes 3, un32RoundNum 8 and
        /// only bIfBaoJiao set yields "玩法：万州麻将 支付方式：AA制 番数：3翻 规则：局数：8局报叫 ".
        /// </summary>
        private string GetGameRoomRule()
        {
            // Starts as null. If the game kind is not TotalMJ or the play-way ID matches no case,
            // null is what the caller gets back.
            string str_info = null;
            // Only the TotalMJ game kind is summarised. Any other kind skips the switch and
            // returns null.
            if (CurGameRoom.GameKindRule.eGameKindID == EGameKindID.eGameKindID_TotalMJ)
            {
                // n32GamePlayWayID is compared with int casts of EGamePlayWayID_TotalMJ, so each
                // case label casts the enum member to int.
                switch (CurGameRoom.GameKindRule.n32GamePlayWayID)
                {
                    // In the WZMJ branch, mode flags come first, then pay way and max times, then
                    // the rule marker, then round count and the individual rule flags.
                    case (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_WZMJ:
                        {
                            str_info = "玩法：万州麻将 ";
                            // bIfZhuangDaHu and bIfWZXZ are checked independently, so both mode
                            // labels can appear together, or neither.
                            if (CurGameRoom.GameKindRule.bIfZhuangDaHu)
                            {
                                str_info += "模式：撞大胡 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfWZXZ)
                            {
                                str_info += "模式：万州血战 ";
                            }
                            // The two pay-way checks are separate ifs. eFriendPayWay holds one
                            // value, so at most one pay label is added; any other value adds none.
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_AAPay)
                            {
                                str_info += "支付方式：AA制 ";
                            }
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_HouseOwnerPay)
                            {
                                str_info += "支付方式：房主支付 ";
                            }
                            // Only 2, 3 and 4 are recognised for un32MaxTimes here. Any other
                            // number leaves the max-times label out entirely.
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 2)
                            {
                                str_info += "番数：2翻 ";
                            }
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 3)
                            {
                                str_info += "番数：3翻 ";
                            }
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 4)
                            {
                                str_info += "番数：4翻 ";
                            }
                            // Here the rule marker is appended before the round count. The round
                            // labels in this branch have no trailing space, so the first rule flag
                            // follows directly after them.
                            str_info += "规则：";
                            // Only 4 and 8 rounds produce a label in this branch.
                            if (CurGameRoom.GameKindRule.un32RoundNum == 4)
                            {
                                str_info += "局数：4局";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 8)
                            {
                                str_info += "局数：8局";
                            }
                            // Each rule flag adds its own space-terminated label, so the flags
                            // that are set appear in this fixed order no matter how they were
                            // chosen.
                            if (CurGameRoom.GameKindRule.bIfYaoJiTiYong)
                            {
                                str_info += "幺鸡代替 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfYaoJiLuoDi)
                            {
                                str_info += "幺鸡落地 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfMaiPai)
                            {
                                str_info += "买牌 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfBaoJiao)
                            {
                                str_info += "报叫 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfMengQing2Times)
                            {
                                str_info += "门清 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfJiangDui8Time)
                            {
                                str_info += "将对 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfHuJiaoZhuanYi)
                            {
                                str_info += "呼叫转移 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfHuanSanZhang)
                            {
                                str_info += "换三张 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfHaiDiLaoYue2Times)
                            {
                                str_info += "海底捞月 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfDuanYaoJiu2Time)
                            {
                                str_info += "断幺九 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfDaiYaoJiu4Time)
                            {
                                str_info += "代幺九 ";
                            }
                            // bIf360 and bIf235 are independent here, and both labels appear if
                            // both flags are set.
                            if (CurGameRoom.GameKindRule.bIf360)
                            {
                                str_info += "360 ";
                            }
                            if (CurGameRoom.GameKindRule.bIf235)
                            {
                                str_info += "235 ";
                            }
                        }
                        break;
                    // RCMJ reuses bIf235 and bIf360, but as mode labels right after the prefix.
                    // The round count comes before the rule marker, and its labels end with a
                    // space.
                    case (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_RCMJ:
                        {
                            str_info = "玩法：荣昌麻将 ";
                            if (CurGameRoom.GameKindRule.bIf235)
                            {
                                str_info += "模式：二三五 ";
                            }
                            if (CurGameRoom.GameKindRule.bIf360)
                            {
                                str_info += "模式：三六十 ";
                            }
                            // Same single-choice pay-way mapping as the WZMJ branch.
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_AAPay)
                            {
                                str_info += "支付方式：AA制 ";
                            }
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_HouseOwnerPay)
                            {
                                str_info += "支付方式：房主支付 ";
                            }
                            // Max times is again limited to 2, 3 or 4. Other values add nothing.
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 2)
                            {
                                str_info += "番数：2翻 ";
                            }
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 3)
                            {
                                str_info += "番数：3翻 ";
                            }
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 4)
                            {
                                str_info += "番数：4翻 ";
                            }
                            // Only 4 and 8 rounds are labelled in this branch as well.
                            if (CurGameRoom.GameKindRule.un32RoundNum == 4)
                            {
                                str_info += "局数：4局 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 8)
                            {
                                str_info += "局数：8局 ";
                            }
                            // After the marker, only bIfBaoJiao and bIfHuanSanZhang are reported
                            // for RCMJ. Other flags on the rule object are ignored even if set.
                            str_info += "规则：";
                            if (CurGameRoom.GameKindRule.bIfBaoJiao)
                            {
                                str_info += "报叫 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfHuanSanZhang)
                            {
                                str_info += "换三张 ";
                            }
                        }
                        break;

                    // XZDD shows bIfHuanSanZhang and bIfHuJiaoZhuanYi as mode labels, then pay
                    // way, max times (2/3/4) and rounds (4/8), then the rule marker.
                    case (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XZDD:
                        {
                            str_info = "玩法：血战到底 ";
                            if (CurGameRoom.GameKindRule.bIfHuanSanZhang)
                            {
                                str_info += "模式：换三张 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfHuJiaoZhuanYi)
                            {
                                str_info += "模式：呼叫转移 ";
                            }
                            // Pay-way labels in this branch use the same strings as the earlier
                            // branches.
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_AAPay)
                            {
                                str_info += "支付方式：AA制 ";
                            }
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_HouseOwnerPay)
                            {
                                str_info += "支付方式：房主支付 ";
                            }
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 2)
                            {
                                str_info += "番数：2翻 ";
                            }
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 3)
                            {
                                str_info += "番数：3翻 ";
                            }
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 4)
                            {
                                str_info += "番数：4翻 ";
                            }
                            // The round labels end with a space, so the rule marker that follows
                            // is separated from them.
                            if (CurGameRoom.GameKindRule.un32RoundNum == 4)
                            {
                                str_info += "局数：4局 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 8)
                            {
                                str_info += "局数：8局 ";
                            }
                            str_info += "规则：";
                            if (CurGameRoom.GameKindRule.bIfMengQing2Times)
                            {
                                str_info += "门清中张 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfMengQing2Times)
                            {
                                str_info += "幺九对将 ";
                            }
                            // bIfTianDiHu32Times is the last rule checked for XZDD.
                            if (CurGameRoom.GameKindRule.bIfTianDiHu32Times)
                            {
                                str_info += "天地胡 ";
                            }
                        }
                        break;

                    // XLCH follows the same structure and checks as XZDD, with only the prefix
                    // label differing.
                    case (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_XLCH:
                        {
                            str_info = "玩法：血留成河 ";
                            if (CurGameRoom.GameKindRule.bIfHuanSanZhang)
                            {
                                str_info += "模式：换三张 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfHuJiaoZhuanYi)
                            {
                                str_info += "模式：呼叫转移 ";
                            }
                            // A single pay label at most, as in the other branches.
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_AAPay)
                            {
                                str_info += "支付方式：AA制 ";
                            }
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_HouseOwnerPay)
                            {
                                str_info += "支付方式：房主支付 ";
                            }
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 2)
                            {
                                str_info += "番数：2翻 ";
                            }
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 3)
                            {
                                str_info += "番数：3翻 ";
                            }
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 4)
                            {
                                str_info += "番数：4翻 ";
                            }
                            // Rounds 4 or 8 only. Other round counts produce no round label.
                            if (CurGameRoom.GameKindRule.un32RoundNum == 4)
                            {
                                str_info += "局数：4局 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 8)
                            {
                                str_info += "局数：8局 ";
                            }
                            str_info += "规则：";
                            if (CurGameRoom.GameKindRule.bIfMengQing2Times)
                            {
                                str_info += "门清中张 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfMengQing2Times)
                            {
                                str_info += "幺九对将 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfTianDiHu32Times)
                            {
                                str_info += "天地胡 ";
                            }
                        }
                        break;
                    // WHMJ uses enum-valued settings (eLaiPi, eKouHuan, eBaoCate) instead of the
                    // fan and flag list. It shows no max-times label, and its round counts are 8,
                    // 16 or 32.
                    case (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_WHMJ:
                        {
                            str_info = "玩法：武汉麻将 ";
                            // The eLaiPi labels start with a leading space, which gives a double
                            // space after the prefix.
                            if (CurGameRoom.GameKindRule.eLaiPi == EGamePlayWay_TotalMJ_LaiPi.eGamePlayWay_TotalMJ_LaiPi_QiPiShiLai)
                            {
                                str_info += " 七皮四赖 ";
                            }
                            if (CurGameRoom.GameKindRule.eLaiPi == EGamePlayWay_TotalMJ_LaiPi.eGamePlayWay_TotalMJ_LaiPi_ShiYiPiShiLai)
                            {
                                str_info += " 十一皮四赖 ";
                            }
                            if (CurGameRoom.GameKindRule.eLaiPi == EGamePlayWay_TotalMJ_LaiPi.eGamePlayWay_TotalMJ_LaiPi_ShiWuPiShiLai)
                            {
                                str_info = "玩法：十五皮四赖 ";
                            }
                            // eKouHuan chooses between two labels. The second label has no
                            // trailing space, so the next label directly follows it.
                            if (CurGameRoom.GameKindRule.eKouHuan == EGamePlayWay_TotalMJ_KouHuan.eGamePlayWay_TotalMJ_KouHuan_KaiKouHuan)
                            {
                                str_info += "开口番（四番起胡） ";
                            }
                            if (CurGameRoom.GameKindRule.eKouHuan == EGamePlayWay_TotalMJ_KouHuan.eGamePlayWay_TotalMJ_KouHuan_KouKouHuan)
                            {
                                str_info += "口口翻（六番起胡）";
                            }
                            // bIfLianJingHuanJing is an independent flag and is shown when set,
                            // whatever eKouHuan holds.
                            if (CurGameRoom.GameKindRule.bIfLianJingHuanJing)
                            {
                                str_info += "连金反金 ";
                            }
                            // eBaoCate maps each of three values to one label. Any other value
                            // shows nothing.
                            if (CurGameRoom.GameKindRule.eBaoCate == EGamePlayWay_TotalMJ_BaoCate.eGamePlayWay_TotalMJ_BaoCate_ShanJunBao)
                            {
                                str_info += "三句包 ";
                            }
                            if (CurGameRoom.GameKindRule.eBaoCate == EGamePlayWay_TotalMJ_BaoCate.eGamePlayWay_TotalMJ_BaoCate_HuanBao)
                            {
                                str_info += "反包 ";
                            }
                            if (CurGameRoom.GameKindRule.eBaoCate == EGamePlayWay_TotalMJ_BaoCate.eGamePlayWay_TotalMJ_BaoCate_PeiBao)
                            {
                                str_info += "陪包 ";
                            }
                            // In this branch the house-owner check comes before AA, and the AA
                            // label text differs from the one used in the earlier branches.
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_HouseOwnerPay)
                            {
                                str_info += "支付方式：房主支付 ";
                            }
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_AAPay)
                            {
                                str_info += "支付方式：AA支付 ";
                            }
                            // Round counts for this game family are 8, 16 or 32, in contrast to
                            // the 4 or 8 used in the earlier branches.
                            if (CurGameRoom.GameKindRule.un32RoundNum == 8)
                            {
                                str_info += "局数：8局 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 16)
                            {
                                str_info += "局数：16局 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 32)
                            {
                                str_info += "局数：32局 ";
                            }
                        }
                        break;
                    // The WHHHMJ prefix has no trailing space. The if/else that follows always
                    // appends exactly one of the two labels, each with a leading space, so the
                    // result is never the bare prefix.
                    case (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_WHHHMJ:
                        {
                            str_info = "玩法：武汉晃晃";
                            if (CurGameRoom.GameKindRule.bIfHongZhongLaiZiCanGang)
                            {
                                str_info += " 红中赖子可杠 ";
                            }
                            else
                            {
                                str_info += " 红中赖子不可杠 ";
                            }
                            // Same pay-way and 8/16/32 round mapping as WHMJ.
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_HouseOwnerPay)
                            {
                                str_info += "支付方式：房主支付 ";
                            }
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_AAPay)
                            {
                                str_info += "支付方式：AA支付 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 8)
                            {
                                str_info += "局数：8局 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 16)
                            {
                                str_info += "局数：16局 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 32)
                            {
                                str_info += "局数：32局 ";
                            }
                        }
                        break;
                    // HSMJ checks bIfHongZhongLaiZiCanGang and bIfHongZhongFaCaiLaiZiGang
                    // independently, so both labels, either one, or neither can appear. There is
                    // no else label here, unlike WHHHMJ.
                    case (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_HSMJ:
                        {
                            str_info = "玩法：黄石麻将 ";
                            if (CurGameRoom.GameKindRule.bIfHongZhongLaiZiCanGang)
                            {
                                str_info += " 红中赖子杠 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfHongZhongFaCaiLaiZiGang)
                            {
                                str_info += " 红中赖子发财杠 ";
                            }
                            // Pay-way and round labels match the WHMJ and WHHHMJ strings.
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_HouseOwnerPay)
                            {
                                str_info += "支付方式：房主支付 ";
                            }
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_AAPay)
                            {
                                str_info += "支付方式：AA支付 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 8)
                            {
                                str_info += "局数：8局 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 16)
                            {
                                str_info += "局数：16局 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 32)
                            {
                                str_info += "局数：32局 ";
                            }
                        }
                        break;
                    // KWX reports ePingDao, eChaJiao and eMaiMa through enum equality, then pay
                    // way and rounds. It uses un32MaxTimes as a multiplier label with values 8, 16
                    // or 32, and never appends the rule marker.
                    case (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_KWX:
                        {
                            str_info = "玩法：卡五星 ";
                            if (CurGameRoom.GameKindRule.ePingDao == EGamePlayWay_TotalMJ_PingDao.eGamePlayWay_TotalMJ_PingDao_BanPingDao)
                            {
                                str_info += "玩法：半频道 ";
                            }
                            if (CurGameRoom.GameKindRule.ePingDao == EGamePlayWay_TotalMJ_PingDao.eGamePlayWay_TotalMJ_PingDao_QuanPingDao)
                            {
                                str_info += "玩法：全频道 ";
                            }
                            // eChaJiao has two labelled values, No and Yes.
                            if (CurGameRoom.GameKindRule.eChaJiao == EGamePlayWay_TotalMJ_ChaJiao.eGamePlayWay_TotalMJ_ChaJiao_No)
                            {
                                str_info += "査叫：黄庄不査叫 ";
                            }
                            if (CurGameRoom.GameKindRule.eChaJiao == EGamePlayWay_TotalMJ_ChaJiao.eGamePlayWay_TotalMJ_ChaJiao_Yes)
                            {
                                str_info += "査叫：黄庄査叫 ";
                            }
                            // eMaiMa has three labelled values: Yi, Liu and DoNot. Any other value
                            // adds no label.
                            if (CurGameRoom.GameKindRule.eMaiMa == EGamePlayWay_TotalMJ_MaiMa.eGamePlayWay_TotalMJ_MaiMa_Yi)
                            {
                                str_info += "买马：买一马 ";
                            }
                            if (CurGameRoom.GameKindRule.eMaiMa == EGamePlayWay_TotalMJ_MaiMa.eGamePlayWay_TotalMJ_MaiMa_Liu)
                            {
                                str_info += "买马：买六马 ";
                            }
                            if (CurGameRoom.GameKindRule.eMaiMa == EGamePlayWay_TotalMJ_MaiMa.eGamePlayWay_TotalMJ_MaiMa_DoNot)
                            {
                                str_info += "买马：不买马 ";
                            }
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_HouseOwnerPay)
                            {
                                str_info += "支付方式：房主支付 ";
                            }
                            if (CurGameRoom.GameKindRule.eFriendPayWay == EFriendPayWay.eFriendPayWay_AAPay)
                            {
                                str_info += "支付方式：AA支付 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 8)
                            {
                                str_info += "局数：8局 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 16)
                            {
                                str_info += "局数：16局 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 32)
                            {
                                str_info += "局数：32局 ";
                            }
                            // In this branch un32MaxTimes is read as 8, 16 or 32 and shown with a
                            // different unit label than the 2/3/4 fan labels elsewhere.
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 8)
                            {
                                str_info += "倍数：8倍 ";
                            }
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 16)
                            {
                                str_info += "倍数：16倍 ";
                            }
                            if (CurGameRoom.GameKindRule.un32MaxTimes == 32)
                            {
                                str_info += "倍数：32倍 ";
                            }
                        }
                        break;
                    // JLMJ assigns no prefix, so str_info is still null at the first append. C#
                    // string concatenation treats null as empty, so the first += yields just that
                    // label. If none of the conditions below hold, the method returns null.
                    // Example: un32CircleNum 4 and un32GuangGuoScore 50 with nothing else set
                    // gives "共4圈 50锅 ".
                    case (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ:
                        {
                            // Circle counts 2, 4, 6 and 8 are recognised. Other values add no
                            // circle label.
                            if (CurGameRoom.GameKindRule.un32CircleNum == 2)
                            {
                                str_info += "共2圈 ";
                            }
                            if (CurGameRoom.GameKindRule.un32CircleNum == 4)
                            {
                                str_info += "共4圈 ";
                            }
                            if (CurGameRoom.GameKindRule.un32CircleNum == 6)
                            {
                                str_info += "共6圈 ";
                            }
                            if (CurGameRoom.GameKindRule.un32CircleNum == 8)
                            {
                                str_info += "共8圈 ";
                            }
                            // The score is inserted as its numeric value. A score of 0 adds no
                            // label.
                            if (CurGameRoom.GameKindRule.un32GuangGuoScore > 0)
                            {
                                str_info += CurGameRoom.GameKindRule.un32GuangGuoScore + "锅 ";
                            }
                            // The FullCircle label is shown only in friend rooms. The
                            // StopWhileNOFen label below has no room-kind check and appears for
                            // any room kind.
                            if (CurGameRoom.RoomKindID == ERoomKindID.eRoomKindID_FriendRoom && CurGameRoom.GameKindRule.eEGuangGuoCate == EGuangGuoCate.eGuangGuoCate_FullCircle)
                            {
                                str_info += "打满圈数 ";
                            }
                            if (CurGameRoom.GameKindRule.eEGuangGuoCate == EGuangGuoCate.eGuangGuoCate_StopWhileNOFen)
                            {
                                str_info += "没分就停 ";
                            }
                            // Any positive un32MaxTimes is printed as its number followed by the
                            // cap label. For example, 16 gives "16封顶 ", and 0 adds nothing.
                            if (CurGameRoom.GameKindRule.un32MaxTimes > 0)
                            {
                                str_info += CurGameRoom.GameKindRule.un32MaxTimes + "封顶 ";
                            }
                            // The count shown is un32PlayerNum minus one. With 4 players the label
                            // reads "点炮包3家", and with 3 players it reads "点炮包2家".
                            if (CurGameRoom.GameKindRule.bIfDianPaoBaoXJia)
                            {
                                str_info += "点炮包" + (CurGameRoom.GameKindRule.un32PlayerNum - 1) + "家  ";
                            }
                            // From here on, each JLMJ flag label ends with two spaces, and the
                            // labels appear in the order of these checks.
                            if (CurGameRoom.GameKindRule.bIfXiaoJiFeiDan)
                            {
                                str_info += "小鸡飞蛋  ";
                            }
                            if (CurGameRoom.GameKindRule.bIfYaoJiuDan)
                            {
                                str_info += "幺九蛋  ";
                            }
                            if (CurGameRoom.GameKindRule.bIfAnBao)
                            {
                                str_info += "暗宝  ";
                            }
                            if (CurGameRoom.GameKindRule.bIfKuaiBao)
                            {
                                str_info += "快宝  ";
                            }
                            if (CurGameRoom.GameKindRule.bIfYaoJiWanLenBao)
                            {
                                str_info += "幺鸡万能宝  ";
                            }
                            if (CurGameRoom.GameKindRule.bIfYaoJiDanDingShanShe)
                            {
                                str_info += "幺九蛋顶三色  ";
                            }
                            if (CurGameRoom.GameKindRule.bIfBiDuiBi)
                            {
                                str_info += "闭对闭  ";
                            }
                            if (CurGameRoom.GameKindRule.bIfPlayToTheLastCard)
                            {
                                str_info += "抓到最后一张  ";
                            }
                            if (CurGameRoom.GameKindRule.bIfSouBaYi)
                            {
                                str_info += "手把一翻倍  ";
                            }
                            // The break sits inside the case block's braces, which ends the case
                            // just like a break after the block.
                            break;
                        }
                    // JLHHMJ also starts from null with no prefix. Player-count labels end with a
                    // newline, so the round count starts on the next line. The rule marker is
                    // added only through the n32DanFen labels, so it appears only when n32DanFen
                    // is 10, 20, 30 or 50.
                    case (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLHHMJ:
                        {
                            if (CurGameRoom.GameKindRule.un32PlayerNum == 2)
                            {
                                str_info += "人数：2人\n";
                            }
                            if (CurGameRoom.GameKindRule.un32PlayerNum == 3)
                            {
                                str_info += "人数：3人\n";
                            }
                            if (CurGameRoom.GameKindRule.un32PlayerNum == 4)
                            {
                                str_info += "人数：4人\n";
                            }
                            // Round counts here are 10, 20, 30 or 40.
                            if (CurGameRoom.GameKindRule.un32RoundNum == 10)
                            {
                                str_info += "局数：10局 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 20)
                            {
                                str_info += "局数：20局 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 30)
                            {
                                str_info += "局数：30局 ";
                            }
                            if (CurGameRoom.GameKindRule.un32RoundNum == 40)
                            {
                                str_info += "局数：40局 ";
                            }
                            // n32DiFen maps only the values 10, 20, 30 and 50 to labels.
                            if (CurGameRoom.GameKindRule.n32DiFen == 10)
                            {
                                str_info += "底分：10分 ";
                            }
                            if (CurGameRoom.GameKindRule.n32DiFen == 20)
                            {
                                str_info += "底分：20分 ";
                            }
                            if (CurGameRoom.GameKindRule.n32DiFen == 30)
                            {
                                str_info += "底分：30分 ";
                            }
                            if (CurGameRoom.GameKindRule.n32DiFen == 50)
                            {
                                str_info += "底分：50分 ";
                            }
                            // Each recognised n32DanFen value has a hard-coded two-number text
                            // plus a line break and the rule marker. For example, 20 shows "蛋分：10
                            // / 20分" and then the marker on a new line.
                            if (CurGameRoom.GameKindRule.n32DanFen == 10)
                            {
                                str_info += "蛋分：5 / 10分 \n 规则：";
                            }
                            if (CurGameRoom.GameKindRule.n32DanFen == 20)
                            {
                                str_info += "蛋分：10 / 20分 \n 规则：";
                            }
                            if (CurGameRoom.GameKindRule.n32DanFen == 30)
                            {
                                str_info += "蛋分：20 / 30分 \n 规则：";
                            }
                            if (CurGameRoom.GameKindRule.n32DanFen == 50)
                            {
                                str_info += "蛋分：30 /50分 \n 规则：";
                            }
                            // eHongZhongNum labels have no trailing space, so the next label
                            // directly follows them.
                            if (CurGameRoom.GameKindRule.eHongZhongNum == EHongZhongNum.eHongZhongNum_2)
                            {
                                str_info += "红中（两张）";
                            }
                            if (CurGameRoom.GameKindRule.eHongZhongNum == EHongZhongNum.eHongZhongNum_4)
                            {
                                str_info += "红中（四张）";
                            }

                            // bIfMaoYan and bIfAnDanMingPai are independent flags, appended in
                            // this order.
                            if (CurGameRoom.GameKindRule.bIfMaoYan)
                            {
                                str_info += "冒烟 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfAnDanMingPai)
                            {
                                str_info += "暗蛋明牌 ";
                            }
                            if (CurGameRoom.GameKindRule.ePiao == EGamePlayWay_TotalMJ_Piao.eGamePlayWay_TotalMJ_Piao_NoPiao)
                            {
                                str_info += "飘分 ";
                            }
                            // bIfGangShangJieHua and bIfDianPaoHu each add one label when set.
                            if (CurGameRoom.GameKindRule.bIfGangShangJieHua)
                            {
                                str_info += "杠上接花 ";
                            }
                            if (CurGameRoom.GameKindRule.bIfDianPaoHu)
                            {
                                str_info += "点胡 ";
                            }
                            // The n32DianFen labels begin with a newline, so the point-score
                            // section starts a new line. The n32HuaFen label that follows stays on
                            // that same line.
                            if (CurGameRoom.GameKindRule.n32DianFen == 5)
                            {
                                str_info += "\n 点分：5分 ";
                            }
                            if (CurGameRoom.GameKindRule.n32DianFen == 10)
                            {
                                str_info += "\n 点分：10分 ";
                            }
                            if (CurGameRoom.GameKindRule.n32DianFen == 20)
                            {
                                str_info += "\n 点分：20分 ";
                            }
                            if (CurGameRoom.GameKindRule.n32DianFen == 30)
                            {
                                str_info += "\n 点分：30分 ";
                            }
                            // n32HuaFen recognises 5, 10, 20 and 30. The label begins with a space
                            // to separate it from the n32DianFen label.
                            if (CurGameRoom.GameKindRule.n32HuaFen == 5)
                            {
                                str_info += " 花分：5分 ";
                            }
                            if (CurGameRoom.GameKindRule.n32HuaFen == 10)
                            {
                                str_info += " 花分：10分 ";
                            }
                            if (CurGameRoom.GameKindRule.n32HuaFen == 20)
                            {
                                str_info += " 花分：20分 ";
                            }
                            if (CurGameRoom.GameKindRule.n32HuaFen == 30)
                            {
                                str_info += " 花分：30分 ";
                            }
                            break;
                        }

                }
            }
            // Returns the built text, or null when no branch wrote anything.
            return str_info;
        }
        /// <summary>
        /// Fills the detail slots from m_pcDetailHuPaiInfoList and returns nothing. Entry i goes
        /// into slot "MJ" + (i + 1), so entry 0 goes to MJ1. Every slot from the last used index up
        /// to MJ28 is then deactivated.
        /// </summary>
        private void GetHuHitCardNum()
        {
            // This lookup runs before the null check on the list, so m_pcTingPaiDetailPanel must
            // have a "ScrolRect" child carrying a ScrollRect even when there is nothing to show.
            ScrollRect scrolRect = m_pcTingPaiDetailPanel.Find("ScrolRect").GetComponent<ScrollRect>();
            // With no list, the method returns before touching any slot, so slots keep whatever
            // visibility and content they had before.
            if (m_pcDetailHuPaiInfoList == null)
            {
                return;
            }
            for (int i = 0; i < m_pcDetailHuPaiInfoList.Count; i++)
            {
                // The product ID decides the slot hierarchy. NPGame slots keep the count text
                // under "ZhangShu/Text" and the card image directly under "Card", and they also
                // carry five hu-type icons.
                if (Framework_Entry.ProductID == EProductID.eProductID_NPGame)
                {
                    // The slot path is 1-based. For example, i = 2 looks up "Mask/Image/MJ3".
                    Transform MJ = scrolRect.transform.Find("Mask/Image/MJ" + (i + 1).ToString());
                    Text okNumText = MJ.Find("BeiShu").GetComponent<Text>();
                    Text shengYuNum = MJ.Find("ZhangShu/Text").GetComponent<Text>();
                    if (null != MJ)
                    {
                        // The slot is activated before the card ID is checked. An entry whose
                        // bRealCardID is 0 therefore skips the rest of the update and leaves the
                        // slot showing its previous sprite, texts and icons.
                        MJ.gameObject.SetActive(true);
                        byte bCardID = m_pcDetailHuPaiInfoList[i].sTarMJPaiInfo.bRealCardID;
                        if (0 == bCardID)
                        {
                            continue;
                        }
                        // The real card ID is used directly as the key into
                        // TotalMJ_MJPai.s_pcMJSpriteDic, so every nonzero ID in the list needs a
                        // sprite entry there.
                        Sprite mjSprite = TotalMJ_MJPai.s_pcMJSpriteDic[bCardID];
                        MJ.transform.Find("Card").GetComponent<Image>().sprite = mjSprite;
                        // The count text shows whatever SurplusMJNun returns for this card.
                        shengYuNum.text = SurplusMJNun(bCardID).ToString();
                        // The score is shown with a suffix. For example, n32FenShu 4 displays
                        // "4倍".
                        okNumText.text = m_pcDetailHuPaiInfoList[i].n32FenShu.ToString() + "倍";
                        // All five icons are hidden first, so a slot reused from an earlier call
                        // does not keep icons from a different entry.
                        MJ.Find("HuTypeImge_1").gameObject.SetActive(false);
                        MJ.Find("HuTypeImge_2").gameObject.SetActive(false);
                        MJ.Find("HuTypeImge_3").gameObject.SetActive(false);
                        MJ.Find("HuTypeImge_4").gameObject.SetActive(false);
                        MJ.Find("HuTypeImge_5").gameObject.SetActive(false);
                        // Icons are switched back on only when the room's play way is JLMJ. For
                        // any other play way, all five stay hidden.
                        if (CurGameRoom.GamePlayWayID == (int)EGamePlayWayID_TotalMJ.eGamePlayWayID_TotalMJ_JLMJ)
                        {
                            // Each flag controls its own icon, so several icons can be visible at
                            // once.
                            if (m_pcDetailHuPaiInfoList[i].bIfBianHu)
                            {
                                MJ.Find("HuTypeImge_1").gameObject.SetActive(true);
                            }
                            if (m_pcDetailHuPaiInfoList[i].bIfDanDiao)
                            {
                                MJ.Find("HuTypeImge_2").gameObject.SetActive(true);
                            }
                            if (m_pcDetailHuPaiInfoList[i].bIfJiaHu)
                            {
                                MJ.Find("HuTypeImge_3").gameObject.SetActive(true);
                            }
                            if (m_pcDetailHuPaiInfoList[i].bIfDaDuiZhi)
                            {
                                MJ.Find("HuTypeImge_4").gameObject.SetActive(true);
                            }
                            // Icon 5 is shared: it shows when either bIfLongQiDui or bIfQiaoQiDui
                            // is set.
                            if (m_pcDetailHuPaiInfoList[i].bIfLongQiDui || m_pcDetailHuPaiInfoList[i].bIfQiaoQiDui)
                            {
                                MJ.Find("HuTypeImge_5").gameObject.SetActive(true);
                            }
                        }
                    }
                }
                // This is an independent if, not an else. ProductID holds one value, so at most
                // one of the two blocks runs, and any other product fills no slots but still hides
                // the trailing ones below. CQMJ and 4Chuan slots use "ZhangShu" directly for the
                // count and "MJBG/Card" for the image.
                if (Framework_Entry.ProductID == EProductID.eProductID_CQMJ|| Framework_Entry.ProductID == EProductID.eProductID_4Chuan)
                {
                    Transform MJ = scrolRect.transform.Find("Mask/Image/MJ" + (i + 1).ToString());
                    Text okNumText = MJ.Find("BeiShu").GetComponent<Text>();
                    Text shengYuNum = MJ.Find("ZhangShu").GetComponent<Text>();
                    if (null != MJ)
                    {
                        MJ.gameObject.SetActive(true);
                        // In this branch there is no skip for card ID 0, no suffix on the score
                        // text, and no hu-type icon handling.
                        byte bCardID = m_pcDetailHuPaiInfoList[i].sTarMJPaiInfo.bRealCardID;
                        Sprite mjSprite = TotalMJ_MJPai.s_pcMJSpriteDic[bCardID];
                        MJ.transform.Find("MJBG/Card").GetComponent<Image>().sprite = mjSprite;
                        okNumText.text = m_pcDetailHuPaiInfoList[i].n32FenShu.ToString();
                        shengYuNum.text = SurplusMJNun(bCardID).ToString();
                    }
                }
            }
            // Deactivates every slot after the used ones. For example, with 3 entries it hides MJ4
            // through MJ28, and with 28 or more entries the loop body never runs.
            for (int i = m_pcDetailHuPaiInfoList.Count; i < 28; i++)
            {
                scrolRect.transform.Find("Mask/Image/MJ" + (i + 1).ToString()).gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Receives the select event and does nothing, so selecting a card through this event
        /// leaves the panel unchanged.
        /// </summary>
        void OnMJEvent_SelectMJPai(MJInfo_TotalMJ pcMJInfo)
        {
        }

        /// <summary>
        /// A selection number of 0 counts as no selection and returns without showing anything. Any
        /// nonzero value only activates the exchange panel; nothing here hides it again.
        /// </summary>
        void OnMJGameEvent_SelectExchangeMJPai(byte bSelectMJNO)
        {
            if (bSelectMJNO == 0)
            {
                return;
            }
            m_pcExchangeMJPanelTrans.gameObject.SetActive(true);
        }

        /// <summary>
        /// Stores the chosen card ID in m_bCurSelectedCardID before delegating, so the field
        /// already holds the new card while CheckShowTingPaiDetaInfoList runs. The list is passed
        /// through unchanged.
        /// </summary>
        private void OnMJGameEvent_TingPaiDetailInfo(byte bCadID,List<SMJHuPaiInfo_TotalMJ> pcDetailInfoList)
        {
            m_bCurSelectedCardID = bCadID;
            CheckShowTingPaiDetaInfoList(bCadID, pcDetailInfoList);
        }
    }
}
