// Stand-in for the game's server: `dotnet run --project stubs/GameServer -- <port> <reply file>`.
// A line `send <message type name> <fields as JSON>` typed on its input is sent to the clients.
using System;
using System.Threading;

namespace GameServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: GameServer <port> <reply file>");
                return 2;
            }
            var server = new StandInServer(int.Parse(args[0]), ReplyRule.Load(args[1]), Console.Out);
            server.Start();
            Console.WriteLine("listening on 127.0.0.1:" + server.Port);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ', 3);
                if (words.Length >= 2 && words[0] == "send")
                {
                    server.Send(words[1], words.Length > 2 ? words[2] : "{}");
                }
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
