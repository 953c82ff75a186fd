/*
 * Declares the data objects that carry hall, shop, mail, friend, club, slot and room information.
 * Almost all are field-only classes with no behaviour, so each field starts at its type default
 * and reference fields stay null until filled, except for the few lists and arrays initialised
 * inline. TableInfo and ClubFloorInfo are the exception: their constructors prebuild fixed-size
 * collections, so a new floor already holds eight tables of four seats each. CGameKindRule is the
 * abstract base for rule sets such as CGameKindRule_CQMJ and is referenced by CGoldRoomKindInfo.
 */
using Framework;
using System.Collections.Generic;
using System;


namespace Common.Logic
{

    //查看战绩信息
    public class GameRecordInfo
    {
        public uint un32GameTypeID;             //游戏种类ID
        public uint un32TotalRound;             //游戏总局数
    }

    //排位赛排名信息
    public class RankingInfo
    {
        public ERankKindID eRankKindID;         //排位赛类别
        /// <summary>
        /// Initialised inline, so entries can be added to a new RankingInfo at once.
        /// RankingPlayerInfo is a struct, so the list indexer returns a copy of an element, and
        /// changing a field means writing the whole value back to the list.
        /// </summary>
        public List<RankingPlayerInfo> lERankPlayerInfo = new List<RankingPlayerInfo>();        //每位玩家对应的排名信息列表

        /// <summary>
        /// 排位赛玩家信息
        /// </summary>
        public struct RankingPlayerInfo
        {
            public uint un32GameUserID;              //玩家ID
            /// <summary>
            /// As struct fields, the two strings are null in a default-constructed
            /// RankingPlayerInfo, not empty strings.
            /// </summary>
            public string pszNickName;               //玩家昵称
            public string pszHeadUrl;                //玩家头像URl
            public uint un32RankNum;                 //玩家当前排位赛名次
            public uint un32Level;                   //玩家当前等级
            public Int64 dGold;                      //财富值
        }
    }

    //玩家每7天的签到记录
    public class SignRecord
    {
        public bool bIsTodaySign;       //今天是否签到
        /// <summary>
        /// Starts with seven entries, indices 0 to 6, all false. Nothing stops the array being
        /// replaced by one of another length, so indexing by day depends on whatever length is
        /// assigned.
        /// </summary>
        public bool[] bArrIsSign = new bool[7];    //每天是否签到
    }

    //摇钱树状态信息
    public class TreasureInfo
    {
        /// <summary>
        /// These two fields are bytes rather than bools or ints, so the flag is read as a number
        /// and the day count can go no higher than 255.
        /// </summary>
        public byte bIfTodayCouldIrrigation;//今天是否可浇水
        public byte n32ContinueIrrigationDays;//连续浇水天数
        public Int64 dRemainTreasureTreeAward;//剩余奖励
    }

    //玩家信息
    public class UserInfo
    {
        public uint un32GameUserID;          //用户游戏ID
        public string pszNickName;          //昵称
        public string pszHeadUrl;           //头像URl
        public uint un32Level;               //玩家等级
        public uint un32RoleID;                  //角色ID
        public Int64 dGold;             //游戏金币
        public byte bSex;                    //玩家性别
        public uint un32LongestWin;             //最长胜利
        public uint un32TotalRound;             //玩家总场次
        public uint un32WinRound;               //赢的场次
        public uint un32WinPro;                 //胜率
        /// <summary>
        /// Not initialised inline, so it is null on a new UserInfo until a list of GameRecordInfo
        /// is assigned.
        /// </summary>
        public List<GameRecordInfo> listGameInfo;    //游戏记录
        public uint un32MaxRankNum;              //最高名次
        public uint un32CurRankNum;              //目前名次
    }

    //轮盘抽奖
    public class WheelOfFortuneInfo
    {
        public byte byFreeTimes;            //剩余免费次数
        public byte byLoginDays;            //已登录天数
    }

    //月卡信息
    public class MonthCardInfo
    {
        /// <summary>
        /// Has the same fields as WeekInfo but is a separate type, so a value cannot be passed
        /// between the two without copying each field.
        /// </summary>
        public int n32RemainDays;//剩余天数
        public bool bIfTodayAvailble;//今天是否可领取
    }

    //周卡信息
    public class WeekInfo
    {
        public int n32RemainDays;//剩余天数
        public bool bIfTodayAvailble;//今天是否可领取
    }

    //充值活动信息
    public class ActivityInfo
    {
        public int bIfAwardAvailble;   //是否有可领的首充奖励 或 VIP升级奖励
    }

    //游戏记录座位信息
    public class RecordSeatInfo
    {
        /// <summary>
        /// RecordInfo in the message data types holds an array of these in pcArrRecordSeatInfo.
        /// </summary>
        public uint un32SeatID;                  //座位ID
        public uint un32GameUserID;              //玩家游戏ID
        public Int64 dGoldChanged;              //金币变化
        public Int32 n32ScoreChanged;            //积分变化
        public uint un32HuPaiNum;                //胡牌数
        public string pszNickName;               //玩家昵称
    }

    //邮件信息
    public class MailInfo
    {
        /// <summary>
        /// Differs from SMailInfo in two ways. MailInfo carries fixed gold, diamond and room card
        /// award fields, while SMailInfo lists its rewards as SMailItem entries. MailInfo also
        /// keeps its time and IDs in 64-bit fields, while SMailInfo uses Int32 for them.
        /// </summary>
        public ulong un64ID;                     //邮件ID  由服务器产生
        public Int64 tPostTime;                  //发送时间
        public ulong un32TarGameUserID;          //目标玩家（接收者）
        public ulong un32PosterGameUserID;       //发送者
        public Int64 dAwardGold;                 //奖励金币
        public uint un32AwardDiamond;            //奖励钻石
        public uint un32AwardGameRoomCard;       //奖励房卡
        public bool bIfReaded;                   //是否已读
        public bool bIfAwardGot;                 //是否已领取奖励
        public bool bifDeleted;                  //是否被删除

        public string szTitle;                   //邮件标题
        public string szContent;                 //邮件内容

        public uint MailType;                    //邮件类型
        public uint un32MerchantID;              //商道ID

        public string szPostGameUserName;        //发送者游戏昵称
        public string szTarGameUserName;         //目标玩家游戏昵称
    }



    //消息信息
    public class SMailInfo
    {
        public Int64 iMailId;                  //消息ID
        public Int32 iSenderId;                //发送者ID   (0表示发送者为系统)
        public Int32 tSendTime;                //发送时间
        public Int32 iReceiverId;              //接收者ID
        public Int32 tReadSec;                 //已读时间戳
        public Int32 tDeleteSec;               //删除时间戳，如果不为0，表示已经删除
        public Int32 tReceiveSec;              //领取时间戳
        public string szSenderName;            //发送者昵称
        public string szTitle;                 //消息标题
        public string szContent;               //消息内容
        /// <summary>
        /// Not initialised inline, so a mail whose list was never set holds null rather than an
        /// empty list.
        /// </summary>
        public List<SMailItem> stGifts;        //道具列表
    }
    //消息道具信息
    public class SMailItem
    {
        public int iId;                        //道具id (商道id)
        public int iCount;                     //数量
    }

    //商品信息
    public class NewShopGoodItem
    {
        /// <summary>
        /// None of the List fields below is initialised inline, so each is null until a list is
        /// assigned.
        /// </summary>
        public List<int> ShopItem_BuyID;//购买商品ID
        public List<int> ShopItem_ItemID;//道具ID
        public int ShopItem_CollectID;//收集物ID
        public string ShopItem_Skin;//皮肤
        public int ShopItem_Type;//商品种类//0.是道具 1.皮肤 2.收集品 3.月卡 4.会员周卡
        public string ShopItem_Name;//名称
        public string ShopItem_Description;	//物品描述	
        public List<int> ShopItem_Price;//价格
        public List<string> ShopItem_PriceDays;//价格天数
        public List<int> ShopItem_PriceType;//货币类型 0金币 1钻石 2RMB截取的整数 后台截取
        public bool ShopItem_bIfrecommend;	//是否热卖(暂时后台没有这个字段)
        public List<int> ShopItem_ItemNum;//道具数量
    };

    //金币场房间类型
    public class GoldRoomType
    {
        /// <summary>
        /// These fields are not validated here, and nothing keeps GoldRoom_Low at or below
        /// GoldRoom_High.
        /// </summary>
        public int GoldRoom_GameKindID;			//游戏种类
        public int GoldRoom_GamePlayWayID;		//玩法
        public int GoldRoom_ID;					//房间ID standalone无需对应服务器
        public int GoldRoom_Level;				//房间等级
        public int GoldRoom_Difen;				//底分 对应的game kind rule playercount
        public int GoldRoom_Low;				//进入最低金额
        public int GoldRoom_High;				//进入最高金额
        public string GoldRoom_JiaobiaoText;	//角标描述Text
    };



    /// <summary>
    /// 活动信息
    /// </summary>
    public class CActivityInfo
    {
        public CActivityType pcActiveType;                                          //活动类别
        public string strTitle;                                                     //活动标题
        public CActivityStatus pcStatus;                                            //活动状态
        public CActivityAction pcAction;                                            //活动动作
        public string strAction;                                                    //活动动作动静
        public string strContent;                                                   //活动内容
    }


    public class CGoldRoomKindInfo
    {
        public uint un32RoomKindNO;                                                 //房间种类编号
        public uint un32BaseGold;                                                   //基础金币值
        public uint un32MiniGold;                                                   //进入游戏的最低金币值
        public uint un32MaxGold;                                                    //进入游戏的最高金币值（0为无上限）
        public uint un32CurGUNum;                                                   //当前在线人数     
        /// <summary>
        /// Typed as the abstract CGameKindRule, so it can hold a CGameKindRule_CQMJ or any other
        /// derived rule. Code that needs the game-specific flags has to cast it to the derived
        /// type.
        /// </summary>
        public CGameKindRule pcGameKindRule;                                        //游戏玩法		
    }

    public class CCompetitionAwardInfo
    {
        /// <summary>
        /// Nothing here checks that un32OrderBegin does not exceed un32OrderEnd.
        /// </summary>
        public uint un32OrderBegin;                                                 //起始名次
        public uint un32OrderEnd;                                                   //终止名次
        public uint un32AwardGoldNum;                                               //奖励的金币数量
        public uint un32AwardDiamondNum;                                            //奖励的钻石数量
        public uint un32AwardGoodsID;                                               //物品ID，如果为0，则表示不附带物品
        public uint un32AwardGoodsNum;                                              //物品数量
    }

    public class CCompetitionInfo
    {
        public uint un32ID;                                                         //编号ID
        public ECompetitionCate eCate;												//比赛分类

        public string pszTitle;                                                     //比赛标题
        public string pszGamePlayWayDescription;                                    //游戏玩法介绍
        public UnityEngine.Time tOpenCycleBegin;                                    //开赛周期起始
        public UnityEngine.Time tOpenCycleEnd;                                      //开赛周期终止
        /// <summary>
        /// Per the existing comments these are times of day in minutes, so 8:30 would be stored as
        /// 8 * 60 + 30 = 510.
        /// </summary>
        public uint un32OpenCompletitionBegin;                                      //大约在几点开始，单位是分钟
        public uint un32OpenCompletitionEnd;                                        //大约在几点结束，单位是分钟
        public uint un32BeginTimeCondition;                                         //开始条件 -- 时间条件
        public uint un32BetinPlayerNumCondition;                                    //开始条件 -- 人数条件
        public uint un32LoopCDInSecond;                                             //自动循环开赛时间 单位：秒
        public string pszBeginConditionDescription;                                 //开始条件描述

        public uint un32BaseGoldLimit;                                              //基本金币要求
        public uint un32BaseDiamondLimit;                                           //基本钻石要求
        public uint un32EntryFeeGold;                                               //报名费--金币
        public uint un32EntryFeeDiamond;                                            //报名费--钻石

        /// <summary>
        /// Null until assigned. Each entry gives one range of finishing positions with its rewards.
        /// </summary>
        public CCompetitionAwardInfo[] pacAwardInfo;                                //奖励信息
    }
    /// <summary>
    /// 玩家任务信息
    /// </summary>
    public class TaskInfo
    {
        public UInt32 un32RecordID;                                                                                 //玩家记录ID（进行中 已完成的任务都归类到此）
        public string szTaskName;                                                                                 //任务名称
        public string szTaskDescription;                                                                               //任务描述
        public UInt32 eTaskKind;                                                                                 //任务种类ID
        public ETaskAwardKind eTaskAwardKind;                                                                                 //任务奖励种类
        public UInt64 un64AwardNum;                                                                                 //奖励数量
        public UInt32 un32TaskTempID;                                                                                 //任务模板ID
        public UInt64 un64Account;                                                                                 //账户
        public UInt64 un64AccomplishNum;                                                                                 //完成任务数量
        /// <summary>
        /// Per its comment, 1 means claimed and 2 means not claimed. The default 0 on a new
        /// TaskInfo is therefore neither.
        /// </summary>
        public byte bIfGotAward;                                                                                 //是否领取了奖励  1：是  2否
        public byte bIfFilishTask;                                                                                 //任务是否达成
        public ETaskAccomplishKind eTaskAccomplishKind;                                                               //任务达成种类
    }
    /// <summary>
    /// 广播信息
    /// </summary>
    public class BroadCastInfo
    {
        public UInt32 un32ID;                                                                                 //公告ID
        public string szBroadcast;                                                                                 //公告内容
        public UInt32 tTime;                                                                                 //循环间隔时间
        public UInt32 tStartTime;                                                                                 //公告开始时间
        public UInt32 tEndTime;                                                                                 //公告结束时间
        /// <summary>
        /// A minute within a day runs from 0 to 1439, since a day has 24 * 60 = 1440 minutes.
        /// </summary>
        public UInt32 un32Interval;                                                                                 //指定每一天中第几分钟开始公告
        public bool bIfOver;                                                                                 // 是否结束
        public bool bisLoop;                                                                                 // 是否循环
    }
    /// <summary>
    /// 大厅推荐好友信息
    /// </summary>
    public class GamePlazaFriendInfo
    {
        public uint un32UserID;
        public string sNickName;
        public string sUerURL;
        public uint un32UuerGold;
        public uint un32Win;
        public uint un32HeadNO;
        public string sUserOpenID;
        public uint IsPresent;
        /// <summary>
        /// This field has the same name as its type. Where a type is expected the name means
        /// EUserState, and where a value is expected it means this field.
        /// </summary>
        public EUserState EUserState;
        public bool bIsFriend;  //是否是朋友
        public int nSex;        //性别
    }
    /// <summary>
    /// 好友战绩
    /// </summary>

    public class FriendZhanJi
    {
        public 	UInt64  un64GameRoundID;      //牌局ID
        public 	UInt64  un32GameRoomID;       //房间ID
        public  Int32 n32ScoreChanged;			//本局积分变化
        public  UInt32 un32UserGameKindID;		//游戏种类
        public  UInt32 un32UserPlayWayID;		//游戏种玩法
        public	UInt32 un32UserBattleTime;		//进入房间的时间
        public  Int32   n32GameRoomPwd;			//房间口令
    }

    /// <summary>
    /// 救济金基础领取信息
    /// </summary>

    public class JiuJiJInBaseInfo
    {
        /// <summary>
        /// Taken-today and remaining-today counts are stored separately, and nothing here keeps
        /// their sum equal to any daily limit.
        /// </summary>
        public UInt32   un32ToDayGotTimes;          //今日已领取次数
        public UInt32   un32ToDayRemainTimes;       //今日剩余次数
        public UInt32   un32GetGoldNum;				//每次领取数量
        public UInt32     IsGot;                 //0可领取 1已领取
    }
    
    /// <summary>
    /// 游戏玩法基础--描述具体玩法是如何规定的的信息
    /// </summary>
   
    public abstract class CGameKindRule
    {
        /// <summary>
        /// The class is abstract, so it cannot be created directly. A concrete rule such as
        /// CGameKindRule_CQMJ is created instead, and it can be stored and passed around through
        /// this base type.
        /// </summary>
        public EGameKindID eGameKindID;                                             //游戏种类ID，本信息用于根据游戏种类和玩法查找对应的规则数据
        public int   n32GamePlayWayID;												//游戏玩法ID

        public EFriendPayWay eFriendPayWay;                                         //好友游戏的扣费方式

        public UInt32 un32PlayerNum;                                                //游戏人数
        public uint un32RoundNum;                                                   //游戏局数
        public uint un32CircleNum;                                                  //游戏圈数 
        public uint un32MaxTimes;                                                   //是否有封顶 无封顶则为0
    }
    public class WheelOfFortuneInfoRetInfo
    {
        public int n32RandIndex;            //奖励栏占位索引
        public int Num;                     //当前奖励
        public ETypesOfPrizese m_eWheelOfFortuneAwardType;
    }

    public class ApplyFriendListInfo
    {
        public uint IconID;  //头像图片
        public string UserName;   //名称
        public short Status;  // 操作 拒绝接受
        public EGameUseroperation m_eGameUseroperatio;//操作方式
    }

    public class FriendApplicationRecord   // 申请记录
    {
        public uint un32Applicant;     //申请方编号
        public uint un32Accepter;  //被申请方编号
        public uint un32RecordTime;    //记录时间

        public uint IconID; // ICON
        public string ApplicantUserName;//申请方昵称
        public string AccepterUserName;//被申请方昵称
        public string GameUserURL;  //玩家头像
        public string QuestValue;//问题
        public bool bIfOnLine;//是否在线
        public int nSex;//性别
        public EGameUseroperation m_eGameUseroperatio;//操作方式
    }

    public class RankPanelInfo
    {
        public Int64 CarryGold;
        public Int64 MyDeposit;
        public UInt32 Time;
        public UInt32 Type;
        public Int64 Gold;
        public Int64 Balance;
        public EOperationType eOperationType;//操作方式
    }

    public class FriendListInfo
    {
        public UInt32 IconID;  //头像图片
        public string UserName;   //名称
        public bool Status;  // 操作 拒绝接受
        public UInt32 UserID;// 玩家id
        public string GaneUserURl;  //玩家头像
        public bool bIfOnLine;//是否在线
        public UInt64 un64ApplicationSec;        //申请时间戳
        public int nSex;//性别
        public UInt32 un32LastLoginSec;									//玩家上次登录时间

    }

    public class RoomInfo
    {
        public  uint  un32GetGSID;																	//本游戏种类的某一个服务器ID
        public  ulong  un32GameRoomID;																//房间ID
        public  int  n32GameKindID;                                                                 //游戏种类ID
        public  bool  bIfUserin;																	//玩家是否已在此房间内
        public  bool  bIfAfk;                                                                       //是否处于AFK状态
        /// <summary>
        /// Unsigned, so this span can only be stored as a non-negative number of seconds.
        /// </summary>
        public  uint un32SecSpan;																	//与玩家现在时间的秒数差
        public  int  n32SeatNunber;                                                                 // 房间人数

    }


    public class RedPacketRecord     //红包记录
    {
        public uint un32GUID;				//记录GUID
        public uint un32TargetGUID;			//目标GUID
        public Int64 n64Gold;				//领取红包总额
        public UInt32 un32tLogSec;				//记录时间
        public string GameUserNickName;         //玩家1昵称
        public string TarGameUserNickName;      //玩家2昵称
        public uint un32GameUserID;              //玩家ID
    };

    public class	WelfarePanelInfo
    {
        /// <summary>
        /// Each welfare item has both a bool and a separate UInt32 state, and nothing here keeps
        /// the two consistent.
        /// </summary>
        public bool bIfGotfEverDayRedPack;                    //是否领取每日红包
        public bool bIfShareWeekly;								//是否领取每周分享
        public bool bIfBindinRreferrer;							//是否绑定推荐人
        public bool bIfBingingPhone;							//是否绑定手机
        public UInt32 un32EverDayRedPackState;                 //每日红包状态
        public UInt32 un32ShareWeeklyState;					  //每周分享状态
        public UInt32 un32BindinRreferrerState;				   //绑定推荐人状态
        public UInt32 un32BingingPhoneState;					 //绑定手机状态
    }
    public class GoldGameRoomTemplate
    {
        public uint		un32GameRoomTemplateID;								//房间模板ID
        public uint     un32BaseAsset;											//底分值
        public uint     un32MiniAsset;											//最低入场值
        public uint     un32MaxAsset;											//最高入场值（0表示无限）
        /// <summary>
        /// Typed as CGameKindRule_TotalMJ itself rather than the abstract base, so only that type,
        /// or a type derived from it, can be stored here.
        /// </summary>
        public CGameKindRule_TotalMJ m_GameKindRule_TotalMJ;                  //服务器类型数据
    }
    //优惠券配置
    public class CouponItem
    {
        public int CouponID;  //优惠券ID
        public string CouponTitle; //标题
        public string CouponDes;//描述
        public string CouponImg;//img
        public int CouponPrice;//价格
        public int CouponNum;//总数量
        public int CouponNumLimit;//限制数量
        public int CouponNumYihuan;//已还数量
        public CouponEffect CouponEffectType;//0元现金1豆豆券2话费小面额3话费大面额
        public int CouponEffectVal1;//作用值
        public int CouponEffectVal2;//作用值
    }

    //优惠券信息
    public class CouponRecord
    {
        public string CouponTitle;//标题
        public string CouponDes;// 优惠券描述信息
        public string CouponImg;//优惠券图片
        public string CouponRecordID;//优惠券ID  服务器唯一生成
        public CouponRecordStatus CouponStatus;      //优惠券状态 2 领取 1未领取 0已使用
        /// <summary>
        /// The issue time is kept as a string, so ordering records by it means parsing the string
        /// first.
        /// </summary>
        public string CouponTime;//优惠券发放时间
    }

    /// <summary>
    /// 商道物品信息
    /// </summary>
    public class ShopItemiInfo
    {
        public  int n32ItemID;	//物品ID
        public  EShopItemTypeID eShopItemTypeID;						//商品种类
        public  Int64 n64ItemNum;               //物品数量
        public  int n32MoneyRequire; //价格
        public  int n32DiamondRequire;//钻石
    }
    //VIP微信充值返回值
    public class ShopVIPWeChatInfo
    {
        public string WeChatInfoOne;//微信号一
        public string WeChatInfoTwo;//微信号二
        public string WeChatInfoThree;//微信号三
        public string WeChatInfoFour;//微信号四
    }
    public class CSlotBetInfo
    {
        public float[] pcBetting;
        public int nBetLevel; //压注档位
        public int nLineLevel;//线档位  0-8代表4线-36线
    }
    public class CSlotBetInfo243
    {
        public int[] nLevelConfig;
        /// <summary>
        /// Neither index is checked against its array here. An index past the end only fails when
        /// the array is read with it.
        /// </summary>
        public int nLevelIndex;
        public float[] fBetConfig;
        public int nBetIndex;

    };

    public class CSlotBetChange
    {
        public int nMultipleLevel;//倍率档位
        public int nBetLevel; //档位
    };

    public class MyClubApplicationRecord //俱乐部申请记录
    {
        /// <summary>
        /// ClubID is an int here and in CSClubInfo, but ClubFloorInfo stores the club ID as uint,
        /// so moving IDs between them needs a cast.
        /// </summary>
        public int ClubID;                                                //俱乐部ID
        public int ClubPwd;                                               //俱乐部口令
        public string ClubName;                                           //俱乐部标题
        public uint CoinerHeadID;                                         //俱乐部创始人头像
        public string CoinerHeadURl;                                      //俱乐部创始人头像URL
        public uint  n32ApplicationTime;								  //申请时间
        public EClubApplicationType eClubApplicationType;                 //申请状态
    }
    /// <summary>
    /// 俱乐部信息
    /// </summary>

    public class CSClubInfo
    {
        public string CoinerNickName;                                     //创始人昵称
        public uint   un32CoinerUserID;									  //创始人UserID
        public uint CoinerHeadID;                                         //俱乐部创始人头像ID
        public string CoinerHeadURl;                                      //俱乐部创始人头像URL
        public UInt64 CoinerTime;                                         //俱乐部创始人时间
        public string ClubName;                                           //俱乐部名称
        public int ClubID;                                                //俱乐部ID
        public int ClubPwd;                                               //俱乐部口令
        public string ClubDescribe;                                       //俱乐部描述
        /// <summary>
        /// The field shares its type's name. The bare name means the type where a type is expected
        /// and this field where a value is expected.
        /// </summary>
        public EClubMemberPosition EClubMemberPosition;                   //角色
        public EClubApplicationType eClubApplicationType;                 //申请状态
    }

    /// <summary>
    /// 俱乐部记录信息
    /// </summary>
    public class CSClubRecordInfo
    {
        public uint n32GameTime;                                       //游戏时间
        public int  un32GameRoomNO;									  //房间ID
        public int  n32ConsumeRoomCard;									  //消耗房卡数量
        public string BigWinnerName;                                      //大赢家昵称
        public uint  un32BigWinnerID;									  //大赢家ID
        public int  n32VictoryCount;						              //胜利场次
    }
    /// <summary>
    /// 俱乐部每日战况信息
    /// </summary>
    public class CSWarSituationOnThatDayInfo
    {
        public string GameUserName;                                       //玩家昵称
        public uint  un32GameUserD;										  //玩家UserID
        public uint  un32GameNum;									  //游戏场次
        public int  n32Fraction;						              //分数
    }


    /// <summary>
    /// 圈子当天消耗房卡信息
    /// </summary>

    public class CSThisFloorConsumeRoomCardInfo
    {
        public uint un32FloorID;
        public uint n32ConsumeRoomCard;                                       //消耗房卡
        public uint n32SThisFloorPeopleNum;                                   //这个圈子的人数
    }
    public class ClubRecordEachBattleSituation
    {
        public uint un32GameTime;							             //游戏时间
        /// <summary>
        /// Initialised inline, so players can be added straight away. It uses the same
        /// GamePlayerRecord element type as ClubPlaybackInfo.pcGamePlayerRecordList.
        /// </summary>
        public List<GamePlayerRecord> pcGamePlayerRecordList = new List<GamePlayerRecord>();            //每局内玩家信息
    }
    /// <summary>
    /// 俱乐部玩家信息
    /// </summary>

    public class GamePlayerRecord
    {
        public string GameUserName;                                       //玩家昵称
        public uint un32GameUserID;											//玩家ID
        public uint GameUserHeadID;                                         //玩家头像ID
        public string GameUserHeadURl;                                      //玩家头像URL
        /// <summary>
        /// Signed, so it can hold a negative score for the round.
        /// </summary>
        public int  n32GameUserFraction;						          //玩家本局分数
    }
    /// <summary>
    /// 俱乐部排行榜信息
    /// </summary>
    public class RankingListInfo
    {
        public int n32Ranking;                                      //排位
        public string GameUserName;                                 //玩家昵称
        public uint un32GameUserID;											//玩家ID
        public int n32Score;                                       //积分
        public int n32WinNum;                                       //胜利场次
        public int n32SnegativeNum;                                       //负利场次
        public uint un32GameUserHeadID;                                       //头像ID
        public string un32GameUsereadURl;                                       //头像URL
    }
    /// <summary>
    /// 座位信息
    /// </summary>
     
    public class GameSeatInfo 
    {
        /// <summary>
        /// TableInfo's constructor fills these with seat IDs 1 to 4, an empty name, user ID 0 and
        /// sex 0. A seat keeps those values until other data is written over them.
        /// </summary>
        public uint un32GameSeatID;                                     //座位ID
        public string GameUserName;                                      //玩家昵称
        public uint un32GameUserID;                                      //玩家UserId
        public byte m_bSex;                                             //性别
    }
   
     /// <summary>
     /// 桌子信息
     /// </summary>

    public class TableInfo
    {
        public uint un32GameRoomNO;								  	  //房间ID 服务器生成 5位数字
        public ulong un64GameRoomID;										  //服务器产生ID
        public int un32GameRoomPwd;								  	  //房间口令
        public GameSeatInfo[] pcGameSeatInfoList;					  //座位列表信息
        public bool bIfPlaying;												  // 游戏中

        /// <summary>
        /// Always allocates exactly four seats. This literal count is separate from
        /// CommonDefine_CQMJ.s_n32MaxGameSeatInGameRoom, so changing that constant does not resize
        /// this array.
        /// </summary>
        public TableInfo()
        {
            un32GameRoomNO = 0;
            un64GameRoomID = 0;
            un32GameRoomPwd = 0;
            bIfPlaying = false;
            pcGameSeatInfoList = new GameSeatInfo[4];
            for(int i = 0; i < 4; i++)
            {
                GameSeatInfo pcGameSeatInfo = new GameSeatInfo();
                // Seat IDs are 1-based: index 0 gets seat 1 and index 3 gets seat 4. Finding a
                // seat by its ID therefore needs ID minus 1 as the array index.
                pcGameSeatInfo.un32GameSeatID = (uint)i + 1;
                // An empty string rather than null, so the name can be shown or compared without a
                // null check.
                pcGameSeatInfo.GameUserName = "";
                pcGameSeatInfo.un32GameUserID = 0;
                pcGameSeatInfo.m_bSex = 0;
                pcGameSeatInfoList[i] = pcGameSeatInfo;
            }
                
        }
    }

    /// <summary>
    /// 楼层信息
    /// </summary>
    public class ClubFloorInfo
    {
        public uint un32ClubID;                                               //圈子ID 
        public uint un32FloorID;                                              //楼层ID 服务器唯一ID
        public EGameKindID eGameKindID;										  //游戏种类ID
        public int n32PlayWayID;											  //玩法种类ID
        public List<TableInfo> FloorTableInfo;                                //桌子信息
        /// <summary>
        /// Each new floor gets eight new TableInfo objects, and each of those builds four seats.
        /// One construction therefore creates 8 tables and 32 seat objects, and a floor lists eight
        /// tables even before any table data is assigned.
        /// </summary>
        public ClubFloorInfo()
        {
            un32ClubID = 0;
            un32FloorID = 0;
            eGameKindID = EGameKindID.eGameKindID_None;
            n32PlayWayID = 0;

            FloorTableInfo = new List <TableInfo>();

            // The table count 8 is a literal here, so every floor starts with the same number of
            // tables whatever the club or game kind.
            for(int i = 0; i < 8; i++)
            {
                TableInfo pcTableInfo = new TableInfo();

                FloorTableInfo.Add(pcTableInfo);
            }

            
        }
        
    }
        
    public class GameUserInfo
        {
            public string GameUserName;                                       //玩家昵称
            public uint   un32GameUserID;									  //玩家ID
            public uint   un32GameUserHeadID;                                 //玩家头像ID
            public string un32GameUsereadURl;                                 //玩家头像URL
            /// <summary>
            /// As with the other same-named fields, this bare name means the field where a value is
            /// expected and the type where a type is expected.
            /// </summary>
            public EClubMemberPosition EClubMemberPosition;                   //玩家职务
            public bool IsLine;												  //是否在线				
        }

    /// <summary>
    /// 俱乐部登录记录
    /// </summary>

    public class LoginRecord
    {
        public string GameUserName;                                       //玩家昵称
        public uint un32GameUserID;                                       //玩家ID
        public uint un32LoginTime;                                        //玩家登录时间

    }

    public class OpenFloorsType
    {
        public EGameKindID eGameKindID;									  //游戏种类ID
        public int n32GamePlayWayID;                                      //玩法ID
    }

    /// <summary>
    /// 俱乐部房卡变化记录
    /// </summary>
    public class ClubRoomCardChangeRecord
    {
        public uint un32OperationTime;                                    //操作时间
        /// <summary>
        /// Signed, so a change record can carry a negative card count.
        /// </summary>
        public int n32RoomCardNum;                                        //房卡数量
        public uint un32GameUserID;                                       //玩家ID
        public string GameUserName;                                       //玩家昵称
        public EClueGameRoomCardChangeType eClueGameRoomCardChangeType;   //操作类型
    }

    public class ClubPlaybackInfo
    {
        public uint un32GameTime;											  //游戏时间
        public ulong un64GameRoomID;										  //服务器产生ID
        public EGameKindID eGameKindID;										  //游戏种类ID
        public uint un32UserPlayWayID;										  //玩法ID
        public int n32GameRoomPwd;								  	          //房间口令
        /// <summary>
        /// Initialised inline and uses the same element type as
        /// ClubRecordEachBattleSituation.pcGamePlayerRecordList.
        /// </summary>
        public List<GamePlayerRecord> pcGamePlayerRecordList = new List<GamePlayerRecord>();            //每局内玩家信息
    }
    /// <summary>
    /// 保存俱乐部每局进入后的玩家信息
    /// </summary>
    public class ClubGameBattleRoundInfo
    {
        public uint un32GameTime;											                            //游戏时间
        public ulong un64GameRoomID;										                            //服务器产生ID
        public uint un32GameRoundID;                                                                    //局内ID
        /// <summary>
        /// Initialised inline, so per-round user entries can be added without creating the list
        /// first.
        /// </summary>
        public List<ClubGameBattleRoundGameUserInfo> pcClubGameBattleRoundGameUserInfoList = new List<ClubGameBattleRoundGameUserInfo>();            //玩家信息
    }

    public class ClubGameBattleRoundGameUserInfo
    {
        public uint un32GameUserID;                                        //玩家ID
        public int n32GameUserFraction;                                    //玩家分数
    }

public class CCollectionInfo
    {
        public int id;        //收集品唯一ID
        public int duration;  //加成百分比
        public int gottime;   //收集品时间
    }
    //背包道具信息
    public class PackItem
    {
        public int id;         //道具ID
        public int itemid;     //商道物品ID
        public int duration;   //限制时长
        public int num;        //物品数量
        public string description;//描述文本
    };

    //游戏玩家微信支付信息
    public class Common_UserWeiXinPayInfo
    {
        /// <summary>
        /// Has the same fields as CGameUserWeiXinPayInfo in the message data types. The two are
        /// distinct classes, so one cannot be assigned to the other without copying each field.
        /// </summary>
        public uint un32ShopItemID;//ID号
        public string pszAppID; //应用ID
        public string pszMerchantID;//商户ID
        public string pszPrepayID;//预支付ID
        public string pszPackage;//扩展字段
        public string pszNonceStr;//随机字符串
        public string pszTimeStamp;//时间戳
        public string pszSign;//签名
    };

}
