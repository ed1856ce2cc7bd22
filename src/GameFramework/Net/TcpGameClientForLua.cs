/*
 * Keeps a static table of numbered TCP clients so Lua can create, connect, message and tear down
 * each connection by id. Each client is created with two private handlers that forward to one
 * shared Lua function. That function is called as (tcpId, 0, cmd, data) for incoming data and as
 * (tcpId, status, 0, error) for status changes, so Lua tells the two apart by which argument is
 * zero. Calls that name an unknown id do nothing and return false, -1 or an empty string.
 */
namespace GameFramework.Net
{
    using System.Collections.Generic;
    using LuaInterface;
    using UnityEngine;

    public class TcpGameClientForLua
    {
        public static int MAIN_TCP_ID = 1;
        /// <summary>
        /// Maps tcp id to its client; an entry stays here after Close(int), so that id can Connect
        /// again without CreateTcp.
        /// </summary>
        private static Dictionary<int, TcpClientBase> tcpMap = new Dictionary<int, TcpClientBase>();
        /// <summary>
        /// One callback serves every connection; AddListener replaces it, and while it is null,
        /// incoming data and status changes are dropped.
        /// </summary>
        private static LuaFunction _msgCallback = null;

        public TcpGameClientForLua() {
        }

        /// <summary>
        /// 默认初始化话tcp为 1
        /// </summary>
        public static void Init() {
            CreateTcp(MAIN_TCP_ID);
        }

        /// <summary>
        /// Does nothing for an id already in the map, so a second CreateTcp keeps the existing
        /// client and its state.
        /// </summary>
        public static void CreateTcp(int tcpId) {
            if (HasTcp(tcpId)){ return; }
            TcpClientBase client = new TcpGameClientX(tcpId);
            client.SetMsgCallBack(_DataIn, _NetStatuHandler);
            tcpMap[tcpId] = client;
        }



        /// <summary>
        /// Clears the client before removing it, so its socket and queues are released and the id
        /// can be created afresh.
        /// </summary>
        public static void DisposeTcp(int tcpId){
            TcpClientBase client = null;
            if (tcpMap.TryGetValue(tcpId, out client)){
                client.Clear();
                tcpMap.Remove(tcpId);
            }
        }

        private static TcpClientBase GetTcp(int tcpId){
            TcpClientBase client = null;
            if (tcpMap.TryGetValue(tcpId, out client)){
                return client;
            }
            return null;
        }

        public static bool IsConnected(int tcpId){
            TcpClientBase client = GetTcp(tcpId);
            if (client != null) {
                return client.isConnected;
            }
            return false;
        }

        public static bool HasTcp(int tcpId){
            if (GetTcp(tcpId) != null)
            {
                return true;
            }
            return false;
        }

        public static void Close(int tcpId) {
            TcpClientBase client = GetTcp(tcpId);
            if (client != null)
            {
                client.Close();
            }
        }

        /// <summary>
        /// Unlike Close(int), this also empties the map, so every id must be recreated with
        /// CreateTcp before reuse.
        /// </summary>
        public static void Close() {
            foreach (KeyValuePair<int, TcpClientBase> client in tcpMap) {
                client.Value.Close();
            }
            tcpMap.Clear();
        }

        public static void Clear(int tcpId) {
            TcpClientBase client = GetTcp(tcpId);
            if (client != null)
            {
                client.Clear();
            }
            
        }

        public static void Clear() {
            foreach (KeyValuePair<int, TcpClientBase> client in tcpMap) {
                client.Value.Clear();
            }
            tcpMap.Clear();
        }

        /// <summary>
        /// Connecting an id that was never created does nothing and raises no error.
        /// </summary>
        public static void Connect(int tcpId, string ip, int port) {

            TcpClientBase client = GetTcp(tcpId);
            if (client != null) {
                client.Connect(ip, port);
            }
        }



        public static void AddListener(LuaFunction msgCallback) {
            _msgCallback = msgCallback;
        }

        public static void RemoveListener() {
            _msgCallback = null;
        }

        private static void _DataIn(int tcpId, int cmd, byte[] data)  {
            if (_msgCallback != null) {
                _msgCallback.Call(tcpId, 0, cmd, data);
            }
        }

        private static void _NetStatuHandler(int tcpId, string statu, string err)  {
            if (_msgCallback != null) {
                _msgCallback.Call(tcpId, statu, 0, err);
            }
        }

        public static void SendMessage(int tcpId, int cmd, byte[] data) {
            TcpClientBase client = GetTcp(tcpId);
            if (client != null) {
                client.SendBytes(cmd, data);
            }
        }

        /// <summary>
        /// 延迟
        /// </summary>
        public static int GetNetDelay(int tcpId) {
            TcpClientBase client = GetTcp(tcpId);
            if (client != null) {
                return client.netDelay;
            }
            // -1 marks an unknown id.
            return -1;
        }


        public static string GetDisConnectMsg(int tcpId)
        {
            TcpClientBase client = GetTcp(tcpId);
            if (client != null)
            {
                return client.disConnectMsg;
            }
            return "";
        }

    }
}
