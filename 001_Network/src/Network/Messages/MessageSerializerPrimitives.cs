/*
 * Gives each wire value type a pair of static reader and writer methods over BinaryReader and
 * BinaryWriter, which the message and record classes call field by field in a fixed order. Numbers
 * pass straight to the reader and writer, while strings, Unity vectors and quaternions are built
 * from those numbers. Lists and records go through three generic helpers: ReadList and WriteList
 * handle the count prefix, and ReadRecord creates a record and lets its own Deserialize read its
 * fields. Each typed list reader passes ReadRecord<T> as the element reader, so nested records are
 * read in the same pass and the stream advances past all of them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace Network.Messages
{
    /// <summary>
    /// The primitives every message and record writes and reads its fields with, and the list and
    /// record readers that the message files call. Numbers are little-endian as BinaryWriter writes
    /// them; a string is a UInt16 byte count followed by its UTF-8 bytes; a list is an Int16 count
    /// followed by the records, and a count of 0 or less reads back as null.
    /// </summary>
    public partial class MessageSerializer
    {
        /// <summary>
        /// BinaryReader.ReadBoolean consumes one byte and returns true for any nonzero value.
        /// </summary>
        public static bool Read_Boolean(BinaryReader s)
        {
            return s.ReadBoolean();
        }
        /// <summary>
        /// Writes one byte, 1 for true and 0 for false, so a written value reads back equal.
        /// </summary>
        public static void Write_Boolean(BinaryWriter s, bool value)
        {
            s.Write(value);
        }
        /// <summary>
        /// One byte, read and written as it is; ReadByte throws EndOfStreamException when no byte
        /// is left.
        /// </summary>
        public static byte Read_Byte(BinaryReader s)
        {
            return s.ReadByte();
        }
        public static void Write_Byte(BinaryWriter s, byte value)
        {
            s.Write(value);
        }
        /// <summary>
        /// One two's-complement byte: -1 is written as FF and reads back as -1.
        /// </summary>
        public static sbyte Read_SByte(BinaryReader s)
        {
            return s.ReadSByte();
        }
        public static void Write_SByte(BinaryWriter s, sbyte value)
        {
            s.Write(value);
        }
        /// <summary>
        /// Two bytes, low byte first: 300 is written as 2C 01.
        /// </summary>
        public static short Read_Int16(BinaryReader s)
        {
            return s.ReadInt16();
        }
        public static void Write_Int16(BinaryWriter s, short value)
        {
            s.Write(value);
        }
        /// <summary>
        /// Two bytes, low byte first; this is also the width of every string's length prefix.
        /// </summary>
        public static ushort Read_UInt16(BinaryReader s)
        {
            return s.ReadUInt16();
        }
        public static void Write_UInt16(BinaryWriter s, ushort value)
        {
            s.Write(value);
        }
        /// <summary>
        /// Four bytes, low byte first: 1 is 01 00 00 00 and -1 is FF FF FF FF.
        /// </summary>
        public static int Read_Int32(BinaryReader s)
        {
            return s.ReadInt32();
        }
        public static void Write_Int32(BinaryWriter s, int value)
        {
            s.Write(value);
        }
        /// <summary>
        /// Four bytes, low byte first; ids and counts in the message files use this.
        /// </summary>
        public static uint Read_UInt32(BinaryReader s)
        {
            return s.ReadUInt32();
        }
        public static void Write_UInt32(BinaryWriter s, uint value)
        {
            s.Write(value);
        }
        /// <summary>
        /// Eight bytes, low byte first.
        /// </summary>
        public static long Read_Int64(BinaryReader s)
        {
            return s.ReadInt64();
        }
        public static void Write_Int64(BinaryWriter s, long value)
        {
            s.Write(value);
        }
        /// <summary>
        /// Eight bytes, low byte first: 256 is 00 01 00 00 00 00 00 00.
        /// </summary>
        public static ulong Read_UInt64(BinaryReader s)
        {
            return s.ReadUInt64();
        }
        public static void Write_UInt64(BinaryWriter s, ulong value)
        {
            s.Write(value);
        }
        /// <summary>
        /// A 4-byte IEEE 754 float, low byte first; the vector and quaternion methods are built
        /// from it.
        /// </summary>
        public static float Read_Single(BinaryReader s)
        {
            return s.ReadSingle();
        }
        public static void Write_Single(BinaryWriter s, float value)
        {
            s.Write(value);
        }
        /// <summary>
        /// An 8-byte IEEE 754 double, low byte first.
        /// </summary>
        public static double Read_Double(BinaryReader s)
        {
            return s.ReadDouble();
        }
        public static void Write_Double(BinaryWriter s, double value)
        {
            s.Write(value);
        }
        /// <summary>
        /// The prefix counts bytes, not characters. A count of 0 gives "". If the stream ends
        /// before that many bytes, ReadBytes returns fewer and the string is decoded from only
        /// those, with no exception.
        /// </summary>
        public static string Read_String(BinaryReader s)
        {
            ushort length = s.ReadUInt16();
            return Encoding.UTF8.GetString(s.ReadBytes(length));
        }
        public static void Write_String(BinaryWriter s, string value)
        {
            // A null value is written as an empty string, prefix 00 00, so it reads back as ""
            // rather than null.
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
            // The prefix is the UTF-8 byte count: "ééé" has 3 characters but 6 bytes, so it is
            // written as 06 00 followed by the six bytes. The cast keeps only the low 16 bits, so
            // the string must encode to at most 65535 bytes for the prefix to match what follows.
            s.Write((ushort)bytes.Length);
            s.Write(bytes);
        }
        /// <summary>
        /// 8 bytes, x then y. C# evaluates constructor arguments left to right, so the first float
        /// read becomes x.
        /// </summary>
        public static Vector2 Read_Vector2(BinaryReader s)
        {
            return new Vector2(s.ReadSingle(), s.ReadSingle());
        }
        /// <summary>
        /// Writes x then y, the order Read_Vector2 reads them.
        /// </summary>
        public static void Write_Vector2(BinaryWriter s, Vector2 value)
        {
            s.Write(value.x);
            s.Write(value.y);
        }
        /// <summary>
        /// 12 bytes, read as x, y, z in left-to-right argument order.
        /// </summary>
        public static Vector3 Read_Vector3(BinaryReader s)
        {
            return new Vector3(s.ReadSingle(), s.ReadSingle(), s.ReadSingle());
        }
        /// <summary>
        /// Writes x, y, z, the order Read_Vector3 expects.
        /// </summary>
        public static void Write_Vector3(BinaryWriter s, Vector3 value)
        {
            s.Write(value.x);
            s.Write(value.y);
            s.Write(value.z);
        }
        /// <summary>
        /// 16 bytes, read as x, y, z, w.
        /// </summary>
        public static Vector4 Read_Vector4(BinaryReader s)
        {
            return new Vector4(s.ReadSingle(), s.ReadSingle(), s.ReadSingle(), s.ReadSingle());
        }
        public static void Write_Vector4(BinaryWriter s, Vector4 value)
        {
            s.Write(value.x);
            s.Write(value.y);
            s.Write(value.z);
            s.Write(value.w);
        }
        /// <summary>
        /// 16 bytes in x, y, z, w order, matching the Quaternion constructor's parameter order, so
        /// w comes last on the wire.
        /// </summary>
        public static Quaternion Read_Quaternion(BinaryReader s)
        {
            return new Quaternion(s.ReadSingle(), s.ReadSingle(), s.ReadSingle(), s.ReadSingle());
        }
        /// <summary>
        /// Writes x, y, z, w, the order Read_Quaternion reads.
        /// </summary>
        public static void Write_Quaternion(BinaryWriter s, Quaternion value)
        {
            s.Write(value.x);
            s.Write(value.y);
            s.Write(value.z);
            s.Write(value.w);
        }
        /// <summary>
        /// Passes the element reader to ReadList as a Func, so a count of 0 or less gives null
        /// rather than an empty list.
        /// </summary>
        public static List<string> ReadList_String(BinaryReader s)
        {
            return ReadList(s, Read_String);
        }
        public static List<byte> ReadList_Byte(BinaryReader s)
        {
            return ReadList(s, Read_Byte);
        }
        public static List<ushort> ReadList_UInt16(BinaryReader s)
        {
            return ReadList(s, Read_UInt16);
        }
        /// <summary>
        /// Writes the Int16 count and then each value; a null list is written as count 0.
        /// </summary>
        public static void WriteList_UInt16(BinaryWriter s, List<ushort> value)
        {
            WriteList(s, value, Write_UInt16);
        }
        public static List<ulong> ReadList_UInt64(BinaryReader s)
        {
            return ReadList(s, Read_UInt64);
        }
        public static void WriteList_UInt64(BinaryWriter s, List<ulong> value)
        {
            WriteList(s, value, Write_UInt64);
        }

        /// <summary>
        /// The Int16 count and the values; null for a count of 0 or less.
        /// </summary>
        static List<T> ReadList<T>(BinaryReader s, Func<BinaryReader, T> read)
        {
            // The count is signed, so a prefix above 7FFF, such as FF FF (-1), also yields null
            // and reads no elements.
            short length = s.ReadInt16();
            if (length <= 0)
            {
                return null;
            }

            // Capacity is set to the count, so adding the elements never regrows the list; a count
            // of 3 reads three elements in order.
            var listValue = new List<T>(length);
            for (int i = 0; i < length; ++i)
            {
                // Each element read advances the stream, so elements are read strictly in
                // sequence. If one read throws, the list built so far is lost with it.
                listValue.Add(read(s));
            }

            return listValue;
        }
        /// <summary>
        /// A null list is written as an empty one.
        /// </summary>
        static void WriteList<T>(BinaryWriter s, List<T> value, Action<BinaryWriter, T> write)
        {
            // An empty list and a null list both write 00 00, and both read back as null through
            // ReadList. The cast keeps the low 16 bits of Count, so a list must stay within 32767
            // elements for its prefix to match.
            Write_Int16(s, (short)(value == null ? 0 : value.Count));
            if (value != null)
            {
                // Elements are written in list order, so ReadList restores the same order.
                value.ForEach(v => write(s, v));
            }
        }
        /// <summary>
        /// A record of type T read from its own Deserialize.
        /// </summary>
        static T ReadRecord<T>(BinaryReader s) where T : SerializeAble, new()
        {
            // The new() constraint requires a parameterless constructor. The record starts with
            // its field defaults, and Deserialize overwrites the fields it reads.
            T ret = new T();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Single-record readers read one record in place with no count prefix and always return a
        /// new instance, never null.
        /// </summary>
        public static EngagementCell Read_EngagementCell(BinaryReader s)
        {
            return ReadRecord<EngagementCell>(s);
        }
        public static ExpeditionGuildBattleInfo Read_ExpeditionGuildBattleInfo(BinaryReader s)
        {
            return ReadRecord<ExpeditionGuildBattleInfo>(s);
        }
        public static LookInfoNpc Read_LookInfoNpc(BinaryReader s)
        {
            return ReadRecord<LookInfoNpc>(s);
        }
        public static MountInfo Read_MountInfo(BinaryReader s)
        {
            return ReadRecord<MountInfo>(s);
        }
        public static PetTaskInfo Read_PetTaskInfo(BinaryReader s)
        {
            return ReadRecord<PetTaskInfo>(s);
        }
        public static PvPCityInfo Read_PvPCityInfo(BinaryReader s)
        {
            return ReadRecord<PvPCityInfo>(s);
        }
        public static PvpBattleReportInfo Read_PvpBattleReportInfo(BinaryReader s)
        {
            return ReadRecord<PvpBattleReportInfo>(s);
        }
        /// <summary>
        /// The method group ReadRecord&lt;T&gt; converts to the Func that ReadList expects, so each
        /// element is a fresh instance filled by its own Deserialize.
        /// </summary>
        public static List<AngelInvestmentData> ReadList_AngelInvestmentData(BinaryReader s)
        {
            return ReadList(s, ReadRecord<AngelInvestmentData>);
        }
        public static List<ArenaBattle> ReadList_ArenaBattle(BinaryReader s)
        {
            return ReadList(s, ReadRecord<ArenaBattle>);
        }
        public static List<AttachBattle> ReadList_AttachBattle(BinaryReader s)
        {
            return ReadList(s, ReadRecord<AttachBattle>);
        }
        public static List<CatalogNode> ReadList_CatalogNode(BinaryReader s)
        {
            return ReadList(s, ReadRecord<CatalogNode>);
        }
        public static List<CrosArenaBattleHighRank> ReadList_CrosArenaBattleHighRank(BinaryReader s)
        {
            return ReadList(s, ReadRecord<CrosArenaBattleHighRank>);
        }
        public static List<CrosArenaBattleRank> ReadList_CrosArenaBattleRank(BinaryReader s)
        {
            return ReadList(s, ReadRecord<CrosArenaBattleRank>);
        }
        public static List<CrosAttachBattleRecord> ReadList_CrosAttachBattleRecord(BinaryReader s)
        {
            return ReadList(s, ReadRecord<CrosAttachBattleRecord>);
        }
        public static List<EngagementCell> ReadList_EngagementCell(BinaryReader s)
        {
            return ReadList(s, ReadRecord<EngagementCell>);
        }
        public static List<ExpeditionFinalInfo> ReadList_ExpeditionFinalInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<ExpeditionFinalInfo>);
        }
        public static List<ExpeditionGlobalMapInfo> ReadList_ExpeditionGlobalMapInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<ExpeditionGlobalMapInfo>);
        }
        public static List<ExpeditionGuildBattleInfo> ReadList_ExpeditionGuildBattleInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<ExpeditionGuildBattleInfo>);
        }
        public static List<ExpeditionMapInfo> ReadList_ExpeditionMapInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<ExpeditionMapInfo>);
        }
        public static List<ExpeditionPointInfo> ReadList_ExpeditionPointInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<ExpeditionPointInfo>);
        }
        public static List<FastrackInfoCell> ReadList_FastrackInfoCell(BinaryReader s)
        {
            return ReadList(s, ReadRecord<FastrackInfoCell>);
        }
        public static List<LookInfoItem> ReadList_LookInfoItem(BinaryReader s)
        {
            return ReadList(s, ReadRecord<LookInfoItem>);
        }
        public static List<PetTaskInfo> ReadList_PetTaskInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<PetTaskInfo>);
        }
        public static List<PvPCityInfo> ReadList_PvPCityInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<PvPCityInfo>);
        }
        public static List<PveItem> ReadList_PveItem(BinaryReader s)
        {
            return ReadList(s, ReadRecord<PveItem>);
        }
        public static List<PveSweep> ReadList_PveSweep(BinaryReader s)
        {
            return ReadList(s, ReadRecord<PveSweep>);
        }
        public static List<PvpBattleReportInfo> ReadList_PvpBattleReportInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<PvpBattleReportInfo>);
        }
        public static List<RuneSuitProp> ReadList_RuneSuitProp(BinaryReader s)
        {
            return ReadList(s, ReadRecord<RuneSuitProp>);
        }
        public static List<SevenDayMissionData> ReadList_SevenDayMissionData(BinaryReader s)
        {
            return ReadList(s, ReadRecord<SevenDayMissionData>);
        }
        public static List<guild_technologic_skill> ReadList_guild_technologic_skill(BinaryReader s)
        {
            return ReadList(s, ReadRecord<guild_technologic_skill>);
        }
        public static void WriteList_ExpeditionGuildBattleInfo(BinaryWriter s, List<ExpeditionGuildBattleInfo> value)
        {
            // Writes the count and then calls each record's Serialize in list order; a null list
            // is written as count 0.
            WriteList(s, value, (w, v) => v.Serialize(w));
        }
        public static void WriteList_PveItem(BinaryWriter s, List<PveItem> value)
        {
            WriteList(s, value, (w, v) => v.Serialize(w));
        }
        public static void WriteList_guild_technologic_skill(BinaryWriter s, List<guild_technologic_skill> value)
        {
            WriteList(s, value, (w, v) => v.Serialize(w));
        }
        /// <summary>
        /// The guild battle lists below follow the same pattern; GuildWar, GuildWarRank,
        /// GuildWarInfo and both reward kinds each read their fields through their own Deserialize.
        /// </summary>
        public static List<BiddingGuild> ReadList_BiddingGuild(BinaryReader s)
        {
            return ReadList(s, ReadRecord<BiddingGuild>);
        }
        public static List<GuildWar> ReadList_GuildWar(BinaryReader s)
        {
            return ReadList(s, ReadRecord<GuildWar>);
        }
        public static List<GuildWarRank> ReadList_GuildWarRank(BinaryReader s)
        {
            return ReadList(s, ReadRecord<GuildWarRank>);
        }
        public static List<PebbleState> ReadList_PebbleState(BinaryReader s)
        {
            return ReadList(s, ReadRecord<PebbleState>);
        }
        public static List<GuildIDList> ReadList_GuildIDList(BinaryReader s)
        {
            return ReadList(s, ReadRecord<GuildIDList>);
        }
        public static List<GuildWarInfoIntegral> ReadList_GuildWarInfoIntegral(BinaryReader s)
        {
            return ReadList(s, ReadRecord<GuildWarInfoIntegral>);
        }
        /// <summary>
        /// Paired with ReadList_GuildWarInfoIntegral; GuildWarInfo.Serialize uses it, so an empty
        /// list it writes comes back null.
        /// </summary>
        public static void WriteList_GuildWarInfoIntegral(BinaryWriter s, List<GuildWarInfoIntegral> value)
        {
            WriteList(s, value, (w, v) => v.Serialize(w));
        }
        public static List<GuildWarInfo> ReadList_GuildWarInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<GuildWarInfo>);
        }
        public static List<GuildWarReward_item> ReadList_GuildWarReward_item(BinaryReader s)
        {
            return ReadList(s, ReadRecord<GuildWarReward_item>);
        }
        public static List<GuildWarReward_coin> ReadList_GuildWarReward_coin(BinaryReader s)
        {
            return ReadList(s, ReadRecord<GuildWarReward_coin>);
        }
        public static List<RoleProperty> ReadList_RoleProperty(BinaryReader s)
        {
            return ReadList(s, ReadRecord<RoleProperty>);
        }
        /// <summary>
        /// Each GoodsItem takes 18 bytes, so a list of n takes 2 + 18n.
        /// </summary>
        public static List<GoodsItem> ReadList_GoodsItem(BinaryReader s)
        {
            return ReadList(s, ReadRecord<GoodsItem>);
        }
        public static List<PetNode> ReadList_PetNode(BinaryReader s)
        {
            return ReadList(s, ReadRecord<PetNode>);
        }
        public static List<PetSkillBaseInfo> ReadList_PetSkillBaseInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<PetSkillBaseInfo>);
        }
        /// <summary>
        /// Paired with ReadList_PetSkillBaseInfo, each record written through its own Serialize.
        /// </summary>
        public static void WriteList_PetSkillBaseInfo(BinaryWriter s, List<PetSkillBaseInfo> value)
        {
            WriteList(s, value, (w, v) => v.Serialize(w));
        }
        public static List<FashionInfo> ReadList_FashionInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<FashionInfo>);
        }
        public static List<EquipRefineInfo> ReadList_EquipRefineInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<EquipRefineInfo>);
        }
        /// <summary>
        /// GS2U_ServerData reads its only field through this reader.
        /// </summary>
        public static List<ServerDataItem> ReadList_ServerDataItem(BinaryReader s)
        {
            return ReadList(s, ReadRecord<ServerDataItem>);
        }
        public static List<PlayerDailyCount> ReadList_PlayerDailyCount(BinaryReader s)
        {
            return ReadList(s, ReadRecord<PlayerDailyCount>);
        }
        /// <summary>
        /// Unlike ReadList_WildBossInfo, reads one record with no count prefix, so the two cannot
        /// be swapped on the same bytes.
        /// </summary>
        public static WildBossInfo Read_WildBossInfo(BinaryReader s)
        {
            return ReadRecord<WildBossInfo>(s);
        }
        public static List<WildBossInfo> ReadList_WildBossInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<WildBossInfo>);
        }
        /// <summary>
        /// Reads a single record with no prefix. GS2U_SendPlayerPersonalityInfo uses the counted
        /// ReadList_ImpressionInfo instead.
        /// </summary>
        public static ImpressionInfo Read_ImpressionInfo(BinaryReader s)
        {
            return ReadRecord<ImpressionInfo>(s);
        }
        public static List<ImpressionInfo> ReadList_ImpressionInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<ImpressionInfo>);
        }
        /// <summary>
        /// GS2U_UpdateArenaTeamMember reads its list through this reader.
        /// </summary>
        public static List<ArenaTeamMemberInfo> ReadList_ArenaTeamMemberInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<ArenaTeamMemberInfo>);
        }
        public static List<Question> ReadList_Question(BinaryReader s)
        {
            return ReadList(s, ReadRecord<Question>);
        }
        public static List<KillRankInfo> ReadList_KillRankInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<KillRankInfo>);
        }
        public static List<RobitAutoAnswerInfo> ReadList_RobitAutoAnswerInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<RobitAutoAnswerInfo>);
        }
        public static List<HDBattleExploitInfo> ReadList_HDBattleExploitInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<HDBattleExploitInfo>);
        }
        public static List<CrosBattleExploitInfo> ReadList_CrosBattleExploitInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<CrosBattleExploitInfo>);
        }
        /// <summary>
        /// GS2U_TeamInfo reads its member list through this reader, after the leader id.
        /// </summary>
        public static List<TeamMemberInfo> ReadList_TeamMemberInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<TeamMemberInfo>);
        }
        public static PlayerCommonBaseInfo Read_PlayerCommonBaseInfo(BinaryReader s)
        {
            return ReadRecord<PlayerCommonBaseInfo>(s);
        }
        /// <summary>
        /// Writes the record's fields with no prefix by calling Serialize on it directly, so a null
        /// value throws NullReferenceException rather than writing an empty record.
        /// </summary>
        public static void Write_PlayerCommonBaseInfo(BinaryWriter s, PlayerCommonBaseInfo value)
        {
            value.Serialize(s);
        }
        public static PlayerArenaStatus Read_PlayerArenaStatus(BinaryReader s)
        {
            return ReadRecord<PlayerArenaStatus>(s);
        }
        /// <summary>
        /// Like Write_PlayerCommonBaseInfo, writes no prefix and needs a non-null value;
        /// Read_PlayerArenaStatus reads the same layout back.
        /// </summary>
        public static void Write_PlayerArenaStatus(BinaryWriter s, PlayerArenaStatus value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// As with every list reader here, a count of 0 or less gives null.
        /// </summary>
        public static List<ArenaKingInfo> ReadList_ArenaKingInfo(BinaryReader s)
        {
            return ReadList(s, ReadRecord<ArenaKingInfo>);
        }
    }
}
