// Stand-in for the game's server: a TCP server on 127.0.0.1 that speaks the client's frame format
// (Int32 length, UInt16 MessageType id, payload), prints each message it receives and answers with
// the reply rules. It holds no game rules.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Network.Messages;

namespace GameServer
{
    /// <summary>
    /// Each accepted client gets a thread that reads frames, prints them as JSON and runs the reply
    /// rules named by the message (or by connect on arrival). Send from the console writes to every
    /// listed writer, and each frame is written under a lock on its writer so that sends from two
    /// threads don't mix.
    /// </summary>
    public class StandInServer
    {
        readonly TcpListener m_listener;
        readonly List<ReplyRule> m_rules;
        readonly TextWriter m_log;
        readonly List<BinaryWriter> m_clients = new List<BinaryWriter>();

        public StandInServer(int port, List<ReplyRule> rules, TextWriter log)
        {
            m_listener = new TcpListener(IPAddress.Loopback, port);
            m_rules = rules;
            m_log = log;
        }

        /// <summary>The port it listens on (the one given, or the one chosen for port 0).</summary>
        public int Port
        {
            get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
        }

        /// <summary>Starts listening and serves each client on a thread of its own.</summary>
        public void Start()
        {
            m_listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = m_listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_listener.Stop();
        }

        static Type MessageClass(string name)
        {
            return typeof(BaseMessage).Assembly.GetType("Network.Messages." + name);
        }

        void Print(string line)
        {
            lock (m_log)
            {
                m_log.WriteLine(line);
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                var reader = new BinaryReader(stream);
                var writer = new BinaryWriter(stream);
                Print("connect");
                Answer(writer, "connect");
                lock (m_clients)
                {
                    m_clients.Add(writer);
                }

                try
                {
                    while (true)
                    {
                        int length = reader.ReadInt32();
                        var id = (MessageType)reader.ReadUInt16();
                        // The length counts the two-byte id, so a 10-byte payload arrives with a
                        // length of 12.
                        byte[] payload = reader.ReadBytes(length - sizeof(ushort));
                        string name = id.ToString().Substring("MSG_".Length);
                        Type type = MessageClass(name);
                        object msg = Activator.CreateInstance(type);
                        FieldCodec.ReadFields(new BinaryReader(new MemoryStream(payload)), msg);
                        Print("recv " + name + " " + FieldCodec.ToJson(msg));
                        Answer(writer, name);
                    }
                }
                catch (IOException)
                {
                    Print("disconnect");
                }
                lock (m_clients)
                {
                    m_clients.Remove(writer);
                }
            }
        }

        void Answer(BinaryWriter writer, string on)
        {
            ReplyRule[] rules;
            lock (m_rules)
            {
                rules = m_rules.ToArray();
            }

            foreach (ReplyRule rule in rules)
            {
                if (rule.on == on)
                {
                    Send(writer, rule.send, rule.json);
                }
            }
        }

        /// <summary>Sends a message to every connected client, as the server does unasked.</summary>
        public void Send(string type, string json)
        {
            lock (m_clients)
            {
                foreach (BinaryWriter writer in m_clients)
                {
                    Send(writer, type, json);
                }
            }
        }

        void Send(BinaryWriter writer, string type, string json)
        {
            var msg = (BaseMessage)FieldCodec.FromJson(MessageClass(type), json);
            var payload = new MemoryStream();
            FieldCodec.WriteFields(new BinaryWriter(payload), msg);
            lock (writer)
            {
                writer.Write((int)payload.Length + sizeof(ushort));
                writer.Write((ushort)msg.GetId());
                payload.WriteTo(writer.BaseStream);
                writer.Flush();
            }
            Print("send " + type + " " + FieldCodec.ToJson(msg));
        }
    }
}
