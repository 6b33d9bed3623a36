/*
 * Checks the binary wire format of messages against byte arrays built by hand with BinaryWriter.
 * One test covers a client-to-server message, whose fields are written in declared order with
 * little-endian integers and a length-prefixed UTF-8 string. The other covers the list helpers,
 * which write a null or empty list as a zero count and read a zero or negative count back as null.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Network.Messages;
using Xunit;

namespace Game.Tests.Network
{
    public class MessageTests
    {
        /// <summary>
        /// Runs the callback on a fresh writer and returns what it wrote. ToArray is called after
        /// the using block has flushed and closed the writer, which a closed MemoryStream still
        /// allows.
        /// </summary>
        static byte[] Bytes(System.Action<BinaryWriter> write)
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                write(w);
            }

            return ms.ToArray();
        }

        [Fact]
        public void U2GSWritesItsFieldsInOrder()
        {
            var msg = new U2GS_ConfigRedEnvelope { m_redType = 1, m_targetType = 2, m_targetUID = 7, m_allNumber = 3, m_allMoney = 300, m_luckContent = "恭喜" };
            var ms = new MemoryStream();
            // Serialize returns the number of bytes it wrote, which must match the length of the
            // hand-built array.
            int n = msg.Serialize(new BinaryWriter(ms));

            byte[] text = Encoding.UTF8.GetBytes("恭喜");
            // Expected layout is byte, byte, 8-byte ulong, two 4-byte uints, then a ushort of the
            // text's UTF-8 byte count (not its character count) followed by those bytes.
            var expected = Bytes(w => { w.Write((byte)1); w.Write((byte)2); w.Write(7UL); w.Write(3u); w.Write(300u); w.Write((ushort)text.Length); w.Write(text); });
            Assert.Equal(expected, ms.ToArray());
            Assert.Equal(expected.Length, n);
            Assert.Equal(MessageType.MSG_U2GS_ConfigRedEnvelope, msg.GetId());
        }

        [Fact]
        public void AnEmptyOrNullListReadsBackAsNull()
        {
            foreach (var list in new[] { null, new List<ulong>() })
            {
                var bytes = Bytes(w => MessageSerializer.WriteList_UInt64(w, list));
                // Null and empty both come out as a lone two-byte zero count.
                Assert.Equal(new byte[] { 0, 0 }, bytes);
                Assert.Null(MessageSerializer.ReadList_UInt64(new BinaryReader(new MemoryStream(bytes))));
            }
            // A count of -1 also reads back as null rather than as a list.
            var negative = Bytes(w => w.Write((short)-1));
            Assert.Null(MessageSerializer.ReadList_UInt16(new BinaryReader(new MemoryStream(negative))));
        }
    }
}
