// Stand-in for an IO-Link master's SMI service: console host of SmiMaster on 127.0.0.1.
using System;

namespace SmiMasterStandIn
{
    internal static class Program
    {
        /// <summary>
        /// Usage: SmiMasterStandIn.exe [port] (default 2001, the SMI port the client uses).
        /// Enter stops it.
        /// </summary>
        private static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 2001;
            using (var master = new SmiMaster(port))
            {
                master.Start();
                Console.WriteLine("SMI master stand-in listening on 127.0.0.1:{0}; Enter stops it.", port);
                Console.ReadLine();
            }
        }
    }
}
