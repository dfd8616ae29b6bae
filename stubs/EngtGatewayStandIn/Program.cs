// Stand-in for a CPX-AP system behind an ENGT gateway: console host of EngtGateway on 127.0.0.1.
using System;

namespace EngtGatewayStandIn
{
    internal static class Program
    {
        /// <summary>
        /// Usage: EngtGatewayStandIn.exe [--port N] (default 7508, the gateway's ENGT port). Enter stops it.
        /// </summary>
        private static int Main(string[] args)
        {
            var port = 7508;
            for (var i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out var p))
                {
                    port = p;
                    i++;
                }
                else
                {
                    Console.Error.WriteLine("Usage: EngtGatewayStandIn.exe [--port N]");
                    return 1;
                }
            }

            using (var gateway = new EngtGateway(ApSystem.CreateDefault(), port))
            {
                gateway.Start();
                Console.WriteLine("ENGT gateway stand-in (CPX-AP system, {0} modules) listening on 127.0.0.1:{1}; Enter stops it.",
                    gateway.System.Modules.Count, gateway.Port);
                Console.ReadLine();
            }

            return 0;
        }
    }
}
