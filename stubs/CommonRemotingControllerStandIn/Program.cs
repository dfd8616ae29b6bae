// Stand-in for a controller's CommonRemoting service (TCP): console host of Controller on 127.0.0.1.
using System;

namespace CommonRemotingControllerStandIn
{
    internal static class Program
    {
        /// <summary>
        /// Usage: CommonRemotingControllerStandIn.exe [port] (default 41100, the port
        /// TcpCommunicationSettings uses). Enter stops it.
        /// </summary>
        private static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 41100;
            using (var controller = new Controller(port))
            {
                controller.Start();
                Console.WriteLine("CommonRemoting controller stand-in listening on 127.0.0.1:{0}; Enter stops it.", controller.Port);
                Console.ReadLine();
            }
        }
    }
}
