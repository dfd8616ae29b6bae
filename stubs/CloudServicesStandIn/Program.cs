// Stand-in for the maker's web services: command line start (port from the arguments, loopback only).
using System;

namespace CloudServicesStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
            }

            using (var server = new CloudServer(port))
            {
                server.Start();
                Console.WriteLine("Cloud services stand-in listening on " + server.BaseUri);
                Console.WriteLine("  MyPS/projects portal: " + server.BaseUri);
                Console.WriteLine("  ID update service:    " + server.BaseUri + "id/ (availability/, update/, firmware/, products/, iodd/)");
                Console.WriteLine("  licence portal:       " + server.BaseUri + "license/ (always refuses)");
                Console.WriteLine("  Azure blob storage:   " + server.BaseUri + "azure (blob endpoint)");
                Console.WriteLine("  PIM GraphQL:          " + server.BaseUri + "graphql");
                Console.WriteLine("  telemetry ingestion:  " + server.BaseUri + "telemetry/ (connection string IngestionEndpoint)");
                Console.WriteLine("  sign-in (OpenID):     " + server.BaseUri + "signin (details at id/telemetry/login)");
                Console.WriteLine("Press Enter to stop.");
                Console.ReadLine();
            }

            return 0;
        }
    }
}
