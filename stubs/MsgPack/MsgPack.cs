// Stand-in for MsgPack.Cli (not served by NuGet): the map type and the serializer entry points
// that TcpGameClientX calls, handing on to the MessagePack package.
using System.Collections.Generic;
using System.IO;

namespace MsgPack
{
    /// <summary>A msgpack map; packed as a map of its entries (empty: the single byte 0x80).</summary>
    public class MessagePackObjectDictionary : Dictionary<object, object>
    {
    }
}

namespace MsgPack.Serialization
{
    public static class MessagePackSerializer
    {
        public static MessagePackSerializer<T> Get<T>()
        {
            return new MessagePackSerializer<T>();
        }
    }

    public class MessagePackSerializer<T>
    {
        public void Pack(Stream stream, T objectTree)
        {
            global::MessagePack.MessagePackSerializer.Serialize(stream, objectTree);
        }
    }
}
