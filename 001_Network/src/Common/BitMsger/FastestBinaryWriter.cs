using System.IO;

namespace Common.BitMsger
{
    /// <summary>
    /// The writer that BitMsger's delegates take. It is a BinaryWriter, so the message primitives
    /// serve it as they serve the messages.
    /// </summary>
    public class FastestBinaryWriter : BinaryWriter
    {
        public FastestBinaryWriter(Stream output) : base(output)
        {
        }
    }
}
