/*
 * Runs one TCP game connection: an asynchronous connect, a background thread that reads and writes
 * the socket, and a main-loop tick that turns results into events. Connect registers
 * OnTimerHandler on the game loop; ConnectedCallback only records the outcome in _connectStatus,
 * and the tick then calls ConnectSucceed or ConnectFail on the main thread. Once connected,
 * AsynReceive polls incoming data, drains the send queue filled by Send and emits a heartbeat
 * frame, while received packets and status changes are queued and dispatched by HandleEvent on the
 * tick. A Stopwatch started at send time and stopped on receipt gives both the delay figure and a
 * 15-second silence timeout. Outgoing frames carry a 13-byte big-endian header before the body.
 */
namespace GameFramework.Net
{
    using Common.Events;
    using Common.Json;
    using Core;
    using MsgPack;
    using MsgPack.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;

    public class TcpGameClientX : TcpClientBase
    {
        private const int CONNECT_TIMEOUT = 5000;
        /// <summary>
        /// Milliseconds the stopwatch may run after a send with no packet received before the link
        /// is dropped with "timeOut".
        /// </summary>
        private const int HEARTBEAT_DELAY = 15000;
        /// <summary>
        /// Header bytes: 4 length, 4 cmd, 4 stamp, 1 flag.
        /// </summary>
        public const int HEAD_SIZE = 13;
        private Socket _socket;
        private TcpClient _tc;
        private NetworkStream _ns;  //使用TcpClient时，需要使用流传输数据
        private string _ip;
        private int _port;
        private string _newIp;
        private Thread _receiveThread;
        private volatile bool _isConnectSuccess;
        private static TcpGameClientX _ins;
        private Queue<Event> _eventQueues = new Queue<Event>();
        private ManualResetEvent _timeoutObject = new ManualResetEvent(false);
        /// <summary>
        /// Static, so all instances share one heartbeat frame; each constructor replaces it with an
        /// identical one.
        /// </summary>
        private static SendPackData headPack;
        private TcpBuffer _dataInBuffer;
        private int _reconnectedNum;
        private bool _reconnecting;
        private string errMsg;
        private bool useTcpClinet = false;//用于移动端IPV6
        public bool dotCutNet = false; //是否断开网络
        /// <summary>
        /// 0 idle, 1 waiting for the connect callback, 2 callback finished and result not yet
        /// handled by the tick.
        /// </summary>
        private int _connectStatus;
        private float _connectTime;
        private object _lockSocket = new object();
        public bool useThread = true;
        private NetStatusEvent _nse = new NetStatusEvent();
        /// <summary>
        /// Started when a send begins and stopped when a packet arrives; its reading becomes
        /// _netDelay and drives the heartbeat timeout.
        /// </summary>
        private Stopwatch sw = new Stopwatch();
        private bool runing = true;
        /// <summary>
        /// Reset to 1 by Clear and incremented before use, so the first packet after a connect
        /// carries stamp 2.
        /// </summary>
        private int _stamp = 1;
        private bool isNetBreaking;

        public TcpGameClientX( int id) : base(id) {
            this.tcpId = id;
            headPack = new SendPackData();
            headPack.cmd = 0x10a;
            headPack.stamp = 0;
            headPack.data = null;
            this._dataInBuffer = new TcpBuffer(this);
        }

        ~TcpGameClientX() {
            Clear();
            if (sw != null)
            {
                if (sw.IsRunning)
                {
                    sw.Stop();
                }
            }
            runing = false;
        }

        /// <summary>
        /// Handles at most 100 events per call, so a burst cannot stall one frame; the rest wait
        /// for the next tick. Data events go to dataInCallBack and are then returned to the pool,
        /// so callbacks must not keep the event object, only its fields.
        /// </summary>
        private void HandleEvent()  {
            int count = 0;
            while (true) {
                if (++count > 100){ break; }
                Event evt = GetMsgEvent();
                if (evt == null) { break; }
                DispatchEvent(evt);
                if (evt is NetDataEvent) {
                    NetDataEvent nde = (NetDataEvent)evt;
                    dataInCallBack(tcpId, nde.cmd, nde.body_str);
                    lock (this._eventQueues){
                        ObjectPool.ReturnInstance<NetDataEvent>(nde, null);
                    }
                } else {
                    if (netStatuCallBack != null) {
                        netStatuCallBack(tcpId, evt.type, disConnectMsg);
                    }
                }
            }
        }

        private Event GetMsgEvent()  {
            lock (this._eventQueues) {
                if (this._eventQueues.Count > 0) {
                    return this._eventQueues.Dequeue();
                }
            }
            return null;
        }

        public override bool isConnected {
            get {
                return this._isConnectSuccess;
            }
        }

        /// <summary>
        /// _isConnectSuccess is cleared first because AsynReceive loops on it; only then can Join
        /// return instead of blocking forever.
        /// </summary>
        public override void Close() {
            Logger.LogWarning("TcpGameClientX:Close() socket={0},connect={1}", this._socket,this._isConnectSuccess);
            this._isConnectSuccess = false;
            GameLoop.Instance.RemoveUpdate(OnTimerHandler);
            if (this._receiveThread != null)
            {
                this._receiveThread.Join();
                this._receiveThread = null;
            }
            if (this._socket != null) {
                this._socket.Close();
                this._socket = null;
            }
            if (this._tc != null) {
                this._tc.Close();
                this._tc = null;
                this._ns = null;
            }
            this._timeoutObject.Set();
        }

        public override void Init() {
            this.Clear();
        }

        /// <summary>
        /// Leaves _connectStatus untouched; Connecting and the tick reset it.
        /// </summary>
        public override void Clear() {
            this.isNetBreaking = false;
            this.Close();
            lock (this._eventQueues) {
                this._eventQueues.Clear();
            }
            this._dataInBuffer.Clear();
            lock (this.sendPacketList) {
                this.sendPacketList.Clear();
            }
            this._stamp = 1;
            this.sw.Reset();
        }
        /// <summary>
        /// Connecting may fail synchronously and call Close, which drops the tick; adding the
        /// update afterwards keeps the queued failure event from being stranded.
        /// </summary>
        public override void Connect(string ip, int port)  {
            this.Init();
            this._ip = ip;
            this._port = port;
            this.Connecting();
            GameLoop.Instance.AddUpdate(OnTimerHandler);
        }
        /// <summary>
        /// Ignored while a connect is already pending (status 1).
        /// </summary>
        public void Connecting()
        {
            if (_connectStatus == 1)
            {
                return;
            }
            _connectStatus = 1;
            _connectTime = 0;
            if (!_StartContent())
            {
                ConnectFail();
            }
        }

        /// <summary>
        /// Clears again so a retry starts with no old socket, queued events, pending sends or
        /// stamp.
        /// </summary>
        private bool _StartContent()
        {
           this.Clear();
            this._newIp = "";
            //根据服务器地址判定是IPV4还是IPV6，底层会自动将IPV4地址转换为IPV6地址
            AddressFamily newAddressFamily = AddressFamily.InterNetwork;
            IPv6SupportMidleware.GetIPType(this._ip, this._port.ToString(), out _newIp, out newAddressFamily);
            Logger.LogWarning("TcpGameClientX:_StartContent() 1 _ip:{0} _port:{1}, _newIp:{2}", this._ip, this._port, this._newIp);
            if (string.IsNullOrEmpty(_newIp))  //如果解析IP失败，则还是使用原IP
            {
                _newIp = _ip;
            }
            Logger.LogWarning("TcpGameClientX:_StartContent() 2 _newIp:{0} _port:{1}, useTcpClinet:{2}", this._newIp, this._port, this.useTcpClinet);
            if (!this.useTcpClinet)
            {
                this._socket = new Socket(newAddressFamily, SocketType.Stream, ProtocolType.Tcp);
                this._socket.ReceiveBufferSize = TcpBuffer.MAX_RECEIVE;
            }
            else
            {
                this._tc = new TcpClient(newAddressFamily);
                _tc.ReceiveBufferSize = TcpBuffer.MAX_RECEIVE;
            }
            this._timeoutObject.Reset();
            try
            {
                if (!this.useTcpClinet)
                {
                    // The socket is passed as state so ConnectedCallback can recognise a callback
                    // from a socket that has since been replaced.
                    this._socket.BeginConnect(this._newIp, this._port, new AsyncCallback(this.ConnectedCallback), this._socket);
                }
                else
                {
                    this._tc.BeginConnect(this._newIp, this._port, new AsyncCallback(this.ConnectedCallback), this._tc.Client);
                }
            }
            catch (Exception exception)
            {
                this.errMsg = exception.Message;
                _isConnectSuccess = false;
                return false;
            }
            // Starts the stopwatch on the attempt as well, so the heartbeat timeout also covers a
            // connection that never delivers data.
            if (!sw.IsRunning)
            {
                sw.Reset();
                sw.Start();
            }
            return true;
        }

        /// <summary>
        /// delay is scaled by 1000 to milliseconds; for example nine ticks of 0.6 reach 5400,
        /// exceeding CONNECT_TIMEOUT, so the attempt fails with "timeOut".
        /// </summary>
        private void OnTimerHandler(float delay)
        {
            if (_connectStatus == 2)
            {
                if (_isConnectSuccess)
                {
                    ConnectSucceed();
                }
                else
                {
                    ConnectFail();
                }
            }
            else if (_connectStatus == 1)
            {
                _connectTime += delay * 1000;
                if (_connectTime > CONNECT_TIMEOUT)
                {
                    errMsg = "timeOut";
                    ConnectFail();
                }
            }
            // Disconnect only sets flags, since it can run on the receive thread; the disconnect
            // event and Close happen here on the main thread.
            if (!_isConnectSuccess && isNetBreaking)
            {
                this.isNetBreaking = false;
                this.EnqueueEvent((Event)_GetStatusEvent(NetStatusEvent.EVENT_DISCONNECT));
                this.Close();
                // Close stopped the ticks, so events still queued, including this disconnect, are handled now.
                this.HandleEvent();
                return;
            }
            else
            {
                this.HandleEvent();
            }
            if (!dotCutNet)  //主动暂停网络连接不用进行心跳包检测
            {
                // Elapsed time counts only while the stopwatch runs, so this fires when 15 seconds
                // pass after a send with no packet arriving.
                if ((sw != null) && sw.IsRunning && sw.ElapsedMilliseconds > HEARTBEAT_DELAY) //心跳
                {
                    sw.Reset();
                    this.Disconnect("timeOut");
                }
            }
        }

        /// <summary>
        /// Acts only on a live connection, so repeated failures from several sends or receives
        /// report just the first message.
        /// </summary>
        private void Disconnect(string errMsg)  {
            if (this._isConnectSuccess) {
                this.disConnectMsg = errMsg;
                this.isNetBreaking = true;
                this._connectStatus = 0;
                this._isConnectSuccess = false;
            }
        }

        private void ConnectFail()
        {
            disConnectMsg = errMsg;
            this._connectStatus = 0;
            this._isConnectSuccess = false;
            this.Close();
            this.EnqueueEvent((Event)_GetStatusEvent(NetStatusEvent.EVENT_CONNECTION_FAIL));
        }

        /// <summary>
        /// The receive thread is only created here and starts when not alive; with useThread false
        /// nothing reads the socket.
        /// </summary>
        private void ConnectSucceed()  {
            this._connectStatus = 0;
            this.isNetBreaking = false;
            this.disConnectMsg = "";
            if (useThread)  {
                if (this._receiveThread == null)  {
                    this._receiveThread = new Thread(new ThreadStart(this.AsynReceive));
                    this._receiveThread.IsBackground = true;
                }
                if (!this._receiveThread.IsAlive)  {
                    this._receiveThread.Start();
                }
            }
          
            this.EnqueueEvent((Event)_GetStatusEvent(NetStatusEvent.EVENT_CONNECTION_SUCCEED));
        }

        /// <summary>
        /// Runs on a thread-pool thread; it only records the outcome and sets status 2 in finally,
        /// leaving all follow-up to the main-thread tick.
        /// </summary>
        private void ConnectedCallback(IAsyncResult result) {
            if (result.AsyncState != (this.useTcpClinet ? this._tc?.Client : this._socket)) { return; } // an attempt already given up (timed out or closed)
            try {   //fix bug#4148 崩溃问题
                if (!this.useTcpClinet) {
                    this._socket.EndConnect(result);
                    this._isConnectSuccess = this._socket.Connected;
                } else {
                    // The TcpClient branch reads Connected without calling EndConnect.
                    this._isConnectSuccess = this._tc.Connected;
                    if (this._isConnectSuccess){
                        this._ns = this._tc.GetStream();
                    }
                }
            } catch (System.Exception ex) {
                this.errMsg = ex.Message;
                this._isConnectSuccess = false;
            }
            finally {
                this._connectStatus = 2;
            }
        }

        #region

        /// <summary>
        /// Socket and disposal errors mark the link broken for the next tick; any other exception
        /// is only logged, and the loop keeps going.
        /// </summary>
        private void Receive() {
            if (!_isConnectSuccess){ return; }
            try {
                _dataInBuffer.TryGetSocketData(!this.useTcpClinet ? this._socket : this._tc.Client);
            }catch (SocketException se){
                this.Disconnect(se.Message);
            }catch (ObjectDisposedException ode){
                this.Disconnect(ode.Message);
            }catch (Exception e){
                UnityEngine.Debug.LogError(e.Message);
            }
        }

        /// <summary>
        /// With a 24 ms sleep and tickNum 625, a heartbeat frame is sent about every 625 × 24 =
        /// 15000 ms, matching HEARTBEAT_DELAY.
        /// </summary>
        private void AsynReceive() {
            while (this._isConnectSuccess) {
                count++;
                this.Receive();
                SendPackData pk = null;
                while (this._isConnectSuccess && (pk = PopSendPacket()) != null) {
                    this.Sending(pk.ToByte(),false);
                }
                if ((count % tickNum) == 0) {
                    this.Sending(headPack.ToByte(), false);
                }
                Thread.Sleep(24);
            }
        }

        #endregion

        /// <summary>
        /// Reverses BitConverter output; on a little-endian host this yields big-endian bytes, e.g.
        /// 29 becomes 00 00 00 1D.
        /// </summary>
        private static byte[] intC2S(int val) {
            byte[] res = BitConverter.GetBytes(val);
            Array.Reverse(res);
            return res;
        }

        /// <summary>
        /// Stopping the stopwatch records the time since the last send began as _netDelay and halts
        /// the heartbeat timeout until the next send.
        /// </summary>
        public override void EnqueueEvent(int cmd, int stamp, byte[] body)  {
            if (sw.IsRunning)
            {
                sw.Stop();
                _netDelay = (int)sw.ElapsedMilliseconds;
            }
            if (useThread){
                lock (_eventQueues) {
                    _eventQueues.Enqueue(ObjectPool.GetInstance<NetDataEvent>(null).Init(cmd, stamp, body));
                }
            } else {
                _eventQueues.Enqueue(ObjectPool.GetInstance<NetDataEvent>(null).Init(cmd, stamp, body));
            }
            
        }

        public override void EnqueueEvent(Event evt)  {
            if (useThread)  {
                lock (this._eventQueues) {
                    this._eventQueues.Enqueue(evt);
                }
            } else {
                this._eventQueues.Enqueue(evt);
            }
        }

        public override int SendString(int cmd, string json)  {
            byte[] bytes = Encoding.UTF8.GetBytes(json);
            return Send(cmd, bytes);
        }

        public override int SendJson(int cmd, JsonData data)  {
            string json = data != null ? data.ToJson() : "{}";
            return SendString(cmd, json);
        }

        public override int SendBytes(int cmd, byte[] bytes) {
            return Send(cmd, bytes);
        }

        /// <summary>
        /// Returns the current stamp even when disconnected, in which case nothing is queued and
        /// the stamp is not advanced.
        /// </summary>
        public override int Send(int cmd, byte[] bytes)  {
            if (this._isConnectSuccess) {
                _stamp++;
                if (_stamp > int.MaxValue) {
                    _stamp = 1;
                }
                var sendPack = new SendPackData();
                sendPack.cmd = cmd;
                sendPack.stamp = _stamp;
                sendPack.data = bytes;
                this.SendPack(sendPack, true);
            }
            return _stamp;
        }

        /// <summary>
        /// Any send error, or sending while disconnected, goes through Disconnect so the tick
        /// reports it.
        /// </summary>
        private void Sending(byte[] sendBytes,bool mainTherad) {
            if (this._isConnectSuccess){
                try {
                    if (!sw.IsRunning)
                    {
                        sw.Reset();
                        sw.Start();
                    }
                    if (!this.useTcpClinet){
                        this._socket.Send(sendBytes);
                    }else{
                        this._ns.Write(sendBytes, 0, sendBytes.Length);
                        this._ns.Flush();
                    }
                }
                catch (Exception exce)
                {
                    this.Disconnect(exce.Message);
                }
            }
            else
            {
                this.Disconnect("send offlined");
            }
        }

        /// <summary>
        /// Listeners are keyed by cmd as four uppercase hex digits, e.g. 0x10a gives "010A".
        /// </summary>
        public override void AddDataPacketListener(int cmd, EventDispatcher.OnEventHandler handler) {
            this.AddEventListener(cmd.ToString("X4"), handler);
        }

        public override void RemoveDataPacketListener(int cmd, EventDispatcher.OnEventHandler handler) {
            this.RemoveEventListener(cmd.ToString("X4"), handler);
        }

        /// <summary>
        /// Status events are created anew here rather than taken from the pool, so HandleEvent does
        /// not return them to it.
        /// </summary>
        private static NetStatusEvent _GetStatusEvent(string type)  {
            NetStatusEvent evt = new NetStatusEvent();
            evt.Init(type);
            return evt;
        }

        private int count = 0;
        private int tickNum = 625;
        private Queue<SendPackData> sendPacketList = new Queue<SendPackData>();

        private SendPackData PopSendPacket()
        {
            lock (sendPacketList)
            {
                if ((sendPacketList != null) && (sendPacketList.Count > 0))
                {
                    return sendPacketList.Dequeue();
                }
            }
            return null;
        }

        /// <summary>
        /// Packets offered while disconnected are dropped; queued ones are sent by AsynReceive on
        /// the receive thread.
        /// </summary>
        private void SendPack(SendPackData pack, bool mainTherad)
        {
            if (_isConnectSuccess)
            {
                lock (sendPacketList)
                {
                    sendPacketList.Enqueue(pack);
                }
            }
        }

        /// <summary>
        /// One outgoing packet whose framed bytes are built once on first ToByte and reused after
        /// that.
        /// </summary>
        private class SendPackData
        {
            /// <summary>
            /// A null body is sent as a MessagePack-serialized empty map.
            /// </summary>
            static byte[] defaultPack = Serialize(new MessagePackObjectDictionary());
            static int defaultPackLen = defaultPack.Length;
            static byte[] defaultPackCopy = new byte[defaultPackLen];
            public int cmd;
            public int stamp;
            public byte[] data;
            private byte[] transData;

            public static byte[] Serialize<T>(T obj)
            {
                MessagePackSerializer<T> serializer = (MessagePackSerializer<T>)MessagePackSerializer.Get<T>();
                using (var ms = new MemoryStream())
                {
                    serializer.Pack(ms, obj);
                    ms.Position = 0;
                    return ms.ToArray();
                }
            }

            /// <summary>
            /// The cached frame keeps whatever cmd, stamp and data held on the first call, so the
            /// shared heartbeat frame is built only once.
            /// </summary>
            public byte[] ToByte()
            {
                if (transData == null)
                {
                    transData = TransBytes(cmd, data, stamp);
                }
                return transData;
            }

            private byte[] TransBytes(int cmd, byte[] bs, int res)
            {
                if (null == bs)
                {
                    // Encrypt gets a fresh copy, so the cached defaultPack bytes are never passed
                    // to it.
                    Array.Copy(defaultPack, 0, defaultPackCopy, 0, defaultPackLen);
                    bs = defaultPackCopy;
                }
                int bodyLength = bs.Length;
                TcpBuffer.Encrypt(cmd, res, bodyLength, bs);
                byte[] outdata = new byte[bodyLength + HEAD_SIZE];
                // The length field counts everything after itself: for a 20-byte body it holds 29
                // (9 + 20) and the frame is 33 bytes.
                Array.Copy(intC2S(bodyLength + 9), 0, outdata, 0, 4);//packlen
                Array.Copy(intC2S(cmd), 0, outdata, 4, 4);
                Array.Copy(intC2S(res), 0, outdata, 8, 4);
                outdata[12] = 0; //encrypt
                Array.Copy(bs, 0, outdata, HEAD_SIZE, bodyLength);
                return outdata;
            }
        }
    }
}
