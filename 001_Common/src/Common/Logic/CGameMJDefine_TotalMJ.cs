/*
 * Holds the shared constants, the per-tile client state and the message readers for the mahjong
 * game. Server data arrives as a CMsg, and each reader method pulls fields off it one at a time in
 * a fixed sequence, so the read order is the wire layout. SMJHuPaiInfo_TotalMJ.FromMsg builds a
 * fresh MJInfo_TotalMJ for the winning tile. CGameKindRule_TotalMJ.FromMsg fills the inherited
 * base-rule fields before its own. MJInfo_TotalMJ also keeps a Unity GameObject, target vectors
 * and UI flags for one tile.
 */
using Framework;
using System;
using UnityEngine;

namespace Common.Logic
{
    /// <summary>
    /// Compile-time constants only. Timer values are written as seconds times 1000, so they are
    /// milliseconds, while the dismiss vote is a plain count of seconds.
    /// </summary>
    public class CommonDefine_TotalMJ
    {
        public const int c_n32MaxGameSeatInRoom_TotalMJ = 4;

        public const int c_n32MaxMJPaiInHand_TotalMJ = 36;
        public const int c_n32MaxMJPaiInList_TotalMJ = 136;
        public const int c_n32MaxMJPaiCate_TotalMJ = 5;
        public const int c_n32MaxMJPaiKind_TotalMJ = 9;
        public const int c_n32MaxJiaoPaiNum_TotalMJ = 27;
        public const int c_n32MaxTingPaiNum_TotalMJ = 14;
        /// <summary>
        /// Holds 31, the same value as c_bWZMJ_LaiZiCardID below. By the rule in GetMJCate, 31 / 10
        /// * 10 gives category value 30. Both names must be changed together if the ID moves.
        /// </summary>
        public const byte b_TotalMJ_WZMJLaiZhiCardID = 31;

        public const int c_n32TestVaue = 10000;

        public const int c_n32HuanSanZhangNum = 3;

        public const int c_n32MaxRoundInGameRoom = 4;
        public const int c_n32MaxWacherInGameRoom = 10;

        public const int c_n32FirstDealMJNum = 13;

        /// <summary>
        /// Repeats the 27 of c_n32MaxJiaoPaiNum_TotalMJ under a second name. Editing one does not
        /// update the other.
        /// </summary>
        public const int c_n32MaxJiaoPaiNum = 27;

        //最大杠牌数
        public const int c_n32MaxGangPaiNum = 12;
        //最大碰牌数
        public const int c_n32MaxPengPaiNum = 7;
        //最大换三张数
        public const int c_n32HuanShanZhangNum = 3;
        //最大皮子麻将数
        public const int c_n32MaxPiZhiMJPaiNum = 4;


        public const int c_n32MaxHuPaiRecordsNum = 40;
        public const int c_n32MaxGameAccountNum = 100;
        public const int c_n32MaxUserOperationInGameRoom = 3;


        /// <summary>
        /// 10 * 1000 = 10000 ms. The timer constants that follow use the same millisecond scale.
        /// </summary>
        public const int c_n32DefaultUserOperationTimer = 10 * 1000; //10s


        public const int c_n32Timer_PreparingBeginPlay = 5 * 1000; //5s

        public const int c_n32Timer_WaitingForGameBankerCutCard = 20 * 1000; //20s

        public const int c_n32Timer_WaitingForGameUserPlaceBet = 15 * 1000; //15s

        public const int c_n32Timer_WaitingForGameSpeculatorPlaceBet = 15 * 1000; //15s

        public const int c_n32Timer_WaitingForGameBankerCastDice = 10 * 1000; //10s

        public const int c_n32Timer_WaitingForGameDealMJ = 3 * 1000; //3s

        public const int c_n32Timer_WaitingForCount = 15 * 1000; //15s


        //翻牌时间
        public const int c_n32Timer_WaitingForGameUserOpenMJPai = 30 * 1000; //30s

        public const int c_n32Timer_WaitingForGameUserExchangeGameBanker = 30 * 1000; //30s

        public const int c_n32Timer_WaitingForResetting = 10 * 1000; //10s

        public const int c_n32GameUserMaxTemplateNum = 10;
        public const int c_n32GameRoomTemplateNameLen = 30;

        public const int c_n32MailSenderNameLen = 30;
        public const int c_n32MailTitleNameLen = 50;
        public const int c_n32MailContentNameLen = 1024;
        public const int c_n32CreateTimeRoomPrice = 0;
        public const int c_n32CreateRoundRoomPrice = 1;

        public const int c_n32RoomMinWaitSec = 3600;
        public const int c_n32WaitStageChange = 3000;//3s

        /// <summary>
        /// 10 * 60 * 1000 * 1000 is evaluated as an int constant giving 600,000,000, which is below
        /// int.MaxValue, so it compiles without overflow before the conversion to uint.
        /// </summary>
        public const uint c_un32GameRoomDefaultLifeTime = 10 * 60 * 1000 * 1000;

        /// <summary>
        /// Unlike the timer constants above, this value is in seconds: 1 * 60 = 60, not 60000.
        /// </summary>
        public const uint c_un32GameRoomDismissVoteSec = 1 * 60; //60s

        public const byte c_bWZMJ_LaiZiCardID = 31;

        public const int c_n32GCTimeOutSec = 11 * 1000;//11s

        /// <summary>
        /// 5 * 1024 * 1024 = 5,242,880 bytes.
        /// </summary>
        public const int c_n32MaxStoreDataCacheSize = 5 * 1024 * 1024;

        //每次加载活动的房间数量
        public const uint c_un32LoadActiveGameRoomNumEveryTime = 100;

        //小游戏的房间密码
        public const int c_n32MiniGameRoomPwdNum = 10000;

        //DefalutMJ大麻将比例
        public const float s_fDefaultMJScale = 1.3F;
        //夸大当前玩家手牌大小
        public const float s_fSelfHandMJScale = 8F;

    }



    /// <summary>
    /// Client-side state of one tile: its IDs and state read from messages, the scene object that
    /// draws it, target vectors for a deferred move, and selection, hint and action flags kept
    /// behind properties.
    /// </summary>
    public class MJInfo_TotalMJ
    {
        /// <summary>
        /// Resets IDs, state, move kind and flags. sDelayRotation, sAgoMoveTarPos and
        /// sAgoMoveTarSize are not assigned here, so they keep the Vector3 struct default of all
        /// zeros.
        /// </summary>
        public MJInfo_TotalMJ()
        {
            bMJNO = 0;
            bRealCardID = 0;
            bWorkCardID = 0;
            bPaiXinNO = 0;
            pcMJPaiGO = null;
            eMJState = EMJState_TotalMJ.eMJPaiState_TotalMJ_None;
            eDelayMoveKind = EDelayMoveKind.eDelayMoveKind_None;
            sDelayMoveTarPos = Vector3.zero;
            m_bIfSelected = false;
            m_bIfDisabled = false;
            m_bIfCouldTingPai = false;
            m_bChangeMJPai = false;
            m_bIfHint = false;
            m_bIfEatPai = false;
            m_bIfBuGang = false;
        }

        public bool IfBuGang {
            set { m_bIfBuGang = value; }
            get { return m_bIfBuGang; }
        }
        public bool IfEatPai {
            set { m_bIfEatPai = value; }
            get { return m_bIfEatPai; }
        }

        public bool IfHint {
            set { m_bIfHint = value; }
            get { return m_bIfHint; }
        }
        public bool IfSelected {
            set { m_bIfSelected = value; }
            get { return m_bIfSelected; }
        }
        public bool IfDisabled {
            set { m_bIfDisabled = value; }
            get { return m_bIfDisabled; }
        }
        public bool IfCouldTingPai {
            set { m_bIfCouldTingPai = value; }
            get { return m_bIfCouldTingPai; }
        }

        /// <summary>
        /// Derives the category from bRealCardID, not bWorkCardID, by integer division then
        /// multiplication by 10. For example, 27 / 10 = 2 and 2 * 10 = 20, so the result is true
        /// only if eMJCate's integer value is 20. The largest byte, 255, gives 250, so the byte
        /// cast never wraps.
        /// </summary>
        public bool IfSamEMJCate_TotalMJ(EMJCate_TotalMJ eMJCate)
        {
            byte bCardCate = (byte)(bRealCardID / 10);
            byte bCardMJCateValue = (byte)(bCardCate * 10);
            if (bCardMJCateValue == (int)eMJCate)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Uses the same tens-digit rule as IfSamEMJCate_TotalMJ. If the computed value, such as 90
        /// for ID 95, has no named member, C# still returns it as an unnamed enum value rather than
        /// throwing.
        /// </summary>
        public EMJCate_TotalMJ GetMJCate()
        {
            byte bCardCate = (byte)(bRealCardID / 10);
            return (EMJCate_TotalMJ)(bCardCate * 10);
        }

        /// <summary>
        /// In message readers this is read before bRealCardID. It is a separate field from the card
        /// ID used for category checks.
        /// </summary>
        public byte bMJNO;
        public byte bRealCardID;
        public byte bWorkCardID;
        public byte bPaiXinNO; //牌信:

        /// <summary>
        /// Set from a single byte in FromMsg and cast without a range check.
        /// </summary>
        public EMJState_TotalMJ eMJState;
        public Vector3 sDelayMoveTarPos;

        public Vector3 sDelayRotation;

        public Vector3 sAgoMoveTarPos;

        public Vector3 sAgoMoveTarSize;

        public bool m_bChangeMJPai;

        /// <summary>
        /// Starts as eDelayMoveKind_None and is paired with sDelayMoveTarPos, which the constructor
        /// zeroes.
        /// </summary>
        public EDelayMoveKind eDelayMoveKind;

        /// <summary>
        /// Null after construction, including for tiles built by SMJHuPaiInfo_TotalMJ.FromMsg.
        /// Callers must assign an object before using it.
        /// </summary>
        public GameObject pcMJPaiGO;

        private bool m_bIfSelected;
        private bool m_bIfDisabled;
        private bool m_bIfCouldTingPai;
        private bool m_bIfHint;
        private bool m_bIfEatPai;
        private bool m_bIfBuGang;
    }

    /// <summary>
    /// 记录
    /// </summary>
    public class SGameAccountRecord_TotalMJ
    {
        /// <summary>
        /// Plain record with public fields and no reading or checking logic.
        /// pasAccountGameSeatRecord starts null until assigned.
        /// </summary>
        public ulong un64GameRoomID;
        public uint un32GameRoundID;
        public uint un32GameHuPaiID;
        public uint un32GameAccountID;
        public uint un32GameSeatID;
        public uint un32GameUserID;
        public int n32ScoreChanged;
        public Int64 n64GoldChanged;
        public Int64 n64DiamondChanged;
        public Int64 n64CurScore;
        public Int64 n64CurGold;

        //游戏记录类型
        public EGameAccountCate_TotalMJ eGameAccountCate;

        //翻倍数..
        public int n32MultiTimes;
        public Int64 n64Param1;
        public Int64 n64Param2;

        public int n32MJHuPaiFengShu; //胡牌分数
        public byte bMJHuPaiCardID; //胡牌牌ID

        public uint un32LogTime;

        //这个是客户端展示用到的玩家记录信息；
        public SGameAccountGameSeatRecord[] pasAccountGameSeatRecord;
    }

    /// <summary>
    /// Result of one winning hand: the winning tile, the winner and target seat/user IDs, the
    /// score, a long set of hand-pattern flags and counts, and three enum categories. All of it is
    /// filled by FromMsg.
    /// </summary>
    public class SMJHuPaiInfo_TotalMJ
    {
        //胡牌牌信息
        public MJInfo_TotalMJ sTarMJPaiInfo;

        //胡牌玩家座位;
        public uint un32HuPaiGameSeatID;
        public uint un32HuPaiGameUserID;


        public uint un32TarGameSeatID;
        public uint un32TarGameUserID;
        /// <summary>
        /// Reads strictly in sequence, so inserting, removing or reordering any read shifts every
        /// later field and misreads the rest of the message. It always replaces sTarMJPaiInfo with
        /// a new tile and always returns 0.
        /// </summary>
        public int FromMsg(CMsg pcMsg)
        {
            // Only five tile fields are read. The rest keep constructor defaults, so the tile has
            // no GameObject and every flag is false.
            MJInfo_TotalMJ stMJ = new MJInfo_TotalMJ();
            stMJ.bMJNO = pcMsg.GetByte();
            stMJ.bRealCardID = pcMsg.GetByte();
            stMJ.bWorkCardID = pcMsg.GetByte();
            // The state travels as one byte and is cast directly to the enum.
            stMJ.eMJState = (EMJState_TotalMJ)pcMsg.GetByte();
            stMJ.bPaiXinNO = pcMsg.GetByte();

            sTarMJPaiInfo = stMJ;

            un32HuPaiGameSeatID = pcMsg.GetUInt32();
            un32HuPaiGameUserID = pcMsg.GetUInt32();

            un32TarGameSeatID = pcMsg.GetUInt32();
            un32TarGameUserID = pcMsg.GetUInt32();

            // From here the read order differs from the field declaration order further down. For
            // example, bIfGangShangHua is read right after bIfHuPai, so the wire layout follows
            // these reads, not the declarations.
            n32FenShu = pcMsg.GetInt32();
            bIfHuPai = pcMsg.GetBoolean();
            bIfGangShangHua = pcMsg.GetBoolean();
            bIfGangShangPao = pcMsg.GetBoolean();
            bIfQiangGang = pcMsg.GetBoolean();
            bIfHaiDiLaoYue = pcMsg.GetBoolean();
            bIfZhiMo = pcMsg.GetBoolean();
            bIfTianHu = pcMsg.GetBoolean();
            bIfDiHu = pcMsg.GetBoolean();
            bIfTingPai = pcMsg.GetBoolean();

            bIfMenQing = pcMsg.GetBoolean();
            bIfDuanYaoJiu = pcMsg.GetBoolean();
            bIfDaiYaoJiu = pcMsg.GetBoolean();
            bIfDaDuiZhi = pcMsg.GetBoolean();
            bIfQiaoQiDui = pcMsg.GetBoolean();
            bIfLongQiDui = pcMsg.GetBoolean();
            bIfQingYiShe = pcMsg.GetBoolean();
            bIfJinGouGou = pcMsg.GetBoolean();
            bIfBianHu = pcMsg.GetBoolean();
            bIfJiaHu = pcMsg.GetBoolean();

            bIfKaiMeng = pcMsg.GetBoolean();
            bIfKXW = pcMsg.GetBoolean();
            bIfGui = pcMsg.GetBoolean();
            bIfShouGui = pcMsg.GetBoolean();
            bIfBaoJiao = pcMsg.GetBoolean();
            bIfQianShi = pcMsg.GetBoolean();
            bIfHouShi = pcMsg.GetBoolean();

            // Count fields are interleaved with booleans here: three bytes come after bIfHouShi,
            // then four more booleans follow.
            bGouPaiNum = pcMsg.GetByte();
            bLongPaiNum = pcMsg.GetByte();
            bMJCateNum = pcMsg.GetByte();
            bIfDanDiao = pcMsg.GetBoolean();
            bIfZhuanJia = pcMsg.GetBoolean();
            bIfTongBao = pcMsg.GetBoolean();
            bIfMoBao = pcMsg.GetBoolean();

            bIfQingShanDa = pcMsg.GetBoolean();
            bIfLaiZiHu = pcMsg.GetBoolean();
            bIfFengYiShe = pcMsg.GetBoolean();
            bIfJiangYiShe = pcMsg.GetBoolean();
            bIfJingDing = pcMsg.GetBoolean();
            bIfGuangMinDing = pcMsg.GetBoolean();
            bIfShanYangKaiTai = pcMsg.GetBoolean();
            bIfLiangJian = pcMsg.GetBoolean();
            bIfXiaoShanYuan = pcMsg.GetBoolean();
            bIfDaShanYuan = pcMsg.GetBoolean();
            bIfDaHu = pcMsg.GetBoolean();
            bIfLiangDao = pcMsg.GetBoolean();
            bUseLaiZiPaiNum = pcMsg.GetByte();
            bLaiZiBenSheChiPaiNum = pcMsg.GetByte();
            bKaiKouNum = pcMsg.GetByte();
            // Despite the e prefix, this field is a byte and is read with GetByte, one byte wide.
            ePaiXin_ShiGuiYi = pcMsg.GetByte();

            //东陈/陈宝玩家ID;
            un32ChenBaoGameSeatID = pcMsg.GetUInt32();
            // Both seat IDs are four-byte unsigned values, read in the order shown.
            un32HuanJingGameSeatID = pcMsg.GetUInt32();

            //全球人
            bIfQuanQiuRen = pcMsg.GetBoolean();

            //硬胡
            bIfYingHu = pcMsg.GetBoolean();

            //发幌
            bIfFaHuan = pcMsg.GetBoolean();

            //胡牌定式
            eHuPaiDingCate = (EHuPaiDingCate)pcMsg.GetByte();

            //静讲
            eHuPaiJingCate = (EHuPaiJingCate)pcMsg.GetByte();

            //报
            eHuPaiBaoCate = (EHuPaiBaoCate)pcMsg.GetByte();

            return 0;
        }

        //自摸胡
        public bool bIfZhiMo;
        //天胡
        public bool bIfTianHu;
        //是地胡
        public bool bIfDiHu;
        //听牌
        public bool bIfTingPai;
        //门清
        public bool bIfMenQing;
        //断幺九
        public bool bIfDuanYaoJiu;
        //带幺九
        public bool bIfDaiYaoJiu;
        //大对子
        public bool bIfDaDuiZhi;
        //七对
        public bool bIfQiaoQiDui;
        //龙七对
        public bool bIfLongQiDui;
        //清一色
        public bool bIfQingYiShe;
        //金钩钩
        public bool bIfJinGouGou;
        public bool bIfBianHu;
        public bool bIfJiaHu;
        public bool bIfKaiMeng;
        public bool bIfKXW;
        public bool bIfGui;
        public bool bIfShouGui;
        public bool bIfBaoJiao;
        //单钓
        public bool bIfDanDiao;
        //砖夹
        public bool bIfZhuanJia;
        //通宝
        public bool bIfTongBao;
        //末宝
        public bool bIfMoBao;

        //清三搭
        public bool bIfQingShanDa;
        //赖子胡
        public bool bIfLaiZiHu;

        //凤一色
        public bool bIfFengYiShe;
        //将一色
        public bool bIfJiangYiShe;

        //句顶
        public bool bIfJingDing;

        //光明顶
        public bool bIfGuangMinDing;

        //善洋开泰
        public bool bIfShanYangKaiTai;

        //两箭
        public bool bIfLiangJian;

        //小善元
        public bool bIfXiaoShanYuan;

        //大善元
        public bool bIfDaShanYuan;

        //大胡
        public bool bIfDaHu;

        //两倒
        public bool bIfLiangDao;

        //硬胡
        public bool bIfYingHu;

        //发幌
        public bool bIfFaHuan;

        //全球人
        public bool bIfQuanQiuRen;

        /// <summary>
        /// The count fields are bytes, so each holds 0 to 255 as read by GetByte.
        /// </summary>
        public byte bGouPaiNum;//钩牌
        public byte bLongPaiNum;//龙牌
        public byte bMJCateNum;
        public byte bUseLaiZiPaiNum;
        public byte bLaiZiBenSheChiPaiNum;
        public byte bKaiKouNum;
        public byte ePaiXin_ShiGuiYi;

        //杠上花
        public bool bIfGangShangHua;
        //海底捞月
        public bool bIfHaiDiLaoYue;

        /// <summary>
        /// Signed score read with GetInt32, so it can be negative.
        /// </summary>
        public int n32FenShu;
        //0-不是1-是胡牌
        public bool bIfHuPai;
        //0-不是1-是杠上炮
        public bool bIfGangShangPao;
        //是抢杠胡
        public bool bIfQiangGang;

        //牌型中是否跟前人、跟后人
        public bool bIfQianShi;
        public bool bIfHouShi;

        //改为东陈/陈宝玩家id;
        public uint un32ChenBaoGameSeatID;
        //改为幌精玩家id;
        public uint un32HuanJingGameSeatID;
        /// <summary>
        /// FromMsg does not read this field or the two below, so they stay 0 unless other code
        /// assigns them.
        /// </summary>
        public uint un32GameRoundID;
        public uint un32GameAccountID;
        public uint un32GameHuPaiID;

        public EHuPaiDingCate eHuPaiDingCate;
        public EHuPaiJingCate eHuPaiJingCate;
        public EHuPaiBaoCate eHuPaiBaoCate;

        /// <summary>
        /// Returns a new instance on every call, with all fields at default values and
        /// sTarMJPaiInfo null. Mutating the result never affects another caller's copy.
        /// </summary>
        public static SMJHuPaiInfo_TotalMJ Zero
        {
            get { return new SMJHuPaiInfo_TotalMJ(); }
        }
    };

    /// <summary>
    /// Ties one winning-hand result to its room, record, round, account and hand IDs, plus a log
    /// time and a category. No reading logic is included.
    /// </summary>
    public class CMJHuPaiRecord_TotalMJ
    {
        public ulong un64GameRoomID;
        public ulong un64RecordID;

        //记录游戏纪录ID,用于查询具体牌帐信息
        public uint un32GameRoundID;
        public uint un32GameAccountNO;
        public uint un32GameHuPaiID;

        public SMJHuPaiInfo_TotalMJ sMJHuPaiInfo_TotalMJ;

        public ulong un64LogTime;

        public EMJHuPaiCate_TotalMJ eHuPaiCate;
    };

    /// <summary>
    /// Per-player totals over several rounds: dealer streak, score and gold change, rounds played
    /// and won, and counts of each way of winning or losing.
    /// </summary>
    public class LumpSunRecord
    {
        //联庄数
        public uint un32LianZhuangTimes;
        public int n32ScoreChanged;
        public Int64 n64GoldChanged;
        //总局数
        public int n32ZongJuShu;
        public int n32ShengJuShu;

        public uint un32ZiMoHuTims;     //自摸
        public uint un32HuPaoTimes;     //胡跑
        public uint un32MoBaoTimes;     //摸宝
        public uint un32DianPaoTimes;   //点炮
    };

    /// <summary>
    /// Describes one available eat/chow choice received from the server.
    /// </summary>
    public class SMJCanEatPaiInfo_TotalMJ
    {
        public byte bMJNO;
        public byte bMJNO1;
        public byte bMJNO2;
        public byte bRealCardID;

        public uint un32TarSeatID;
        public bool bIfBetterEat;
        /// <summary>
        /// GetSMJCanEatPaiInfo_TotalMJInfo never reads this field, so it stays 0 unless set
        /// elsewhere.
        /// </summary>
        public byte eEatPaiCate;


        /// <summary>
        /// The wire order puts bRealCardID second, between bMJNO and bMJNO1, unlike the declaration
        /// order. bIfBetterEat is read as the last item. Always returns 0.
        /// </summary>
        public int GetSMJCanEatPaiInfo_TotalMJInfo(CMsg pcCMsg)
        {
            bMJNO = pcCMsg.GetByte();
            bRealCardID = pcCMsg.GetByte();
            bMJNO1 = pcCMsg.GetByte();
            bMJNO2 = pcCMsg.GetByte();
            un32TarSeatID = pcCMsg.GetUInt32();
            bIfBetterEat = pcCMsg.GetBoolean();

            return 0;
        }
    }

    /// <summary>
    /// Describes one available kong, including which three tiles are used and whether it adds to an
    /// earlier pung.
    /// </summary>
    public class SMJCanGangPaiInfo_TotalMJ
    {
        public byte bMJNO;
        public byte bRealCardID;
        public uint un32TarSeatID;
        public byte bOPMJNO1;
        public byte bOPMJNO2;
        public byte bOPMJNO3;
        public bool bIfBuGang;//0-不是补杠 1-是补杠
        /// <summary>
        /// Neither this field nor bIfBetterGang is read by GetSMJCanGangPaiInfo_TotalMJInfo, so
        /// both keep defaults, 0 and false, unless set elsewhere.
        /// </summary>
        public byte bPengMJPaiXinNOByBuGang;
        public bool bIfBetterGang;
        public bool bIfRuanGang;
        public bool bIfQiangGang;//0-不是抢杠 1-是抢杠
        public bool bIfMaoYan;
        public byte bContinueGangPaiNum;//连杠次数

        public EGangPaiCate_TotalMJ eGangPaiCate_TotalMJ;

        /// <summary>
        /// Reads in order: tile number, card ID, three operand tile numbers, the four-byte seat ID,
        /// a one-byte category, four flags, then the chain count. Changing this order
        /// desynchronizes every later field. Always returns 0.
        /// </summary>
        public int GetSMJCanGangPaiInfo_TotalMJInfo(CMsg pcCMsg)
        {
            bMJNO = pcCMsg.GetByte();
            bRealCardID = pcCMsg.GetByte();
            bOPMJNO1 = pcCMsg.GetByte();
            bOPMJNO2 = pcCMsg.GetByte();
            bOPMJNO3 = pcCMsg.GetByte();
            un32TarSeatID = pcCMsg.GetUInt32();
            // The category enum is sent as one byte, not four, before the cast.
            eGangPaiCate_TotalMJ = (EGangPaiCate_TotalMJ)pcCMsg.GetByte();
            bIfBuGang = pcCMsg.GetBoolean();
            bIfRuanGang = pcCMsg.GetBoolean();
            bIfQiangGang = pcCMsg.GetBoolean();
            bIfMaoYan = pcCMsg.GetBoolean();
            bContinueGangPaiNum = pcCMsg.GetByte();
            return 0;
        }
    }

    /// <summary>
    /// Describes one available pung/peng choice.
    /// </summary>
    public class SMJCanPengPaiInfo_TotalMJ
    {
        public byte bMJNO;
        public byte bMJNO1;
        public byte bMJNO2;
        public byte bRealCardID;
        public bool bIfBetterPeng;
        public bool bIfRuanPeng;
        public bool bIfQiangGang;
        public uint un32TarSeatID;

        /// <summary>
        /// Reads every field of the class, with bRealCardID again second and the seat ID before the
        /// three flags. Always returns 0.
        /// </summary>
        public int GetSMJCanPengPaiInfo_TotalMJInfo(CMsg pcCMsg)
        {
            bMJNO = pcCMsg.GetByte();
            bRealCardID = pcCMsg.GetByte();
            bMJNO1 = pcCMsg.GetByte();
            bMJNO2 = pcCMsg.GetByte();
            un32TarSeatID = pcCMsg.GetUInt32();
            bIfBetterPeng = pcCMsg.GetBoolean();
            bIfRuanPeng = pcCMsg.GetBoolean();
            bIfQiangGang = pcCMsg.GetBoolean();
            return 0;
        }
    }

    /// <summary>
    /// Groups an operation code, a seat and up to three operand tile numbers, all stored as int. No
    /// reader or logic is defined here.
    /// </summary>
    public class SMOperationCatePending
    {
        public int n32OPCatePending;
        public int n32GameSeatID;
        public int n32TarMJPaiNO;
        public int n32TarMJPaiCardID;
        public int n32OPMJPaiNO1;
        public int n32OPMJPaiNO2;
        public int n32OPMJPaiNO3;
    }

    /// <summary>
    /// Wraps a single position vector. As a struct field it defaults to zero.
    /// </summary>
    public class SDelayTransform_TotalMJ
    {
        public Vector3 sPos;
    }

    //游戏规则
    public class CGameKindRule_TotalMJ : CGameKindRule
    {
        /// <summary>
        /// The fields from here to bIfDianPaoHu are filled only by FromMsg below. Until it runs
        /// they hold default values: false, 0 or the zero enum value.
        /// </summary>
        public bool bIfZhuangDaHu;

        public bool bIfWZXZ;
        public bool bIfYaoJiTiYong;
        public bool bIfYaoJiLuoDi;
        public bool bIfBaoJiao;
        public bool bIfMaiPai;
        public bool bIf235;

        public bool bIf360;
        public bool bIfHuanSanZhang;
        public bool bIfHuJiaoZhuanYi;
        public bool bIfDaiYaoJiu4Time;
        public bool bIfDuanYaoJiu2Time;
        public bool bIfJiangDui8Time;

        public bool bIfMengQing2Times;
        public bool bIfTianDiHu32Times;
        public bool bIfHaiDiLaoYue2Times;

        public EGameKindRule_TotalMJ_ZhiMoTimes eZhiMoTimes;
        public EGameKindRule_TotalMJ_DianGangHua eDianGangHua;

        public EGamePlayWay_TotalMJ_LaiPi eLaiPi;
        public EGamePlayWay_TotalMJ_KouHuan eKouHuan;
        public EGamePlayWay_TotalMJ_BaoCate eBaoCate;
        public EGamePlayWay_TotalMJ_PingDao ePingDao;
        public EGamePlayWay_TotalMJ_ChaJiao eChaJiao;
        public EGamePlayWay_TotalMJ_MaiMa eMaiMa;
        public EGamePlayWay_TotalMJ_Piao ePiao;

        public bool bIfLianJingHuanJing;
        public bool bIfHongZhongLaiZiCanGang;
        public bool bIfHongZhongFaCaiLaiZiGang;

        public uint un32GuangGuoScore;

        public EGuangGuoCate eEGuangGuoCate;

        public EGameRoomEndCondition_TotalMJ eGameRoomEndCondition;

        public bool bIfDianPaoBaoXJia;
        public bool bIfXiaoJiFeiDan;
        public bool bIfYaoJiuDan;
        public bool bIfAnBao;
        public bool bIfKuaiBao;
        public bool bIfYaoJiWanLenBao;
        public bool bIfYaoJiDanDingShanShe;

        public bool bIfBiDuiBi;
        public bool bIfPlayToTheLastCard;
        public bool bIfSouBaYi;

        public int n32DiFen;
        public int n32DanFen;
        public int n32DianFen;
        public int n32HuaFen;

        public EHongZhongNum eHongZhongNum;

        public bool bIfMaoYan;
        public bool bIfAnDanMingPai;
        public bool bIfGangShangJieHua;
        public bool bIfDianPaoHu;

        /// <summary>
        /// Fills the inherited CGameKindRule fields first, then this class's own fields, all in one
        /// fixed sequence that must match the sender. Enums here are read as four-byte Int32 values
        /// and cast without range checks. Always returns 0.
        /// </summary>
        public int FromMsg(CMsg pcCMsg)
        {
            // eGameKindID through un32MaxTimes are not declared in this class. They are inherited
            // from CGameKindRule and read as seven four-byte values.
            eGameKindID = (EGameKindID)pcCMsg.GetInt32();
            n32GamePlayWayID = pcCMsg.GetInt32();
            eFriendPayWay = (EFriendPayWay)pcCMsg.GetInt32();
            un32PlayerNum = pcCMsg.GetUInt32();
            un32RoundNum = pcCMsg.GetUInt32();
            un32CircleNum = pcCMsg.GetUInt32();
            un32MaxTimes = pcCMsg.GetUInt32();

            bIfZhuangDaHu = pcCMsg.GetBoolean();
            bIfWZXZ = pcCMsg.GetBoolean();
            bIfYaoJiTiYong = pcCMsg.GetBoolean();
            bIfYaoJiLuoDi = pcCMsg.GetBoolean();
            bIfBaoJiao = pcCMsg.GetBoolean();
            bIfMaiPai = pcCMsg.GetBoolean();
            bIf235 = pcCMsg.GetBoolean();
            bIf360 = pcCMsg.GetBoolean();
            bIfHuanSanZhang = pcCMsg.GetBoolean();
            bIfHuJiaoZhuanYi = pcCMsg.GetBoolean();
            bIfDaiYaoJiu4Time = pcCMsg.GetBoolean();
            bIfDuanYaoJiu2Time = pcCMsg.GetBoolean();
            bIfJiangDui8Time = pcCMsg.GetBoolean();
            bIfMengQing2Times = pcCMsg.GetBoolean();
            bIfTianDiHu32Times = pcCMsg.GetBoolean();
            bIfHaiDiLaoYue2Times = pcCMsg.GetBoolean();

            // Any integer is accepted, so a value outside the enum definition becomes an unnamed
            // enum value instead of an error.
            eZhiMoTimes = (EGameKindRule_TotalMJ_ZhiMoTimes)pcCMsg.GetInt32();
            eDianGangHua = (EGameKindRule_TotalMJ_DianGangHua)pcCMsg.GetInt32();

            eLaiPi = (EGamePlayWay_TotalMJ_LaiPi)pcCMsg.GetInt32();
            eKouHuan = (EGamePlayWay_TotalMJ_KouHuan)pcCMsg.GetInt32();
            eBaoCate = (EGamePlayWay_TotalMJ_BaoCate)pcCMsg.GetInt32();
            ePingDao = (EGamePlayWay_TotalMJ_PingDao)pcCMsg.GetInt32();
            eChaJiao = (EGamePlayWay_TotalMJ_ChaJiao)pcCMsg.GetInt32();
            eMaiMa = (EGamePlayWay_TotalMJ_MaiMa)pcCMsg.GetInt32();
            ePiao = (EGamePlayWay_TotalMJ_Piao)pcCMsg.GetInt32();

            bIfLianJingHuanJing = pcCMsg.GetBoolean();
            bIfHongZhongLaiZiCanGang = pcCMsg.GetBoolean();
            bIfHongZhongFaCaiLaiZiGang = pcCMsg.GetBoolean();

            // The score is unsigned, and the next value is read as a separate Int32 category.
            un32GuangGuoScore = pcCMsg.GetUInt32();
            eEGuangGuoCate = (EGuangGuoCate)pcCMsg.GetInt32();

            eGameRoomEndCondition = (EGameRoomEndCondition_TotalMJ)pcCMsg.GetInt32();

            bIfDianPaoBaoXJia = pcCMsg.GetBoolean();
            bIfXiaoJiFeiDan = pcCMsg.GetBoolean();
            bIfYaoJiuDan = pcCMsg.GetBoolean();
            bIfAnBao = pcCMsg.GetBoolean();
            bIfKuaiBao = pcCMsg.GetBoolean();
            bIfYaoJiWanLenBao = pcCMsg.GetBoolean();
            bIfYaoJiDanDingShanShe = pcCMsg.GetBoolean();

            bIfBiDuiBi = pcCMsg.GetBoolean();
            bIfPlayToTheLastCard = pcCMsg.GetBoolean();
            bIfSouBaYi = pcCMsg.GetBoolean();

            // Four signed four-byte scores are read back to back, in the order they are declared.
            n32DiFen = pcCMsg.GetInt32();
            n32DanFen = pcCMsg.GetInt32();
            n32DianFen = pcCMsg.GetInt32();
            n32HuaFen = pcCMsg.GetInt32();

            eHongZhongNum = (EHongZhongNum)pcCMsg.GetInt32();

            bIfMaoYan = pcCMsg.GetBoolean();
            bIfAnDanMingPai = pcCMsg.GetBoolean();
            bIfGangShangJieHua = pcCMsg.GetBoolean();
            // Last read of the message. Any further data on the wire is left unread by this
            // method.
            bIfDianPaoHu = pcCMsg.GetBoolean();
            return 0;
        }
    }
}
