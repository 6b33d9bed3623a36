using System.Collections.Generic;
using System.IO;
using System.Text;
using Network.Messages;
using Xunit;

namespace Game.Tests.Network
{
    public class MessageTests
    {
        static byte[] Bytes(System.Action<BinaryWriter> write)
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
                write(w);
            return ms.ToArray();
        }

        [Fact]
        public void U2GSWritesItsFieldsInOrder()
        {
            var msg = new U2GS_ConfigRedEnvelope { m_redType = 1, m_targetType = 2, m_targetUID = 7, m_allNumber = 3, m_allMoney = 300, m_luckContent = "恭喜" };
            var ms = new MemoryStream();
            int n = msg.Serialize(new BinaryWriter(ms));

            byte[] text = Encoding.UTF8.GetBytes("恭喜");
            var expected = Bytes(w => { w.Write((byte)1); w.Write((byte)2); w.Write(7UL); w.Write(3u); w.Write(300u); w.Write((ushort)text.Length); w.Write(text); });
            Assert.Equal(expected, ms.ToArray());
            Assert.Equal(expected.Length, n);
            Assert.Equal(MessageType.MSG_U2GS_ConfigRedEnvelope, msg.GetId());
        }

        [Fact]
        public void GS2UCreateReadsRecordsStringsAndLists()
        {
            var self = new ExpeditionGuildBattleInfo { m_guildID = 9, m_guildName = "Own", m_guildScore = 50 };
            var top = new List<ExpeditionGuildBattleInfo> { self, new ExpeditionGuildBattleInfo { m_guildID = 4, m_guildName = "Other", m_guildScore = 80 } };
            var bytes = Bytes(w =>
            {
                w.Write(12u);
                w.Write(77UL);
                self.Serialize(w);
                w.Write((short)0);
                MessageSerializer.WriteList_ExpeditionGuildBattleInfo(w, top);
                w.Write(0xABCD);
            });
            var reader = new BinaryReader(new MemoryStream(bytes));
            var msg = (GS2U_ExpeditionMapBattleInfoList)GS2U_ExpeditionMapBattleInfoList.Create(reader);

            Assert.Equal(12u, msg.m_mapid);
            Assert.Equal(77UL, msg.m_selfScore);
            Assert.Equal("Own", msg.m_selfGuildBattleInfo.m_guildName);
            Assert.Null(msg.m_pointInfoList);
            Assert.Equal(new[] { "Own", "Other" }, msg.m_topGuildInfoList.ConvertAll(g => g.m_guildName));
            Assert.Equal(80UL, msg.m_topGuildInfoList[1].m_guildScore);
            Assert.Equal(0xABCD, reader.ReadInt32());
        }

        [Fact]
        public void AnEmptyOrNullListReadsBackAsNull()
        {
            foreach (var list in new[] { null, new List<ulong>() })
            {
                var bytes = Bytes(w => MessageSerializer.WriteList_UInt64(w, list));
                Assert.Equal(new byte[] { 0, 0 }, bytes);
                Assert.Null(MessageSerializer.ReadList_UInt64(new BinaryReader(new MemoryStream(bytes))));
            }
            var negative = Bytes(w => w.Write((short)-1));
            Assert.Null(MessageSerializer.ReadList_UInt16(new BinaryReader(new MemoryStream(negative))));
        }
    }
}
