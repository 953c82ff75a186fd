/*
 * Drives NetConnector against a real TCP socket on the loopback address, once through a running
 * echo peer and once against a closed port. The connector reports through callbacks that can run
 * on another thread, so each test waits on a ManualResetEventSlim with a five-second limit before
 * checking state. The round trip writes several value kinds into a CMsg and reads them back in the
 * same order from the echoed copy.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Framework;
using Framework.Network;
using Xunit;

namespace Tests
{
	public class NetConnectorTests
	{
		// A message written by the client goes out through NetConnector, a loopback peer sends the
		// same bytes back, and NetConnector's framing hands a CMsg whose body reads back the same.
		[Fact]
		public void MessageRoundTripsThroughTheFraming()
		{
			// Port 0 lets the system choose a free port, which is then read back from
			// LocalEndpoint.
			var pcListener = new TcpListener(IPAddress.Loopback, 0);
			pcListener.Start();
			int n32Port = ((IPEndPoint)pcListener.LocalEndpoint).Port;
			var pcEcho = new Thread(() =>
			{
				using (var pcPeer = pcListener.AcceptTcpClient())
				{
					var pcStream = pcPeer.GetStream();
					var arrbBuf = new byte[4096];
					int n32Len;
					// Echoes each read straight back until the connector closes its side and Read
					// returns 0; the thread is a background one, so it cannot keep the test run
					// alive.
					while ((n32Len = pcStream.Read(arrbBuf, 0, arrbBuf.Length)) > 0)
					{
						pcStream.Write(arrbBuf, 0, n32Len);
					}
				}
			});
			pcEcho.IsBackground = true;
			pcEcho.Start();

			var pcOpened = new ManualResetEventSlim();
			var pcGot = new ManualResetEventSlim();
			CMsg pcReceived = null;
			var pcConnector = new NetConnector(64 * 1024, 64 * 1024);
			pcConnector.WebSocketOpenCallback = () => pcOpened.Set();
			pcConnector.WebSocketMessageCallback = pcMsg => { pcReceived = pcMsg; pcGot.Set(); };
			// A return of 0 only means the connect was started; success arrives later through the
			// open callback.
			Assert.Equal(0, pcConnector.AsynConnectServer("127.0.0.1", (uint)n32Port));
			Assert.True(pcOpened.Wait(5000));
			Assert.Equal(ENetWrokStatus.ENetWrokStatus_Connected, pcConnector.NetState);

			var pcSend = new CMsg(64);
			pcSend.SetProtocalID(100009);
			pcSend.Add(123456789u);
			pcSend.Add((byte)7);
			pcSend.Add("麻将 ok", Encoding.UTF8, Encoding.UTF8);
			pcSend.Add(-5L);
			Assert.Equal(0, pcConnector.SendMsg(pcSend));
			Assert.True(pcGot.Wait(5000));

			Assert.Equal(100009, pcReceived.GetProtocalID());
			Assert.Equal(pcSend.GetSize(), pcReceived.GetSize());
			Assert.Equal(123456789u, pcReceived.GetUInt32());
			Assert.Equal((byte)7, pcReceived.GetByte());
			// The string travels with a length prefix, and the text read back ends in '\0', so
			// that length counts the terminator.
			uint un32Len = pcReceived.GetUInt32();
			Assert.Equal("麻将 ok\0", pcReceived.GetString(un32Len));
			Assert.Equal(-5L, pcReceived.GetInt64());
			pcConnector.Close();
			pcListener.Stop();
		}

		// A connect the server refuses is reported through the error callback, and the connector ends disconnected.
		[Fact]
		public void RefusedConnectIsReportedAsAnError()
		{
			var pcListener = new TcpListener(IPAddress.Loopback, 0);
			pcListener.Start();
			int n32Port = ((IPEndPoint)pcListener.LocalEndpoint).Port;
			// Stopping the listener frees the port with nothing listening on it, so the connect is
			// refused.
			pcListener.Stop();
			var pcError = new ManualResetEventSlim();
			var pcConnector = new NetConnector(64 * 1024, 64 * 1024);
			pcConnector.WebSocketErrorCallback = () => pcError.Set();
			Assert.Equal(0, pcConnector.AsynConnectServer("127.0.0.1", (uint)n32Port));
			Assert.True(pcError.Wait(5000));
			// After the refusal the connector must report Disconnect, not stay in a connecting
			// state.
			Assert.Equal(ENetWrokStatus.ENetWrokStatus_Disconnect, pcConnector.NetState);
		}
	}
}
