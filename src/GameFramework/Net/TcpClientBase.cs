/*
 * Base for TCP client types. It keeps the connection id, the Lua data and status callbacks and the
 * measured delay, and gives each connection operation a virtual default that does nothing, reports
 * not connected or returns 1. Subclasses override these defaults; TcpBuffer calls isConnected and
 * EnqueueEvent on an instance of this type. Packet listeners go through the inherited event
 * dispatcher, keyed by command.
 */
using System.Net.Sockets;
using Common.Events;
using Common.Json;
using Common;

namespace GameFramework.Net {
    public class TcpClientBase : EventDispatcher {
        const int CONNECT_TIMEOUT = 5000;
        const int HEARTBEAT_DELAY = 15000;
        /// <summary>
        /// Matches the 13-byte header that TcpBuffer parses.
        /// </summary>
        public const int HEAD_SIZE = 13;
        public delegate void luaDataInCallBack(int tcpId, int cmd, byte[] context);
        public delegate void luaNetStatusCallBack(int tcpId, string statu, string err);
        protected luaDataInCallBack dataInCallBack;
        protected luaNetStatusCallBack netStatuCallBack;

        public int tcpId;
        public string disConnectMsg = "";
        public TcpClientBase(int id) {
            tcpId = id;
        }
        ~TcpClientBase() {
        }

        protected int _netDelay = 0;
        public int netDelay { get { return _netDelay; } }
        /// <summary>
        /// Both callbacks are replaced together; passing null clears them.
        /// </summary>
        public void SetMsgCallBack(luaDataInCallBack dataCallback, luaNetStatusCallBack statusCallback) {
            dataInCallBack = dataCallback;
            netStatuCallBack = statusCallback;
        }

        virtual public bool isConnected {
            get {
                return false;
            }
        }

        virtual public void Close() {
        }

        /// <summary>
        /// Init goes through Clear, which calls Close, so an override of either runs here.
        /// </summary>
        virtual public void Init() {
            Clear();
        }

        virtual public void Clear()
        {
            Close();
        }

        virtual public void Connect(string ip, int port) {
            
        }

        virtual public void EnqueueEvent(int cmd, int stamp, byte[] body) {
        }

        virtual public void EnqueueEvent(Event evt) {
        }

        virtual public int SendString(int cmd, string json) {
            return 1;
        }

        virtual public int SendJson(int cmd, JsonData data) {
            return 1;
        }

        virtual public int SendBytes(int cmd, byte[] bytes) {
            return 1;
        }

        virtual public int Send(int cmd, byte[] bytes) {
            return 1;
        }

        virtual public void AddDataPacketListener(int cmd, EventDispatcher.OnEventHandler handler) {
            // The key is the command as four uppercase hex digits, e.g. 26 becomes "001A"; removal
            // builds the same key, so it matches only the same command.
            AddEventListener(cmd.ToString("X4"), handler);
        }

        virtual public void RemoveDataPacketListener(int cmd, EventDispatcher.OnEventHandler handler) {
            RemoveEventListener(cmd.ToString("X4"), handler);
        }
    }
}
