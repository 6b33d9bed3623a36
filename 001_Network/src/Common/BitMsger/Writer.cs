/*
 * Mirrors the Reader table: maps each supported type to an action that writes one value to a
 * FastestBinaryWriter through MessageSerializer's per-type writes. Writer<T> stores the action in
 * a per-type static field. Its static constructor calls WriterInit.DoInit, so WriterInit's static
 * constructor assigns the actions for every listed type before the first invoke access returns.
 */
using System;

namespace Common.BitMsger
{
    public class Writer<T>
    {
        /// <summary>
        /// Null for any T that WriterInit does not assign, so callers get a null action for such
        /// types.
        /// </summary>
        internal static Action<FastestBinaryWriter, T> _invoke;
        static Writer()
        {
            WriterInit.DoInit();
        }

        public static Action<FastestBinaryWriter, T> invoke
        {
            get { return _invoke; }
        }
    }

    static class WriterInit
    {
        static WriterInit()
        {
            // type
            Writer<bool>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_Boolean(s, v); };
            // A char is cast to short and written as 16 bits, so values above 32767 wrap: char
            // 40000 becomes short -25536, and Reader's cast back to char yields 40000 again.
            Writer<char>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_Int16(s, (short)v); };

            Writer<byte>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_Byte(s, v); };
            Writer<sbyte>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_SByte(s, v); };

            Writer<short>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_Int16(s, v); };
            Writer<ushort>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_UInt16(s, v); };

            Writer<int>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_Int32(s, v); };
            Writer<uint>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_UInt32(s, v); };

            Writer<long>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_Int64(s, v); };
            Writer<ulong>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_UInt64(s, v); };

            Writer<string>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_String(s, v); };

            Writer<float>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_Single(s, v); };
            Writer<double>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_Double(s, v); };
            // Adds the Unity quaternion and vector writers after the primitive types.
            Externsion();
        }

        /// <summary>
        /// Has no body; the call only runs WriterInit's static constructor once.
        /// </summary>
        public static void DoInit() { }

        static void Externsion()
        {
            Writer<UnityEngine.Quaternion>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_Quaternion(s, v); };
            Writer<UnityEngine.Vector4>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_Vector4(s, v); };
            Writer<UnityEngine.Vector3>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_Vector3(s, v); };
            Writer<UnityEngine.Vector2>._invoke = (s, v) => { Network.Messages.MessageSerializer.Write_Vector2(s, v); };
        }
    }
}
