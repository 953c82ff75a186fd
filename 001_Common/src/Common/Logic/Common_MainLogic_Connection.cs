/*
 * Builds protocol messages for the server, sends them over a WebSocket connector, and manages that
 * connector's lifecycle for the main logic class. Each request builder writes a protocol ID and
 * its fields in a fixed order into a CMsg, then hands it to PostMsgToServer, which sends only
 * while the socket reports Connected. Connect replaces any old connector, wires its callbacks and
 * starts a connection timer. The callbacks only wrap what they receive in CWebSocketEvent records
 * and put them on a shared concurrent queue, which CloseSocket drains. A connect time-out closes
 * the socket and calls TryReconnect, which makes up to three attempts before reporting failure;
 * ResetConnectioTimes clears that count.
 */
using DG.Tweening;
using Framework;
using Framework.Network;
using LitJson;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;

using Common;
using Common.Present;

namespace Common.Logic
{
	public abstract partial class Common_MainLogic : MonoBehaviour
	{
        // 比赛场结算赌注倒计时
        private static float s_fCountTime = 0;
        private static float s_fTotalTime = 600;
        private static bool s_bIfAutoBet = false;

        private static int m_n32HeartBeatPostNum = 0;
        protected static int m_bConnectTimes = 0;
		private static int m_n32HttpRequestCount = -2;

		/// <summary>
		/// Starts at double.MaxValue so that any finite delay compares lower than it.
		/// </summary>
		public static double m_fMinDelay = double.MaxValue;
		public static string m_LastHeartInfo = "";
		public static string m_LastUpdateTimeInfo = "";
		/// <summary>
		/// Passed to StartTimerEvent in Connect together with the warning and time-out callbacks of
		/// the connection timer.
		/// </summary>
		static float m_fConnectTimeoutTime = 5;
		protected static double m_fIntervalTime = 0;

		/// <summary>
		/// Only the TotalMJ game kind writes rule fields; for any other kind the message carries
		/// just the protocol ID. Fields are appended by position with no tags, so adding, removing
		/// or reordering a line changes the layout the server reads. Enum values and the player,
		/// round and circle counts are cast to int before writing.
		/// </summary>
		int PostMsgToCS_AskOpenFloor( CGameKindRule pcRule )
		{
			EGameKindID un32RuleType = pcRule.eGameKindID;
			CMsg cMsg = new CMsg( 128 );
			cMsg.SetProtocalID( (int)EProtocol.eProctocol_AskOpenFloor );
			if ( EGameKindID.eGameKindID_TotalMJ == un32RuleType )
			{
				// Relies on the kind check above: a rule object reporting TotalMJ that is not a
				// CGameKindRule_TotalMJ would throw InvalidCastException here.
				CGameKindRule_TotalMJ cGameKindRule_TotalMJ = (CGameKindRule_TotalMJ)pcRule;
				cMsg.Add( (int)cGameKindRule_TotalMJ.eGameKindID );
				cMsg.Add( cGameKindRule_TotalMJ.n32GamePlayWayID );
				cMsg.Add( (int)cGameKindRule_TotalMJ.eFriendPayWay );
				cMsg.Add( (int)cGameKindRule_TotalMJ.un32PlayerNum );
				cMsg.Add( (int)cGameKindRule_TotalMJ.un32RoundNum );
				cMsg.Add( (int)cGameKindRule_TotalMJ.un32CircleNum );
				cMsg.Add( cGameKindRule_TotalMJ.un32MaxTimes );
				cMsg.Add( cGameKindRule_TotalMJ.bIfZhuangDaHu );
				cMsg.Add( cGameKindRule_TotalMJ.bIfWZXZ );
				cMsg.Add( cGameKindRule_TotalMJ.bIfYaoJiTiYong );
				cMsg.Add( cGameKindRule_TotalMJ.bIfYaoJiLuoDi );
				cMsg.Add( cGameKindRule_TotalMJ.bIfBaoJiao );
				cMsg.Add( cGameKindRule_TotalMJ.bIfMaiPai );
				cMsg.Add( cGameKindRule_TotalMJ.bIf235 );
				cMsg.Add( cGameKindRule_TotalMJ.bIf360 );
				cMsg.Add( cGameKindRule_TotalMJ.bIfHuanSanZhang );
				cMsg.Add( cGameKindRule_TotalMJ.bIfHuJiaoZhuanYi );
				cMsg.Add( cGameKindRule_TotalMJ.bIfDaiYaoJiu4Time );
				cMsg.Add( cGameKindRule_TotalMJ.bIfDuanYaoJiu2Time );
				cMsg.Add( cGameKindRule_TotalMJ.bIfJiangDui8Time );
				cMsg.Add( cGameKindRule_TotalMJ.bIfMengQing2Times );
				cMsg.Add( cGameKindRule_TotalMJ.bIfTianDiHu32Times );
				cMsg.Add( cGameKindRule_TotalMJ.bIfHaiDiLaoYue2Times );
				cMsg.Add( (int)cGameKindRule_TotalMJ.eZhiMoTimes );
				cMsg.Add( (int)cGameKindRule_TotalMJ.eDianGangHua );
				cMsg.Add( (int)cGameKindRule_TotalMJ.eLaiPi );
				cMsg.Add( (int)cGameKindRule_TotalMJ.eKouHuan );
				cMsg.Add( (int)cGameKindRule_TotalMJ.eBaoCate );
				cMsg.Add( (int)cGameKindRule_TotalMJ.ePingDao );
				cMsg.Add( (int)cGameKindRule_TotalMJ.eChaJiao );
				cMsg.Add( (int)cGameKindRule_TotalMJ.eMaiMa );
				cMsg.Add( (int)cGameKindRule_TotalMJ.ePiao );
				cMsg.Add( cGameKindRule_TotalMJ.bIfLianJingHuanJing );
				cMsg.Add( cGameKindRule_TotalMJ.bIfHongZhongLaiZiCanGang );
				cMsg.Add( cGameKindRule_TotalMJ.bIfHongZhongFaCaiLaiZiGang );
				cMsg.Add( cGameKindRule_TotalMJ.un32GuangGuoScore );
				cMsg.Add( (int)cGameKindRule_TotalMJ.eEGuangGuoCate );
				cMsg.Add( (int)cGameKindRule_TotalMJ.eGameRoomEndCondition );
                cMsg.Add(cGameKindRule_TotalMJ.bIfDianPaoBaoXJia);
                cMsg.Add(cGameKindRule_TotalMJ.bIfXiaoJiFeiDan);
                cMsg.Add(cGameKindRule_TotalMJ.bIfYaoJiuDan);
                cMsg.Add(cGameKindRule_TotalMJ.bIfAnBao);
                cMsg.Add(cGameKindRule_TotalMJ.bIfKuaiBao);
                cMsg.Add(cGameKindRule_TotalMJ.bIfYaoJiWanLenBao);
                cMsg.Add(cGameKindRule_TotalMJ.bIfYaoJiDanDingShanShe);
                cMsg.Add(cGameKindRule_TotalMJ.bIfBiDuiBi);
                cMsg.Add(cGameKindRule_TotalMJ.bIfPlayToTheLastCard);
                cMsg.Add(cGameKindRule_TotalMJ.bIfSouBaYi);
                // 地，砍，点，花
                cMsg.Add(cGameKindRule_TotalMJ.n32DiFen);
                cMsg.Add(cGameKindRule_TotalMJ.n32DanFen);
                cMsg.Add(cGameKindRule_TotalMJ.n32DianFen);
                cMsg.Add(cGameKindRule_TotalMJ.n32HuaFen);
                cMsg.Add((int)cGameKindRule_TotalMJ.eHongZhongNum);
                cMsg.Add(cGameKindRule_TotalMJ.bIfMaoYan);
                cMsg.Add(cGameKindRule_TotalMJ.bIfAnDanMingPai);
                cMsg.Add(cGameKindRule_TotalMJ.bIfGangShangJieHua);
                cMsg.Add(cGameKindRule_TotalMJ.bIfDianPaoHu);
            }


			PostMsgToServer( cMsg );
			return 0;
		}

		int PostMsgToCS_AskDissolutionClub( uint un32ClubID )
		{
			CMsg cMsg = new CMsg( 64 );
			cMsg.SetProtocalID( (int)EProtocol.eProctocol_AskDissolutionClub );
			cMsg.Add( un32ClubID );
			PostMsgToServer( cMsg );
			return 0;
		}


		int PostMsgToCS_AskClubGameBattleRecord( uint un32DateOfQuery )
		{
			CMsg pcMsg = new CMsg( 64 );
			pcMsg.SetProtocalID( (int)EProtocol.eProctocol_AskClubGameBattleRecord );
			pcMsg.Add( un32DateOfQuery );
			PostMsgToServer( pcMsg );
			return 0;
		}

		int PostMsgToCS_AskClubGameBattleRoundList( EGameKindID eGameKindID, ulong un64GameRoomID )
		{
			CMsg pcMsg = new CMsg( 64 );
			pcMsg.SetProtocalID( (int)EProtocol.eProctocol_AskClubGameBattleRoundList );
			pcMsg.Add( (int)eGameKindID );
			pcMsg.Add( un64GameRoomID );
			PostMsgToServer( pcMsg );
			return 0;
		}

		/// <summary>
		/// Sends all six values in parameter order; the gold and diamond costs come from the caller
		/// and are not computed here.
		/// </summary>
		int PostMsgToCS_AskBuyCommodity( int BuyId, int BuyNum, int ItemId, int ItemNum, int GoldCost, int DiamondCost )
		{
			CMsg pcMsg = new CMsg( 64 );
			pcMsg.SetProtocalID( (int)EProtocol.eProctocol_AskBuyCommodity );
			pcMsg.Add( BuyId );
			pcMsg.Add( BuyNum );
			pcMsg.Add( ItemId );
			pcMsg.Add( ItemNum );
			pcMsg.Add( GoldCost );
			pcMsg.Add( DiamondCost );

			PostMsgToServer( pcMsg );
			return 0;
		}

		int PostMsgToCS_AskMailListV2()
		{
			CMsg pcMsg = new CMsg( 64 );
			pcMsg.SetProtocalID( (int)EProtocol.eProctocol_AskMailListV2 );
			PostMsgToServer( pcMsg );
			return 0;
		}

		/// <summary>
		/// Layout is a one-byte operation, an int count, then each ID as a long. An empty list
		/// still sends a message with count 0; a null list throws at the Count read.
		/// </summary>
		int PostMsgToCS_AskMailOp( EMailOp emailOP, List<long> emailIDS )
		{
			CMsg pcMsg = new CMsg( 64 );
			pcMsg.SetProtocalID( (int)EProtocol.eProctocol_AskMailOp );
			pcMsg.Add( (byte)emailOP );
			pcMsg.Add( emailIDS.Count );
			for ( int n32Idx = 0; n32Idx < emailIDS.Count; n32Idx++ )
			{
				pcMsg.Add( emailIDS[n32Idx] );
			}
			PostMsgToServer( pcMsg );
			return 0;
		}

		/// <summary>
		/// Layout is a one-byte chat type, a UTF-8 string only when the type is Chat, then every
		/// user ID. No count precedes the IDs, so they run to the end of the message.
		/// </summary>
		int PostMsgToCs_AskMagicExpression( List<uint> GameRoomUsers, EGameChatType type = EGameChatType.eGameChatType_Magic, string str = "" )
		{
			CMsg pcMsg = new CMsg( 64 );
			pcMsg.SetProtocalID( (int)EProtocol.eProctocol_AskMagicExpression );
			pcMsg.Add( (byte)type );
			if ( type == EGameChatType.eGameChatType_Chat )
			{
				pcMsg.Add( str, Encoding.UTF8, Encoding.UTF8 );

			}


			foreach ( uint userID in GameRoomUsers )
			{
				pcMsg.Add( userID );
			}
			PostMsgToServer( pcMsg );
			return 0;
		}

		/// <summary>
		/// The capacity covers 4 bytes per float, 4 per user ID and 40 spare bytes: 100 floats and
		/// 3 users give 400 + 12 + 40 = 452. This uses the magic-expression protocol with the Speek
		/// chat type. It writes the payload length in bytes (n32EncodedLen * 4) before the floats,
		/// so only the first n32EncodedLen entries of pabEncoded are sent. Unlike the other
		/// builders, it returns PostMsgToServer's result.
		/// </summary>
		int PostMsgToCS_AskSpeek( List<uint> GameRoomUsers, float[] pabEncoded, int n32EncodedLen )
		{
			CMsg pcMsg = new CMsg( n32EncodedLen * 4 + 40 + GameRoomUsers.Count * 4 );

			pcMsg.SetProtocalID( (int)EProtocol.eProctocol_AskMagicExpression );
			pcMsg.Add( (byte)EGameChatType.eGameChatType_Speek );
			pcMsg.Add( n32EncodedLen * 4 );
			for ( int n32Index = 0; n32Index < n32EncodedLen; n32Index++ )
			{
				pcMsg.Add( pabEncoded[n32Index] );
			}
			foreach ( uint userID in GameRoomUsers )
			{
				pcMsg.Add( userID );
			}

			return PostMsgToServer( pcMsg );
		}

		int PostMsgToCs_AskUseItem( uint un32ItemID, uint un32ItemNum )
		{
			CMsg pcMsg = new CMsg( 64 );
			pcMsg.SetProtocalID( (int)EProtocol.eProctocol_AskUseItem );
			pcMsg.Add( un32ItemID );
			pcMsg.Add( un32ItemNum );
			PostMsgToServer( pcMsg );
			return 0;
		}

		int PostMsgToCs_AskReturnAward()
		{
			CMsg pcMsg = new CMsg( 64 );
			pcMsg.SetProtocalID( (int)EProtocol.eProctocol_AskReturnAwardID );
			PostMsgToServer( pcMsg );
			return 0;
		}

		int PostMsgToCs_AskPayAwards()
		{
			CMsg pcMsg = new CMsg( 64 );
			pcMsg.SetProtocalID( (int)EProtocol.eProctocol_AskPayAwardID );
			PostMsgToServer( pcMsg );
			return 0;
		}

		public static int ConnectBlockerNum
		{
			get
			{
				return s_n32ConnectBlockerNum;
			}
			set
			{
				s_n32ConnectBlockerNum = value;
			}
		}

		/// <summary>
		/// Created on first access, so callers that go through this property never get null.
		/// </summary>
		public static Dictionary<int, int> MsgIDRelationMap
		{
			get
			{
				if ( null == m_cMsgIDRelationMap )
				{
					m_cMsgIDRelationMap = new Dictionary<int, int>();
				}
				return m_cMsgIDRelationMap;
			}
		}

		/// <summary>
		/// Reads the field directly rather than through MsgIDRelationMap; the field is created
		/// where it is declared. Returns 0 when no relation exists.
		/// </summary>
		public static int GetMsgIDRelationID( int n32MsgID )
		{
			int n32RelationID = 0;
			if ( m_cMsgIDRelationMap.ContainsKey( n32MsgID ) )
			{
                n32RelationID = m_cMsgIDRelationMap[n32MsgID];
            }
			
			return n32RelationID;
		}

		/// <summary>
		/// Removing an ID that has no relation does nothing.
		/// </summary>
		public static void RemoveMsgRelations( int n32RetProtocolID )
		{
			if ( MsgIDRelationMap.ContainsKey( n32RetProtocolID ) )
			{
				MsgIDRelationMap.Remove( n32RetProtocolID );
            }
		}

		/// <summary>
		/// Keyed by reply protocol ID. If that ID already has a relation, the existing request ID
		/// is kept and the new one is ignored.
		/// </summary>
		public static void AddMsgRelations( int n32RetProtocolID, int n32AskProtocolID )
		{
			if ( MsgIDRelationMap.ContainsKey( n32RetProtocolID ) == false )
			{
				MsgIDRelationMap.Add( n32RetProtocolID, n32AskProtocolID );
            }
		}

        protected Framework.Network.NetConnector SocketConnector
        {
            get
            {
                return m_cSocketConnector;
            }
        }

        /// <summary>
        /// Created on first access, so the socket callbacks and CloseSocket can use it before any
        /// connection exists.
        /// </summary>
        protected ConcurrentQueue<CWebSocketEvent> WebSocketEventQueue
        {
            get
            {
                if (null == m_cWebSocketEventQueue)
                {
                    m_cWebSocketEventQueue = new ConcurrentQueue<CWebSocketEvent>();
                }
                return m_cWebSocketEventQueue;
            }
        }

        /// <summary>
        /// Returns false when there is no connector, which includes any time after CloseSocket sets
        /// it to null; a Connecting state also counts as not connected.
        /// </summary>
        public bool IfSocketConnected()
        {
            if (SocketConnector != null)
            {
                return (ENetWrokStatus.ENetWrokStatus_Connected == SocketConnector.NetState );
            }
            return false;
            
        }

        public void BroadCastConnectionTimerWarning()
        {
            Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ConnectionTimerWarning);

        }

        /// <summary>
        /// An attempt already in progress is left alone. An existing live connection only
        /// re-broadcasts success and closes the network message box. A null URL selects the
        /// configured server URL, or the test URL in development mode.
        /// </summary>
        public void Connect(string szURL)
        {
            if (SocketConnector != null && ENetWrokStatus.ENetWrokStatus_Connecting == SocketConnector.NetState)
            {
                UnityEngine.Debug.Log("Connect NetState = ENetWrokStatus_Connecting");

                return;
            }
            if (false != IfSocketConnected())
            {
                Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_ConnectionSuccess);
                Common_TipsMgr.Instance.CloseMsgBoxByType(MsgBoxType.NetWorkMsg);

                return;
            }

            if (szURL == null)
            {
                szURL = Framework_GFConfig.s_szServerURL;
                if (Framework_GameModelMgr.Instance.isDevelopment)
                {
                    szURL = Framework_GFConfig.s_szTestServerURL;
                }
                            
            }
            // 先关闭之前的连接
            CloseSocket();

            // 创建连接
            m_cSocketConnector = new NetConnector(1024 * 1024, 1024 * 1024);
            // Each callback only enqueues a CWebSocketEvent. Open, error, close and data are
            // handled wherever the queue is consumed, not inside the connector's callback.
            m_cSocketConnector.WebSocketCloseCallback = OnIOCallBacker_Closed;
            m_cSocketConnector.WebSocketErrorCallback = OnIOCallBacker_Error;
            m_cSocketConnector.WebSocketOpenCallback = OnIOCallBacker_Connected;
            m_cSocketConnector.WebSocketMessageCallback = new Action<CMsg>(OnIOCallBacker_SocketData);

			// The connect is asynchronous: its outcome comes back later as an Open or Error event
			// on the queue. The timer started next covers the case where neither arrives in time.
			m_cSocketConnector.AsynConnectServer(szURL, Framework_GFConfig.s_un32ServerPort);

            // 等待连接中触发，显示转圈圈
            Common_TimerMgr.Instance.StartTimerEvent(ETimerType.eTimerType_SocketConnection, 
                0, 1.0f, m_fConnectTimeoutTime, OnConnectTimerWarning, OnConnectTimerTimeOut);
        }

		/// <summary>
		/// Does nothing when there is no connector. Otherwise it clears pending net messages,
		/// notifies listeners, stops the heartbeat and every pending request timer, closes and
		/// drops the connector, and then empties the event queue. Emptying the queue keeps events
		/// from this connection from being handled after it is gone, including when Connect calls
		/// this before opening a new connector.
		/// </summary>
		public void CloseSocket()
		{
			if ( m_cSocketConnector != null )
			{
                Framework_Singleton<Framework_MessageMgr>.Instance.ClearNetMessage();

				Common_GameEvent.BroadCast((int)EGameEventDefine.eGameEventDefine_NetWorkZeroUserNotify);

				StopHeartBeat();
				// 停止所有发送请求连接中
				Common_TimerMgr.Instance.StopTimerEventFromEventType( ETimerType.eTimerType_MsgAsk );

				m_cSocketConnector?.Close();
				m_cSocketConnector = null;

                CWebSocketEvent cWebSocketEvent = null;
                // Each TryDequeue discards one event; the loop ends when the queue is empty.
                while ( WebSocketEventQueue != null && 0 < WebSocketEventQueue.Count )
                {
                    WebSocketEventQueue.TryDequeue(out cWebSocketEvent);
                }
			}
		}

        public void TryReconnect()
        {
            Debug.Log("TryReconnect()");
            // 停止正在连接中计时
            Common_TimerMgr.Instance.StopTimerEventFromEventType(ETimerType.eTimerType_SocketConnection);
   
            // While a connect is still in progress, this returns without counting an attempt.
            if (SocketConnector != null && ENetWrokStatus.ENetWrokStatus_Connecting == SocketConnector.NetState)
            {
                UnityEngine.Debug.Log("TryReconnect NetState = ENetWrokStatus_Connecting");
                return;
            }

            // This allows three attempts per reset: counts 0, 1 and 2 each increment and connect.
            // At 3 the expression is 0, so the failure path runs, and it keeps running on every
            // later call until ResetConnectioTimes sets the count back to 0.
            if (0 < ( 3 - m_bConnectTimes) )
            {
                m_bConnectTimes++;
                Connect(null);
            }
            else
            {
                NetworkConnectFail(EConnectFailType.eConnectFailType_ReconnectFail);
            }
        }

        public void ResetConnectioTimes()
        {
            m_bConnectTimes = 0;
        }

        public static CMsg LoginData
		{
			set
			{
				m_cLoginData = value;
			}
		}

		/// <summary>
		/// Returns -999998 without sending when the plaza instance's socket is not connected.
		/// Otherwise it sends through GamePlazaInstance's connector rather than this instance's
		/// field and returns 0. An exception thrown while sending is only logged, so the caller
		/// still gets 0.
		/// </summary>
		public int PostMsgToServer( CMsg pcMsg, bool CheckReponse = true, float fWarningTimer = 1.0f, float fTimeOutTimer = 5.0f )
		{
			if ( GamePlazaInstance.IfSocketConnected() == false )
			{
				return -999998;
			}

            try
            {
                byte[] cSendByte = new byte[pcMsg.GetSize()];
                Array.Copy(pcMsg.GetMsgBuffer(), cSendByte, pcMsg.GetSize());
                GamePlazaInstance.SocketConnector.SendMsg(pcMsg);

                UnityEngine.Debug.LogWarning("PostMsg:" + pcMsg.GetProtocalID());
            }
            catch ( Exception err )
            {
                Debug.LogError ( "msg error: " + err.ToString() );
		    }
            
			return 0;
		}

		/// <summary>
		/// Fires repeatedly while the connect timer runs, re-broadcasting the warning so listeners
		/// can keep showing a waiting state.
		/// </summary>
		public void OnConnectTimerWarning( CTimerEvent cTimerEvent )
		{
			// 再次广播
			BroadCastConnectionTimerWarning();
		}

		/// <summary>
		/// The failed connector is closed first, so its timers and queued events are cleared before
		/// TryReconnect counts and starts the next attempt.
		/// </summary>
		public void OnConnectTimerTimeOut( CTimerEvent cTimerEvent )
		{
			CloseSocket();
			// 重连
			TryReconnect();
		}

		public void OnMsgTimerWarning( CTimerEvent cTimerEvent )
		{
			// 再次广播
			BroadCastConnectionTimerWarning();
		}

		/// <summary>
		/// Unlike the connect time-out, this reports failure directly and does not call
		/// TryReconnect.
		/// </summary>
		public void OnMsgTimerTimeOut( CTimerEvent cTimerEvent )
		{
			NetworkConnectFail( EConnectFailType.eConnectFailType_MsgTimeOut );
		}

		/// <summary>
		/// Only wraps the message and enqueues it. The connector's event count is bumped only if a
		/// connector still exists. Derived classes may override this to change how incoming data is
		/// queued.
		/// </summary>
		protected virtual void OnIOCallBacker_SocketData( CMsg cMsg )
		{
            CWebSocketEvent cWebSocketEvent = new CWebSocketEvent();
            cWebSocketEvent.eEventId = EWebSocketEventId.eWebSocketEventId_Msg;
            cWebSocketEvent.cMsg = cMsg;
            m_cSocketConnector?.AddGotEventNum();
            WebSocketEventQueue.Enqueue(cWebSocketEvent);
		}


        /// <summary>
        /// Same pattern as the data callback, but with no payload: only the event kind tells the
        /// consumer that the socket closed. The error and open callbacks below work the same way.
        /// </summary>
        protected void OnIOCallBacker_Closed()
        {
            CWebSocketEvent cWebSocketEvent = new CWebSocketEvent();
            cWebSocketEvent.eEventId = EWebSocketEventId.eWebSocketEventId_Close;
            m_cSocketConnector?.AddGotEventNum();
            WebSocketEventQueue.Enqueue(cWebSocketEvent);
        }

        protected void OnIOCallBacker_Error()
        {

            CWebSocketEvent cWebSocketEvent = new CWebSocketEvent();
            cWebSocketEvent.eEventId = EWebSocketEventId.eWebSocketEventId_Error;
            m_cSocketConnector?.AddGotEventNum();
            WebSocketEventQueue.Enqueue(cWebSocketEvent);
        }

        protected void OnIOCallBacker_Connected()
        {


            CWebSocketEvent cWebSocketEvent = new CWebSocketEvent();
            cWebSocketEvent.eEventId = EWebSocketEventId.eWebSocketEventId_Open;
            m_cSocketConnector?.AddGotEventNum();
            WebSocketEventQueue.Enqueue(cWebSocketEvent);
        }


        static bool addMsgTag = false;


    }


}
