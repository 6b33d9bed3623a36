using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Network.Messages;

namespace Network
{
    /// <summary>
    /// The TCP connection to the game server. A frame is an Int32 length (of what follows), the
    /// UInt16 MessageType id, then the payload that the message's own Serialize writes; all
    /// little-endian. Frames are read on a thread of their own and wait in a queue for the main
    /// thread.
    /// </summary>
    public class SocketClient
    {
        public enum Status
        {
            Disconnected,
            Connecting,
            Connected,
        }

        /// <summary>A received frame: its type and its payload.</summary>
        public struct Frame
        {
            public MessageType id;
            public byte[] payload;
        }

        TcpClient m_client;
        NetworkStream m_stream;
        volatile Status m_status = Status.Disconnected;
        readonly ConcurrentQueue<Frame> m_received = new ConcurrentQueue<Frame>();
        readonly MemoryStream m_sendBuffer = new MemoryStream();

        public Status status
        {
            get { return m_status; }
        }

        /// <summary>
        /// Connects and starts reading; the status is Connected, or Disconnected when the server
        /// cannot be reached.
        /// </summary>
        public void Connect(string host, int port)
        {
            Close();
            m_status = Status.Connecting;
            try
            {
                m_client = new TcpClient();
                m_client.Connect(host, port);
                m_stream = m_client.GetStream();
                m_status = Status.Connected;
                var reader = new Thread(ReadFrames) { IsBackground = true, Name = "SocketClient" };
                reader.Start(m_stream);
            }
            catch (SocketException)
            {
                Close();
            }
        }

        public void Close()
        {
            m_status = Status.Disconnected;
            if (m_client != null)
            {
                m_client.Close();
            }

            m_client = null;
            m_stream = null;
        }

        void ReadFrames(object stream)
        {
            var reader = new BinaryReader((Stream)stream);
            try
            {
                while (true)
                {
                    int length = reader.ReadInt32();
                    var id = (MessageType)reader.ReadUInt16();
                    m_received.Enqueue(new Frame { id = id, payload = reader.ReadBytes(length - sizeof(ushort)) });
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                if (m_stream == stream)
                {
                    m_status = Status.Disconnected;
                }
            }
        }

        /// <summary>The next received frame, if there is one.</summary>
        public bool TryReceive(out Frame frame)
        {
            return m_received.TryDequeue(out frame);
        }

        /// <summary>Adds a message's frame to what the next Flush sends.</summary>
        public void Queue(BaseMessage msg)
        {
            var payload = new MemoryStream();
            msg.Serialize(new BinaryWriter(payload));
            var writer = new BinaryWriter(m_sendBuffer);
            writer.Write((int)payload.Length + sizeof(ushort));
            writer.Write((ushort)msg.GetId());
            payload.WriteTo(m_sendBuffer);
        }

        /// <summary>Sends the queued frames, when connected.</summary>
        public void Flush()
        {
            if (m_status != Status.Connected || m_sendBuffer.Length == 0)
            {
                return;
            }

            try
            {
                m_sendBuffer.WriteTo(m_stream);
            }
            catch (IOException)
            {
                Close();
            }
            m_sendBuffer.SetLength(0);
        }
    }
}
