/*
 * Abstract base for a client-side game room. It holds the room's ID, password, owner, packed
 * creation time and settled flag. It also holds consumed rounds and diamonds, live timer, game
 * kind, play way, temp ID, room kind and current round, plus a dictionary of players keyed by
 * uint. Subclasses supply lookup by user ID or server seat and adding or removing users. Most
 * fields are internal, so code in the same assembly can change them without going through the
 * properties.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Common.Logic
{
    /// <summary>
	/// 游戏房间
	/// </summary>
	public abstract class Common_GameRoom
	{
		internal ulong m_un64GameRoomID;                  //房间ID

		internal uint m_un32OwnerUserID;                   //房主用户ID
		internal uint m_un32GameRoomPwd;                   //房间密码
		/// <summary>
		/// The CreateTime property returns this packed value as is; any unpacking of the fields is
		/// left to the reader.
		/// </summary>
		internal uint m_un32CreateTime;                    //开房时间，高九位年、中八位月、低十五位秒
		internal bool m_bIfOver;                           //房间是否已结算

		/// <summary>
		/// Only GameUserDic creates this, on first read. There is no setter, so the same dictionary
		/// instance lasts for the room's lifetime.
		/// </summary>
		private Dictionary<uint, Common_User> m_pcGameUserDic;         //房间玩家

		internal int m_n32ConsumeCardNum;                  //房间对局次数（麻将为局数，斗地主为副数）
		internal int m_n32ConsumeDiamond;                  //房间消耗钻石数量

		internal float m_fGameRoomLiveTimer;                 //该房间存活时间;


		internal EGameKindID m_eGameKindID;                //游戏类型

		/// <summary>
		/// Kept as an int because its meaning depends on the game kind; for example,
		/// Common_Function.GetGameCNName casts it to EGamePlayWayID_TotalMJ.
		/// </summary>
		internal int m_n32GamePlayWayID;

		internal uint m_un32GameRoomTempID;

		internal ERoomKindID m_eRoomKindID;        //房间类型（1钻石，2金币）

		internal uint un32CurGameRoundID;
		public uint CurGameRoundID
		{
			get { return un32CurGameRoundID; }
			set { un32CurGameRoundID = value; }
		}

		public ulong GameRoomID
		{
			get { return m_un64GameRoomID; }
			set { m_un64GameRoomID = value; }
		}


		public uint GameRoomPwd
		{
			get { return m_un32GameRoomPwd; }
			set { m_un32GameRoomPwd = value; }
		}

		public uint OwnerUserID
		{
			get { return m_un32OwnerUserID; }
			set { m_un32OwnerUserID = value; }
		}

		public uint CreateTime
		{
			get { return m_un32CreateTime; }
			set { m_un32CreateTime = value; }
		}

		public bool IfOver
		{
			get { return m_bIfOver; }
			set { m_bIfOver = value; }
		}

		public int ConsumeCardNum
		{
			get { return m_n32ConsumeCardNum; }
			set { m_n32ConsumeCardNum = value; }
		}

		public int ConsumeDiamond
		{
			get { return m_n32ConsumeDiamond; }
			set { m_n32ConsumeDiamond = value; }
		}

		public float GameRoomLiveTimer
		{
			get { return m_fGameRoomLiveTimer; }
			set { m_fGameRoomLiveTimer = value; }
		}

		public Dictionary<uint, Common_User> GameUserDic
		{
			get 
			{
				if (null == m_pcGameUserDic)
				{
					m_pcGameUserDic = new Dictionary<uint, Common_User>();
				}

				return m_pcGameUserDic; 
			}
		}

		public ERoomKindID RoomKindID
		{
			get { return m_eRoomKindID; }
			set { m_eRoomKindID = value; }
		}

		public int GamePlayWayID
		{
			get { return m_n32GamePlayWayID; }
			set { m_n32GamePlayWayID = value; }
		}

		public uint GameRoomTempID
		{
			get { return m_un32GameRoomTempID; }
			set { m_un32GameRoomTempID = value; }
		}



		/// <summary>
		/// The int results of the add and remove operations below are status codes whose meaning
		/// each subclass defines.
		/// </summary>
		public abstract Common_User GetGameUserByID(uint un32GameUserID);

		public abstract Common_User GetGameUserBySeatID(uint un32ServerSeatID);

        public abstract int AddGameUser(Common_User pcGameUser);

		public abstract int RemoveGameUser(uint un32GameUserID);
	}
}
