namespace Common.Events
{
    /// <summary>
    /// A change of a connection's state; its type is one of the constants below.
    /// </summary>
    public class NetStatusEvent : Event
    {
        public const string EVENT_CONNECTION_SUCCEED = "connectionSucceed";
        public const string EVENT_CONNECTION_FAIL = "connectionFail";
        public const string EVENT_DISCONNECT = "disconnect";

        public NetStatusEvent Init(string type)
        {
            this.type = type;
            return this;
        }
    }
}
