// Stand-in for the game's servers (social, servertime, sodadatasync, socialmessaging): the console start.
// Usage: GameServer [port]   (else env GAME_SERVER_PORT, else 5080); prints the URL, runs until stdin closes or Ctrl+C.
using System;
using System.Threading;

namespace GameServerStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string portText = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
            int port = 5080;
            if (!string.IsNullOrEmpty(portText) && (!int.TryParse(portText, out port) || port < 0 || port > 65535))
            {
                Console.Error.WriteLine("Bad port: " + portText);
                return 1;
            }
            using (GameServer server = GameServer.Start(port))
            {
                Console.WriteLine(server.Url);
                ManualResetEventSlim stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };
                Thread stdin = new Thread(() =>
                {
                    while (Console.In.ReadLine() != null)
                    {
                    }
                    stop.Set();
                });
                stdin.IsBackground = true;
                stdin.Start();
                stop.Wait();
            }
            return 0;
        }
    }
}
