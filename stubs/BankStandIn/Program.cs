// Stand-in for the banks' web services (and the public IP look-up) that IxvoFen calls.
// One HTTP process on 127.0.0.1; the first path segment picks the bank (see Banks/*.cs).
// "seed <connection string>" writes the Bankalar, Dovizturleri and BankaHesaplari rows of the ledger.
using System;
using System.Threading;

namespace BankStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var mode = args.Length > 0 ? args[0] : "serve";
            if (mode == "seed")
            {
                Seed.Run(args[1], Ledger.Load());
                Console.WriteLine("seeded");
                return 0;
            }
            var prefix = args.Length > 1 ? args[1] : Server.DefaultPrefix;
            using (var server = Server.Start(prefix, Ledger.Load()))
            {
                Console.WriteLine("listening on " + prefix);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
