// Stand-in for MsgPack.Serialization (MsgPack for CLI), handing on to the MessagePack package.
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
        public byte[] PackSingleObject(T obj)
        {
            return MessagePack.MessagePackSerializer.Serialize(obj);
        }

        public T UnpackSingleObject(byte[] bytes)
        {
            return MessagePack.MessagePackSerializer.Deserialize<T>(bytes);
        }
    }
}
