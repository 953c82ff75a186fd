/*
 * Client-side state of one mahjong room, extending Common_GameRoom with four seats, hu and account
 * records, dismiss-vote state, dice, banker and special-tile data. The constructor builds four
 * seats numbered 1 to 4 and empty record lists, and the seat lookups map those 1-based IDs onto
 * array indices 0 to 3. Users live separately in the inherited GameUserDic, keyed by user ID.
 * AddGameUser puts a user there and ExchangeUserSeatInfo then links that user into a seat, so the
 * calls must run in that order. Some properties create their backing object on first read, while
 * others return the field exactly as stored.
 */
using System;
using System.Collections.Generic;
using Common.Logic;

namespace TotalMJ.Logic
{
    public class TotalMJ_GameRoom : Common_GameRoom
    {
        #region 麻将游戏管理
        public TotalMJ_GameRoom()
        {
            // Every new room starts as CQMJ; GameKindID can overwrite this later.
            m_eGameKindID = Common.Logic.EGameKindID.eGameKindID_CQMJ;
            m_pcGameKindRule = new CGameKindRule_TotalMJ();
            // The seat array has length 4, and GetGameSeatByID and AddGameSeat index it with seat
            // ID minus 1.
            m_pcGameSeatList = new TotalMJ_GameSeat[4];
            m_pcHuPaiRecordList = new List<Common.Logic.SMJHuPaiInfo_TotalMJ>();
            m_pcGameAccountRecordList = new List<Common.Logic.SGameAccountRecord_TotalMJ>();
            this.DismissVotedResult = EDissmissVoteCate.eDissmissVoteCate_None;
            // The four vote entries start at the enum's default zero value, while the overall
            // result is set to None just above.
            this.DismissVoteList = new EDissmissVoteCate[4];
            // Index a holds seat ID a + 1, so seat 1 is index 0 and seat 4 is index 3. Every slot
            // is filled here, which lets the loops below dereference slots without null checks.
            for (int a = 0; a < 4; a++)
            {
                m_pcGameSeatList[a] = new TotalMJ_GameSeat();
                m_pcGameSeatList[a].GameSeatID = (uint)(a + 1);
            }
            m_bIfDaBao = false;
            m_bLaiZiMJPaiCardID = 0;
            // Four PiZi card slots, all 0. PiZiCardIDList exposes this array with no setter, so
            // callers change its entries in place.
            m_pabPiZiCardIDList = new byte[4];
        }

        #region 杠上花麻将列表

        public List<Common.Logic.MJInfo_TotalMJ> GangShangJieHuaMJList
        {
            get
            {
                // The list is created on first read, so even after the setter stores null, the
                // next read returns a fresh empty list.
                if (m_pcGangShangJieHuaMJList == null)
                {
                    m_pcGangShangJieHuaMJList = new List<Common.Logic.MJInfo_TotalMJ>();
                }
                return m_pcGangShangJieHuaMJList;
            }
            set
            {
                m_pcGangShangJieHuaMJList = value;
            }
        }
        #endregion
        #region 买马列表
        public List<Common.Logic.MJInfo_TotalMJ> MaiMaInfoList
        {
            get
            {
                // Created lazily in the same way, so a read never returns null.
                if (null == m_pcMaiMaInfoList)
                {
                    m_pcMaiMaInfoList = new List<Common.Logic.MJInfo_TotalMJ>();
                }
                return m_pcMaiMaInfoList;
            }
            set
            {
                m_pcMaiMaInfoList = value;
            }
        }
        #endregion
        #region  打宝

        /// <summary>
        /// 是否打宝
        /// </summary>
        public bool IfDaBao
        {
            get
            {
                return m_bIfDaBao;
            }
            set
            {
                m_bIfDaBao = value;
            }
        }
        public byte LaiZiCardID
        {
            get
            {
                return m_bLaiZiMJPaiCardID;
            }
            set
            {
                m_bLaiZiMJPaiCardID = value;
            }
        }

        public byte[] PiZiCardIDList
        {
            get
            {
                // Returns the array itself, so writes to its elements change the room's PiZi data
                // directly.
                return m_pabPiZiCardIDList;
            }
        }

        public Common.Logic.MJInfo_TotalMJ BaoMJPaiInfo
        {
            get
            {
                // A new MJInfo_TotalMJ is made on first read, so callers can set its fields
                // without a null check.
                if (null == m_pcBaoMJPaiInfo)
                {
                    m_pcBaoMJPaiInfo = new Common.Logic.MJInfo_TotalMJ();
                }
                return m_pcBaoMJPaiInfo;
            }
            set
            {
                m_pcBaoMJPaiInfo = value;
            }
        }
        #endregion
        #region 投票相关
        /// <summary>
        /// 当前解散投票倒计时
        /// </summary>
        public float DismissVoteTimer
        {
            get
            {
                return m_fDismissVoteTimer;
            }
            set
            {
                m_fDismissVoteTimer = value;
            }
        }
        /// <summary>
        /// 当前解散投票结果
        /// </summary>
        public EDissmissVoteCate DismissVotedResult
        {
            get
            {
                return m_bDismissVotedResult;
            }
            set
            {
                m_bDismissVotedResult = value;
            }
        }

        /// <summary>
        /// 当前解散投票玩家投票列表 
        /// </summary>
        public EDissmissVoteCate[] DismissVoteList
        {
            get
            {
                // Returns the live array. After the constructor it has 4 entries, but the setter
                // can replace it with an array of any length or with null.
                return m_pcDismissVoteList;
            }
            set
            {
                m_pcDismissVoteList = value;
            }
        }
        #endregion
        /// <summary>
        /// 当前游戏局数
        /// </summary>
        public uint PlayedRound
        {
            get
            {
                // This field is separate from the one behind un32GameRoundNum; setting one does
                // not update the other.
                return m_un32PlayedRound;
            }
            set
            {
                m_un32PlayedRound = value;
            }
        }
        /// <summary>
        /// 底注类型
        /// </summary>
        public EGameRoomBetKind GameRoomBetKind
        {
            get
            {
                return m_eGameRoomBetKind;
            }
            set
            {
                m_eGameRoomBetKind = value;
            }
        }
        /// <summary>
        /// 底注数
        /// </summary>
        public uint BaseBetNum
        {
            get
            {
                return m_un32BaseBetNum;
            }
            set
            {
                m_un32BaseBetNum = value;
            }
        }
        /// <summary>
        /// 资产下限值
        /// </summary>
        public uint MiniAssetLimit
        {
            get
            {
                return m_un32MiniAssetLimit;
            }
            set
            {
                m_un32MiniAssetLimit = value;
            }
        }
        /// <summary>
        /// 资产上限值
        /// </summary>
        public uint MaxAssetLimit
        {
            get
            {
                return m_un32MaxAssetLimit;
            }
            set
            {
                m_un32MaxAssetLimit = value;
            }
        }
        /// <summary>
        /// 游戏类型
        /// </summary>
        public EGameKindID GameKindID
        {
            get
            {
                return m_eGameKindID;
            }
            set
            {
                m_eGameKindID = value;
            }
        }
        /// <summary>
        /// 游戏规则信息
        /// </summary>
        public CGameKindRule_TotalMJ GameKindRule
        {
            get
            {
                // The constructor already creates a rule, so this branch runs only after the
                // setter has stored null.
                if (null == m_pcGameKindRule)
                {
                    m_pcGameKindRule = new CGameKindRule_TotalMJ();
                }
                return m_pcGameKindRule;
            }
            set
            {
                m_pcGameKindRule = value;
            }
        }
        /// <summary>
        /// 游戏战绩信息列表
        /// </summary>
        public List<Common.Logic.SGameAccountRecord_TotalMJ> GameAccountRecordList
        {
            get
            {
                // No lazy creation here: the constructor supplies an empty list, but if the setter
                // is given null, readers get null.
                return m_pcGameAccountRecordList;
            }
            set
            {
                m_pcGameAccountRecordList = value;
            }
        }
        /// <summary>
        /// 游戏胡牌信息列表
        /// </summary>
        public List<Common.Logic.SMJHuPaiInfo_TotalMJ> HuPaiRecordList
        {
            get
            {
                // The field is returned as stored, so it is null only if null was assigned.
                return m_pcHuPaiRecordList;
            }
            set
            {
                m_pcHuPaiRecordList = value;
            }
        }
        /// <summary>
        /// 当前游戏房间状态
        /// </summary>
        public EGameRoomState_TotalMJ CurGameRoomState
        {
            get
            {
                return m_eCurGameRoomState;
            }
            set
            {
                m_eCurGameRoomState = value;
            }
        }
        /// <summary>
        /// 当前游戏状态定时器
        /// </summary>
        public int GameRoomStateTimer
        {
            get
            {
                return m_n32GameRoomStateTimer;
            }
            set
            {
                m_n32GameRoomStateTimer = value;
            }
        }
        /// <summary>
        /// 当前游戏圈数
        /// </summary>
        public uint un32GameCircleNum
        {
            get
            {
                return m_un32GameCircleNum;
            }
            set
            {
                m_un32GameCircleNum = value;
            }
        }
        /// <summary>
        /// 当前游戏局数
        /// </summary>
        public uint un32GameRoundNum
        {
            get
            {
                return m_un32GameRoundNum;
            }
            set
            {
                m_un32GameRoundNum = value;
            }
        }
        /// <summary>
        /// 庄家
        /// </summary>
        public uint GameBankerSeatID
        {
            get
            {
                return m_un32GameBankerSeatID;
            }
            set
            {
                m_un32GameBankerSeatID = value;
            }
        }
        /// <summary>
        /// 第一个骰子点数
        /// </summary>
        public byte DicePoint1
        {
            get
            {
                return m_un8DicePoint1;
            }
            set
            {
                m_un8DicePoint1 = value;
            }
        }
        /// <summary>
        /// 第二个骰子点数
        /// </summary>
        public byte DicePoint2
        {
            get
            {
                return m_un8DicePoint2;
            }
            set
            {
                m_un8DicePoint2 = value;
            }
        }

        /// <summary>
        /// Scans the four seats in order and returns the first whose attached GameUser has the
        /// given ID, or null if none does. It matches on the seat's GameUser object, not its
        /// GameUserID field, so a seat that has only GameUserID set is not found. Seats with no
        /// GameUser are skipped.
        /// </summary>
        public TotalMJ_GameSeat GetGameSeatByUserID(uint un32GameUserID)
        {
            TotalMJ_GameSeat pcGameSeat = null;
            for (int a = 0; a < m_pcGameSeatList.Length; a++)
            {
                TotalMJ_GameSeat pcLoopGameSeat = m_pcGameSeatList[a];
                if (null != pcLoopGameSeat.GameUser && pcLoopGameSeat.GameUser.GameUserID == un32GameUserID)
                {
                    pcGameSeat = pcLoopGameSeat;
                    break;
                }
            }
            return pcGameSeat;
        }

        /// <summary>
        /// Plain lookup in the inherited GameUserDic that returns null for an unknown ID, so
        /// callers must handle a null result.
        /// </summary>
        public override Common_User GetGameUserByID(uint un32GameUserID)
        {
            if (this.GameUserDic.ContainsKey(un32GameUserID))
            {
                return GameUserDic[un32GameUserID];
            }
            return null;
        }
        /// <summary>
        /// Resolves a seat to its user in two steps: seat ID to the seat's GameUserID, then that ID
        /// to GameUserDic. IDs above 4 return null at once. Seat ID 0 passes the range test,
        /// GetGameSeatByID returns null, and the lookup proceeds with user ID 0, so a user is
        /// returned only if one is stored under key 0.
        /// </summary>
        public override Common_User GetGameUserBySeatID(uint n32ServerSeatID)
        {
            if (n32ServerSeatID < 0 || n32ServerSeatID > 4)
                return null;
            var tempGameSeat = GetGameSeatByID(n32ServerSeatID);
            uint n32UserID = 0;
            if (tempGameSeat != null)
            {
                n32UserID = GetGameSeatByID(n32ServerSeatID).GameUserID;
            }
            if (this.GameUserDic.ContainsKey(n32UserID))
            {
                return GameUserDic[n32UserID];
            }
            return null;

        }
        /// <summary>
        /// Inserts or replaces the user under its GameUserID, so adding the same ID twice keeps the
        /// newer object. The result is always 0.
        /// </summary>
        public override int AddGameUser(Common_User pcGameUser)
        {
            if (GameUserDic.ContainsKey(pcGameUser.GameUserID))
            {
                GameUserDic.Remove(pcGameUser.GameUserID);
            }

            GameUserDic[pcGameUser.GameUserID] = pcGameUser;
            return 0;
        }

        /// <summary>
        /// Returns -199995 when the ID is absent and 0 after removing it. Seats are not touched, so
        /// a seat can still reference the removed user.
        /// </summary>
        public override int RemoveGameUser(uint un32GameUserID)
        {
            if (false == GameUserDic.ContainsKey(un32GameUserID))
            {
                return -199995;
            }

            GameUserDic.Remove(un32GameUserID);
            return 0;
        }



        /// <summary>
        /// Maps 1-based IDs to slots: ID 1 gives index 0 and ID 4 gives index 3, while 0 or
        /// anything above 4 returns null. The length test cannot fail while the array keeps the
        /// four slots made in the constructor.
        /// </summary>
        public TotalMJ_GameSeat GetGameSeatByID(uint n32GameSeatID)
        {
            TotalMJ_GameSeat pcGameSeat = null;
            if (n32GameSeatID >= 1 && n32GameSeatID <= 4)
            {
                Int32 n32Index = (int)n32GameSeatID - 1;
                if (n32Index < m_pcGameSeatList.Length)
                {
                    pcGameSeat = m_pcGameSeatList[n32Index];
                }
            }
            return pcGameSeat;
        }

        /// <summary>
        /// Replaces the whole seat object in the slot for its GameSeatID, dropping whatever seat
        /// was there. The argument must not be null because its ID is read first.
        /// </summary>
        public int AddGameSeat(TotalMJ_GameSeat pcGameSeat)
        {
            uint un32GameSeatID = pcGameSeat.GameSeatID;

            if (un32GameSeatID >= 1 && un32GameSeatID <= 4)
            {
                Int32 n32Index = (int)un32GameSeatID - 1;

                m_pcGameSeatList[n32Index] = pcGameSeat;
                return 0;
            }
            else
            {
                // An ID outside 1 to 4 leaves the array unchanged, yet the result is still 0, the
                // same as a successful store.
                return 0;
            }
        }

        /// <summary>
        /// Binds a dictionary user to the seat whose GameSeatID equals un32SeatId and returns that
        /// seat, or null when no seat matches. The user must already be in GameUserDic, usually
        /// through AddGameUser, or the indexer throws KeyNotFoundException. Any other seat the user
        /// occupied before keeps its old link.
        /// </summary>
        public TotalMJ_GameSeat ExchangeUserSeatInfo(uint un32UserId, int un32SeatId)
        {
            for (int i = 0; i < m_pcGameSeatList.Length; i++)
            {
                // The seat ID is widened to long for the comparison with the int argument: seat 3
                // matches 3, while -1 or 5 match nothing.
                if ((long)m_pcGameSeatList[i].GameSeatID == un32SeatId)
                {
                    m_pcGameSeatList[i].GameUserID = un32UserId;
                    m_pcGameSeatList[i].GameUser = GameUserDic[un32UserId];
                    return m_pcGameSeatList[i];
                }
            }
            return null;
        }


        #endregion
        #region Properties 属性
        /// <summary> 状态 </summary>
        private EGameRoomState_TotalMJ m_eCurGameRoomState;
        /// <summary> 当前房间状态定时器 </summary>
        private int m_n32GameRoomStateTimer;
        /// <summary> 局数 </summary>
        private uint m_un32GameRoundNum;
        /// <summary> 圈数 </summary>
        private uint m_un32GameCircleNum;
        private EGameKindID m_eGameKindID;
        /// <summary> 游戏规则信息 </summary>
        private CGameKindRule_TotalMJ m_pcGameKindRule;
        /// <summary> 庄家 </summary>
        private uint m_un32GameBankerSeatID;
        /// <summary> 骰子 </summary>
        private byte m_un8DicePoint1;
        /// <summary>
        /// Second die; both dice stay 0 until their setters assign them.
        /// </summary>
        private byte m_un8DicePoint2;
        /// <summary> 游戏座位信息 </summary>
        private TotalMJ_GameSeat[] m_pcGameSeatList;
        /// <summary> 胡牌信息</summary>
        private List<Common.Logic.SMJHuPaiInfo_TotalMJ> m_pcHuPaiRecordList;
        /// <summary> 战绩信息 </summary>
        private List<Common.Logic.SGameAccountRecord_TotalMJ> m_pcGameAccountRecordList;
        /// <summary> 游戏平台底注类型 </summary>
        private EGameRoomBetKind m_eGameRoomBetKind;
        /// <summary> 房间底注数 </summary>
        private uint m_un32BaseBetNum;
        /// <summary> 资产下限值 </summary>
        private uint m_un32MiniAssetLimit;
        /// <summary> 资产上限值 </summary>
        private uint m_un32MaxAssetLimit;
        /// <summary> 当前游戏局数 </summary>
        private uint m_un32PlayedRound;


        /// <summary> 宝牌信息 </summary>
        private Common.Logic.MJInfo_TotalMJ m_pcBaoMJPaiInfo;
        /// <summary> 解散投票倒计时 </summary>
        private float m_fDismissVoteTimer;
        /// <summary> 解散投票最终结果 </summary>
        private EDissmissVoteCate m_bDismissVotedResult;
        /// <summary> 解散投票列表 </summary>
        private EDissmissVoteCate[] m_pcDismissVoteList;

        /// <summary> 赖子牌 </summary>
        private byte m_bLaiZiMJPaiCardID;
        /// <summary> 痞子牌 </summary>
        private byte[] m_pabPiZiCardIDList;
        /// <summary>  是否打宝 </summary>
        private bool m_bIfDaBao;

        /// <summary> 买马列表 </summary>
        private List<Common.Logic.MJInfo_TotalMJ> m_pcMaiMaInfoList;
        /// <summary> 杠上花麻将列表 </summary>
        private List<Common.Logic.MJInfo_TotalMJ> m_pcGangShangJieHuaMJList;


        #endregion
    }
}
