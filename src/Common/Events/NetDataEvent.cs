namespace Common.Events
{
    /// <summary>
    /// One packet from the server. Its type is the command as four uppercase hex digits, the key
    /// TcpClientBase.AddDataPacketListener files listeners under. Pooled: Clear runs on return.
    /// </summary>
    public class NetDataEvent : Event, IClear
    {
        public int cmd;
        public int stamp;
        public byte[] body_str;

        public NetDataEvent Init(int cmd, int stamp, byte[] body)
        {
            this.type = cmd.ToString("X4");
            this.cmd = cmd;
            this.stamp = stamp;
            this.body_str = body;
            return this;
        }

        public void Clear()
        {
            type = null;
            cmd = 0;
            stamp = 0;
            body_str = null;
        }
    }
}
