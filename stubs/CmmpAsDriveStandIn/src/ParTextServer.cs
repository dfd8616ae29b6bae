// Stand-in for the parameter text channel of a CMMP-AS drive (the serial PAR line, here over TCP on loopback): telegrams
// end with CR, so do the answers; the object table is the drive's own (CmmpAsDrive), the boot loader's dialogue too.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CmmpAsDriveStandIn
{
    /// <summary>Serves CmmpAsDrive.AnswerParTelegram on a TCP port, one connection after the other.</summary>
    public class ParTextServer : IDisposable
    {
        private readonly CmmpAsDrive drive;
        private readonly TcpListener listener;
        private readonly Thread thread;
        private volatile bool running = true;

        public ParTextServer(CmmpAsDrive drive, IPAddress address, int port)
        {
            if (!IPAddress.IsLoopback(address))
                throw new ArgumentException("The stand-in listens on loopback addresses only.");
            this.drive = drive;
            listener = new TcpListener(address, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            thread = new Thread(Serve) { IsBackground = true, Name = "CMMP-AS PAR text channel" };
            thread.Start();
        }

        public int Port { get; }

        private void Serve()
        {
            while (running)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                using (client)
                {
                    var stream = client.GetStream();
                    var line = new StringBuilder();
                    var buffer = new byte[1024];
                    try
                    {
                        int n;
                        while (running && (n = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            for (int i = 0; i < n; i++)
                            {
                                char c = (char)buffer[i];
                                if (c == '\n') continue;
                                if (c != '\r')
                                {
                                    line.Append(c);
                                    continue;
                                }
                                string bootLoader = drive.AnswerBootLoader(line.ToString());
                                byte[] answer = Encoding.ASCII.GetBytes(bootLoader ?? drive.AnswerParTelegram(line.ToString()) + "\r");
                                line.Clear();
                                stream.Write(answer, 0, answer.Length);
                            }
                        }
                    }
                    catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
                    {
                    }
                }
            }
        }

        public void Dispose()
        {
            running = false;
            listener.Stop();
            thread.Join(2000);
        }
    }
}
