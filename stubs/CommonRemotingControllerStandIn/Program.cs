// Stand-in for a controller's CommonRemoting service (TCP/TLS): console host of Controller on 127.0.0.1.
using System;

namespace CommonRemotingControllerStandIn
{
    internal static class Program
    {
        /// <summary>
        /// Usage: CommonRemotingControllerStandIn.exe [port] [--tls] [--user NAME --password PASSWORD]
        /// (default port 41100, the port TcpCommunicationSettings uses). --tls makes a self-signed
        /// certificate for "localhost" and serves every connection through TLS. Enter stops it.
        /// </summary>
        private static void Main(string[] args)
        {
            var port = 41100;
            string user = null, password = null;
            var tls = false;
            for (var i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--tls":
                        tls = true;
                        break;
                    case "--user":
                        user = args[++i];
                        break;
                    case "--password":
                        password = args[++i];
                        break;
                    default:
                        port = int.Parse(args[i]);
                        break;
                }
            }

            using (var controller = new Controller(port, tls ? new TlsEndpoint("localhost") : null))
            {
                if (user != null)
                {
                    controller.AddUser(user, password ?? string.Empty);
                }
                controller.Start();
                Console.WriteLine("CommonRemoting controller stand-in listening on 127.0.0.1:{0}{1}; Enter stops it.", controller.Port, tls ? " (TLS)" : string.Empty);
                Console.ReadLine();
            }
        }
    }
}
