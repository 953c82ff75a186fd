/*
 * Defines the tile constants, per-tile state, the hu, gang and peng records, the settlement record
 * and the rule set used by the _CQMJ mahjong game. GetMaxMJPaiNum is the only value that depends
 * on runtime state, because it reads Framework_Entry.ProductID on each call. MJInfo_CQMJ is the
 * per-tile object, and its category comes from bRealCardID with the units digit dropped, so tile
 * IDs are grouped in tens. CGameKindRule_CQMJ extends the abstract CGameKindRule declared with the
 * hall data types, so it can be stored wherever a CGameKindRule is expected, such as
 * CGoldRoomKindInfo.pcGameKindRule.
 */
using System;
using UnityEngine;
using Framework;
namespace Common.Logic
{
	/// <summary>
	/// 公共常量定义
	/// </summary>
	public class CommonDefine_CQMJ
	{
		/// <summary>
		/// Returns 108 only when the running product is eProductID_MJ3D. Any other product ID falls
		/// through to 0, so an array or loop sized from this value gets length zero outside that
		/// product.
		/// </summary>
		public static int GetMaxMJPaiNum()
		{
			//由于重庆麻将中有“五筒”的存在，这样牌组数量就要从54张变成108张
			if(EProductID.eProductID_MJ3D == Framework_Entry.ProductID)
				return 108;

            return 0;
		}

		/// <summary>
		/// These are compile-time const values, so they are copied into any assembly that uses
		/// them. Changing one therefore needs those users rebuilt as well.
		/// </summary>
		public const int s_n32MaxGameSeatInGameRoom = 4;					//单个房间中最多可以存在多少个座位
		public const int s_n32BeginHandMJPaiNum = 13;						//发牌阶段发的牌数
		public const int s_n32MaxHandMJPaiNum = 18;							//手牌最大张数
		/// <summary>
		/// Holds the same value as s_n32MaxHandMJPaiNum. The two are separate constants, so
		/// changing one does not change the other.
		/// </summary>
		public const int s_n32MaxMJPaiInHand = 18;							//手牌最大张数
		public const int s_n32OutMJNumInLine = 8;							//每行画多少张
		public const float s_fDefaultMJScale = 4f;							//默认大小
		public const float s_fSelfHandMJScale = 7f;							//自己手牌大小		
		public const byte s_bWZLaiZhiMJCardID = 31;							//五张癞子的ID
	}

	/// <summary>
	/// 麻将信息
	/// </summary>
	public class MJInfo_CQMJ
	{
		public byte bMJNO;												//当前麻将编号，即：第几张
		/// <summary>
		/// Only bRealCardID feeds GetMJCate and IfSamEMJCate_CQMJ. A tile whose bWorkCardID differs
		/// still reports the category of its real ID.
		/// </summary>
		public byte bRealCardID;                                        //麻将的真正的ID，可直接跟表格配置匹配
		public byte bWorkCardID;										//当前麻将在当前环境时的ID
		public byte bPaiXinNO;											//牌型的编号
		public EMJState_CQMJ eMJState;                                  //麻将的状态

		/// <summary>
		/// 是否置灰
		/// </summary>
		public bool IfHint
		{
			get { return m_bIfHint; }
			set { m_bIfHint = value; }
		}
		/// <summary>
		/// 是否被选中
		/// </summary>
		public bool IfSelected
		{
			get { return m_bIfSelected; }
			set { m_bIfSelected = value; }
		}
		/// <summary>
		/// 是否不可选择
		/// </summary>
		public bool IfDisabled
		{
			get { return m_bIfDisabled; }
			set { m_bIfDisabled = value; }
		}

		/// <summary>
		/// 是否可以报听
		/// </summary>
		public bool IfCouldTingPai
		{
			get { return m_bIfCouldTingPai; }
			set { m_bIfCouldTingPai = value; }
		}

		/// <summary>
		/// Truncates bRealCardID to its tens and compares the result with the enum's integer value.
		/// For an ID of 23, 23 / 10 * 10 gives 20, so the result is true only for a category whose
		/// value is 20. An enum value that is not a multiple of ten can never match.
		/// </summary>
		public bool IfSamEMJCate_CQMJ( EMJCate_CQMJ eMJCate )
		{
			if( (int)eMJCate == ( ((int)bRealCardID / 10) * 10 ) )
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Uses the same truncation as IfSamEMJCate_CQMJ. The enum cast does not check that the
		/// result is a declared member, so an ID of 95 yields (EMJCate_CQMJ)90 whether or not such
		/// a member exists.
		/// </summary>
		public EMJCate_CQMJ GetMJCate()
		{
			return (EMJCate_CQMJ)( ( (int)bRealCardID / 10 ) * 10 );
		}

		//附带的既定运动方案参数
		public Vector3 sDelayMoveTarPos;								//附带移动的位置
		public Vector3 sDelayRotation;									//附带自转
		public Vector3 sAgoMoveTarPos;									//预先移动的位置
		public Vector3 sAgoMoveTarSize;									//预先移动的大小
		public bool m_bChangeMJPai;										//是否需要换张
		public EDelayMoveKind_CQMJ eDelayMoveKind;                      //延迟移动方案

		public GameObject pcMJPaiGO;                                    //麻将的Prefab

		/// <summary>
		/// These private flags back IfSelected, IfDisabled, IfCouldTingPai and IfHint. Those
		/// properties read and write the flags with no checks, so setting one has no other effect,
		/// and in particular pcMJPaiGO is not updated.
		/// </summary>
		private bool m_bIfSelected;										//是否处于被选中状态
		private bool m_bIfDisabled;                                     //是否处于不可选择状态
		private bool m_bIfCouldTingPai;									//是否可以报听
		private bool m_bIfHint;                                         //每次出牌的时候提示只能出对出的牌 置灰其他

		/// <summary>
		/// Sets the IDs, flags, state and move kind to their zero or None values. sDelayRotation,
		/// sAgoMoveTarPos and sAgoMoveTarSize are not assigned, but as Vector3 value fields they
		/// start as zero vectors anyway.
		/// </summary>
		public MJInfo_CQMJ()
		{
			bMJNO = 0;
			bRealCardID = 0;
			bWorkCardID = 0;
			bPaiXinNO = 0;

			pcMJPaiGO = null;
			eMJState = EMJState_CQMJ.eMJState_None;
			eDelayMoveKind = EDelayMoveKind_CQMJ.eDelayMoveKind_None;

			sDelayMoveTarPos = Vector3.zero;

			m_bIfSelected = false;
			m_bIfDisabled = false;
			m_bIfCouldTingPai = false;

			m_bChangeMJPai = false;

            m_bIfHint = false;
		}

		/// <summary>
		/// A finalizer runs only when the garbage collector reclaims the object. Clearing pcMJPaiGO
		/// here does not destroy the GameObject and does not release it any earlier.
		/// </summary>
		~MJInfo_CQMJ()
		{
			pcMJPaiGO = null;
		}
	}


	/// <summary>
	/// 麻将胡牌记录
	/// </summary>
	public class CMJHuPaiRecord_CQMJ
	{
		/// <summary>
		/// The class has no constructor, so every field starts at its type default. IDs and counts
		/// start at 0, flags at false, eHuPaiCate at the enum's zero value, and pcMJInfo stays null
		/// until assigned.
		/// </summary>
		public ulong un64GameRoomID;                                                                                                  //房间的ID
		public uint un32RecordID;																										//景象编号
		public uint un32HuPaiGameSeatID;																								//胡牌玩家座位ID
		public uint un32TarGameSeatID;																									//目标玩家座位ID
		public EMJHuPaiCate_CQMJ eHuPaiCate; 																							//胡牌类别
		public bool bIfGangShangHua;																									//是否是杠上花
		public bool bIfGangShangPao;																									//是否是杠上跑
		public bool bIfQiangGang;																										//是否是抢杠胡
		public byte bGouPaiNum;																											//当前有几张勾牌（不含财神） 如果是自摸则需要多减去1张
		public byte bLongPaiNum;																										//当前有几张癞子
		public bool bIfGui;																												//是否是归（金钩钓） 带0人数杠，另一组4张财神
		public bool bIfShouGui;																											//是否是手归（金钩钓） 有四个财神、并且都是自摸
		public bool bIfHaiDiLaoYue;																										//是否是海底捞月 此麻将为最后一张,并且为自摸
		public bool bIfMenQing;																											//是否门清（全是门清前提下） 没有碰过牌，没有胡过牌
		public bool bIfBaoJiao;																											//是否是报叫 报叫之后的牌-手上的牌必须全能听
		public bool bIfZhiMo;																											//是否自摸
		public bool bIfQianShi;																											//是否前世 庄家第一次摸牌就自摸
		public bool bIfHouShi;																											//是否后世 最后一张牌才自摸
		public bool bIfDuanYaoJiu;																										//是否断幺九 胡牌的牌型中不包含幺和九
		public bool bIfTingPai;																											//是否听牌
		public MJInfo_CQMJ pcMJInfo;																									//麻将信息
	}


	/// <summary>
	/// 游戏初放明细记录
	/// </summary>
	public class CGameAccountRecord_CQMJ
	{
		public uint un32AccountNO;                                                                   //账户编号
		public ulong un64AccountID;                                                                  //账户ID
		public ulong un64GameRoomID;                                                                 //游戏房间ID
		public uint un32GameSeatID;																	 //游戏房间座位ID
		public Int32 n32ChangeScore;                                                                 //由于本次账户改变了的积分
		public Int64 dChangeGold;                                                                //由于本次账户改变了的金币
		public Int64 n64CurScore;                                                                     //账户当前积分
		public Int64 dCurGold;                                                                   //账户当前金币
		public EGameAccountCate_CQMJ eGameAccountCate;                                                //账户变化类别
		public Int32 n32MultiTimes;                                                                       //游戏中倍数       
		public EMJHuPaiCate_CQMJ eHuPaiCate;															//胡牌的类别
		public byte bTarRealCardID;																		//目标牌的真实ID
		public uint un32GameUserID;																		//账户的UserGameID
		public Int64 n32Param1;																		//参数1
		public Int64 n32Param2;																		//参数2
		/// <summary>
		/// Null on a new record, because nothing initialises it.
		/// </summary>
		public SGameAccountGameSeatRecord_CQMJ[] pasAccountGameSeatRecord;
																										//胡牌类别中各玩家分数详细列表
	}


	/// <summary>
	/// 可胡牌的信息
	/// </summary>
	public class SMJCanHuPaiInfo_CQMJ
	{
		public byte bMJNO;																				//麻将编号
		public byte bRealCardID;                                                                        //卡牌真实ID
		public uint un32TarSeatID;																		//目标位置ID
		public EMJHuPaiCate_CQMJ eCate;                                                                 //胡牌类别

		public bool bIfGangShangHua;																	//是否是杠上花
		public bool bIfGangShangPao;																	//是否是杠上跑
		public bool bIfQiangGang;																		//是否是抢杠胡
		public bool bIfGui;																				//是否是归
		public bool bIfShouGui;																			//是否是手归
		public bool bIfHaiDiLaoYue;																		//是否海底捞月
		public bool bIfMenQing;																			//是否门清
		public bool bIfBaoJiao;																			//是否报叫
		public bool bIfZhiMo;																			//是否自摸
		public bool bIfQianShi;																			//是否前世
		public bool bIfHouShi;																			//是否后世
		public bool bIfDuanYaoJiu;																		//是否断幺九
		public bool bIfTingPai;																			//是否是听牌
		public byte bGouPaiNum;																			//当前有几张勾牌（不含财神） 如果是自摸则需要多减去1张
		public byte bLongPaiNum;                                                                        //当前有几张癞子

		/// <summary>
		/// Builds a new instance on every read. Two reads never return the same object, so changing
		/// one result cannot affect later ones.
		/// </summary>
		public static SMJCanHuPaiInfo_CQMJ Zero
		{
			get { return new SMJCanHuPaiInfo_CQMJ(); }
		}

		/// <summary>
		/// Assigns only the IDs, the category and the three gang and grab flags. The other flags
		/// and counts are left at their defaults of false and 0, which gives the same values as
		/// assigning them.
		/// </summary>
		public SMJCanHuPaiInfo_CQMJ()
		{
			bMJNO = 0;
			bRealCardID = 0;
			un32TarSeatID = 0;
			eCate = EMJHuPaiCate_CQMJ.eMJHuPaiCate_None;

			bIfGangShangHua = false;
			bIfGangShangPao = false;
			bIfQiangGang = false;
		}
	}


	/// <summary>
	/// 可杠牌信息
	/// </summary>
	public class SMJCanGangPaiInfo_CQMJ
	{
		public byte bMJNO;																			//杠麻将编号
		public byte bRealCardID;                                                                    //卡牌真实ID
		public uint un32TarSeatID;																	//目标位置ID
		public byte eGangPaiCate;                                                                  //杠牌的类别
		public bool bIfBuGang;																		//是否是补杠
	}


	/// <summary>
	/// 可碰牌信息
	/// </summary>
	public class SMJCanPengPaiInfo_CQMJ
	{
		public byte bMJNO;																				//碰麻将编号
		public byte bRealCardID;																		//卡牌真实ID
		public uint un32TarSeatID;																		//目标位置ID
	}


	/// <summary>
	/// 延迟延缓变换
	/// </summary>
	public class SDelayTransform_CQMJ
	{
		public Vector3 sPos;																			//延迟延缓的位置
	}


	/// <summary>
	/// 游戏玩法-重庆麻将的玩法
	/// </summary>
	public class CGameKindRule_CQMJ : CGameKindRule
	{
		/// <summary>
		/// The class declares no constructor, so every flag here starts false and both enums start
		/// at their zero values. The fields inherited from CGameKindRule likewise start at zero.
		/// </summary>
		public bool bIfZhuangDaHu;                                                          //是否庄家大胡
		public bool bIfWZXZ;                                                                //是否五张洗子  起手为五张 自动填补
		public bool bIfYaoJiTiYong;                                                         //是否幺鸡替用
		public bool bIfYaoJiLuoDi;                                                          //是否幺鸡落地      幺鸡落地要大家痛痛快快出完
		public bool bIfBaoJiao;                                                             //是否报叫          如果听牌后再胡牌 报叫还是同样的牌面
		public bool bIfMaiPai;                                                              //是否买牌          如果买牌 则收入系统 此玩法为本地计算 不将具体值放入RuleInfo中
		public bool bIf235;                                                                 //是否营上加5 嘴上加10 腰上加15    每一个财神除以10 加上5  根据财神的圈分相加
		public bool bIf360;                                                                 //360分 玩法有假设
        public bool bIfHuanSanZhang;                                                        //是否换三张        可根据规则执行换三张   可换三张 补回自然是归家的第一张牌
        public bool bIfHuJiaoZhuanYi;                                                       //是否呼叫转移      胡牌之后所引发的连锁消耗将会由该牌反馈者承担  
        public bool bIfDaiYaoJiu4Time;														//是否带幺九 幺九的成副原则
		public bool bIfDuanYaoJiu2Time;														//是否断幺九
		public bool bIfJiangDui8Time;														//是否将对 只能是2，5，8将
        public bool bIfMengQing2Times;														//是否门清 不碰 不杠 不吃
        public bool bIfTianDiHu32Times;														//是否天地胡 哪一方先出牌则成立 地胡：对方出第一张牌时，胡牌玩家将牌组成胡牌牌型（必须遵循胡牌定律）天胡：自己抓第一张牌时，通过抓牌将牌组成胡牌牌型（必须遵循胡牌定律）
		public bool bIfHaiDiLaoYue2Times;													//是否在牌墙最后一张时自摸
		public bool bIfQianSiHouSi;															//有无前四后四

		public EGameKindRule_DianGangHua eDianTangHua;                                      //点炮花配置

		public EGameKindRule_ZhiMoTimes eZhiMoTimes;                                        //自摸的番数
	}
}
