/*
 * Converts single records and lists of many payload types to and from a binary stream. For each
 * type, Read_X creates a fresh instance and has it Deserialize itself from the BinaryReader, and
 * Write_X has the instance Serialize itself to the BinaryWriter. The list helpers put a 16-bit
 * count in front of the elements: the writer emits the count and then each element back to back,
 * and the reader reads the count and calls Read_X that many times. A null or empty list is written
 * as count 0, and any count of zero or less is read back as null, so an empty list comes back as
 * null. Elements carry no length of their own, so each type's Serialize and Deserialize must
 * consume the same bytes in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using NetworkActions;

namespace Network.Messages
{
    public partial class MessageSerializer
    {
        /// <summary>
        /// Reads a count-prefixed run of LookInfoNpc records and returns them in stream order. It
        /// is the counterpart of WriteList_LookInfoNpc below, which produces the same layout.
        /// </summary>
        public static System.Collections.Generic.List<LookInfoNpc> ReadList_LookInfoNpc(BinaryReader s)
        {
            // The prefix is a signed 16-bit value, so at most 32767 elements can be announced.
            // ReadInt16 throws EndOfStreamException if fewer than two bytes remain.
            short length = s.ReadInt16();
            // Zero and every negative count end here with only the two prefix bytes consumed.
            // Callers must therefore treat a null result as having no elements, because an empty
            // list is never returned.
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                // The list is presized with the announced count so it never has to grow. For
                // example, a prefix of 3 reserves room for exactly three entries.
                var listValue = new List<LookInfoNpc>(length);
                for (int i = 0; i < length; ++i)
                {
                    // Each element is parsed by Read_LookInfoNpc directly after the previous one.
                    // A record that reads more or fewer bytes than it wrote shifts the start of
                    // every element after it.
                    listValue.Add(Read_LookInfoNpc(s));
                }
                return listValue;
            }
        }
        /// <summary>
        /// Writes one LookInfoNpc with no count or null marker in front of it. The value must be
        /// non-null, otherwise the Serialize call throws NullReferenceException.
        /// </summary>
        public static void Write_LookInfoNpc(BinaryWriter s, LookInfoNpc value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a LookInfoNpc list in the layout ReadList_LookInfoNpc expects: a 16-bit count,
        /// then each element's own Serialize output.
        /// </summary>
        public static void WriteList_LookInfoNpc(BinaryWriter s, List<LookInfoNpc> value)
        {
            if (value != null)
            {
                // The count goes out before any element because the reader needs it up front to
                // know how many records follow.
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    // Elements are serialized directly rather than through Write_LookInfoNpc,
                    // which gives the same bytes. A null entry in the list throws
                    // NullReferenceException at this call.
                    value[i].Serialize(s);
                }
            }
            else
            {
                // A null list is written as count 0, the same as an empty list. The reader cannot
                // tell the two apart and yields null for both.
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Creates a BlockStatusChange with its parameterless constructor and fills it from the
        /// stream. The reader is left just past the record, ready for whatever field comes next.
        /// </summary>
        public static BlockStatusChange Read_BlockStatusChange(BinaryReader s)
        {
            BlockStatusChange ret = new BlockStatusChange();
            // Deserialize fills the new instance in place. That is why it runs before the return
            // instead of producing a separate object.
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Mirror of WriteList_BlockStatusChange. For example, a count of 2 leads to two
        /// Read_BlockStatusChange calls, whose results are appended in the order they were sent.
        /// </summary>
        public static System.Collections.Generic.List<BlockStatusChange> ReadList_BlockStatusChange(BinaryReader s)
        {
            short length = s.ReadInt16();
            // A count of 0 gives null, not an empty list, which matches how the writer encodes
            // both a null list and an empty one.
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<BlockStatusChange>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_BlockStatusChange(s));
                }
                return listValue;
            }
        }
        /// <summary>
        /// Single-record writer with no count or marker. The matching reader is
        /// Read_BlockStatusChange, which assumes a record is always present at the current
        /// position.
        /// </summary>
        public static void Write_BlockStatusChange(BinaryWriter s, BlockStatusChange value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// For example, a list of two entries produces the count 2 followed by the two serialized
        /// entries, with nothing between them.
        /// </summary>
        public static void WriteList_BlockStatusChange(BinaryWriter s, List<BlockStatusChange> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                // Only the count is written on this path; no element bytes follow it.
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// ReadList_MoneyChanges also uses this method as its per-element reader, so single and
        /// list reads share one decoding of the record.
        /// </summary>
        public static MoneyChanges Read_MoneyChanges(BinaryReader s)
        {
            MoneyChanges ret = new MoneyChanges();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Returns null for a non-positive count. Otherwise it returns a list whose Count equals
        /// the prefix; if an element read throws part way, the exception propagates and the partly
        /// filled list is dropped.
        /// </summary>
        public static System.Collections.Generic.List<MoneyChanges> ReadList_MoneyChanges(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<MoneyChanges>(length);
                for (int i = 0; i < length; ++i)
                {
                    // The loop runs exactly length times, so the stream must hold that many
                    // complete MoneyChanges records after the prefix.
                    listValue.Add(Read_MoneyChanges(s));
                }
                return listValue;
            }
        }
        /// <summary>
        /// Has the same effect as one iteration of the WriteList_MoneyChanges loop, so a lone
        /// record and a list element are encoded identically.
        /// </summary>
        public static void Write_MoneyChanges(BinaryWriter s, MoneyChanges value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Pairs with ReadList_MoneyChanges. The count is written through Write_Int16 while every
        /// list reader here reads it with ReadInt16, so the two sides must agree on a 16-bit
        /// prefix.
        /// </summary>
        public static void WriteList_MoneyChanges(BinaryWriter s, List<MoneyChanges> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Builds a MissionObjectInfo from the stream. The type needs an accessible parameterless
        /// constructor for the new expression to compile.
        /// </summary>
        public static MissionObjectInfo Read_MissionObjectInfo(BinaryReader s)
        {
            MissionObjectInfo ret = new MissionObjectInfo();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Decodes the MissionObjectInfo list written by WriteList_MissionObjectInfo. The element
        /// order in the result matches the sender's index order.
        /// </summary>
        public static System.Collections.Generic.List<MissionObjectInfo> ReadList_MissionObjectInfo(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<MissionObjectInfo>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_MissionObjectInfo(s));
                }
                return listValue;
            }
        }
        public static void Write_MissionObjectInfo(BinaryWriter s, MissionObjectInfo value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Elements go on the wire in index order, 0 to Count-1, and ReadList_MissionObjectInfo
        /// rebuilds the list in that same order.
        /// </summary>
        public static void WriteList_MissionObjectInfo(BinaryWriter s, List<MissionObjectInfo> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                // A null MissionObjectInfo list becomes the count 0 with no elements after it,
                // which reads back as null.
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one TaskUseItem record. Any exception thrown by Deserialize, such as running out
        /// of stream, reaches the caller unchanged.
        /// </summary>
        public static TaskUseItem Read_TaskUseItem(BinaryReader s)
        {
            TaskUseItem ret = new TaskUseItem();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// If the stream ends before all the announced TaskUseItem records are read, the exception
        /// from the element read propagates and no list is returned.
        /// </summary>
        public static System.Collections.Generic.List<TaskUseItem> ReadList_TaskUseItem(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<TaskUseItem>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_TaskUseItem(s));
                }
                return listValue;
            }
        }
        public static void Write_TaskUseItem(BinaryWriter s, TaskUseItem value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes the TaskUseItem list as its count followed by the records themselves. With three
        /// items the stream holds the count 3 and then three records in a row.
        /// </summary>
        public static void WriteList_TaskUseItem(BinaryWriter s, List<TaskUseItem> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads a CopyObj by constructing it and letting it read its own fields. The binary layout
        /// lives in CopyObj.Deserialize, not here.
        /// </summary>
        public static CopyObj Read_CopyObj(BinaryReader s)
        {
            CopyObj ret = new CopyObj();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// List reader for CopyObj. Only a positive prefix leads to element reads; anything else
        /// returns null after consuming just the prefix.
        /// </summary>
        public static System.Collections.Generic.List<CopyObj> ReadList_CopyObj(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<CopyObj>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_CopyObj(s));
                }
                return listValue;
            }
        }
        /// <summary>
        /// Delegates the whole CopyObj encoding to its Serialize method, so changes to the layout
        /// belong there and in Deserialize together.
        /// </summary>
        public static void Write_CopyObj(BinaryWriter s, CopyObj value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a CopyObj list; reading it back goes through ReadList_CopyObj, which turns count
        /// 0 into null.
        /// </summary>
        public static void WriteList_CopyObj(BinaryWriter s, List<CopyObj> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one QueryTradeList record with the same construct-then-Deserialize steps as every
        /// other Read_ method here.
        /// </summary>
        public static QueryTradeList Read_QueryTradeList(BinaryReader s)
        {
            QueryTradeList ret = new QueryTradeList();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a count-prefixed run of QueryTradeList records. Each record is read once per loop
        /// pass, with no skipping or reordering.
        /// </summary>
        public static System.Collections.Generic.List<QueryTradeList> ReadList_QueryTradeList(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<QueryTradeList>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_QueryTradeList(s));
                }
                return listValue;
            }
        }
        public static void Write_QueryTradeList(BinaryWriter s, QueryTradeList value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a count of QueryTradeList records and then the records. A list with Count 0 and a
        /// null list give the same output.
        /// </summary>
        public static void WriteList_QueryTradeList(BinaryWriter s, List<QueryTradeList> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Creates a CopyMapDropItem and has it read its own fields; the stream position then sits
        /// just past that record.
        /// </summary>
        public static CopyMapDropItem Read_CopyMapDropItem(BinaryReader s)
        {
            CopyMapDropItem ret = new CopyMapDropItem();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a CopyMapDropItem list. For example, a count of 1 yields a one-element list, and a
        /// count of 0 yields null.
        /// </summary>
        public static System.Collections.Generic.List<CopyMapDropItem> ReadList_CopyMapDropItem(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<CopyMapDropItem>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_CopyMapDropItem(s));
                }
                return listValue;
            }
        }
        public static void Write_CopyMapDropItem(BinaryWriter s, CopyMapDropItem value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes the CopyMapDropItem count first, then each item's Serialize output in list order.
        /// </summary>
        public static void WriteList_CopyMapDropItem(BinaryWriter s, List<CopyMapDropItem> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Builds one CoinData from the stream. Callers must know a CoinData comes next, since no
        /// type tag is read.
        /// </summary>
        public static CoinData Read_CoinData(BinaryReader s)
        {
            CoinData ret = new CoinData();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a CoinData list. With no type tags or per-element lengths, the count is the only
        /// framing the reader has.
        /// </summary>
        public static System.Collections.Generic.List<CoinData> ReadList_CoinData(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<CoinData>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_CoinData(s));
                }
                return listValue;
            }
        }
        public static void Write_CoinData(BinaryWriter s, CoinData value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a CoinData list as a count followed by each entry's serialized bytes.
        /// </summary>
        public static void WriteList_CoinData(BinaryWriter s, List<CoinData> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one NoticeInfo record; the list reader below calls this once per announced
        /// element.
        /// </summary>
        public static NoticeInfo Read_NoticeInfo(BinaryReader s)
        {
            NoticeInfo ret = new NoticeInfo();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Returns the NoticeInfo records in the order they appear in the stream, or null for a
        /// non-positive count.
        /// </summary>
        public static System.Collections.Generic.List<NoticeInfo> ReadList_NoticeInfo(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<NoticeInfo>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_NoticeInfo(s));
                }
                return listValue;
            }
        }
        public static void Write_NoticeInfo(BinaryWriter s, NoticeInfo value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes the NoticeInfo list. A null entry inside a non-null list throws
        /// NullReferenceException partway through, after the count and any earlier entries have
        /// already been written.
        /// </summary>
        public static void WriteList_NoticeInfo(BinaryWriter s, List<NoticeInfo> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one CopyMapStatHurt record by constructing it and letting it Deserialize from the
        /// current position.
        /// </summary>
        public static CopyMapStatHurt Read_CopyMapStatHurt(BinaryReader s)
        {
            CopyMapStatHurt ret = new CopyMapStatHurt();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// List reader for CopyMapStatHurt. For example, a prefix of 5 means five consecutive
        /// CopyMapStatHurt records must follow.
        /// </summary>
        public static System.Collections.Generic.List<CopyMapStatHurt> ReadList_CopyMapStatHurt(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<CopyMapStatHurt>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_CopyMapStatHurt(s));
                }
                return listValue;
            }
        }
        public static void Write_CopyMapStatHurt(BinaryWriter s, CopyMapStatHurt value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a CopyMapStatHurt list as a count followed by the records, in the layout
        /// ReadList_CopyMapStatHurt consumes.
        /// </summary>
        public static void WriteList_CopyMapStatHurt(BinaryWriter s, List<CopyMapStatHurt> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one UpdateReward record. Single reads and list element reads share this method.
        /// </summary>
        public static UpdateReward Read_UpdateReward(BinaryReader s)
        {
            UpdateReward ret = new UpdateReward();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads an UpdateReward list. The reader trusts the count completely and checks nothing
        /// about the stream length beforehand.
        /// </summary>
        public static System.Collections.Generic.List<UpdateReward> ReadList_UpdateReward(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<UpdateReward>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_UpdateReward(s));
                }
                return listValue;
            }
        }
        public static void Write_UpdateReward(BinaryWriter s, UpdateReward value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes the UpdateReward list; the count always comes first, even when no elements follow
        /// it.
        /// </summary>
        public static void WriteList_UpdateReward(BinaryWriter s, List<UpdateReward> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one RewardUpdateResource by constructing it and calling its Deserialize.
        /// </summary>
        public static RewardUpdateResource Read_RewardUpdateResource(BinaryReader s)
        {
            RewardUpdateResource ret = new RewardUpdateResource();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a RewardUpdateResource list, or returns null when the count is zero or negative.
        /// </summary>
        public static System.Collections.Generic.List<RewardUpdateResource> ReadList_RewardUpdateResource(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<RewardUpdateResource>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_RewardUpdateResource(s));
                }
                return listValue;
            }
        }
        public static void Write_RewardUpdateResource(BinaryWriter s, RewardUpdateResource value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a RewardUpdateResource list; the element encoding comes entirely from each
        /// element's Serialize.
        /// </summary>
        public static void WriteList_RewardUpdateResource(BinaryWriter s, List<RewardUpdateResource> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one pushItem record; the type name is used exactly as declared.
        /// </summary>
        public static pushItem Read_pushItem(BinaryReader s)
        {
            pushItem ret = new pushItem();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a pushItem list in stream order; a null result means the sender announced no
        /// elements.
        /// </summary>
        public static System.Collections.Generic.List<pushItem> ReadList_pushItem(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<pushItem>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_pushItem(s));
                }
                return listValue;
            }
        }
        public static void Write_pushItem(BinaryWriter s, pushItem value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a pushItem list as a count followed by each element's own encoding.
        /// </summary>
        public static void WriteList_pushItem(BinaryWriter s, List<pushItem> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one lotteryForTowerNotice record from the current stream position.
        /// </summary>
        public static lotteryForTowerNotice Read_lotteryForTowerNotice(BinaryReader s)
        {
            lotteryForTowerNotice ret = new lotteryForTowerNotice();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// List reader for lotteryForTowerNotice. With a prefix of 2 it returns a list of exactly
        /// two records.
        /// </summary>
        public static System.Collections.Generic.List<lotteryForTowerNotice> ReadList_lotteryForTowerNotice(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<lotteryForTowerNotice>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_lotteryForTowerNotice(s));
                }
                return listValue;
            }
        }
        public static void Write_lotteryForTowerNotice(BinaryWriter s, lotteryForTowerNotice value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a lotteryForTowerNotice list. The count goes out first so
        /// ReadList_lotteryForTowerNotice knows how many records to read.
        /// </summary>
        public static void WriteList_lotteryForTowerNotice(BinaryWriter s, List<lotteryForTowerNotice> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one lotteryForToweItem record; the type name is used exactly as declared.
        /// </summary>
        public static lotteryForToweItem Read_lotteryForToweItem(BinaryReader s)
        {
            lotteryForToweItem ret = new lotteryForToweItem();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a lotteryForToweItem list; any count of zero or less comes back as null.
        /// </summary>
        public static System.Collections.Generic.List<lotteryForToweItem> ReadList_lotteryForToweItem(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<lotteryForToweItem>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_lotteryForToweItem(s));
                }
                return listValue;
            }
        }
        public static void Write_lotteryForToweItem(BinaryWriter s, lotteryForToweItem value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a lotteryForToweItem list in the count-then-elements layout that the reader above
        /// expects.
        /// </summary>
        public static void WriteList_lotteryForToweItem(BinaryWriter s, List<lotteryForToweItem> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one TitleData by constructing it and letting it fill itself from the stream.
        /// </summary>
        public static TitleData Read_TitleData(BinaryReader s)
        {
            TitleData ret = new TitleData();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a TitleData list. The result order matches the stream, which matches the sender's
        /// list order.
        /// </summary>
        public static System.Collections.Generic.List<TitleData> ReadList_TitleData(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<TitleData>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_TitleData(s));
                }
                return listValue;
            }
        }
        public static void Write_TitleData(BinaryWriter s, TitleData value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a TitleData list; both an empty list and a null list are sent as count 0.
        /// </summary>
        public static void WriteList_TitleData(BinaryWriter s, List<TitleData> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one RankInfo record from the stream.
        /// </summary>
        public static RankInfo Read_RankInfo(BinaryReader s)
        {
            RankInfo ret = new RankInfo();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a RankInfo list. Each entry is a fresh instance, so entries never share state with
        /// each other.
        /// </summary>
        public static System.Collections.Generic.List<RankInfo> ReadList_RankInfo(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<RankInfo>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_RankInfo(s));
                }
                return listValue;
            }
        }
        public static void Write_RankInfo(BinaryWriter s, RankInfo value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a RankInfo list with its count first. For example, ten entries give the count 10
        /// followed by ten records.
        /// </summary>
        public static void WriteList_RankInfo(BinaryWriter s, List<RankInfo> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one PlayerEquip record through its Deserialize method.
        /// </summary>
        public static PlayerEquip Read_PlayerEquip(BinaryReader s)
        {
            PlayerEquip ret = new PlayerEquip();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a PlayerEquip list, or returns null when there are no elements to read.
        /// </summary>
        public static System.Collections.Generic.List<PlayerEquip> ReadList_PlayerEquip(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<PlayerEquip>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_PlayerEquip(s));
                }
                return listValue;
            }
        }
        public static void Write_PlayerEquip(BinaryWriter s, PlayerEquip value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a PlayerEquip list; each element writes its own fields through Serialize.
        /// </summary>
        public static void WriteList_PlayerEquip(BinaryWriter s, List<PlayerEquip> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one PlayerEquipLevel record through its Deserialize method.
        /// </summary>
        public static PlayerEquipLevel Read_PlayerEquipLevel(BinaryReader s)
        {
            PlayerEquipLevel ret = new PlayerEquipLevel();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a PlayerEquipLevel list, with the same null-on-non-positive-count rule as every
        /// other list reader here.
        /// </summary>
        public static System.Collections.Generic.List<PlayerEquipLevel> ReadList_PlayerEquipLevel(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<PlayerEquipLevel>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_PlayerEquipLevel(s));
                }
                return listValue;
            }
        }
        public static void Write_PlayerEquipLevel(BinaryWriter s, PlayerEquipLevel value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a PlayerEquipLevel list as a count followed by the elements in list order.
        /// </summary>
        public static void WriteList_PlayerEquipLevel(BinaryWriter s, List<PlayerEquipLevel> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one ActivityMapRankData record from the stream.
        /// </summary>
        public static ActivityMapRankData Read_ActivityMapRankData(BinaryReader s)
        {
            ActivityMapRankData ret = new ActivityMapRankData();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads an ActivityMapRankData list; the capacity reserved equals the announced count.
        /// </summary>
        public static System.Collections.Generic.List<ActivityMapRankData> ReadList_ActivityMapRankData(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<ActivityMapRankData>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_ActivityMapRankData(s));
                }
                return listValue;
            }
        }
        public static void Write_ActivityMapRankData(BinaryWriter s, ActivityMapRankData value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes an ActivityMapRankData list in count-then-elements form.
        /// </summary>
        public static void WriteList_ActivityMapRankData(BinaryWriter s, List<ActivityMapRankData> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one takeHistory record; the type name is used exactly as declared.
        /// </summary>
        public static takeHistory Read_takeHistory(BinaryReader s)
        {
            takeHistory ret = new takeHistory();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a takeHistory list in stream order; null stands for zero elements.
        /// </summary>
        public static System.Collections.Generic.List<takeHistory> ReadList_takeHistory(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<takeHistory>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_takeHistory(s));
                }
                return listValue;
            }
        }
        public static void Write_takeHistory(BinaryWriter s, takeHistory value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a takeHistory list, writing the count before the records.
        /// </summary>
        public static void WriteList_takeHistory(BinaryWriter s, List<takeHistory> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one ConfigRedEnvelope record by constructing it and calling Deserialize.
        /// </summary>
        public static ConfigRedEnvelope Read_ConfigRedEnvelope(BinaryReader s)
        {
            ConfigRedEnvelope ret = new ConfigRedEnvelope();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a ConfigRedEnvelope list. Records are consumed one after another, with no padding
        /// between them.
        /// </summary>
        public static System.Collections.Generic.List<ConfigRedEnvelope> ReadList_ConfigRedEnvelope(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<ConfigRedEnvelope>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_ConfigRedEnvelope(s));
                }
                return listValue;
            }
        }
        public static void Write_ConfigRedEnvelope(BinaryWriter s, ConfigRedEnvelope value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a ConfigRedEnvelope list as a count followed by each record's encoding.
        /// </summary>
        public static void WriteList_ConfigRedEnvelope(BinaryWriter s, List<ConfigRedEnvelope> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one RedHistory record from the current position.
        /// </summary>
        public static RedHistory Read_RedHistory(BinaryReader s)
        {
            RedHistory ret = new RedHistory();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a RedHistory list, or returns null for a count of zero or less.
        /// </summary>
        public static System.Collections.Generic.List<RedHistory> ReadList_RedHistory(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<RedHistory>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_RedHistory(s));
                }
                return listValue;
            }
        }
        public static void Write_RedHistory(BinaryWriter s, RedHistory value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a RedHistory list; the reader returns null for the count 0 that this method
        /// writes for a null or empty list.
        /// </summary>
        public static void WriteList_RedHistory(BinaryWriter s, List<RedHistory> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one CreateRedHistory record through its Deserialize.
        /// </summary>
        public static CreateRedHistory Read_CreateRedHistory(BinaryReader s)
        {
            CreateRedHistory ret = new CreateRedHistory();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a CreateRedHistory list; the element count in the result equals the prefix
        /// whenever it returns a list.
        /// </summary>
        public static System.Collections.Generic.List<CreateRedHistory> ReadList_CreateRedHistory(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<CreateRedHistory>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_CreateRedHistory(s));
                }
                return listValue;
            }
        }
        public static void Write_CreateRedHistory(BinaryWriter s, CreateRedHistory value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a CreateRedHistory list with its count first, then each record in index order.
        /// </summary>
        public static void WriteList_CreateRedHistory(BinaryWriter s, List<CreateRedHistory> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one RuneBaseProp record through its Deserialize.
        /// </summary>
        public static RuneBaseProp Read_RuneBaseProp(BinaryReader s)
        {
            RuneBaseProp ret = new RuneBaseProp();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a RuneBaseProp list in stream order, with null for a non-positive count.
        /// </summary>
        public static System.Collections.Generic.List<RuneBaseProp> ReadList_RuneBaseProp(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<RuneBaseProp>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_RuneBaseProp(s));
                }
                return listValue;
            }
        }
        public static void Write_RuneBaseProp(BinaryWriter s, RuneBaseProp value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a RuneBaseProp list in the count-then-elements layout.
        /// </summary>
        public static void WriteList_RuneBaseProp(BinaryWriter s, List<RuneBaseProp> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one RuneRandProp record through its Deserialize.
        /// </summary>
        public static RuneRandProp Read_RuneRandProp(BinaryReader s)
        {
            RuneRandProp ret = new RuneRandProp();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a RuneRandProp list; every element read goes through Read_RuneRandProp.
        /// </summary>
        public static System.Collections.Generic.List<RuneRandProp> ReadList_RuneRandProp(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<RuneRandProp>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_RuneRandProp(s));
                }
                return listValue;
            }
        }
        public static void Write_RuneRandProp(BinaryWriter s, RuneRandProp value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a RuneRandProp list, count first and then each element.
        /// </summary>
        public static void WriteList_RuneRandProp(BinaryWriter s, List<RuneRandProp> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one RuneInfo record. Any nested fields it holds are decoded inside
        /// RuneInfo.Deserialize, not in this method.
        /// </summary>
        public static RuneInfo Read_RuneInfo(BinaryReader s)
        {
            RuneInfo ret = new RuneInfo();
            ret.Deserialize(s);
            return ret;
        }
        /// <summary>
        /// Reads a RuneInfo list; one Read_RuneInfo call per announced element, in stream order.
        /// </summary>
        public static System.Collections.Generic.List<RuneInfo> ReadList_RuneInfo(BinaryReader s)
        {
            short length = s.ReadInt16();
            if (length <= 0)
            {
                // 否则当接收的值为-1时会导致new List()出现内存错误
                return null;
            }
            else
            {
                var listValue = new List<RuneInfo>(length);
                for (int i = 0; i < length; ++i)
                {
                    listValue.Add(Read_RuneInfo(s));
                }
                return listValue;
            }
        }
        public static void Write_RuneInfo(BinaryWriter s, RuneInfo value)
        {
            value.Serialize(s);
        }
        /// <summary>
        /// Writes a RuneInfo list as a count followed by the records, matching ReadList_RuneInfo.
        /// </summary>
        public static void WriteList_RuneInfo(BinaryWriter s, List<RuneInfo> value)
        {
            if (value != null)
            {
                Write_Int16(s, (Int16)value.Count);
                for (int i = 0; i < value.Count; ++i)
                {
                    value[i].Serialize(s);
                }
            }
            else
            {
                Write_Int16(s, (Int16)0);
            }
        }

        /// <summary>
        /// Reads one RuneSuitProp by constructing it and letting it Deserialize from the stream,
        /// leaving the reader just past the record.
        /// </summary>
        public static RuneSuitProp Read_RuneSuitProp(BinaryReader s)
        {
            RuneSuitProp ret = new RuneSuitProp();
            ret.Deserialize(s);
            return ret;
        }
    }
}
