/*
 * Message classes and small record classes that turn typed fields into bytes and back, using the
 * static helpers of MessageSerializer. Classes named U2GS_ override Serialize to write their
 * fields to a BinaryWriter. Classes named GS2U_ override Deserialize and add a static Create that
 * builds a filled instance from a BinaryReader. The SerializeAble records (CatalogNode, PveItem,
 * PveSweep, PvPCityInfo, PvpBattleReportInfo, PetTaskInfo) do both, and messages carry them as
 * single values or lists. Every Serialize and Deserialize notes the stream position on entry and
 * returns how many bytes it wrote or read, so sender and receiver agree only when fields go in the
 * same order and width on both sides. Each message pairs a const ID with a GetId override that
 * returns the same MessageType value.
 */
namespace Network.Messages
{
    /// <summary>
    /// Record that sits in GS2U_UpdateCatalogList's list; on the wire it is m_id followed by
    /// m_starLevel, with nothing between them.
    /// </summary>
    public class CatalogNode : SerializeAble
    {
       public CatalogNode()
       {
       }
 
       /// <summary>
       /// Written with Write_UInt16, so only values 0 to 65535 fit; a peer that reads this field
       /// with another width misreads every field after it.
       /// </summary>
       public ushort m_id;

       /// <summary>
       /// A single byte, so the range is 0 to 255.
       /// </summary>
       public byte m_starLevel;


       /// <summary>
       /// Returns the bytes written as the change in BaseStream.Position: if Write_UInt16 emits two
       /// bytes and Write_Byte one, the result is 3. Reading Position needs a stream that supports
       /// it; on a stream whose Position getter throws NotSupportedException, the call fails before
       /// anything is written.
       /// </summary>
       public override int Serialize(System.IO.BinaryWriter writer)
       {
           //WRITER_BEGIN
           long initial = writer.BaseStream.Position;

           // The call order here is the wire order, and Deserialize must keep it: m_id first, then
           // m_starLevel.
           MessageSerializer.Write_UInt16(writer, m_id);
           MessageSerializer.Write_Byte(writer, m_starLevel);

           return (int)(writer.BaseStream.Position - initial);
           //WRITER_END
       }
 
       /// <summary>
       /// Mirrors Serialize, reading m_id and then m_starLevel, and returns the bytes consumed,
       /// measured from the stream position in the same way.
       /// </summary>
       public override int Deserialize(System.IO.BinaryReader reader)
       {
           // READER_BEGIN
           long  initial = reader.BaseStream.Position;

           m_id = MessageSerializer.Read_UInt16(reader);
           m_starLevel = MessageSerializer.Read_Byte(reader);

           return (int)(reader.BaseStream.Position - initial);
           // READER_END
       }
    }

    /// <summary>
    /// Incoming message whose whole body is one list of CatalogNode records.
    /// </summary>
    public class GS2U_UpdateCatalogList : BaseMessage
    {
        public GS2U_UpdateCatalogList()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_UpdateCatalogList;
        
        /// <summary>
        /// Null until Deserialize assigns the list that ReadList_CatalogNode builds.
        /// </summary>
        public System.Collections.Generic.List<CatalogNode> m_catalogList;

        /// <summary>
        /// Factory: constructs an empty instance, fills it from s through Deserialize and returns
        /// it typed as BaseMessage. The byte count from Deserialize is not kept.
        /// </summary>
        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_UpdateCatalogList d = new GS2U_UpdateCatalogList();
            d.Deserialize(s);
            return d;
        }

        /// <summary>
        /// Returns the same value as the ID constant; if the message type ever changes, change
        /// both, or code that uses one and code that uses the other will disagree.
        /// </summary>
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_UpdateCatalogList;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            // How the elements are framed is left to ReadList_CatalogNode; this method only
            // measures how far the reader moved while the list was read.
            m_catalogList = MessageSerializer.ReadList_CatalogNode(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Outgoing message with no fields; its ID alone carries the request.
    /// </summary>
    public class U2GS_RequstReward : BaseMessage
    {
        public U2GS_RequstReward()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_RequstReward;
        

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequstReward;
        }

        /// <summary>
        /// No Write call stands between the two Position reads, so the body is empty and the method
        /// returns 0.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;



            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Incoming message with a single byte field.
    /// </summary>
    public class GS2U_AckRewardLevel : BaseMessage
    {
        public GS2U_AckRewardLevel()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_AckRewardLevel;
        
        /// <summary>
        /// One unsigned byte, 0 to 255; on the stream it takes exactly the place Read_Byte
        /// consumes.
        /// </summary>
        public byte m_rewardLevel;

        /// <summary>
        /// Same factory pattern as the other incoming messages: construct, Deserialize, return as
        /// BaseMessage.
        /// </summary>
        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_AckRewardLevel d = new GS2U_AckRewardLevel();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_AckRewardLevel;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            m_rewardLevel = MessageSerializer.Read_Byte(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Outgoing message whose body is one list of UInt16 values. GS2U_AckStandSort reads a list
    /// with the same element type.
    /// </summary>
    public class U2GS_StandSort : BaseMessage
    {
        public U2GS_StandSort()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_StandSort;
        
        /// <summary>
        /// Starts as null; the caller fills it before Serialize, and the list's order is the order
        /// the values go onto the stream.
        /// </summary>
        public System.Collections.Generic.List<ushort> m_petList;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_StandSort;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;

            MessageSerializer.WriteList_UInt16(writer, m_petList);

            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Incoming message whose body is one UInt16 list, read with ReadList_UInt16.
    /// </summary>
    public class GS2U_AckStandSort : BaseMessage
    {
        public GS2U_AckStandSort()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_AckStandSort;
        
        public System.Collections.Generic.List<ushort> m_petList;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_AckStandSort d = new GS2U_AckStandSort();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_AckStandSort;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            m_petList = MessageSerializer.ReadList_UInt16(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Incoming message holding one signed 32-bit value.
    /// </summary>
    public class GS2U_UpdatePower : BaseMessage
    {
        public GS2U_UpdatePower()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_UpdatePower;
        
        /// <summary>
        /// Read with Read_Int32, so negative values come through as they are.
        /// </summary>
        public int m_power;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_UpdatePower d = new GS2U_UpdatePower();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_UpdatePower;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            m_power = MessageSerializer.Read_Int32(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Incoming message with one Int32 and two signed bytes.
    /// </summary>
    public class GS2U_BuyPowerInfo : BaseMessage
    {
        public GS2U_BuyPowerInfo()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_BuyPowerInfo;
        
        public int m_money;

        /// <summary>
        /// sbyte, so the range is -128 to 127; a count above 127 cannot be represented in this
        /// field.
        /// </summary>
        public sbyte m_allCount;

        public sbyte m_curCount;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_BuyPowerInfo d = new GS2U_BuyPowerInfo();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_BuyPowerInfo;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            // Read order is m_money, m_allCount, m_curCount; with widths of 4, 1 and 1 bytes the
            // method returns 6.
            m_money = MessageSerializer.Read_Int32(reader);
            m_allCount = MessageSerializer.Read_SByte(reader);
            m_curCount = MessageSerializer.Read_SByte(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Outgoing message with no fields.
    /// </summary>
    public class U2GS_BuyPower : BaseMessage
    {
        public U2GS_BuyPower()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_BuyPower;
        

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_BuyPower;
        }

        /// <summary>
        /// Writes nothing and returns 0; the receiver learns only the message type.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;



            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Outgoing message with one Int32 field.
    /// </summary>
    public class U2GS_RequestBattle : BaseMessage
    {
        public U2GS_RequestBattle()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_RequestBattle;
        
        /// <summary>
        /// Int32 here, while U2GS_PetPveSweep's m_id is UInt16. Each message fixes its own width,
        /// and the two fields cannot be exchanged.
        /// </summary>
        public int m_id;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestBattle;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;

            MessageSerializer.Write_Int32(writer, m_id);

            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Record of two signed 16-bit values. Both GS2U_PVEBattleResult and PveSweep carry it in
    /// lists.
    /// </summary>
    public class PveItem : SerializeAble
    {
       public PveItem()
       {
       }
 
       /// <summary>
       /// Int16, so -32768 to 32767.
       /// </summary>
       public short m_id;

       public short m_num;


       /// <summary>
       /// Writes m_id before m_num; with two-byte Int16 writes, each item takes 4 bytes.
       /// </summary>
       public override int Serialize(System.IO.BinaryWriter writer)
       {
           //WRITER_BEGIN
           long initial = writer.BaseStream.Position;

           MessageSerializer.Write_Int16(writer, m_id);
           MessageSerializer.Write_Int16(writer, m_num);

           return (int)(writer.BaseStream.Position - initial);
           //WRITER_END
       }
 
       public override int Deserialize(System.IO.BinaryReader reader)
       {
           // READER_BEGIN
           long  initial = reader.BaseStream.Position;

           m_id = MessageSerializer.Read_Int16(reader);
           m_num = MessageSerializer.Read_Int16(reader);

           return (int)(reader.BaseStream.Position - initial);
           // READER_END
       }
    }

    /// <summary>
    /// Incoming message: four fixed fields followed by a list of PveItem.
    /// </summary>
    public class GS2U_PVEBattleResult : BaseMessage
    {
        public GS2U_PVEBattleResult()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_PVEBattleResult;
        
        /// <summary>
        /// Signed byte read first; any values it encodes are set by the sender.
        /// </summary>
        public sbyte m_res;

        public int m_coin;

        public int m_exp;

        public sbyte m_score;

        /// <summary>
        /// Null until Deserialize fills it. It is the last field, so nothing after it depends on
        /// its length.
        /// </summary>
        public System.Collections.Generic.List<PveItem> m_itemList;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PVEBattleResult d = new GS2U_PVEBattleResult();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PVEBattleResult;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            // Order is m_res, m_coin, m_exp, m_score, then the list. With widths 1, 4, 4 and 1 the
            // fixed part is 10 bytes, and the list begins right after it.
            m_res = MessageSerializer.Read_SByte(reader);
            m_coin = MessageSerializer.Read_Int32(reader);
            m_exp = MessageSerializer.Read_Int32(reader);
            m_score = MessageSerializer.Read_SByte(reader);
            m_itemList = MessageSerializer.ReadList_PveItem(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Record whose last field is itself a PveItem list. A GS2U_PetPveSweepAck therefore holds
    /// lists nested two deep.
    /// </summary>
    public class PveSweep : SerializeAble
    {
       public PveSweep()
       {
       }
 
       /// <summary>
       /// Unsigned byte, 0 to 255.
       /// </summary>
       public byte m_num;

       public int m_coin;

       public int m_exp;

       /// <summary>
       /// Null on a new instance. Serialize hands it to WriteList_PveItem as it is, so assign it
       /// before writing.
       /// </summary>
       public System.Collections.Generic.List<PveItem> m_itemList;


       /// <summary>
       /// Writes m_num, m_coin and m_exp, then the item list. With widths 1, 4 and 4 the list
       /// starts 9 bytes after the record's start.
       /// </summary>
       public override int Serialize(System.IO.BinaryWriter writer)
       {
           //WRITER_BEGIN
           long initial = writer.BaseStream.Position;

           MessageSerializer.Write_Byte(writer, m_num);
           MessageSerializer.Write_Int32(writer, m_coin);
           MessageSerializer.Write_Int32(writer, m_exp);
           MessageSerializer.WriteList_PveItem(writer, m_itemList);

           return (int)(writer.BaseStream.Position - initial);
           //WRITER_END
       }
 
       /// <summary>
       /// Reads the fields back in the order Serialize wrote them; the returned count includes
       /// every nested PveItem.
       /// </summary>
       public override int Deserialize(System.IO.BinaryReader reader)
       {
           // READER_BEGIN
           long  initial = reader.BaseStream.Position;

           m_num = MessageSerializer.Read_Byte(reader);
           m_coin = MessageSerializer.Read_Int32(reader);
           m_exp = MessageSerializer.Read_Int32(reader);
           m_itemList = MessageSerializer.ReadList_PveItem(reader);

           return (int)(reader.BaseStream.Position - initial);
           // READER_END
       }
    }

    /// <summary>
    /// Incoming message whose body is one list of PveSweep records.
    /// </summary>
    public class GS2U_PetPveSweepAck : BaseMessage
    {
        public GS2U_PetPveSweepAck()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_PetPveSweepAck;
        
        public System.Collections.Generic.List<PveSweep> m_sweepList;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PetPveSweepAck d = new GS2U_PetPveSweepAck();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PetPveSweepAck;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            // The count returned covers the whole list, including each sweep's inner item list.
            m_sweepList = MessageSerializer.ReadList_PveSweep(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Outgoing message with one UInt16 field.
    /// </summary>
    public class U2GS_PetPveSweep : BaseMessage
    {
        public U2GS_PetPveSweep()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_PetPveSweep;
        
        public ushort m_id;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_PetPveSweep;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer, m_id);

            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Record with six fixed-width fields, then a string and a UInt16 list. GS2U_PvpBattleInfoRes
    /// holds it in a list, and GS2U_PvpBattleResult holds one instance.
    /// </summary>
    public class PvPCityInfo : SerializeAble
    {
       public PvPCityInfo()
       {
       }

       /// <summary>
       /// Declared first but written seventh: the wire order follows the calls in Serialize and
       /// Deserialize, not the order of declaration. It starts as string.Empty, so a new instance
       /// hands Write_String a non-null string.
       /// </summary>
       public string m_roleName = string.Empty;
 
       public byte m_cityID;

       public ulong m_cityTime;

       public ulong m_roleID;

       public uint m_cityHp;

       public uint m_cityMax;

       public uint m_force;

       /// <summary>
       /// Null on a new instance until assigned or read; it is the record's last field.
       /// </summary>
       public System.Collections.Generic.List<ushort> m_petList;


       public override int Serialize(System.IO.BinaryWriter writer)
       {
           //WRITER_BEGIN
           long initial = writer.BaseStream.Position;

           // Wire order is m_cityID (byte), m_cityTime and m_roleID (UInt64), m_cityHp, m_cityMax
           // and m_force (UInt32), m_roleName, then m_petList. With those widths the fixed part is
           // 1+8+8+4+4+4 = 29 bytes, and the string starts after it.
           MessageSerializer.Write_Byte(writer, m_cityID);
           MessageSerializer.Write_UInt64(writer, m_cityTime);
           MessageSerializer.Write_UInt64(writer, m_roleID);
           MessageSerializer.Write_UInt32(writer, m_cityHp);
           MessageSerializer.Write_UInt32(writer, m_cityMax);
           MessageSerializer.Write_UInt32(writer, m_force);
           MessageSerializer.Write_String(writer, m_roleName);
           MessageSerializer.WriteList_UInt16(writer, m_petList);

           return (int)(writer.BaseStream.Position - initial);
           //WRITER_END
       }
 
       /// <summary>
       /// Must read in exactly the order Serialize writes; moving m_roleName earlier would shift
       /// every field that follows it.
       /// </summary>
       public override int Deserialize(System.IO.BinaryReader reader)
       {
           // READER_BEGIN
           long  initial = reader.BaseStream.Position;

           m_cityID = MessageSerializer.Read_Byte(reader);
           m_cityTime = MessageSerializer.Read_UInt64(reader);
           m_roleID = MessageSerializer.Read_UInt64(reader);
           m_cityHp = MessageSerializer.Read_UInt32(reader);
           m_cityMax = MessageSerializer.Read_UInt32(reader);
           m_force = MessageSerializer.Read_UInt32(reader);
           m_roleName = MessageSerializer.Read_String(reader);
           m_petList = MessageSerializer.ReadList_UInt16(reader);

           return (int)(reader.BaseStream.Position - initial);
           // READER_END
       }
    }

    /// <summary>
    /// Record of four fixed fields and a name string. GS2U_PvpBattleInfoRes carries it in a list,
    /// and GS2U_PvpBattleUpdateReport carries one.
    /// </summary>
    public class PvpBattleReportInfo : SerializeAble
    {
       public PvpBattleReportInfo()
       {
       }

       /// <summary>
       /// Written last even though declared first; it defaults to string.Empty like
       /// PvPCityInfo.m_roleName.
       /// </summary>
       public string m_roleName = string.Empty;
 
       public ulong m_time;

       public byte m_type;

       public byte m_cityID;

       public ulong m_roleID;


       public override int Serialize(System.IO.BinaryWriter writer)
       {
           //WRITER_BEGIN
           long initial = writer.BaseStream.Position;

           // Fixed part is m_time (8), m_type (1), m_cityID (1) and m_roleID (8), 18 bytes in all,
           // followed by the string.
           MessageSerializer.Write_UInt64(writer, m_time);
           MessageSerializer.Write_Byte(writer, m_type);
           MessageSerializer.Write_Byte(writer, m_cityID);
           MessageSerializer.Write_UInt64(writer, m_roleID);
           MessageSerializer.Write_String(writer, m_roleName);

           return (int)(writer.BaseStream.Position - initial);
           //WRITER_END
       }
 
       public override int Deserialize(System.IO.BinaryReader reader)
       {
           // READER_BEGIN
           long  initial = reader.BaseStream.Position;

           m_time = MessageSerializer.Read_UInt64(reader);
           m_type = MessageSerializer.Read_Byte(reader);
           m_cityID = MessageSerializer.Read_Byte(reader);
           m_roleID = MessageSerializer.Read_UInt64(reader);
           m_roleName = MessageSerializer.Read_String(reader);

           return (int)(reader.BaseStream.Position - initial);
           // READER_END
       }
    }

    /// <summary>
    /// Outgoing message with no fields.
    /// </summary>
    public class U2GS_PvpBattleInfo : BaseMessage
    {
        public U2GS_PvpBattleInfo()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_PvpBattleInfo;
        

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_PvpBattleInfo;
        }

        /// <summary>
        /// Empty body; returns 0.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;



            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Incoming message mixing a byte, a UInt16 list, a UInt16, and two lists of records.
    /// </summary>
    public class GS2U_PvpBattleInfoRes : BaseMessage
    {
        public GS2U_PvpBattleInfoRes()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_PvpBattleInfoRes;
        
        /// <summary>
        /// byte here, while GS2U_UpdateReel's m_reel is sbyte; each message decodes its own field
        /// width and sign.
        /// </summary>
        public byte m_reel;

        /// <summary>
        /// UInt16 list read right after m_reel. Because its length varies, every field after it has
        /// no fixed offset.
        /// </summary>
        public System.Collections.Generic.List<ushort> m_pl;

        public ushort m_point;

        /// <summary>
        /// List of PvPCityInfo, each entry with its own name string and UInt16 list.
        /// </summary>
        public System.Collections.Generic.List<PvPCityInfo> m_cl;

        /// <summary>
        /// List of PvpBattleReportInfo, read last.
        /// </summary>
        public System.Collections.Generic.List<PvpBattleReportInfo> m_bpl;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PvpBattleInfoRes d = new GS2U_PvpBattleInfoRes();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PvpBattleInfoRes;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            // Order is m_reel, m_pl, m_point, m_cl, m_bpl. m_point can be found only after m_pl
            // has been read in full, so this sequence cannot be reordered.
            m_reel = MessageSerializer.Read_Byte(reader);
            m_pl = MessageSerializer.ReadList_UInt16(reader);
            m_point = MessageSerializer.Read_UInt16(reader);
            m_cl = MessageSerializer.ReadList_PvPCityInfo(reader);
            m_bpl = MessageSerializer.ReadList_PvpBattleReportInfo(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Outgoing message whose body is one UInt16 list.
    /// </summary>
    public class U2GS_PvpPosSave : BaseMessage
    {
        public U2GS_PvpPosSave()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_PvpPosSave;
        
        /// <summary>
        /// Null until set by the caller; the list's order is sent as it stands.
        /// </summary>
        public System.Collections.Generic.List<ushort> m_petList;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_PvpPosSave;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;

            MessageSerializer.WriteList_UInt16(writer, m_petList);

            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Incoming message carrying one UInt16 list back, read with ReadList_UInt16.
    /// </summary>
    public class GS2U_PvpPosSaveAck : BaseMessage
    {
        public GS2U_PvpPosSaveAck()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_PvpPosSaveAck;
        
        public System.Collections.Generic.List<ushort> m_petList;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PvpPosSaveAck d = new GS2U_PvpPosSaveAck();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PvpPosSaveAck;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            m_petList = MessageSerializer.ReadList_UInt16(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Outgoing message with the same types as PvPCityInfo's m_cityID (byte) and m_roleID (UInt64).
    /// </summary>
    public class U2GS_RequestPvpBattle : BaseMessage
    {
        public U2GS_RequestPvpBattle()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_RequestPvpBattle;
        
        public byte m_cityID;

        public ulong m_roleID;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestPvpBattle;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;

            // m_cityID then m_roleID; with widths 1 and 8 the body is 9 bytes.
            MessageSerializer.Write_Byte(writer, m_cityID);
            MessageSerializer.Write_UInt64(writer, m_roleID);

            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Incoming message whose first three fields match GS2U_PVEBattleResult's in type and order,
    /// followed by one PvPCityInfo instead of a score and an item list.
    /// </summary>
    public class GS2U_PvpBattleResult : BaseMessage
    {
        public GS2U_PvpBattleResult()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_PvpBattleResult;
        
        public sbyte m_res;

        public int m_coin;

        public int m_exp;

        public PvPCityInfo m_pi;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PvpBattleResult d = new GS2U_PvpBattleResult();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PvpBattleResult;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            m_res = MessageSerializer.Read_SByte(reader);
            m_coin = MessageSerializer.Read_Int32(reader);
            m_exp = MessageSerializer.Read_Int32(reader);
            // The nested record is read inline, so its bytes, including its string and list, count
            // toward this message's total.
            m_pi = MessageSerializer.Read_PvPCityInfo(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Incoming message whose body is one PvpBattleReportInfo record.
    /// </summary>
    public class GS2U_PvpBattleUpdateReport : BaseMessage
    {
        public GS2U_PvpBattleUpdateReport()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_PvpBattleUpdateReport;
        
        public PvpBattleReportInfo m_br;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PvpBattleUpdateReport d = new GS2U_PvpBattleUpdateReport();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PvpBattleUpdateReport;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            m_br = MessageSerializer.Read_PvpBattleReportInfo(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Outgoing message with no fields.
    /// </summary>
    public class U2GS_BuyReel : BaseMessage
    {
        public U2GS_BuyReel()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_BuyReel;
        

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_BuyReel;
        }

        /// <summary>
        /// Empty body; returns 0.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;



            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Incoming message with no fields; only its ID distinguishes it.
    /// </summary>
    public class GS2U_PvpBattleReportTip : BaseMessage
    {
        public GS2U_PvpBattleReportTip()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_PvpBattleReportTip;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PvpBattleReportTip d = new GS2U_PvpBattleReportTip();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PvpBattleReportTip;
        }

        /// <summary>
        /// Reads nothing, leaves the reader where it was and returns 0.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;



            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Incoming message with one signed byte.
    /// </summary>
    public class GS2U_UpdateReel : BaseMessage
    {
        public GS2U_UpdateReel()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_UpdateReel;
        
        /// <summary>
        /// sbyte, -128 to 127.
        /// </summary>
        public sbyte m_reel;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_UpdateReel d = new GS2U_UpdateReel();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_UpdateReel;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            m_reel = MessageSerializer.Read_SByte(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Outgoing message with no fields; Serialize returns 0.
    /// </summary>
    public class U2GS_QueryPetFairyInfo : BaseMessage
    {
        public U2GS_QueryPetFairyInfo()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_QueryPetFairyInfo;
        

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_QueryPetFairyInfo;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;



            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Incoming message of an Int32 followed by an Int16.
    /// </summary>
    public class GS2U_PetFairyInfo : BaseMessage
    {
        public GS2U_PetFairyInfo()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_PetFairyInfo;
        
        public int m_point;

        public short m_level;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PetFairyInfo d = new GS2U_PetFairyInfo();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PetFairyInfo;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            // With widths 4 and 2 the method returns 6.
            m_point = MessageSerializer.Read_Int32(reader);
            m_level = MessageSerializer.Read_Int16(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Outgoing message of three UInt16 fields.
    /// </summary>
    public class U2GS_UsePetSkillBook : BaseMessage
    {
        public U2GS_UsePetSkillBook()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_UsePetSkillBook;
        
        public ushort m_petID;

        public ushort m_petSkillId;

        public ushort m_itemid;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_UsePetSkillBook;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;

            // Order is m_petID, m_petSkillId, m_itemid. All three have the same width, so a swap
            // in the order would not change the byte count and would go unnoticed at this level.
            MessageSerializer.Write_UInt16(writer, m_petID);
            MessageSerializer.Write_UInt16(writer, m_petSkillId);
            MessageSerializer.Write_UInt16(writer, m_itemid);

            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Incoming message of four UInt16 fields.
    /// </summary>
    public class GS2U_UsePetSkillBook : BaseMessage
    {
        public GS2U_UsePetSkillBook()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_UsePetSkillBook;
        
        public ushort m_petID;

        public ushort m_oldSkillId;

        public ushort m_newSkillId;

        public ushort m_newSkillLevel;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_UsePetSkillBook d = new GS2U_UsePetSkillBook();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_UsePetSkillBook;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            // Order is m_petID, m_oldSkillId, m_newSkillId, m_newSkillLevel; with 2-byte reads the
            // body is 8 bytes.
            m_petID = MessageSerializer.Read_UInt16(reader);
            m_oldSkillId = MessageSerializer.Read_UInt16(reader);
            m_newSkillId = MessageSerializer.Read_UInt16(reader);
            m_newSkillLevel = MessageSerializer.Read_UInt16(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Record carried in GS2U_PetTaskInfo's list and as the single body of GS2U_UpdatePetTask.
    /// </summary>
    public class PetTaskInfo : SerializeAble
    {
       public PetTaskInfo()
       {
       }
 
       public uint m_taskID;

       public byte m_state;

       public ulong m_leftTime;

       /// <summary>
       /// Sent with Write_Single and read with Read_Single, a 32-bit float on both sides.
       /// </summary>
       public float m_prob;

       public bool m_isDouble;

       /// <summary>
       /// UInt16 list, the record's last field; null until assigned or read.
       /// </summary>
       public System.Collections.Generic.List<ushort> m_petList;


       public override int Serialize(System.IO.BinaryWriter writer)
       {
           //WRITER_BEGIN
           long initial = writer.BaseStream.Position;

           // Wire order is m_taskID (4), m_state (1), m_leftTime (8), m_prob (4), m_isDouble, then
           // m_petList. The fixed part ends 17 bytes in, plus however many bytes Write_Boolean
           // emits.
           MessageSerializer.Write_UInt32(writer, m_taskID);
           MessageSerializer.Write_Byte(writer, m_state);
           MessageSerializer.Write_UInt64(writer, m_leftTime);
           MessageSerializer.Write_Single(writer, m_prob);
           MessageSerializer.Write_Boolean(writer, m_isDouble);
           MessageSerializer.WriteList_UInt16(writer, m_petList);

           return (int)(writer.BaseStream.Position - initial);
           //WRITER_END
       }
 
       /// <summary>
       /// Reads in the same order as Serialize; m_isDouble must be read with Read_Boolean so its
       /// width matches Write_Boolean's.
       /// </summary>
       public override int Deserialize(System.IO.BinaryReader reader)
       {
           // READER_BEGIN
           long  initial = reader.BaseStream.Position;

           m_taskID = MessageSerializer.Read_UInt32(reader);
           m_state = MessageSerializer.Read_Byte(reader);
           m_leftTime = MessageSerializer.Read_UInt64(reader);
           m_prob = MessageSerializer.Read_Single(reader);
           m_isDouble = MessageSerializer.Read_Boolean(reader);
           m_petList = MessageSerializer.ReadList_UInt16(reader);

           return (int)(reader.BaseStream.Position - initial);
           // READER_END
       }
    }

    /// <summary>
    /// Outgoing message with no fields; Serialize returns 0.
    /// </summary>
    public class U2GS_RequestPetTaskInfo : BaseMessage
    {
        public U2GS_RequestPetTaskInfo()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_RequestPetTaskInfo;
        

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestPetTaskInfo;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;



            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Incoming message of two Int32 counters followed by a list of PetTaskInfo.
    /// </summary>
    public class GS2U_PetTaskInfo : BaseMessage
    {
        public GS2U_PetTaskInfo()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_PetTaskInfo;
        
        public int m_usedFreeNumber;

        public int m_accpetedTaskNumber;

        public System.Collections.Generic.List<PetTaskInfo> m_taskList;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PetTaskInfo d = new GS2U_PetTaskInfo();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PetTaskInfo;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            // The two Int32 fields take 8 bytes; the list starts after them.
            m_usedFreeNumber = MessageSerializer.Read_Int32(reader);
            m_accpetedTaskNumber = MessageSerializer.Read_Int32(reader);
            m_taskList = MessageSerializer.ReadList_PetTaskInfo(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Outgoing message with one UInt16 field.
    /// </summary>
    public class U2GS_RefreshPetTask : BaseMessage
    {
        public U2GS_RefreshPetTask()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_RefreshPetTask;
        
        public ushort m_type;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RefreshPetTask;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer, m_type);

            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Outgoing message with one UInt32, the same width as PetTaskInfo.m_taskID.
    /// </summary>
    public class U2GS_CompletePetTask : BaseMessage
    {
        public U2GS_CompletePetTask()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_CompletePetTask;
        
        public uint m_taskID;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_CompletePetTask;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;

            MessageSerializer.Write_UInt32(writer, m_taskID);

            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Outgoing message of a bool, a UInt32 and a UInt16 list.
    /// </summary>
    public class U2GS_AssignPetToTask : BaseMessage
    {
        public U2GS_AssignPetToTask()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_AssignPetToTask;
        
        public bool m_isDouble;

        public uint m_taskID;

        public System.Collections.Generic.List<ushort> m_petList;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_AssignPetToTask;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;

            // m_isDouble goes first here, while PetTaskInfo writes it after m_taskID. Each type
            // fixes its own order, and the two layouts cannot be interchanged.
            MessageSerializer.Write_Boolean(writer, m_isDouble);
            MessageSerializer.Write_UInt32(writer, m_taskID);
            MessageSerializer.WriteList_UInt16(writer, m_petList);

            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Incoming message whose body is one PetTaskInfo record, read inline.
    /// </summary>
    public class GS2U_UpdatePetTask : BaseMessage
    {
        public GS2U_UpdatePetTask()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_UpdatePetTask;
        
        public PetTaskInfo m_taskInfo;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_UpdatePetTask d = new GS2U_UpdatePetTask();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_UpdatePetTask;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            m_taskInfo = MessageSerializer.Read_PetTaskInfo(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Incoming message whose body is one string.
    /// </summary>
    public class GS2U_SessionKey : BaseMessage
    {
        public GS2U_SessionKey()
        {
        }

        public const MessageType ID = MessageType.MSG_GS2U_SessionKey;

        /// <summary>
        /// Starts as string.Empty and is replaced by whatever Read_String returns.
        /// </summary>
        public string m_key = string.Empty;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_SessionKey d = new GS2U_SessionKey();
            d.Deserialize(s);
            return d;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_SessionKey;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            // READER_BEGIN
            long  initial = reader.BaseStream.Position;

            m_key = MessageSerializer.Read_String(reader);

            return (int)(reader.BaseStream.Position - initial);
            // READER_END
        }
    }

    /// <summary>
    /// Outgoing message of two strings.
    /// </summary>
    public class U2GS_SessionKeyAck : BaseMessage
    {
        public U2GS_SessionKeyAck()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_SessionKeyAck;

        public string m_oldKey = string.Empty;

        public string m_newKey = string.Empty;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_SessionKeyAck;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;

            // m_oldKey then m_newKey. Both have the same type, so swapping the two calls would
            // still produce a well-formed body, only with the values exchanged.
            MessageSerializer.Write_String(writer, m_oldKey);
            MessageSerializer.Write_String(writer, m_newKey);

            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }

    /// <summary>
    /// Outgoing message of a UInt64, a string and an Int32.
    /// </summary>
    public class U2GS_RequestLogin : BaseMessage
    {
        public U2GS_RequestLogin()
        {
        }

        public const MessageType ID = MessageType.MSG_U2GS_RequestLogin;

        public ulong m_accountID;

        public string m_key = string.Empty;

        public int m_protocolVer;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestLogin;
        }

        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // WRITER_BEGIN
            long initial = writer.BaseStream.Position;

            // m_protocolVer comes after the string, so its offset depends on how many bytes
            // Write_String emits for m_key.
            MessageSerializer.Write_UInt64(writer, m_accountID);
            MessageSerializer.Write_String(writer, m_key);
            MessageSerializer.Write_Int32(writer, m_protocolVer);

            return (int)(writer.BaseStream.Position - initial);
            // WRITER_END
        }
    }
}
