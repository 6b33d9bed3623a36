using System.IO;

namespace Common.BitMsger
{
    /// <summary>
    /// The reader that BitMsger's delegates take. It is a BinaryReader, so the message primitives
    /// serve it as they serve the messages.
    /// </summary>
    public class FastestBinaryReader : BinaryReader
    {
        public FastestBinaryReader(Stream input) : base(input)
        {
        }
    }
}
