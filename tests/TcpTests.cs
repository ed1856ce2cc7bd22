/*
 * Drives the TCP client wrap only from Lua chunks and reads the results from two logs: the Lua
 * listener's printed lines in Logs, and the server's "recv" lines captured by replacing
 * Console.Out. The constructor installs the capture, writes a Launch.lua whose GameStart
 * initialises the client and registers OnNet, and boots. Dispose clears the clients, stops the
 * server and restores the console. Until runs frames in real time, pausing between them, so
 * replies have wall-clock time to arrive before the listener is reached. ServerGot waits without
 * running frames, which leaves answers queued in the clients.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// TcpGameClientForLua driven from Lua through its wrap against the stand-in game server
    /// (stubs/GameServer) started in-process on a loopback port; the Lua listener OnNet prints what
    /// it gets, Ask prints what a Lua expression answers.
    /// </summary>
    public class TcpTests : GameTest
    {
        /// <summary>
        /// Port 0 lets the system choose a free port, and Port reads the chosen one back from the
        /// listener.
        /// </summary>
        readonly TcpListener server = GameServer.Start(0);
        /// <summary>
        /// As a field initializer this runs before the constructor replaces Console.Out, so log.Out
        /// keeps the original writer for Dispose to restore.
        /// </summary>
        readonly ServerLog log = new ServerLog(Console.Out);
        int Port => ((IPEndPoint)server.LocalEndpoint).Port;

        /// <summary>Keeps the server's "recv cmd stamp body" lines; everything still reaches the console.</summary>
        class ServerLog : TextWriter
        {
            public readonly TextWriter Out;
            /// <summary>
            /// A concurrent queue, because the server writes lines while the test thread counts and
            /// enumerates them.
            /// </summary>
            public readonly ConcurrentQueue<string> Recv = new ConcurrentQueue<string>();
            public ServerLog(TextWriter o) { Out = o; }
            public override Encoding Encoding => Encoding.UTF8;
            /// <summary>
            /// Only lines beginning "recv " are kept; every line, kept or not, is forwarded to the
            /// wrapped writer.
            /// </summary>
            public override void WriteLine(string s) { if (s.StartsWith("recv ")) Recv.Enqueue(s); Out.WriteLine(s); }
        }

        public TcpTests()
        {
            Console.SetOut(log);
            // OnNet prints data (a == 0) as "data id CMD HEX", with the command as four hex digits
            // and each byte as two uppercase hex digits; for example cmd 0x201 with "hello" gives
            // "data 1 0201 68656C6C6F". Any other a prints as "status id a reason". Bytes(0, 99)
            // builds the 100 bytes 0..99.
            WriteData("Res/Lua/Launch/Launch.lua", @"
                Tcp = GameFramework.Net.TcpGameClientForLua
                function GameStart() print('GameStart') Tcp.Init() Tcp.AddListener(OnNet) end
                function Bytes(a, b) local t = {} for i = a, b do t[#t + 1] = string.char(i) end return table.concat(t) end
                function OnNet(id, a, cmd, data)
                    if a == 0 then
                        print('data ' .. id .. ' ' .. string.format('%04X', cmd) .. ' ' .. (data or ''):gsub('.', function(c) return string.format('%02X', c:byte()) end))
                    else
                        print('status ' .. id .. ' ' .. a .. ' ' .. tostring(data))
                    end
                end");
            Boot();
        }

        public override void Dispose()
        {
            // Clients are cleared and the listener removed while the Lua state still exists, and
            // the server is stopped before the console is restored, so late server lines still
            // reach the capture.
            Lua("Tcp.Clear() Tcp.RemoveListener()");
            server.Stop();
            Console.SetOut(log.Out);
            base.Dispose();
        }

        /// <summary>Runs frames in real time until done holds (bounded).</summary>
        void Until(Func<bool> done, int ms = 3000)
        {
            // The final check after the loop catches a condition that became true on the last pass
            // and fails with the waited time in the message.
            Stopwatch clock = Stopwatch.StartNew();
            while (!done() && clock.ElapsedMilliseconds < ms)
            {
                Frames(1);
                Thread.Sleep(20);
            }
            Assert.True(done(), "not reached in " + ms + " ms");
        }

        /// <summary>Waits, running no frames, until the server got n packets and the clients read the answers.</summary>
        void ServerGot(int n)
        {
            // Polls at most 200 times 10 ms (about 2 s) for n captured packets, then asserts the
            // exact count, so extra packets also fail; the 150 ms sleep lets the answers reach the
            // clients' queues.
            for (int i = 0; i < 200 && log.Recv.Count < n; i++)
                Thread.Sleep(10);
            Assert.Equal(n, log.Recv.Count);
            Thread.Sleep(150);
        }

        static void Lua(string chunk) => LuaClient.GetMainState().DoString(chunk);

        string Ask(string expr)
        {
            // The answer travels through Lua's tostring and back as the newest "ask " line, so
            // booleans come back as "true" or "false" and numbers as text.
            Lua("print('ask ' .. tostring(" + expr + "))");
            return Logs.FindLast(l => l.StartsWith("ask ")).Substring(4);
        }

        bool Logged(string prefix) => Logs.Exists(l => l.StartsWith(prefix));

        /// <summary>
        /// Binds port 0 on loopback to learn a free port, then stops listening, so a connect to it
        /// is refused.
        /// </summary>
        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void ConnectAndExchangeReachTheLuaListener()
        {
            // Started before the connect, so the reported net delay cannot exceed the time
            // measured here.
            Stopwatch clock = Stopwatch.StartNew();
            Lua("Tcp.Connect(1, '127.0.0.1', " + Port + ")");
            Until(() => Logged("status 1 connectionSucceed"));
            byte[] small = Encoding.ASCII.GetBytes("hello"), big = Enumerable.Range(0, 100).Select(i => (byte)i).ToArray();
            // Bytes(0, 99) equals the big array, so the server's hex matches
            // Convert.ToHexString(big).
            Lua("Tcp.SendMessage(1, 0x201, 'hello') Tcp.SendMessage(1, 0x202, Bytes(0, 99))");
            Until(() => Logged("data 1 0202"));

            Assert.Equal(1, Count("status 1 connectionSucceed "));
            // the server decoded them with the key of (cmd, stamp); stamps start at 2
            Assert.Equal(new[] { "recv 0201 2 " + Convert.ToHexString(small), "recv 0202 3 " + Convert.ToHexString(big) }, log.Recv);
            Assert.Equal(1, Count("data 1 0201 " + Convert.ToHexString(small)));
            Assert.Equal(1, Count("data 1 0202 " + Convert.ToHexString(big)));   // came zlib-compressed, flag 1
            Assert.Equal("true", Ask("Tcp.IsConnected(1)"));
            Assert.Equal("true", Ask("Tcp.HasTcp(1)"));
            Assert.Equal("false", Ask("Tcp.HasTcp(2)"));
            // The delay of a connected client lies between 1 ms and the elapsed time, while an
            // unknown client reports -1.
            Assert.InRange(int.Parse(Ask("Tcp.GetNetDelay(1)")), 1, clock.ElapsedMilliseconds);
            Assert.Equal("-1", Ask("Tcp.GetNetDelay(2)"));
        }

        [Fact]
        public void HeartbeatGoesOutAndASilentServerTimesOut()
        {
            // client 2 is closed before any packet came; its next connect, ~20 s later, must not inherit that wait
            Lua("Tcp.CreateTcp(2) Tcp.Connect(2, '127.0.0.1', " + Port + ")");
            // Client 2 connects and is closed at once, before it received anything; it is reused
            // at the end of the test.
            Until(() => Logged("status 2 connectionSucceed"));
            Lua("Tcp.Close(2)");

            Lua("Tcp.Connect(1, '127.0.0.1', " + Port + ")");
            Until(() => Logged("status 1 connectionSucceed"));
            // Timing starts after the connect, and the 0x201 echo shows the link works before the
            // five seconds of frames that follow.
            Stopwatch clock = Stopwatch.StartNew();
            Lua("Tcp.SendMessage(1, 0x201, '\\1')");
            Until(() => Logged("data 1 0201 01"));
            Until(() => clock.ElapsedMilliseconds > 5000, 6000);
            Lua("Tcp.SendMessage(1, 0xFF01, '\\1')");   // the server stops answering
            // The disconnect must come 15 to 17 seconds after the server went quiet.
            long silent = clock.ElapsedMilliseconds;
            Until(() => Logged("status 1 disconnect"), 20000);

            Assert.InRange(clock.ElapsedMilliseconds - silent, 15000, 17000);
            Assert.Equal(new[] { "recv 0201 2 01", "recv FF01 3 01", "recv 010A 0 80" }, log.Recv);   // one heartbeat: the empty map
            Assert.Equal(1, Count("status 1 disconnect timeOut"));
            Assert.Equal("timeOut", Ask("Tcp.GetDisConnectMsg(1)"));
            Assert.Equal("false", Ask("Tcp.IsConnected(1)"));

            // Reconnecting client 2 long after its close must start a fresh wait, so it has to
            // stay connected through the frames below.
            Lua("Tcp.Connect(2, '127.0.0.1', " + Port + ")");
            Thread.Sleep(100);   // connected before the next frame, as with a near server
            Until(() => Count("status 2 connectionSucceed ") == 2);
            // Three more frames after the second success still show client 2 connected with no
            // disconnect reported.
            Frames(3);
            Assert.Equal("true", Ask("Tcp.IsConnected(2)"));
            Assert.False(Logged("status 2 disconnect"));
        }

        [Fact]
        public void RefusedConnectFailsOnceWithItsReasonAndAClosingServerDisconnects()
        {
            // Nothing listens on FreePort, so the connect is refused.
            Lua("Tcp.Connect(1, '127.0.0.1', " + FreePort() + ")");
            Until(() => Logged("status 1"));
            // Extra frames prove the failure is reported once only, with the socket's reason also
            // kept as the disconnect message.
            Frames(5);
            Assert.Equal(new[] { "status 1 connectionFail Connection refused" }, Logs.FindAll(l => l.StartsWith("status 1")));
            Assert.Equal("Connection refused", Ask("Tcp.GetDisConnectMsg(1)"));

            Lua("Tcp.Connect(1, '127.0.0.1', " + Port + ")");
            Until(() => Logged("status 1 connectionSucceed"));
            Lua("Tcp.SendMessage(1, 0xFF02, '\\1')");   // the server closes this connection
            // Sends on every pass because the server's close shows up only when a send fails.
            Until(() =>
            {
                Lua("Tcp.SendMessage(1, 0x201, '\\1')");   // a closed peer shows at a failed send
                return Logged("status 1 disconnect");
            });

            // The reason is whatever the socket reported; the checks require only that it is not
            // the timeout and that it was reported once.
            string reason = Ask("Tcp.GetDisConnectMsg(1)");
            Assert.NotEqual("timeOut", reason);
            Assert.Equal(1, Count("status 1 disconnect " + reason));
            Assert.Equal("false", Ask("Tcp.IsConnected(1)"));
        }

        [Fact]
        public void ClosedAndClearedClientsStopTickingAndDeliverNothing()
        {
            // Four clients are connected, and one packet per client brings four answers.
            Lua("for id = 1, 4 do Tcp.CreateTcp(id) Tcp.Connect(id, '127.0.0.1', " + Port + ") end");
            Until(() => Logs.Count(l => l.StartsWith("status ") && l.Contains("connectionSucceed")) == 4);
            Lua("for id = 1, 4 do Tcp.SendMessage(id, 0x201, string.char(id)) end");
            ServerGot(4);   // each answer now waits in its client's queue

            // Close, Clear and DisposeTcp each stop their client from delivering its queued
            // answer, but only DisposeTcp removes the client, as the HasTcp checks below show.
            Lua("Tcp.Close(1) Tcp.Clear(2) Tcp.DisposeTcp(3)");
            Until(() => Logged("data 4"));   // its answer may come after ServerGot's pause under load
            Frames(5);

            Assert.Equal(new[] { "data 4 0201 04" }, Logs.FindAll(l => l.StartsWith("data")));   // only the open one
            Assert.Equal("false", Ask("Tcp.IsConnected(1) or Tcp.IsConnected(2) or Tcp.IsConnected(3)"));
            Assert.Equal("true", Ask("Tcp.HasTcp(1) and Tcp.HasTcp(2)"));
            Assert.Equal("false", Ask("Tcp.HasTcp(3)"));

            // Close with no id must close and remove every remaining client and drop the answer
            // waiting for client 4.
            Lua("Tcp.SendMessage(4, 0x202, '\\4')");
            ServerGot(5);
            Lua("Tcp.Close()");
            Frames(5);

            Assert.False(Logged("data 4 0202"));
            Assert.Equal("false", Ask("Tcp.HasTcp(4) or Tcp.HasTcp(1)"));
        }
    }
}
