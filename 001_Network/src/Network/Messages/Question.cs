using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// One question of the question-and-answer activity; the client only counts them.
    /// </summary>
    public class Question : SerializeAble
    {

        public override int Serialize(BinaryWriter writer)
        {
            var beginPos = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - beginPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            var beginPos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - beginPos);
        }
    }
}
