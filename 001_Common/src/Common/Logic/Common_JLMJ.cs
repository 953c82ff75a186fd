/*
 * Shared constants, data records and static helpers for a four-seat mahjong game. Card IDs carry
 * the face value in the units digit and the suit in the range of the whole ID, so category lookups
 * round an ID down to a multiple of ten and name lookups split it into a range and a digit.
 * MJInfo_JLMJ links a wall number and face value to its scene object and carries UI flags plus
 * target positions for delayed moves; the other records hold hu, account and possible
 * eat/peng/gang/hu options as plain fields. Function_JLMJ's relative-seat, dice-seat and wall-seat
 * helpers wrap by CommonDefine_JLMJ.s_n32MaxGameSeatInGameRoom to keep seats in 1–4, and its wall
 * helpers answer only for a 108-tile total.
 */
using System;
using UnityEngine;
using Framework;
namespace Common.Logic
{
    #region 常用定义函数
    //游戏常用定义
    public class CommonDefine_JLMJ
    {
        /// <summary>
        /// Function_JLMJ uses this as the wrap amount in its seat arithmetic, so changing it
        /// changes every relative-seat, dice-seat and wall-seat result.
        /// </summary>
        public const int s_n32MaxGameSeatInGameRoom = 4;//麻将游戏落位上限---最大4人游戏
        public const int s_n32BeginHandMJPaiNum = 13;//麻将游戏起使手牌牌数
        public const int s_n32MaxHandMJPaiNum = 18;//麻将游戏手牌
        public const int s_n32MaxMJPaiInHand = 18;//手牌牌墙限额;比如吉林麻将16张手牌，相同牌最多6张，但可能需要显示18张牌，所以设计限额是18张
        public const int s_n32OutMJNumInLine = 8;//出牌一行排布几个麻将
        //麻将3D模型相关参数
        public const float s_fDefaultMJScale = 3.5f;//默认麻将大小缩放比
        public const float s_fSelfHandMJScale = 7.0f;//出牌动画默认比例
        public const byte s_bWZLaiZhiMJCardID = 31;


        /// <summary>
        /// Compares the running product from the framework entry; this product gets 136 and any
        /// other product gets 0.
        /// </summary>
        public static int GetMaxMJPaiNum()
        {
            if (EProductID.eProductID_JLMJ == Framework.Framework_Entry.ProductID)
            {
                return 136;
            }
            return 0;
        }
    }
    #endregion

    #region 游戏信息记录数据结构
    //吉林麻将 麻将牌记录信息结构
    public class MJInfo_JLMJ
    {
        //牌号
        public byte bMJNO = 0;
        //牌面数值
        public byte bRealCardID = 0;
        //牌的工作值,用来打痞子牌
        public byte bWorkCardID = 0;
        //吉林麻将牌独有，摆放牌型坐标记录
        public byte bPaiXinNO = 0;
        //牌对应实体预设
        public GameObject pcMJPaiGO = null;
        //牌的状态 //未知
        //牌堆 墙
        //手牌
        //牌桌堆 墙
        //牌桌牌
        public EMJState_JLMJ eMJState = EMJState_JLMJ.eMJState_JLMJ_None;
        //下家吃牌时选中牌的判断
        private bool m_bIfSelected = false;
        //是否置灰
        private bool m_bIfDisabled = false;
        //是否可听牌
        private bool m_bIfCouldTingPai = false;
        //新需求麻将是否需要提示
        private bool m_bIfHint = false;

        //当前麻将延时移动时的目标点
        public Vector3 sDelayMoveTarPos = Vector3.zero;
        //当前麻将延时移动时的目标角度
        public Vector3 sDelayRotation = Vector3.zero;
        //当前麻将坐标变换前麻将的目标点
        public Vector3 sAgoMoveTarPos = Vector3.zero;
        //当前麻将坐标变化前麻将的缩放大小
        public Vector3 sAgoMoveTarSize = Vector3.zero;

        //需要替换新的牌资源(痞子牌变化之后显示的牌张资源，需要在整理牌列时替换为正确牌的预设)
        public bool m_bChangeMJPai = false;
        //记录当前的延时移动类型
        public EDelayMoveKind_JLMJ eDelayMoveKind = EDelayMoveKind_JLMJ.eDelayMoveKind_None;

        /// <summary>
        /// Sets the fields to the same values their initializers already give. sDelayRotation,
        /// sAgoMoveTarPos and sAgoMoveTarSize are left to their initializers, which also set them
        /// to zero.
        /// </summary>
        public MJInfo_JLMJ()
        {
            bMJNO = 0;
            bRealCardID = 0;
            bWorkCardID = 0;
            bPaiXinNO = 0;
            pcMJPaiGO = null;
            eMJState = EMJState_JLMJ.eMJState_JLMJ_None;
            eDelayMoveKind = EDelayMoveKind_JLMJ.eDelayMoveKind_None;
            sDelayMoveTarPos = Vector3.zero;
            m_bIfSelected = false;
            m_bIfDisabled = false;
            m_bIfCouldTingPai = false;
            m_bChangeMJPai = false;
            m_bIfHint = false;
        }

        //获取提示状态
        public bool IfHint
        {
            // This property and the three below are plain pass-throughs to their private flags,
            // with no checks and no side effects.
            get
            {
                return m_bIfHint;
            }
            set
            {
                m_bIfHint = value;
            }
        }

        //获取选择状态
        public bool IfSelected
        {
            get
            {
                return m_bIfSelected;
            }
            set
            {
                m_bIfSelected = value;
            }
        }

        //获取置灰状态
        public bool IfDisabled
        {
            get
            {
                return m_bIfDisabled;
            }
            set
            {
                m_bIfDisabled = value;
            }
        }

        //获取能否听牌状态
        public bool IfCouldTingPai
        {
            get
            {
                return m_bIfCouldTingPai;
            }
            set
            {
                m_bIfCouldTingPai = value;
            }
        }

        //判断麻将类型是否相同
        public bool IfSamEMJCate_JLMJ(EMJCate_JLMJ eMJCate)
        {
            //万暂时为0 
            byte temp = (byte)((byte)(bRealCardID / 10) * 10);
            // temp is the ID rounded down to a multiple of ten, so 27 becomes 20, and it is
            // compared with the enum's integer value. A category whose value is not a multiple of
            // ten can therefore never match.
            if (temp == (int)eMJCate)
            {
                return true;
            }
            return false;
        }
        public EMJCate_JLMJ GetMJCate()
        {
            // Uses the same rounding, cast straight to the enum. An ID with no matching member
            // gives an unnamed enum value, not an exception.
            return (EMJCate_JLMJ)((byte)(bRealCardID / 10) * 10);
        }
    }

    //胡牌记录
    public class CMJHuPaiRecord_JLMJ
    {
        public UInt64 un64GameRoomID = 0;//游戏房间ID
        public UInt64 un64RecordID = 0;//胡牌记录ID
        public UInt32 un32GameRoundID = 0;//记录的游戏局ID
        public UInt32 un32GameAccountNO = 0;//记录的对局账单号
        public UInt64 un64LogTime = 0;//记录的时间
        public UInt32 un32HuPaiGameSeatID = 0;//记录的落位ID
        public UInt32 un32HuPaiGameUserID = 0;//落位玩家ID
        public UInt32 un32TarGameSeatID = 0;//目标落位ID(目标玩家)
        public UInt32 un32TarGameUserID = 0;//目标玩家ID
        public UInt32 un32ChengBaoGameSeatID = 0;//承包者落位ID
        public EMJHuPaiCate_JLMJ eHuPaiCate = EMJHuPaiCate_JLMJ.eMJHuPaiCate_None; //胡牌类型
        public UInt32 un32FenShu = 0; //牌型分数
        public bool bIfZhiMo = false;//是否自摸
        public bool bIfZhuangHu = false;//是否庄胡
        public bool bIfLiHu = false;//是否立胡
        public bool bIfQiangGang = false;//是否抢杠胡
        public bool bIfGangShangHua = false;//是否杠上花
        public bool bIfGangShangPao = false;//是否杠上炮
        public bool bIfQingYiShe = false;//是否清一色
        public bool bIfBiMeng = false;//是否闭门
        public bool bIfTianHu = false;//是否天胡
        public bool bIfDiHu = false;//是否地胡
        public MJInfo_JLMJ pcMJInfo = null;
    }
    //算财产单局玩家物体重置时间记录  如果记录少了10秒时间，则玩家金钱物体不摧毁
    public class CGameAccountRecord_JLMJ
    {
        public UInt32 un32AccountNO = 0;//记录的账单号
        public UInt64 un64AccountID = 0;//玩家账号数据库标示
        public UInt64 un64GameRoomID = 0;//游戏房间ID
        public UInt32 un32GameSeatID = 0;//某局游戏的落位ID
        public Int32 n32ChangeScore = 0;//变化的金币积分
        public Int64 dChangeGold = 0;//变化的红包金币
        public Int64 n64CurScore = 0;//当前的金币积分
        public Int64 dCurGold = 0;//当前的红包金币
        public EGameAccountCate_JLMJ eGameAccountCate = EGameAccountCate_JLMJ.eGameAccountCate_None;//结算类型
        public Int32 n32MultiTimes = 0;//倍数
        public EMJHuPaiCate_JLMJ eHuPaiCate = EMJHuPaiCate_JLMJ.eMJHuPaiCate_None;//胡牌大类型
        public byte bTarRealCardID = 0;//胡牌牌张或链跑牌张之类的牌张信息
        public UInt32 un32GameUserID = 0;//玩家ID
        public Int64 n32Param1 = 0;/// int类型技能细节 金币技能传来的输赢值
        public Int64 n32Param2 = 0;//int32类型技能细节 不知道干嘛的字段

        /// <summary>
        /// This array is not allocated here, so it stays null until a caller assigns one.
        /// </summary>
        public SGameAccountGameSeatRecord_JLMJ[] pasAccountGameSeatRecord;//对应落位信息数组
    }

    //麻将可以胡牌数据结构
    public class SMJCanHuPaiInfo_JLMJ
    {
        public byte bMJNO;//牌号,在手牌哪些牌可以吃里面，记录吃碰牌的牌号
        public byte bRealCardID;//吃碰牌的牌值
        public UInt32 un32TarSeatID;//目标玩家座位ID,是指可吃牌的目标玩家
        public EMJHuPaiCate_JLMJ eCate;//牌型
        public bool bIfGangShangHua;//杠上花
        public bool bIfGangShangPao;//杠上炮
        public bool bIfQiangGang;//抢杠胡
        public bool bIfGui;//鬼
        public bool bIfShouGui;//手鬼
        public bool bIfHaiDiLaoYue;//海底捞月
        public bool bIfMenQing;//门清
        public bool bIfBaoJiao;//报叫
        public bool bIfZhiMo;//自摸
        public bool bIfQianShi;//前嗜
        public bool bIfHouShi;//后嗜
        public bool bIfDuanYaoJiu;//断幺九
        public bool bIfTingPai;//听牌
        public bool bIfZhuangHu;//庄胡
        public bool bIfQingYiShe;//清一色
        public bool bIfBiMeng;//闭门
        public bool bIfTianHu;//天胡
        public bool bIfDiHu;//地胡
        public bool bIfHuBaoPai;//胡保牌
        public Byte bGouPaiNum;//勾牌数量
        public Byte bLongPaiNum;//龙牌数量


        /// <summary>
        /// Sets only the wall number, card ID, target seat, hu type and the first three flags;
        /// every other flag and counter keeps its default of false or 0 anyway.
        /// </summary>
        public SMJCanHuPaiInfo_JLMJ()
        {
            bMJNO = 0;
            bRealCardID = 0;
            un32TarSeatID = 0;
            eCate = EMJHuPaiCate_JLMJ.eMJHuPaiCate_None;

            bIfGangShangHua = false;//杠上花
            bIfGangShangPao = false;//杠上炮
            bIfQiangGang = false;//抢杠胡
        }

        /// <summary>
        /// Builds a new instance on every read, so a caller may change the result without affecting
        /// later reads.
        /// </summary>
        public static SMJCanHuPaiInfo_JLMJ Zero
        {
            get
            {
                return new SMJCanHuPaiInfo_JLMJ();
            }
        }
    }

    //麻将可以吃牌数据结构
    public class SMJCanEatPaiInfo_JLMJ
    {
        public byte bMJNO;//牌号,在手牌哪些牌可以吃里面，记录吃碰牌的牌号
        public byte bMJNO1;//吃
        public byte bMJNO2;//吃
        public byte bRealCardID;//吃碰牌的牌值
        public UInt32 un32TarSeatID;//目标玩家座位ID,是指可吃牌的目标玩家
        public byte eEatPaiCate;//吃牌牌型
    }
    //麻将可以杠牌数据结构
    public class SMJCanGangPaiInfo_JLMJ
    {
        public byte bMJNO;//牌号,在手牌哪些牌可以吃里面，记录吃碰牌的牌号
        public byte bRealCardID;//吃碰杠牌的牌值
        public UInt32 un32TarSeatID;//目标玩家座位ID,是指可吃牌的目标玩家
        public byte eGangPaiCate;//杠牌类型
        public byte bOPMJNO1;//杠
        public byte bOPMJNO2;//杠
        public byte bOPMJNO3;//杠

        /// <summary>
        /// This field sits next to the byte eGangPaiCate, and nothing in this class keeps the two
        /// in step.
        /// </summary>
        public EGangPaiCate_JLMJ eGangPaiCate_JLMJ = EGangPaiCate_JLMJ.eGangPaiCate_None;
        public bool bIfBuGang = false;//是否补杠特殊补暗杠
    }

    //麻将可以碰牌数据结构
    public class SMJCanPengPaiInfo_JLMJ
    {
        public byte bMJNO;//牌号,在手牌哪些牌可以吃里面，记录吃碰牌的牌号
        public byte bMJNO1;//碰
        public byte bMJNO2;//碰
        public byte bRealCardID;//吃碰杠牌的牌值
        public UInt32 un32TarSeatID;//目标玩家座位ID,是指可吃牌的目标玩家
    }

    //延时移动调用的结构
    public class SDelayTransform_JLMJ
    {
        public Vector3 sPos;
    }


    #endregion

    //游戏规则
    public class CGameKindRule_JLMJ : CGameKindRule
    {
        public uint un32GuangGuoScore = 0;//光锅分数
        public EGameRoomEndCondition eGameRoomEndCondition = EGameRoomEndCondition.eGameRoomEndCondition_DrawLastCard;
        public bool bIfDianPaoBaoXJia = false;//点炮包下家
        public bool bIfXiaoJiFeiDan = false;//小鸡非弹
        public bool bIfYaoJiuDan = false;//幺九弹
        public bool bIfAnBao = false;//暗宝
        public bool bIfKuaiBao = false;//快宝
        public bool bIfYaoJiWanLenBao = false;//幺鸡万笼宝
        public bool bIfYaoJiDanDingShanShe = false;//幺鸡弹顶闪射
        public bool bIfBiDuiBi = false;//必对必
        public bool bIfPlayToTheLastCard = false;//必须打到最后一牌
        public bool bIfSouBaYi = false;//搜把壹
        public bool bIfDaManQuanShu = false;//打满全输
        public bool bIfMeiFenJiuTing = false;//每分酒听
    }
















    #region 吉林麻将逻辑工具函数
    //吉林麻将 逻辑相关工具函数
    public class Function_JLMJ
    {
        //根据卡牌ID获取麻将大类型
        public static EMJCate_JLMJ GetMJCate(byte bCardID)
        {
            //万暂时为0 
            return (EMJCate_JLMJ)(byte)(bCardID / 10 * 10);
        }

        //获取相对座位号
        public static uint GetRelativeGameSeatID(uint un32SelfGameSeatID, uint un32TarGameSeatID)
        {
            // Shifts the caller's seat to 1. The uint subtraction wraps, but the int cast brings
            // back the negative offset, so self 4 gives -3.
            int n32RelativeGameSeatID = (int)(1 - un32SelfGameSeatID);

            n32RelativeGameSeatID = (int)un32TarGameSeatID + n32RelativeGameSeatID;
            // One addition of the room size brings the result back into 1–4 when both seats are in
            // range. Self 4 and target 2 give -3 + 2 = -1, then 3.
            if (0 >= n32RelativeGameSeatID)
            {
                n32RelativeGameSeatID += CommonDefine_JLMJ.s_n32MaxGameSeatInGameRoom;
            }

            return (uint)n32RelativeGameSeatID;
        }

        //根据牌的cardid取预设名
        public static string GetMJPrefabNameByCardID(byte bCardID)
        {
            string strPrefabName = null;

            // The units digit is the face value and the ranges below choose the suit, so 43
            // becomes "zi_3" and 52 becomes "dir_2".
            int n32MJValue = (int)(bCardID % 10);//牌的数值

            //判断类型
            if (0 == bCardID)
            {
                // ID 0 maps to the same name as ID 43.
                strPrefabName = "zi_3";
            }
            else if (bCardID <= 19)
            {
                //万
                strPrefabName = "wan_" + n32MJValue;
            }
            else if (bCardID <= 29)
            {
                //筒
                strPrefabName = "tong_" + n32MJValue;
            }
            else if (bCardID <= 39)
            {
                //条
                strPrefabName = "tiao_" + n32MJValue;
            }
            else if (bCardID <= 49)
            {
                //东南西北中发白
                strPrefabName = "zi_" + n32MJValue;
            }
            else if (bCardID <= 59)
            {
                //字牌（风牌）
                strPrefabName = "dir_" + n32MJValue;
            }

            // Returns the bare name with no file suffix; an ID above 59 returns null.
            return strPrefabName;

        }
        //根据牌的cardid取预设名
        public static string GetMJSpriteNameByCardID(byte bCardID)
        {
            // Covers the same six ranges as the prefab name, with separate sprite prefixes for the
            // three numbered suits, the 40s and the 50s; IDs above 59 return null.
            string strPrefabName = null;
            int n32MJValue = (int)(bCardID % 10);//牌的数值

            //判断类型
            if (0 == bCardID)
            {
                strPrefabName = "Dragon_Blank";
            }
            else if (bCardID <= 19)
            {
                //万
                strPrefabName = "Crak_" + n32MJValue;
            }
            else if (bCardID <= 29)
            {
                //筒
                strPrefabName = "Dot_" + n32MJValue;
            }
            else if (bCardID <= 39)
            {
                //条
                strPrefabName = "Bam_" + n32MJValue;
            }
            else if (bCardID <= 49)
            {
                //东南西北中发白
                strPrefabName = "Zi_" + n32MJValue;
            }
            else if (bCardID <= 59)
            {

                strPrefabName = "Wind_" + n32MJValue;
            }

            return strPrefabName;

        }
        //根据牌的cardid取对应Prefab
        public static UnityEngine.GameObject GetMJPrefabByCardID(byte bCardID)
        {
            string strPrefabName = GetMJPrefabNameByCardID(bCardID);
            // Loads the bare name, with no suffix, from the "JLMJ" asset group.
            GameObject pcGO = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("JLMJ", strPrefabName);
            return pcGO;
        }
        //通过cardid取牌的数值
        public static byte GetMJValue(byte bCardID)
        {
            // Gives the face value only, so 27 and 37 both give 7; GetMJCate supplies the suit.
            return (byte)(bCardID % 10);
        }

        //跳牌 
        public static Vector3 GetArrangeSkipSize(uint un32RelativeGameSeatID, Vector3 sBoundSize, float fSkipTimes)
        {
            // Seats 1 and 3 shift along x and seats 2 and 4 along z, with opposite seats in
            // opposite directions, always scaled by the tile's x extent. Width 1.2 and fSkipTimes
            // 2 at seat 4 give z = -2.4; other seat values give zero.
            Vector3 posSkipTimes = Vector3.zero;
            if (1 == un32RelativeGameSeatID)
            {
                //自己  向右跳
                posSkipTimes.x = sBoundSize.x * fSkipTimes;
            }
            else if (2 == un32RelativeGameSeatID)
            {
                //右手边第1位玩家  向后跳
                posSkipTimes.z = sBoundSize.x * fSkipTimes;
            }
            else if (3 == un32RelativeGameSeatID)
            {
                //对面（右手边第2位玩家）  向左跳
                posSkipTimes.x = -sBoundSize.x * fSkipTimes;
            }
            else if (4 == un32RelativeGameSeatID)
            {
                //右手边第3位玩家  向前跳
                posSkipTimes.z = -sBoundSize.x * fSkipTimes;
            }
            return posSkipTimes;

        }

        //根据骰子数字取欧拉角
        public static Vector3 GetDiceEulerByValue(byte bDiceValue)
        {
            // Values 1–5 each have a fixed rotation in degrees; 6 or any other value keeps the
            // zero rotation.
            Vector3 dirEuler = Vector3.zero;
            if (1 == bDiceValue)
            {
                dirEuler.x = 180;
            }
            else if (2 == bDiceValue)
            {
                dirEuler.x = 180;
                dirEuler.z = 270;
            }
            else if (3 == bDiceValue)
            {
                dirEuler.x = 270;
                dirEuler.z = 270;
            }
            else if (4 == bDiceValue)
            {
                dirEuler.x = 180;
                dirEuler.z = 90;
            }
            else if (5 == bDiceValue)
            {
                dirEuler.x = 90;
                dirEuler.z = 90;
            }

            return dirEuler;
        }

        //根据传进来的保证落位号，返回真正的落位号
        public static uint GetRealGameSeatID(uint un32GameSeatID, uint un32MaxGameSeatNum)
        {
            // Guards the modulo below against a zero divisor.
            if (0 == un32MaxGameSeatNum)
            {
                return 0;
            }

            // Wraps into 1..max rather than 0..max-1. With max 4, 5 gives 1, and 4 gives 0, which
            // is replaced by 4.
            uint un32GameSeatID_New = un32GameSeatID % un32MaxGameSeatNum;
            if (0 == un32GameSeatID_New)
            {
                un32GameSeatID_New = un32MaxGameSeatNum;

            }
            return un32GameSeatID_New;
        }
        //获取发牌起使位置
        public static Vector3 GetDealMJPaiBeginPos(uint un32GameSeatID, Vector3 sBoundSize)
        {
            Vector3 vecDealMJBeginPos = Vector3.zero;
            if (1 == un32GameSeatID)
            {
                // With tile width w, seat 1 starts at x = -9.5w, seat 2 at z = -10w, seat 3 at x =
                // 10w and seat 4 at z = 10w. For example, w = 0.5 puts seat 3 at x = 5.
                vecDealMJBeginPos.x = -sBoundSize.x * 18 / 2 - sBoundSize.x / 2;
            }
            else if (2 == un32GameSeatID)
            {
                vecDealMJBeginPos.z = (-sBoundSize.x * 18 / 2 - sBoundSize.x);
            }
            else if (3 == un32GameSeatID)
            {
                vecDealMJBeginPos.x = (sBoundSize.x * 18 / 2 + sBoundSize.x);
            }
            else if (4 == un32GameSeatID)
            {
                vecDealMJBeginPos.z = (sBoundSize.x * 18 / 2 + sBoundSize.x);
            }

            // Applied to every seat, so an unknown seat returns only this height.
            vecDealMJBeginPos.y = sBoundSize.y;

            return vecDealMJBeginPos;
        }

        //获取牌桌落位号
        public static uint GetTableMJGameSeatIDByMJNO(uint un32GamePlayWayTotalMJPaiNum, uint un32GameBankerLocalGameSeatID, byte bMJNO)
        {
            // Returned as 0 whenever the total is not 108.
            int n32GameSeatID = 0;
            //总张数等于108张
            if (108 == un32GamePlayWayTotalMJPaiNum)
            {
                // Runs of 28, 26, 28 and 26 wall numbers belong first to the banker and then to
                // each seat one lower. Banker 1 with tile 30 gives 0, which wraps to 4.
                if (bMJNO <= 28)
                {
                    //1-28张牌在各自庄家位
                    n32GameSeatID = (int)un32GameBankerLocalGameSeatID;
                }
                else if (bMJNO <= 54)
                {
                    n32GameSeatID = (int)un32GameBankerLocalGameSeatID - 1;
                }
                else if (bMJNO <= 82)
                {
                    n32GameSeatID = (int)un32GameBankerLocalGameSeatID - 2;
                }
                else if (bMJNO <= 108)
                {
                    n32GameSeatID = (int)un32GameBankerLocalGameSeatID - 3;
                }

                // Adding the room size once covers the largest drop of 3 when the banker seat is
                // 1–4.
                if (0 >= n32GameSeatID)
                {
                    n32GameSeatID += CommonDefine_JLMJ.s_n32MaxGameSeatInGameRoom;
                }
            }
            return (uint)n32GameSeatID;
        }

        //获取牌桌落位号的牌数
        public static uint GetTableMJGameSeatNumByMJNO(uint un32GamePlayWayTotalMJPaiNum, byte bMJNO)
        {
            // These are the lengths of the same four runs, and they sum to 108.
            uint un32GameSeatNum = 0;
            //总张数等于108张
            if (108 == un32GamePlayWayTotalMJPaiNum)
            {
                if (bMJNO <= 28)
                {
                    //1-28张牌在各自庄家位
                    un32GameSeatNum = 28;
                }
                else if (bMJNO <= 54)
                {
                    un32GameSeatNum = 26;
                }
                else if (bMJNO <= 82)
                {
                    un32GameSeatNum = 28;
                }
                else if (bMJNO <= 108)
                {
                    un32GameSeatNum = 26;
                }
            }
            return un32GameSeatNum;
        }

        //获取返回落位号的起使牌号
        public static byte GetTableMJGameSeatBeginNO(uint un32GamePlayWayTotalMJPaiNum, byte bMJNO)
        {
            // Gives the first number of the run that contains bMJNO, so 100 lies in 83–108 and
            // gives 83; any other total gives 0.
            byte bMJNOBegin = 0;
            //总张数等于108张
            if (108 == un32GamePlayWayTotalMJPaiNum)
            {
                if (bMJNO <= 28)
                {
                    //1-28张牌在各自庄家位
                    bMJNOBegin = 1;
                }
                else if (bMJNO <= 54)
                {
                    bMJNOBegin = 29;
                }
                else if (bMJNO <= 82)
                {
                    bMJNOBegin = 55;
                }
                else if (bMJNO <= 108)
                {
                    bMJNOBegin = 83;
                }
            }
            return bMJNOBegin;
        }

        //根据座位id获取牌号起始
        public static byte GetTableMJBeginNOByGameSeatID(uint un32GameSeatID)
        {
            // Maps seat 1–4 to its run start with no banker rotation, using the same starts as
            // above; any other seat gives 0.
            byte bGameSeatID = 0;

            if (1 == un32GameSeatID)
            {
                bGameSeatID = 1;
            }
            else if (2 == un32GameSeatID)
            {
                bGameSeatID = 29;
            }
            else if (3 == un32GameSeatID)
            {
                bGameSeatID = 55;
            }
            else if (4 == un32GameSeatID)
            {
                bGameSeatID = 83;
            }

            return bGameSeatID;
        }

        //根据本局庄家位和骰子数值获取牌号
        public static byte GetPickMJNOByDice(uint un32ZhuangJiaGameSeatID, byte bDice1, byte bDice2)
        {
            uint un32TotalDice = (uint)(bDice1 + bDice2);

            // Counts the dice total from the banker, with the banker counted first. Banker 3 with
            // dice 2 and 2 gives (3 + 4 - 1) % 4 = 2, so seat 2.
            uint un32CurOPGameSeatID = (un32ZhuangJiaGameSeatID + un32TotalDice - 1) % CommonDefine_JLMJ.s_n32MaxGameSeatInGameRoom;
            if (0 == un32CurOPGameSeatID)
            {
                un32CurOPGameSeatID = CommonDefine_JLMJ.s_n32MaxGameSeatInGameRoom;
            }
            byte bMJNOBegin = GetTableMJBeginNOByGameSeatID(un32CurOPGameSeatID);

            // Adds two tiles for each pip on the smaller die to that seat's run start, giving 29 +
            // 2 × 2 = 33 in the example. With dice 1–6 the result is at most 95, which fits in a
            // byte.
            byte bDiceValue = (bDice1 < bDice2 ? bDice1 : bDice2);

            byte bReturnMJNO = (byte)(bDiceValue * 2 + bMJNOBegin);

            return bReturnMJNO;
        }

        ///获取下一个落位操作
        public static uint GetNextOPGameSeatID(uint un32CurGameSeatID, int n32MaxGameSeatInGameRoom)
        {
            // Wraps to 1 after the room size, so 3 in a room of 3 gives 1; this lets the same
            // helper serve rooms smaller than four.
            uint un32GameSeatID = (uint)(un32CurGameSeatID + 1);
            if (un32GameSeatID > (uint)n32MaxGameSeatInGameRoom)
            {
                un32GameSeatID = 1;
            }

            return un32GameSeatID;
        }
        //根据英文枚举取牌型名称
        public static string GetHuPaiCateName(EMJHuPaiCate_JLMJ eMJHuPaiCate)
        {
            // Returns the empty string for every hu type.
            string strPaiXing = "";
            return strPaiXing;
        }
        public static string GetGamePlayWayName(EGameKindID eGameKndID, int n32GamePlayWayID)
        {
            // Only play-way 1 of this game kind has a name; every other input gives null.
            if (EGameKindID.eGameKindID_JLMJ == eGameKndID)
            {
                if (1 == n32GamePlayWayID)
                {
                    return "吉林麻将";
                }
            }

            return null;
        }
    }
    #endregion

    //吃碰杠数据选择结构
    public class SOPChoice_JLMJ
    {
        /// <summary>
        /// All eight slots start at 0, so a choice that is not a gang leaves slots 3 and 4 at 0.
        /// </summary>
        public byte bChoiceMJNO1 = 0;//吃碰杠都有
        public byte bChoiceMJNO2 = 0;//吃碰杠都有
        public byte bChoiceMJNO3 = 0;//杠有
        public byte bChoiceMJNO4 = 0;//杠有
        public byte bChoiceCardID1 = 0;//吃碰杠都有
        public byte bChoiceCardID2 = 0;//吃碰杠都有
        public byte bChoiceCardID3 = 0;//杠有
        public byte bChoiceCardID4 = 0;//杠有

        /// <summary>
        /// These two gang-only extras default to eGangPaiCate_None and false.
        /// </summary>
        public EGangPaiCate_JLMJ eGangPaiCate_JLMJ = EGangPaiCate_JLMJ.eGangPaiCate_None;
        public bool b_IfBuGang = false;//是否补杠特殊补暗杠
    }
}
