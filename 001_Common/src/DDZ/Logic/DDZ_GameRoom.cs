/*
 * Game room for this card game: the constructor tags the room's game kind and fills a fixed array
 * of seats whose IDs run from 1 up to the seat count, each stored at index ID minus 1. Players
 * live in the base class's GameUserDic, keyed by user ID. Seat lookups bridge the two: a seat
 * holds a user ID, and that ID is then looked up in the dictionary. Round number, rules,
 * multiplier limit and table, dealer seat, time limit and base score are plain properties that
 * outside code sets and reads.
 */
using System.Collections.Generic;
using Common.Logic;
using UnityEngine;

namespace DDZ.Logic
{
   public class DDZ_GameRoom : Common.Logic.Common_GameRoom
   {
      #region 构造函数
      /// <summary>
      /// 构造函数
      /// </summary>
      public DDZ_GameRoom()
      {
         // The game kind is set on the base before the seats are built.
         base.m_eGameKindID = Common.Logic.EGameKindID.eGameKindID_DDZ;
         //创建座位对象
         this.m_pcGameSeatList = new DDZ_GameSeat[(int)EGameMaxValue.eGameMaxValue_GameSeatCount];
         // Seat IDs are 1-based, so index 0 holds seat 1, index 1 holds seat 2, and so on up to
         // the seat count.
         for (int i = 0; i < (int)EGameMaxValue.eGameMaxValue_GameSeatCount; ++i)
         {
            this.m_pcGameSeatList[i] = new DDZ_GameSeat();
            this.m_pcGameSeatList[i].GameSeatID = (uint)(i + 1);
         }
      }
      #endregion

      #region 成员变量
      /// <summary>
      /// 座位链表
      /// </summary>
      private DDZ_GameSeat[] m_pcGameSeatList;
      /// <summary>
      /// 游戏回合数
      /// </summary>
      private uint m_un32GameRoundNum;
      /// <summary>
      /// 游戏王法规则
      /// </summary>
      private Common.Logic.CGameKindRule_DDZ m_pcGameKindRule;
      /// <summary>
      /// 倍数上限
      /// </summary>
      private int m_multiple_limit;
      /// <summary>
      /// 倍数对象集
      /// </summary>
      private Dictionary<enum_multiple_ddz, int> m_multipleList;
      /// <summary>
      /// 庄家位置
      /// </summary>
      private int m_operator_seat;
      /// <summary>
      /// 游戏限时
      /// </summary>
      private int m_duration;
      /// <summary>
      /// 游戏底分
      /// </summary>
      private int m_base_score;
      #endregion

      #region 成员属性

      /// <summary>
      /// 游戏规则
      /// </summary>
      public CGameKindRule_DDZ GameKindRule
      {
         get { return m_pcGameKindRule; }
         set { m_pcGameKindRule = value; }
      }
      /// <summary>
      /// 倍数上限
      /// </summary>
      public int multiple_limit {
         get { return m_multiple_limit; }
         set { m_multiple_limit = value; }
      }
      /// <summary>
      /// 倍数对象集
      /// </summary>
      public Dictionary<enum_multiple_ddz, int> multipleList {
         get { return m_multipleList; }
         set { m_multipleList = value; }
      }
      /// <summary>
      /// 从服务器获取的庄家位置
      /// </summary>
      public int operator_seat {
         get { return m_operator_seat; }
         set { m_operator_seat = value; }
      }
      /// <summary>
      /// 游戏限时
      /// </summary>
      public int duration {
         get { return m_duration; }
         set { m_duration = value; }
      }
      public int base_score {
         get { return m_base_score; }
         set { m_base_score = value; }
      }
      /// <summary>
      /// 游戏房间的当前状态
      /// </summary>
      public EGameRoomState_DDZ CurGameRoomState
      {
         get;
         set;   
      }

      /// <summary>
      /// 当前回合数
      /// </summary>
      public uint un32GameRoundNum
      {
         get { return m_un32GameRoundNum; }
         set { m_un32GameRoundNum = value; }
      }
      #endregion

      #region 房间中玩家操作（重写）

      /// <summary>
      ///【重写】 向玩家链表中添加用户
      /// </summary>
      /// <param name="pcGameUser">用户对象</param>
      /// <returns>成功返回0，失败返回错误码</returns>
      public override int AddGameUser(Common_User pcGameUser)
      {
         //说明此时链表中还有这个玩家的信息，先清除掉
         if (this.GameUserDic.ContainsKey(pcGameUser.GameUserID))
         {
            // Removing and then re-adding means the newest user object always replaces an earlier
            // one with the same ID, so adding never fails.
            this.GameUserDic.Remove(pcGameUser.GameUserID);
         }
         this.GameUserDic[pcGameUser.GameUserID] = pcGameUser;
         return (int)EGameRlt.EGameRlt_RltSucess;
      }

      /// <summary>
      /// 【重写】 通过玩家ID获取玩家
      /// </summary>
      /// <param name="un32GameUserID">玩家ID</param>
      /// <returns>玩家对象</returns>
      public override Common_User GetGameUserByID(uint un32GameUserID)
      {
         // An unknown ID gives null rather than an exception.
         if (this.GameUserDic.ContainsKey(un32GameUserID))
         {
            return this.GameUserDic[un32GameUserID];
         }
         return null;
      }
      /// <summary>
      /// 【重写】 通过玩家座位ID获取玩家
      /// </summary>
      /// <param name="n32ServerSeatID">座位ID</param>
      /// <returns>玩家对象</returns>
      public override Common_User GetGameUserBySeatID(uint n32ServerSeatID)
      {
         //校验游戏人数索引
         if ((n32ServerSeatID < 0) || (n32ServerSeatID > (int)(EGameMaxValue.eGameMaxValue_GameSeatCount)))
         {
            return null;
         }
         // Seat ID 0 passes the range check above, but GetGameSeatByID returns null for it. userID
         // then stays 0, so the result depends only on whether a user with ID 0 is in the
         // dictionary.
         DDZ_GameSeat p = GetGameSeatByID(n32ServerSeatID);
         uint userID = 0;
         if (p != null)
         {
            // The seat's GameUserID field is used here, not its GameUser reference, so the player
            // must also have been added through AddGameUser.
            userID = this.GetGameSeatByID(n32ServerSeatID).GameUserID;
         }
         if (this.GameUserDic.ContainsKey(userID))
         {
            return this.GameUserDic[userID];
         }
         return null;       
      }
      /// <summary>
      ///【重写】 从玩家链表中删除用户
      /// </summary>
      /// <param name="un32GameUserID">玩家ID</param>
      /// <returns>成功返回0，失败返回错误码</returns>
      public override int RemoveGameUser(uint un32GameUserID)
      {
         // An absent ID returns the not-in-room code and leaves the dictionary unchanged.
         if (!this.GameUserDic.ContainsKey(un32GameUserID))
         {
            return (int)EGameRlt.EGameRlt_UserNotFindInRoom;
         }
         this.GameUserDic.Remove(un32GameUserID);
         return (int)EGameRlt.EGameRlt_RltSucess;
      }
      #endregion

      #region 座位上的玩家操作（重写）
      /// <summary>
      /// 获取指定座位信息
      /// </summary>
      /// <param name="n32GameSeatID">座位ID</param>
      /// <returns>座位对象</returns>
      public DDZ_GameSeat GetGameSeatByID(uint n32GameSeatID)
      {
         DDZ_GameSeat pcGameSeat = null;
         //校验座位ID
         if (n32GameSeatID >= 1 && n32GameSeatID <= (int)EGameMaxValue.eGameMaxValue_GameSeatCount)
         {
            // Seat ID 3 maps to index 2. The length check guards against an array shorter than the
            // seat count.
            int n32GameSeatIndex = (int)(n32GameSeatID - 1);
            if (n32GameSeatIndex < this.m_pcGameSeatList.Length)
            {
               pcGameSeat = this.m_pcGameSeatList[n32GameSeatIndex];
            }
         }
         return pcGameSeat;
      }

      /// <summary>
      /// 添加座位
      /// </summary>
      /// <param name="pcGameSeat">座位对象</param>
      /// <returns>成功返回0，失败返回错误码</returns>
      public int AddGameSeat(DDZ_GameSeat pcGameSeat)
      {
         // The slot chosen by the seat's own ID is overwritten. An ID outside 1..seat count stores
         // nothing, yet the success code is still returned.
         uint un32SeatID = pcGameSeat.GameSeatID;
         //校验座位ID
         if (un32SeatID >= 1 && un32SeatID <= (int)EGameMaxValue.eGameMaxValue_GameSeatCount)
         {
            int n32GameSeatIndex = (int)(un32SeatID - 1);
            this.m_pcGameSeatList[n32GameSeatIndex] = pcGameSeat;
         }
         return (int)EGameRlt.EGameRlt_RltSucess;
      }
      /// <summary>
      /// 通过玩家ID获取玩家的座位对象
      /// </summary>
      /// <param name="un32GameUserID">玩家用户ID</param>
      /// <returns>座位对象</returns>
      public DDZ_GameSeat GetGameSeatByUserID(uint un32GameUserID)
      {
         DDZ_GameSeat pcGameSeat = null;
         // A linear scan returns the first seat whose attached GameUser object has the ID, and
         // skips seats with no user. It returns null if none match. This differs from
         // GetGameUserBySeatID, which relies on the seat's GameUserID field.
         for (int i = 0; i < this.m_pcGameSeatList.Length; ++i)
         {
            DDZ_GameSeat p = this.m_pcGameSeatList[i];
            if (p.GameUser != null && p.GameUser.GameUserID == un32GameUserID)
            {
               pcGameSeat = p;
               break;
            }
         }
         return pcGameSeat;
      }
      /// <summary>
      /// 交换用户位置
      /// </summary>
      public DDZ_GameSeat ExchangeUserSeatInfo(uint un32UserId,int un32SeatId)
      {
	      // This finds the seat whose ID equals un32SeatId and sets both its GameUserID and its
	      // GameUser reference, so both kinds of lookup see the user. The dictionary indexer
	      // throws KeyNotFoundException if the user was never added to GameUserDic. No matching
	      // seat returns null and changes nothing.
	      for (int i = 0; i < this.m_pcGameSeatList.Length; ++i)
         {
            DDZ_GameSeat p = this.m_pcGameSeatList[i];
            if (p.GameSeatID == un32SeatId)
            {
               p.GameUserID = un32UserId;
               p.GameUser = GameUserDic[un32UserId];
               return p;
            }
         }
         return null;
      }
      #endregion
   }
}
