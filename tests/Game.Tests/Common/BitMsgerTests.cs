/*
 * Writes one value of each type through Writer<T> into a MemoryStream, reads it back through
 * Reader<T>, and checks that the value is equal and that reading used every byte written.
 */
using System.IO;
using Common.BitMsger;
using UnityEngine;
using Xunit;

namespace Game.Tests.Common
{
    public class BitMsgerTests
    {
        static void RoundTrip<T>(T value)
        {
            var ms = new MemoryStream();
            Writer<T>.invoke(new FastestBinaryWriter(ms), value);
            ms.Position = 0;
            Assert.Equal(value, Reader<T>.invoke(new FastestBinaryReader(ms)));
            // Catches a reader that takes fewer bytes than the writer wrote.
            Assert.Equal(ms.Length, ms.Position);
        }

        [Fact]
        public void EachRegisteredTypeReadsBackWhatWasWritten()
        {
            // Negative values, unsigned values above the signed range, ulong.MaxValue, and a
            // non-ASCII char and string are included.
            RoundTrip(true);
            RoundTrip('字');
            RoundTrip((byte)200);
            RoundTrip((sbyte)-5);
            RoundTrip((short)-300);
            RoundTrip((ushort)60000);
            RoundTrip(-70000);
            RoundTrip(4000000000u);
            RoundTrip(-5000000000L);
            RoundTrip(ulong.MaxValue);
            RoundTrip(1.5f);
            RoundTrip(2.25);
            RoundTrip("名字 name");
            RoundTrip(new Vector2(1, 2));
            RoundTrip(new Vector3(1, 2, 3));
            RoundTrip(new Vector4(1, 2, 3, 4));
            RoundTrip(new Quaternion(0, 0, 0, 1));
        }
    }
}
