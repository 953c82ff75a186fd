// Stand-in for the game server and the web back end (neither is here): runs them alone until Ctrl+C.
using System;
using System.Threading;

namespace StandIn.Servers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            StandInServer.Start();
            var pcDone = new ManualResetEventSlim();
            Console.CancelKeyPress += (pcSender, pcArgs) =>
            {
                pcArgs.Cancel = true;
                pcDone.Set();
            };
            pcDone.Wait();
            StandInServer.Stop();
            return 0;
        }
    }
}
