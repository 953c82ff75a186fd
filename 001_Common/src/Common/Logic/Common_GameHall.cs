/*
 * Data holder for one game hall: ID and name, game kind with its plain and Chinese names, IP and
 * port, and the IDs of rooms that belong to it. Properties pass values through unchanged, except
 * that the room list is created on first read.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Common.Logic
{
	/// <summary>
	/// 游戏大厅
	/// </summary>
	public class Common_GameHall
	{
		private uint m_un32GameHallID;          //大厅ID
		private string m_pszGameHallName;       //大厅名称

		private EGameKindID m_eGameKindID;      //游戏类别
		private string m_pszGameKindName;       //游戏类别
		private string m_pszGameKindNameCN;     //中文游戏类别

		/// <summary>
		/// Set independently of SelfGameRoomList; nothing here keeps this count equal to the list's
		/// length.
		/// </summary>
		private uint m_un32SelfGameRoomNum;                //属于本大厅的房间数量
		private List<uint> m_pasSelfGameRoomList;       //属于本大厅的房间列表

		private uint m_un32GameHallPort;        //大厅Port
		private string m_pszGameHallIP;         //大厅IP

		public uint GameHallID
		{
			get { return m_un32GameHallID; }
			set { m_un32GameHallID = value; }
		}

		public string GameHallName
		{
			get { return m_pszGameHallName; }
			set { m_pszGameHallName = value; }
		}

		public uint GameHallPort
		{
			get { return m_un32GameHallPort; }
			set { m_un32GameHallPort = value; }
		}

		public string GameHallIP
		{
			get { return m_pszGameHallIP; }
			set { m_pszGameHallIP = value; }
		}

		public EGameKindID GameKindID
		{
			get { return m_eGameKindID; }
			set { m_eGameKindID = value; }
		}
		public string GameKindName
		{
			get { return m_pszGameKindName; }
			set { m_pszGameKindName = value; }
		}

		public string GameKindNameCN
		{
			get { return m_pszGameKindNameCN; }
			set { m_pszGameKindNameCN = value; }
		}

		public uint SelfGameRoomNum
		{
			get { return m_un32SelfGameRoomNum; }
			set { m_un32SelfGameRoomNum = value; }
		}

		public List<uint> SelfGameRoomList
		{
			get
			{
				// Created on first read so callers can add room IDs without a null check;
				// assigning null makes the next read create a fresh empty list.
				if (null == m_pasSelfGameRoomList)
				{
					m_pasSelfGameRoomList = new List<uint>();
				}

				return m_pasSelfGameRoomList;
			}
			set { m_pasSelfGameRoomList = value; }
		}
	}
}
