// Stand-in for the game's TCP server (a game's server is not rebuilt): speaks the packet framing of
// src/GameFramework/Net/TcpBuffer.cs both ways and echoes each packet.
//   dotnet run --project stubs/GameServer -- <port>     (port 0: any free port); tests call GameServer.Start(port).
// Prints "listening on <port>", then "recv <cmd hex> <stamp> <body hex>" for each packet it gets.
// Frame, big-endian: [int32 len = 9 + body][int32 cmd][int32 stamp][u8 flag][body], body XOR GetKey.
// Each packet is answered with the same cmd and body under the server's own increasing stamp; a body
// longer than 64 bytes goes zlib-compressed with flag 1. Control commands for tests (not answered):
// 0xFF01 = stop answering on this connection, 0xFF02 = close this connection.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

public static class GameServer
{
    const int CMD_SILENT = 0xFF01, CMD_DROP = 0xFF02;

    static async Task Main(string[] args)
    {
        TcpListener listener = Start(args.Length > 0 ? int.Parse(args[0]) : 0);
        Console.WriteLine("listening on " + ((IPEndPoint)listener.LocalEndpoint).Port);
        await Task.Delay(Timeout.Infinite);
    }

    /// <summary>Listens and serves in the background (tests run it in-process); Stop() the listener to end.</summary>
    public static TcpListener Start(int port)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        _ = Accept(listener);
        return listener;
    }

    static async Task Accept(TcpListener listener)
    {
        try
        {
            while (true)
            {
                TcpClient client = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Serve(client));
            }
        }
        catch (Exception)   // the listener was stopped
        {
        }
    }

    static async Task Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream ns = client.GetStream())
        {
            int stamp = 0;
            bool silent = false;
            byte[] head = new byte[13];
            try
            {
                while (await ReadFull(ns, head))
                {
                    int cmd = ReadInt(head, 4), inStamp = ReadInt(head, 8);
                    byte[] body = new byte[ReadInt(head, 0) - 9];
                    if (!await ReadFull(ns, body)) break;
                    Xor(cmd, inStamp, body);
                    Console.WriteLine("recv {0:X4} {1} {2}", cmd, inStamp, Convert.ToHexString(body));
                    if (cmd == CMD_DROP) break;
                    if (cmd == CMD_SILENT) silent = true;
                    if (silent) continue;
                    byte flag = 0;
                    if (body.Length > 64)
                    {
                        MemoryStream ms = new MemoryStream();
                        using (ZLibStream z = new ZLibStream(ms, CompressionLevel.Optimal)) z.Write(body, 0, body.Length);
                        body = ms.ToArray();
                        flag = 1;
                    }
                    stamp++;
                    Xor(cmd, stamp, body);
                    byte[] frame = new byte[13 + body.Length];
                    WriteInt(frame, 0, 9 + body.Length);
                    WriteInt(frame, 4, cmd);
                    WriteInt(frame, 8, stamp);
                    frame[12] = flag;
                    body.CopyTo(frame, 13);
                    await ns.WriteAsync(frame, 0, frame.Length);
                }
            }
            catch (IOException)
            {
            }
        }
    }

    static async Task<bool> ReadFull(NetworkStream ns, byte[] buf)
    {
        for (int got = 0, n; got < buf.Length; got += n)
            if ((n = await ns.ReadAsync(buf, got, buf.Length - got)) == 0) return false;
        return true;
    }

    static int ReadInt(byte[] b, int o) { return b[o] << 24 | b[o + 1] << 16 | b[o + 2] << 8 | b[o + 3]; }

    static void WriteInt(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }

    // The key of TcpBuffer.GetKey, applied in place (XOR both encodes and decodes).
    static void Xor(int cmd, int stamp, byte[] data)
    {
        int len = data.Length;
        int keyd = ((len & cmd) + (stamp ^ cmd)) % 255;
        for (int i = 0; i < len; i++)
        {
            cmd = cmd - (keyd * len ^ stamp) % 255;
            stamp = stamp - keyd;
            keyd = cmd % 255;
            data[i] ^= (byte)keyd;
        }
    }
}
