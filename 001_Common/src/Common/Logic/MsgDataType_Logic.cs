using System;
using System.Collections.Generic;
using Framework;
using UnityEngine;

namespace Common.Logic
{
	/// <summary>
	/// 用户在房间中的位置信息
	/// </summary>
	public class Common_UserPosInfo
	{
		//游戏的种类ID
		/// <summary>
		/// 游戏的种类ID
		/// </summary>
		public EGameKindID eGameKindID;
		//游戏服务器ID
		/// <summary>
		/// 游戏服务器ID
		/// </summary>
		public uint un32GameServerID;
		//游戏房间ID
		/// <summary>
		/// 游戏房间ID
		/// </summary>
		public ulong un64GameRoomID;
		public Int32 n32GameRoomPwd;
		//游戏房间模板ID
		/// <summary>
		/// 游戏房间模板ID
		/// </summary>
		public uint un32GameRoomTempID;
		//游戏座位ID
		/// <summary>
		/// 游戏座位ID
		/// </summary>
		public uint un32GameSeatID;
		//LOADING界面需要加载的游戏种类
		/// <summary>
		/// LOADING界面需要加载的游戏种类
		/// </summary>
		public EGameKindID eLoadingGameKindID;

		/// <summary>
		/// 复制一份
		/// </summary>
		/// <param name="pcInfo"></param>
		public void CloneTo( Common_UserPosInfo pcInfo )
		{
			// Copies every field, including un32GameSeatID, into the target.
			pcInfo.eGameKindID = eGameKindID;
			pcInfo.un32GameServerID = un32GameServerID;
			pcInfo.un64GameRoomID = un64GameRoomID;
			pcInfo.n32GameRoomPwd = n32GameRoomPwd;
			pcInfo.un32GameRoomTempID = un32GameRoomTempID;
			pcInfo.un32GameSeatID = un32GameSeatID;
			pcInfo.eLoadingGameKindID = eLoadingGameKindID;
		}

		/// <summary>
		/// 清理数据
		/// </summary>
		public void Clean()
		{
			// Resets every field to its default, including the seat ID.
			eGameKindID = EGameKindID.eGameKindID_None;
			un32GameServerID = 0;
			un64GameRoomID = 0;
			n32GameRoomPwd = 0;
			un32GameRoomTempID = 0;
			un32GameSeatID = 0;
			eLoadingGameKindID = EGameKindID.eGameKindID_None;
		}
	}


	/// <summary>
	/// 查看记录
	/// </summary>
	public class RecordInfo
	{
		public uint u32LogTime;                                                        //游戏开始时间点
		public Int64 n64RecordID;                                                     //记录ID
		public RecordSeatInfo[] pcArrRecordSeatInfo;                                   //参与玩家信息
		/// <summary>
		/// Replay holds hand tiles only, so nothing else about the round can be shown from this
		/// list.
		/// </summary>
		public System.Collections.Generic.List<MJInfo_CQMJ> pcHandList;                //回放的玩家手牌数据 只可查看手牌
	}

	/// <summary>
	/// 游戏玩家微信支付信息
	/// </summary>
	public class CGameUserWeiXinPayInfo
	{
		/// <summary>
		/// Mirrors Common_UserWeiXinPayInfo field for field; a change to one likely has to be made
		/// in the other.
		/// </summary>
		public uint un32ShopItemID;//ID号
		public string pszAppID; //应用ID
		public string pszMerchantID;//商户ID
		public string pszPrepayID;//预支付ID
		public string pszPackage;//扩展字段
		public string pszNonceStr;//随机字符串
		public string pszTimeStamp;//时间戳
		public string pszSign;//签名
	}
}
