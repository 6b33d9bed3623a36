/*
 * Maps each supported type to a function that reads one value of that type from a
 * FastestBinaryReader through MessageSerializer's per-type reads. Reader<T> keeps the function in
 * a per-type static field. Its static constructor calls ReaderInit.DoInit, which forces
 * ReaderInit's static constructor to fill the fields for every listed type. So the first access to
 * any Reader<T>.invoke fills the whole table before the getter returns.
 */
using System;

namespace Common.BitMsger
{
    public class Reader<T>
    {
        /// <summary>
        /// Stays null for any T that ReaderInit does not assign, so invoke returns null for such
        /// types.
        /// </summary>
        internal static Func<FastestBinaryReader, T> _invoke;
        static Reader()
        {
            ReaderInit.DoInit();
        }

        public static Func<FastestBinaryReader, T> invoke
        {
            get { return _invoke; }
        }
    }

    static class ReaderInit
    {
        static ReaderInit()
        {
            // type
            Reader<bool>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_Boolean(s); };
            // A char is read as a 16-bit signed integer and cast back, matching the short cast
            // Writer uses for char.
            Reader<char>._invoke = (s) => { return (char)Network.Messages.MessageSerializer.Read_Int16(s); };

            Reader<byte>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_Byte(s); };
            Reader<sbyte>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_SByte(s); };

            Reader<short>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_Int16(s); };
            Reader<ushort>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_UInt16(s); };

            Reader<int>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_Int32(s); };
            Reader<uint>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_UInt32(s); };

            Reader<long>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_Int64(s); };
            Reader<ulong>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_UInt64(s); };

            Reader<string>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_String(s); };

            Reader<float>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_Single(s); };
            Reader<double>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_Double(s); };
            // Registers the Unity quaternion and vector readers after the primitive types.
            Externsion();
        }

        /// <summary>
        /// Has no body; calling it only triggers ReaderInit's static constructor, which runs once.
        /// </summary>
        public static void DoInit() { }

        static void Externsion()
        {
            Reader<UnityEngine.Quaternion>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_Quaternion(s); };
            Reader<UnityEngine.Vector4>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_Vector4(s); };
            Reader<UnityEngine.Vector3>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_Vector3(s); };
            Reader<UnityEngine.Vector2>._invoke = (s) => { return Network.Messages.MessageSerializer.Read_Vector2(s); };
        }
    }
}
