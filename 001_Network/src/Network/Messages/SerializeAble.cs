using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// A record that writes and reads its own fields. Both return the number of bytes written or
    /// read; the defaults carry no fields.
    /// </summary>
    public abstract class SerializeAble
    {
        public virtual int Serialize(BinaryWriter writer)
        {
            return 0;
        }

        public virtual int Deserialize(BinaryReader reader)
        {
            return 0;
        }
    }
}
