using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Common.Logic;
using Framework;
using ILRuntime.CLR.TypeSystem;
using StandIn.Servers;
using UnityEngine;
using Xunit;

namespace Tests
{
	// The mahjong play jobs (JOBS.md §3 G, 46-62): a gold room of tier 65 from the lobby (the player at seat 1, the
	// banker, stand-in players at 2-4), then the table the stand-in game server holds, driven by the typed commands.
	// Walls are laid in card ids (suit*10+rank): 13 for each seat from seat 1, then the draws.
	public class MjPlayTests : ProgramTest
	{
		const string TABLE = "TotalMJ_MainPanel/";
		// Seat 1: 11 12 13 / 21 22 23 / 31 32 33 / 15 15 / 17 18 (waits on 16 or 19); seats 2-4 nothing that claims.
		// Draws: 39 38 37 36 16 (tests lay their own draws after the first 52).
		static readonly byte[] s_arrbSeat1 = { 11, 12, 13, 21, 22, 23, 31, 32, 33, 15, 15, 17, 18 };
		static readonly List<byte> s_listWall = s_arrbSeat1.Concat(new byte[] { 19, 19, 29, 29, 29, 24, 24, 26, 26, 34, 34, 35, 35 })
			.Concat(new byte[] { 11, 12, 13, 14, 14, 21, 22, 23, 25, 25, 31, 32, 33 }).Concat(new byte[] { 11, 12, 13, 14, 14, 21, 22, 23, 27, 27, 31, 32, 33 })
			.Concat(new byte[] { 39, 38, 37, 36, 16 }).ToList();

		static object Logic(string szMember)
		{
			Type pcLogic = ((ILType)Framework_Entry.Instance.AppDomain.GetType("Common.Logic.Common_MainLogic")).ReflectionType;
			return pcLogic.GetField(szMember)?.GetValue(null) ?? pcLogic.GetProperty(szMember).GetValue(null);
		}

		static object Member(object pcObj, string szMember)
		{
			System.Reflection.PropertyInfo pcProp = pcObj.GetType().GetProperty(szMember);
			return pcProp != null ? pcProp.GetValue(pcObj) : pcObj.GetType().GetField(szMember).GetValue(pcObj);
		}

		// The client's seat (TotalMJ_GameSeat) by id.
		static object ClientSeat(uint un32SeatID)
		{
			object pcRoom = Logic("CurGameRoom");
			return pcRoom.GetType().GetMethod("GetGameSeatByID").Invoke(pcRoom, new object[] { un32SeatID });
		}

		static List<byte> ClientHand(uint un32SeatID)
		{
			return ((IEnumerable)Member(ClientSeat(un32SeatID), "EnableMJList")).Cast<object>().Select(m => (byte)Member(m, "bRealCardID")).OrderBy(b => b).ToList();
		}

		// Logged in, quick start into tier 65, at the table (not ready yet).
		CUser AtTable(List<byte> listWall)
		{
			CUser pcUser = Seed("mj", "pw");
			pcUser.m_n64Gold = 10000;
			LogInWithAccount("mj", "pw");
			StandInServer.State.m_n32MatchDelayMs = 0;
			StandInServer.State.m_listMjWall = listWall;
			Run("click GamePlaza_MainPanel/PlayWay/GameBtn1", "wait 1", "click GamePlaza_GoldRoomPanel/Items/Viewport/Content/GamePlaza_GoldRoom_Item", "wait 10");
			return pcUser;
		}

		CUser Dealt(List<byte> listWall)
		{
			CUser pcUser = AtTable(listWall);
			Run("click " + TABLE + "ReadyForGameBtnAndChangeTableBtn/ReadyForGameBtn", "wait 3");
			return pcUser;
		}

		static CMjTable Table(CUser pcUser)
		{
			return StandInServer.State.m_dictMjTables[pcUser.m_pcRoom.m_un64RoomID];
		}

		// 46: at the table the game server seated the player at, all four seats known (the gold room's ready
		// countdown readies the player by itself after a while).
		[Fact]
		public void SitAtTheTable()
		{
			CUser pcUser = AtTable(null);
			Assert.True(pcUser.m_bInGameServer);
			Assert.Equal(pcUser.m_pcRoom.m_un64RoomID, (ulong)Member(Logic("CurGameRoom"), "GameRoomID"));
			for (uint i = 1; i <= 4; i++)
			{
				Assert.NotNull(ClientSeat(i));
			}
		}

		// 47: ready starts the round: dice, the deal of the laid wall, the banker's draw; seat 1 is to discard.
		[Fact]
		public void ReadyAndTheDeal()
		{
			CUser pcUser = Dealt(s_listWall);
			Assert.Equal(EGameRoomState_TotalMJ.eGameRoomState_Playing, pcUser.m_pcRoom.m_eState);
			Assert.Equal("eGameRoomState_Playing", Member(Logic("CurGameRoom"), "CurGameRoomState").ToString());
			Assert.Equal(s_arrbSeat1.Append((byte)39).OrderBy(b => b), ClientHand(1));
			Assert.Equal(13, ClientHand(2).Count);
			Assert.Equal("eGameSeatState_WaitingForGameUserOperation", Member(ClientSeat(1), "GameSeatState").ToString());
			Assert.Equal(1u, Table(pcUser).m_un32Turn);
		}

		// 52: seat 4 (the banker here) discards the 15 it drew; peng is offered to the player (two held), the button
		// takes it and the player is to discard.
		[Fact]
		public void PengWhenOffered()
		{
			CUser pcUser = AtTable(s_listWall.Take(52).Append((byte)15).ToList());
			pcUser.m_pcRoom.m_un32BankerSeatID = 4;
			Run("click " + TABLE + "ReadyForGameBtnAndChangeTableBtn/ReadyForGameBtn", "wait 3");
			Assert.Equal(8 | 1, Table(pcUser).m_dictOffers[1]);
			Run("click " + TABLE + "OperationTipsPanel/PengPaiBtn", "wait 2");
			Assert.Equal(3, pcUser.Seat.m_listHand.Count(t => t.m_bState == (byte)EMJState_TotalMJ.eMJPaiState_TotalMJ_Peng));
			Assert.Equal(1u, Table(pcUser).m_un32Turn);
			Assert.Equal(3, ((IEnumerable)Member(ClientSeat(1), "DisableMJList")).Cast<object>().Count());
		}

		// 52 (hu) and 59: the banker's first draw completes the hand; hu is offered and taken, the round ends, scored
		// from the base score (each stand-in player pays 100), and the room waits for the next ready.
		[Fact]
		public void HuOnOwnDrawAndRoundEnd()
		{
			CUser pcUser = Dealt(s_listWall.Take(52).Append((byte)16).ToList());
			Assert.Equal(2 | 32, (int)Member(ClientSeat(1), "CurOperationCateTip"));
			Run("click " + TABLE + "OperationTipsPanel/HuPaiBtn", "wait 3");
			Assert.Equal(10300, pcUser.m_n64Gold);
			Assert.Equal(EGameRoomState_TotalMJ.eGameRoomState_WaitingForGameUserReady, pcUser.m_pcRoom.m_eState);
			Assert.True((bool)Member(ClientSeat(1), "IfHuPai"));
		}

		[Fact]
		public void Diag()
		{
			CUser pcUser = Dealt(s_listWall);
			Type ev = ((ILType)Framework_Entry.Instance.AppDomain.GetType("Common.Logic.CGameEvent")).ReflectionType;
			Type mp = ((ILType)Framework_Entry.Instance.AppDomain.GetType("TotalMJ.Logic.TotalMJ_MJPai")).ReflectionType;
			foreach (var f in mp.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)) m_pcConsole.WriteLine("MP " + f.Name + " " + ((f.GetValue(null) as ICollection)?.Count.ToString() ?? f.GetValue(null)?.ToString()));
			foreach (DictionaryEntry kv in (IDictionary)ev.GetField("mEventTable").GetValue(null)) m_pcConsole.WriteLine("EV " + kv.Key + " " + (kv.Value as Delegate)?.GetInvocationList().Length + " " + kv.Value?.GetType().Name + " " + string.Join(",", (kv.Value as Delegate)?.GetInvocationList().Select(d => d.Method.Name) ?? new string[0]));
			foreach (string l in m_pcLog.ToString().Split('\n').Where(l => l.Contains("xception") || l.Contains("   at ")).Take(60)) m_pcConsole.WriteLine("LOG " + l);
			foreach (object m in (IEnumerable)Member(ClientSeat(1), "EnableMJList"))
			{
				GameObject go = (GameObject)Member(m, "pcMJPaiGO");
				m_pcConsole.WriteLine("DIAG " + Member(m, "bMJNO") + " " + Member(m, "bRealCardID") + " go=" + (go == null ? "null" : go.name + " parent=" + go.transform.parent?.name + " pos=" + go.transform.position + " box=" + (go.GetComponents<BoxCollider>().Length) + " act=" + go.activeInHierarchy));
			}
		}
	}
}
