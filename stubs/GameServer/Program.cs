// Stand-in for the game's server: `dotnet run --project stubs/GameServer -- <port> <reply file>`.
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
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
