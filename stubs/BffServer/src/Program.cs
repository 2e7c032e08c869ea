// Part of the stand-in of the BFF REST server (the server behind WebService's repositories),
// which can't be had here. Start: mono BffServer.exe <port>; it loads seed.json from its own folder
// and serves http://127.0.0.1:<port>/ until it is killed.
using System;
using System.IO;
using System.Threading;

namespace BffServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port) || port <= 0 || port > 65535)
            {
                Console.Error.WriteLine("usage: mono BffServer.exe <port>");
                return 1;
            }

            var seedPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            var store = Store.Load(seedPath);

            var server = new BffServer(store);
            server.Start(port);
            Console.WriteLine($"BffServer listening on http://127.0.0.1:{port}/ (seed: {seedPath})");

            // Runs until the process is killed.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
