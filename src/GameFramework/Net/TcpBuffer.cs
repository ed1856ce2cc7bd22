/*
 * Reads framed packets from a socket and hands each decoded body to its owning TCP client. Each
 * frame starts with a 13-byte header: length, command and stamp as big-endian integers, then a
 * compression flag, followed by the body. The header is parsed once and kept in fields until the
 * whole body is available, so a frame may span several calls. Bodies then pass a per-command stamp
 * filter, are XORed with a key derived from command and stamp, are optionally inflated, and are
 * queued on the client through EnqueueEvent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace GameFramework.Net
{
    public class TcpBuffer
    {
        // receive data buffer size
        public static int MAX_RECEIVE = 0x10000;

        private TcpClientBase tcp;
        private int curReciveLength;
        private byte[] receiveData = new byte[MAX_RECEIVE];

        private byte[] headData = new byte[13];
        /// <summary>
        /// -1 means no header is pending; any other value means a header was read and its body is
        /// still awaited.
        /// </summary>
        private int packSize = -1;
        private int cmd;
        private int stamp;
        private bool Compressed;

        private int body_size;

        //value 中存储的是 协议的stamp 一种协议的时间戳 目前纯粹用来对比 不作具体实现 
        private Dictionary<int, int> _msgList = new Dictionary<int, int>();

        public TcpBuffer(TcpClientBase tcp)
        {
            this.tcp = tcp;
        }

        public void Clear()
        {
            // Forgetting the stamps lets any stamp be accepted again after a reset.
            packSize = -1;
            _msgList.Clear();
        }

        #region 网络数据接受部分
        public void TryGetSocketData(Socket sk)
        {
            if (!tcp.isConnected)
            {
                return;
            }
            // Waiting until the full header is available means the header is read in one Receive.
            if (packSize == -1 && sk.Available < 13)
            {
                return;
            }
            //向Buffer拷贝13个字节的长度
            if (packSize == -1)
            {
                //读取协议头
                sk.Receive(headData);
                packSize = ReadUInt32(headData, 0);
                cmd = ReadUInt32(headData, 4);
                stamp = ReadUInt32(headData, 8);
                Compressed = headData[12] != 0;
                // The length field counts everything after itself: command, stamp and flag (9
                // bytes) plus the body, so a length of 9 means an empty body.
                body_size = packSize - 9;
            }
            // The header stays in the fields, so the next call skips straight to this check.
            if (sk.Available < body_size)
            {
                return;
            }
            bool can_read = false;
            //如果协议时间戳为0 那么必处理
            if (stamp == 0)
            {
                can_read = true;
            }
            else
            {
                int value = -1;
                if (_msgList.TryGetValue(cmd, out value))
                {
                    if (stamp >= value)
                    {
                        _msgList[cmd] = stamp;
                        can_read = true;
                    }
                    else
                    {
                        can_read = false;
                    }
                }
                else
                {
                    can_read = true;
                    _msgList.Add(cmd, stamp);
                }
            }
            //读取协议体
            if (body_size > 0)
            {
                // A rejected body is still read off the socket, so the next frame starts at the
                // right byte.
                byte[] receiveBuf = new byte[body_size];
                sk.Receive(receiveBuf);
                if (can_read)
                {
                    //先解密 再解压
                    Encrypt(cmd, stamp, receiveBuf.Length, receiveBuf);
                    if (Compressed)
                    {
                        receiveBuf = unCompressData(receiveBuf);
                    }
                    tcp.EnqueueEvent(cmd, stamp, receiveBuf);
                }
            }
            else if (can_read)
            {
                tcp.EnqueueEvent(cmd, stamp, null);
            }
            packSize = -1;
            // Remaining bytes are processed at once by recursing; a partial header left behind
            // waits for the next call.
            if (sk.Available > 0) TryGetSocketData(sk);
        }

        int ReadUInt32(byte[] bs, int offset)
        {
            byte[] tmp = new byte[4];
            Buffer.BlockCopy(bs, offset, tmp, 0, 4);
            // Reversing the four bytes before BitConverter means that on a little-endian host the
            // field is read as big-endian.
            Array.Reverse(tmp);
            return BitConverter.ToInt32(tmp, 0);
        }

        #endregion
        /// <summary>
        /// 解压送来的压缩数据
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public byte[] unCompressData(byte[] bytes)
        {
            // Inflates a zlib stream in chunks of up to 2048 bytes until Read returns 0; errors
            // propagate to the caller.
            using (MemoryStream mStream = new MemoryStream())
            {
                using (InflaterInputStream iStream = new InflaterInputStream(new MemoryStream(bytes)))
                {
                    int len = 2048;
                    byte[] buffer = new byte[2048];
                    while (true)
                    {
                        len = iStream.Read(buffer, 0, len);
                        if (len <= 0) break;
                        mStream.Write(buffer, 0, len);
                    }
                    return mStream.ToArray();
                }
            }
        }
        //带size
        public byte[] unCompressData(byte[] bytes, int size)
        {
            // Unlike the overload above, only the first size bytes are inflated, and any failure
            // is logged and turned into an empty array.
            try
            {
                using (MemoryStream mStream = new MemoryStream())
                {
                    using (InflaterInputStream iStream = new InflaterInputStream(new MemoryStream(bytes, 0, size)))
                    {
                        int len = 2048;
                        byte[] buffer = new byte[2048];
                        while (true)
                        {
                            len = iStream.Read(buffer, 0, len);
                            if (len <= 0) break;
                            mStream.Write(buffer, 0, len);
                        }
                        return mStream.ToArray();
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError("  msg DeCompress error:  " + e.Message);
                return new byte[0];
            }
        }

        /// <summary>
        /// 根据cmd 字段及长度来得到正确的双方约定密钥
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="stamp"></param>
        /// <param name="needKeylen">需要的密钥长度</param>
        /// <returns></returns>
        public static byte[] GetKey(int cmd, int stamp, int needKeylen)
        {
            byte[] keys = new byte[needKeylen];
            // C#'s % keeps the sign, so keyd and the key bytes can be negative before the byte
            // cast wraps them. Example: cmd 1, stamp 0 and length 1 give keyd 2; the loop then
            // sets cmd to 1 - 2 = -1 and keyd to -1, which is stored as byte 255.
            int keyd = ((needKeylen & cmd) + (stamp ^ cmd)) % 255;

            for (int i = 0; i < needKeylen; i++)
            {
                // * binds tighter than ^, so this is ((keyd*needKeylen) ^ stamp) % 255.
                cmd = cmd - (keyd * needKeylen ^ stamp) % 255;
                stamp = stamp - keyd;
                keyd = cmd % 255;
                keys[i] = (byte)(keyd);
            }
            return keys;
        }

        /// <summary>
        /// 将消息解密
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="stamp"></param>
        /// <param name="needKeylen"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static void Encrypt(int cmd, int stamp, int needKeylen, byte[] data)
        {
            // XOR with the same key restores the input, so this one routine both scrambles and
            // unscrambles. The caller passes the full body length, so every byte is covered.
            byte[] keys = GetKey(cmd, stamp, needKeylen);
            for (int i = 0; i < needKeylen; i++)
            {
                data[i] = (byte)(data[i] ^ keys[i]);
            }
        }
    }
}
