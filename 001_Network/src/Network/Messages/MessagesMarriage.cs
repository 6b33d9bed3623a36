/*
 * Defines the payloads of the engagement, wedding and Fastrack task messages exchanged between
 * client and game server. EngagementCell and FastrackInfoCell are SerializeAble records that are
 * embedded in other messages, and the remaining classes are BaseMessage subclasses. In this file
 * each U2GS_ class only overrides Serialize. Each GS2U_ class overrides Deserialize and has a
 * static Create that builds an instance and fills it from a reader. Every read or write method
 * notes the stream position first and returns how far it moved, so the reader's field order must
 * exactly mirror the writer's.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// 定婚定义(或结婚定义)
    /// </summary>
    public class EngagementCell : SerializeAble
    {
        /// <summary>
        /// Serialize and Deserialize both walk the fields in declaration order: wedding ID, type,
        /// suitor ID and name, then invitee ID and name. Reordering fields in one method without
        /// the other shifts every later field on the wire.
        /// </summary>
        public uint m_weddingID;
        public uint m_weddingType;                          // 定婚类型
        public ulong m_suitorRoleID;                        // 求婚方
        /// <summary>
        /// Both name fields start as string.Empty, so a cell serialized before its names are set
        /// passes an empty string to Write_String rather than null.
        /// </summary>
        public string m_suitorRoleName = string.Empty;      // 求婚方
        public ulong m_inviteeRoleID;                       // 被求婚方
        public string m_inviteeRoleName = string.Empty;     // 被求婚方

        /// <summary>
        /// Leaves every numeric field at 0 and both names empty; Deserialize overwrites all six
        /// fields, so nothing set here survives a read.
        /// </summary>
        public EngagementCell() { }

        // Public
        public override int Serialize(BinaryWriter writer)
        {
            // Stream.Position throws NotSupportedException on a non-seekable stream, so this byte
            // count only works when the writer wraps a seekable stream such as a MemoryStream.
            System.Int64 start_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_weddingID);
            MessageSerializer.Write_UInt32(writer, m_weddingType);
            MessageSerializer.Write_UInt64(writer, m_suitorRoleID);
            // Each string is written right after its role ID, so a reader must take ID then name
            // for the suitor before it reaches the invitee pair.
            MessageSerializer.Write_String(writer, m_suitorRoleName);
            MessageSerializer.Write_UInt64(writer, m_inviteeRoleID);
            MessageSerializer.Write_String(writer, m_inviteeRoleName);
            // The result is the byte distance the writes advanced: starting at position 100 and
            // ending at 136 returns 36. The cast to int would only matter for a record past 2 GB.
            return (int)(writer.BaseStream.Position - start_pos);
        }
        public override int Deserialize(BinaryReader reader)
        {
            System.Int64 start_pos = reader.BaseStream.Position;
            // Reads in exactly the order Serialize writes; swapping two UInt32 reads would
            // silently exchange wedding ID and type, because both have the same width.
            m_weddingID         = MessageSerializer.Read_UInt32(reader);
            m_weddingType       = MessageSerializer.Read_UInt32(reader);
            m_suitorRoleID      = MessageSerializer.Read_UInt64(reader);
            m_suitorRoleName    = MessageSerializer.Read_String(reader);
            m_inviteeRoleID     = MessageSerializer.Read_UInt64(reader);
            m_inviteeRoleName   = MessageSerializer.Read_String(reader);
            // The returned count is the bytes consumed, so a caller can advance past this record
            // by that amount.
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 知会客户端，婚约列表
    /// </summary>
    public class GS2U_MarriageEngagementList_Ack : BaseMessage
    {
        /// <summary>
        /// Builds an empty message and fills it from the reader. The byte count returned by
        /// Deserialize is dropped, and the reader is left just past this payload.
        /// </summary>
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageEngagementList_Ack msg = new GS2U_MarriageEngagementList_Ack();
            msg.Deserialize(s);
            return msg;
        }
        /// <summary>
        /// Holds the same value that GetId returns; the two must be changed together or lookups by
        /// ID and by instance will disagree.
        /// </summary>
        public const MessageType ID = MessageType.MSG_GS2U_MarriageEngagementList_Ack;
        /// <summary>
        /// Stays null until Deserialize runs, so code that reads it from a freshly constructed
        /// instance must expect null.
        /// </summary>
        public List<EngagementCell> m_engagementList;


        public GS2U_MarriageEngagementList_Ack()
        {
        }

        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageEngagementList_Ack; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            // The whole payload is a single list, so its layout is decided entirely by
            // ReadList_EngagementCell; this class has no field order of its own to keep.
            m_engagementList = MessageSerializer.ReadList_EngagementCell(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 求婚
    /// </summary>
    public class U2GS_MarriageEngagementBuild_Request : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageEngagementBuild_Request;
        /// <summary>
        /// These two fields go out in the same order as the first two fields of EngagementCell:
        /// wedding ID, then type.
        /// </summary>
        public uint m_weddingID;
        public uint m_weddingType;  // 定婚类型


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_MarriageEngagementBuild_Request; }
        /// <summary>
        /// Writes only the two uint fields; the message kind itself is carried by GetId, not by
        /// anything written here.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_weddingID);
            MessageSerializer.Write_UInt32(writer, m_weddingType);
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 请另一玩家定婚
    /// </summary>
    public class GS2U_MarriageEngagementBuild_AskAnother : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageEngagementBuild_AskAnother msg = new GS2U_MarriageEngagementBuild_AskAnother();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_MarriageEngagementBuild_AskAnother;
        /// <summary>
        /// A byte caps the countdown at 255 seconds; a longer wait cannot be represented.
        /// </summary>
        public byte m_timeWait;                             // 请求倒计时(秒)
        public uint m_weddingID;
        public uint m_weddingType;                          // 定婚类型
        public ulong m_suitorRoleID;                        // 求婚方
        public string m_suitorRoleName = string.Empty;      // 求婚方


        public GS2U_MarriageEngagementBuild_AskAnother()
        {
        }

        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageEngagementBuild_AskAnother; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            // The countdown byte is read first, ahead of fields that otherwise follow
            // EngagementCell's leading order. That is why this payload is read field by field
            // rather than through Read_EngagementCell.
            m_timeWait = MessageSerializer.Read_Byte(reader);
            m_weddingID = MessageSerializer.Read_UInt32(reader);
            m_weddingType = MessageSerializer.Read_UInt32(reader);
            m_suitorRoleID = MessageSerializer.Read_UInt64(reader);
            m_suitorRoleName = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 请另一玩家定婚答复
    /// </summary>
    public class U2GS_MarriageEngagementBuild_AnotherReply : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageEngagementBuild_AnotherReply;
        /// <summary>
        /// The whole payload is this one byte, so at most 256 distinct reply codes can be sent.
        /// </summary>
        public byte m_operationCode;    // 答复码


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_MarriageEngagementBuild_AnotherReply; }
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_operationCode);
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 知会客户端,定婚请求提交成功 
    /// </summary>
    public class GS2U_MarriageEngagementBuild_Ack : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageEngagementBuild_Ack msg = new GS2U_MarriageEngagementBuild_Ack();
            msg.Deserialize(s);
            return msg;
        }
        /// <summary>
        /// The payload is empty; receiving this message type is itself the whole acknowledgement.
        /// </summary>
        public const MessageType ID = MessageType.MSG_GS2U_MarriageEngagementBuild_Ack;


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageEngagementBuild_Ack; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            // No reads happen between taking start_pos and returning, so this always returns 0 and
            // leaves the reader where it was.
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 取消定婚
    /// </summary>
    public class U2GS_MarriageEngagementCancel_Request : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageEngagementCancel_Request;
        /// <summary>
        /// The only field sent, so cancelling identifies the engagement purely by this ID.
        /// </summary>
        public uint m_weddingID;


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_MarriageEngagementCancel_Request; }
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_weddingID);
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 知会客户端,定婚取消成功 
    /// </summary>
    public class GS2U_MarriageEngagementCancel_Ack : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageEngagementCancel_Ack msg = new GS2U_MarriageEngagementCancel_Ack();
            msg.Deserialize(s);
            return msg;
        }
        /// <summary>
        /// Like the build acknowledgement, this carries no fields, and Deserialize returns 0.
        /// </summary>
        public const MessageType ID = MessageType.MSG_GS2U_MarriageEngagementCancel_Ack;


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageEngagementCancel_Ack; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 查询婚礼礼物数量
    /// </summary>
    public class U2GS_MarriageWeddingGiftCount_Request : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageWeddingGiftCount_Request;


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_MarriageWeddingGiftCount_Request; }
        /// <summary>
        /// Nothing is written, so Serialize returns 0 and the request is recognised only by its
        /// message type.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 婚礼礼物数量
    /// </summary>
    public class GS2U_MarriageWeddingGiftCount_Ack : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageWeddingGiftCount_Ack msg = new GS2U_MarriageWeddingGiftCount_Ack();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_MarriageWeddingGiftCount_Ack;
        /// <summary>
        /// Flowers are read before candies; both are uint, so swapping the reads would swap the two
        /// counts without any error.
        /// </summary>
        public uint m_countFlowers;
        public uint m_countCandies;


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageWeddingGiftCount_Ack; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            m_countFlowers = MessageSerializer.Read_UInt32(reader);
            m_countCandies = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 向婚宴来宾发起邀请通知
    /// </summary>
    public class U2GS_MarriageWeddingInvite_Request : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageWeddingInvite_Request;


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_MarriageWeddingInvite_Request; }
        /// <summary>
        /// Empty payload: Serialize returns 0.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 抢红包
    /// </summary>
    public class U2GS_MarriageWeddingRedPacket_Request : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageWeddingRedPacket_Request;


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_MarriageWeddingRedPacket_Request; }
        /// <summary>
        /// Empty payload: Serialize returns 0; the request is recognised only by its type.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 送糖果
    /// </summary>
    public class U2GS_MarriageWeddingCandy_Request : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageWeddingCandy_Request;


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_MarriageWeddingCandy_Request; }
        /// <summary>
        /// Empty payload: Serialize returns 0.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 送玫瑰花
    /// </summary>
    public class U2GS_MarriageWeddingFlower_Request : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageWeddingFlower_Request;


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_MarriageWeddingFlower_Request; }
        /// <summary>
        /// Empty payload: Serialize returns 0.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 送玫瑰花回复
    /// </summary>
    public class GS2U_MarriageWeddingFlower_Ack : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageWeddingFlower_Ack msg = new GS2U_MarriageWeddingFlower_Ack();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_MarriageWeddingFlower_Ack;


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageWeddingFlower_Ack; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            // Nothing is read, so this returns 0; the reply carries no data.
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 送祝福
    /// </summary>
    public class U2GS_MarriageWeddingBelessing_Request : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageWeddingBelessing_Request;
        /// <summary>
        /// Defaults to string.Empty, so sending without setting it writes an empty string rather
        /// than passing null.
        /// </summary>
        public string m_belessing = string.Empty;


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_MarriageWeddingBelessing_Request; }
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            // The whole payload is this one string, written with Write_String, the same encoding
            // the acknowledgement reads back with Read_String.
            MessageSerializer.Write_String(writer, m_belessing);
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 祝福
    /// </summary>
    public class GS2U_MarriageWeddingBelessing_Ack : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageWeddingBelessing_Ack msg = new GS2U_MarriageWeddingBelessing_Ack();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_MarriageWeddingBelessing_Ack;
        public ulong m_roleID;
        public string m_roleName = string.Empty;
        public string m_belessing = string.Empty;


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageWeddingBelessing_Ack; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            // Reads the sender's role ID, then the name, then the blessing text. The two strings
            // sit back to back, so their order is the only thing telling name from text.
            m_roleID = MessageSerializer.Read_UInt64(reader);
            m_roleName = MessageSerializer.Read_String(reader);
            m_belessing = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 知会客户端婚礼正式开始
    /// </summary>
    public class GS2U_MarriageWeddingBegin_Sync : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageWeddingBegin_Sync msg = new GS2U_MarriageWeddingBegin_Sync();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_MarriageWeddingBegin_Sync;
        /// <summary>
        /// Null until Deserialize runs; it is filled through MessageSerializer.Read_EngagementCell
        /// rather than by calling EngagementCell.Deserialize on an existing instance.
        /// </summary>
        public EngagementCell m_engagement;


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageWeddingBegin_Sync; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            // The payload is one engagement record with no other fields, so the byte count
            // returned equals that record's size.
            m_engagement = MessageSerializer.Read_EngagementCell(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }


    /// <summary>
    /// 婚姻助力创建请求
    /// </summary>
    public class U2GS_MarriageFastrackCreate_Request : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageFastrackCreate_Request;


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_MarriageFastrackCreate_Request; }
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            // Empty payload: Serialize returns 0.
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 请另一玩家进入助力
    /// </summary>
    public class GS2U_MarriageFastrackCreate_AskAnother : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageFastrackCreate_AskAnother msg = new GS2U_MarriageFastrackCreate_AskAnother();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_MarriageFastrackCreate_AskAnother;
        /// <summary>
        /// A byte limits this countdown to 255 seconds.
        /// </summary>
        public byte m_timeWait;     // 请求倒计时(秒)
        public ulong m_roleID;      // 邀请方
        public string m_roleName = string.Empty;    // 邀请方


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageFastrackCreate_AskAnother; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            // Order is countdown byte, inviter role ID, inviter name. It matches the engagement
            // ask message minus the wedding ID and type fields.
            m_timeWait = MessageSerializer.Read_Byte(reader);
            m_roleID = MessageSerializer.Read_UInt64(reader);
            m_roleName = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 请另一玩家接受或者拒绝进入助力
    /// </summary>
    public class U2GS_MarriageFastrackCreate_AnotherReply : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageFastrackCreate_AnotherReply;
        public byte m_operationCode;    // 答复码


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_MarriageFastrackCreate_AnotherReply; }
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            // Like the engagement reply, the entire payload is a single reply byte.
            MessageSerializer.Write_Byte(writer, m_operationCode);
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 知会客户端,婚姻助力创建成功
    /// </summary>
    public class GS2U_MarriageFastrackCreate_Ack : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageFastrackCreate_Ack msg = new GS2U_MarriageFastrackCreate_Ack();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_MarriageFastrackCreate_Ack;
        /// <summary>
        /// The one field read by Deserialize; an unsigned 32-bit value that is stored as received.
        /// </summary>
        public uint m_timeCreate;


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageFastrackCreate_Ack; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            m_timeCreate = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 请求进入助力场景
    /// </summary>
    public class U2GS_MarriageFastrackEnter_Request : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageFastrackEnter_Request;


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_MarriageFastrackEnter_Request; }
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            // Empty payload: Serialize returns 0.
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 助力任务进度
    /// </summary>
    public class FastrackInfoCell : SerializeAble
    {
        /// <summary>
        /// Wire order is object ID, object type, current count, target count, then m_stringID,
        /// matching the declaration order that Serialize and Deserialize both follow.
        /// </summary>
        public ulong m_objID;
        public byte m_objType;
        public uint m_curCount;         // 当前完成量
        public uint m_aimCount;         // 目标量
        public uint m_stringID;

        // Public
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_objID);
            // A single byte sits between the 64-bit ID and the three 32-bit counts, so a reader
            // that skips m_objType misreads every later field.
            MessageSerializer.Write_Byte(writer, m_objType);
            MessageSerializer.Write_UInt32(writer, m_curCount);
            MessageSerializer.Write_UInt32(writer, m_aimCount);
            MessageSerializer.Write_UInt32(writer, m_stringID);
            return (int)(writer.BaseStream.Position - start_pos);
        }
        public override int Deserialize(BinaryReader reader)
        {
            System.Int64 start_pos = reader.BaseStream.Position;
            // Reads mirror the writes one for one, so a cell written by Serialize reads back with
            // the same values.
            m_objID     = MessageSerializer.Read_UInt64(reader);
            m_objType   = MessageSerializer.Read_Byte(reader);
            m_curCount  = MessageSerializer.Read_UInt32(reader);
            m_aimCount  = MessageSerializer.Read_UInt32(reader);
            m_stringID  = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 同步当前助力任务信息
    /// </summary>
    public class GS2U_MarriageFastrackInfo_Sync : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageFastrackInfo_Sync msg = new GS2U_MarriageFastrackInfo_Sync();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_MarriageFastrackInfo_Sync;
        public uint m_timeRemaining;    // 剩余时间
        public byte m_modType;          // 助力任务类型
        /// <summary>
        /// A byte, so the reported progress ranges from 0 to 255.
        /// </summary>
        public byte m_curProgress;      // 当前进度
        /// <summary>
        /// Null until Deserialize runs; it is read last, after the three scalar fields.
        /// </summary>
        public List<FastrackInfoCell> m_curProgressEx;  // 各项任务进度


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageFastrackInfo_Sync; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            // The remaining time, task type and progress come first, and the per-task list fills
            // the rest of the payload.
            m_timeRemaining = MessageSerializer.Read_UInt32(reader);
            m_modType       = MessageSerializer.Read_Byte(reader);
            m_curProgress   = MessageSerializer.Read_Byte(reader);
            m_curProgressEx = MessageSerializer.ReadList_FastrackInfoCell(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 单个任务完成消息“结束”
    /// </summary>
    public class GS2U_MarriageFastrackPEnd_Sync : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageFastrackPEnd_Sync msg = new GS2U_MarriageFastrackPEnd_Sync();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_MarriageFastrackPEnd_Sync;
        public byte m_modType;          // 本次推送进度对应的任务类型	

        public byte m_timeWait;         // 等待倒计时

        public byte m_codeResult;       // 结果码

        /// <summary>
        /// An sbyte spans -128 to 127, so one update can move progress down by at most 128 or up by
        /// at most 127.
        /// </summary>
        public sbyte m_progressDelta;   // 进度变化量(可为负值)


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageFastrackPEnd_Sync; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            // Four single-value reads in declaration order: task type, wait, result code, then the
            // signed delta read with Read_SByte so negative values keep their sign.
            m_modType = MessageSerializer.Read_Byte(reader);
            m_timeWait = MessageSerializer.Read_Byte(reader);
            m_codeResult = MessageSerializer.Read_Byte(reader);
            m_progressDelta = MessageSerializer.Read_SByte(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 单个任务完成消息“开始”
    /// </summary>
    public class GS2U_MarriageFastrackPBegin_Sync : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageFastrackPBegin_Sync msg = new GS2U_MarriageFastrackPBegin_Sync();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_MarriageFastrackPBegin_Sync;
        public byte m_modType;          // 本次推送进度对应的任务类型	
        public byte m_curProgress;      // 当前进度


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageFastrackPBegin_Sync; }
        /// <summary>
        /// Two bytes only: the task type, then the current progress.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            m_modType       = MessageSerializer.Read_Byte(reader);
            m_curProgress   = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 所有任务都完成
    /// </summary>
    public class GS2U_MarriageFastrackAllEnd_Sync : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageFastrackAllEnd_Sync msg = new GS2U_MarriageFastrackAllEnd_Sync();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_MarriageFastrackAllEnd_Sync;
        public byte m_completedProgress;    // 完成了多少个阶段
        public uint m_costTime;             // 用时
        public byte m_timeWait;             // 之后在场景停留时间(然后退出)


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageFastrackAllEnd_Sync; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            // Widths alternate byte, uint, byte, so reading them in any other order misaligns the
            // uint and both bytes.
            m_completedProgress = MessageSerializer.Read_Byte(reader);
            m_costTime = MessageSerializer.Read_UInt32(reader);
            m_timeWait = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }


    /// <summary>
    /// 收集开始请求
    /// </summary>
    public class U2GS_MarriageFastrack_Collect_1_Begin_Request : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageFastrack_Collect_1_Begin_Request;


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_MarriageFastrack_Collect_1_Begin_Request; }
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            // Empty payload: Serialize returns 0.
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 收集开始回复
    /// </summary>
    public class GS2U_MarriageFastrack_Collect_1_Begin_Ack : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MarriageFastrack_Collect_1_Begin_Ack msg = new GS2U_MarriageFastrack_Collect_1_Begin_Ack();
            msg.Deserialize(s);
            return msg;
        }
        public const MessageType ID = MessageType.MSG_GS2U_MarriageFastrack_Collect_1_Begin_Ack;
        /// <summary>
        /// A byte, so the wait is at most 255 units.
        /// </summary>
        public byte m_timeWait;     // 等待时间


        // Public
        public override MessageType GetId() { return MessageType.MSG_GS2U_MarriageFastrack_Collect_1_Begin_Ack; }
        public override int Deserialize(BinaryReader reader)
        {
            Int64 start_pos = reader.BaseStream.Position;
            // The single field in this payload; Deserialize returns the bytes that one Read_Byte
            // consumed.
            m_timeWait = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - start_pos);
        }
    }

    /// <summary>
    /// 幸运选择请求
    /// </summary>
    public class U2GS_MarriageFastrack_Luck_1_Select_Request : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_U2GS_MarriageFastrack_Luck_1_Select_Request;


        // Public
        public override MessageType GetId() { return MessageType.MSG_U2GS_MarriageFastrack_Luck_1_Select_Request; }
        public override int Serialize(BinaryWriter writer)
        {
            System.Int64 start_pos = writer.BaseStream.Position;
            // Empty payload: Serialize returns 0; the selection carries no data.
            return (int)(writer.BaseStream.Position - start_pos);
        }
    }
}
