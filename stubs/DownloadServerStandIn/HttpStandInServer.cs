// Stand-in for the HTTP side of the vendor download server and of a device's licence web service: a small HTTP/1.0
// server on 127.0.0.1 only; one request per connection, the answer comes from the owner's handler.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DownloadServerStandIn
{
    public sealed class HttpRequest
    {
        public string Method;
        public string Path;
        public string Query;
        public byte[] Body;
    }

    public sealed class HttpAnswer
    {
        public int Status = 200;
        public string ContentType = "application/octet-stream";
        public byte[] Body = new byte[0];

        public static HttpAnswer Text(string text, string contentType)
        {
            return new HttpAnswer { ContentType = contentType, Body = Encoding.UTF8.GetBytes(text) };
        }

        public static HttpAnswer NotFound()
        {
            return new HttpAnswer { Status = 404, ContentType = "text/plain", Body = Encoding.ASCII.GetBytes("not found") };
        }
    }

    public sealed class HttpStandInServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly Func<HttpRequest, HttpAnswer> handler;
        private readonly Thread thread;
        private volatile bool stopped;

        public HttpStandInServer(int port, Func<HttpRequest, HttpAnswer> handler)
        {
            this.handler = handler;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            thread = new Thread(Run) { IsBackground = true, Name = "http stand-in " + Port };
            thread.Start();
        }

        public int Port { get; }

        private void Run()
        {
            while (!stopped)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    client.ReceiveTimeout = 5000;
                    NetworkStream stream = client.GetStream();
                    string requestLine = ReadLine(stream);
                    string[] parts = requestLine == null ? new string[0] : requestLine.Split(' ');
                    // Anything that is no plain HTTP request (e.g. a TLS handshake) ends the connection.
                    if (parts.Length != 3 || !parts[2].StartsWith("HTTP/"))
                        return;
                    int length = 0;
                    string line;
                    while (!string.IsNullOrEmpty(line = ReadLine(stream)))
                        if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                            length = int.Parse(line.Substring(15).Trim());
                    byte[] body = new byte[length];
                    for (int read = 0; read < length;)
                    {
                        int n = stream.Read(body, read, length - read);
                        if (n <= 0) break;
                        read += n;
                    }
                    int q = parts[1].IndexOf('?');
                    var request = new HttpRequest
                    {
                        Method = parts[0],
                        Path = Uri.UnescapeDataString(q < 0 ? parts[1] : parts[1].Substring(0, q)),
                        Query = q < 0 ? string.Empty : parts[1].Substring(q + 1),
                        Body = body
                    };
                    HttpAnswer answer = handler(request) ?? HttpAnswer.NotFound();
                    string head = "HTTP/1.0 " + answer.Status + (answer.Status == 200 ? " OK" : " Error") + "\r\nContent-Type: " + answer.ContentType +
                                  "\r\nContent-Length: " + answer.Body.Length + "\r\nConnection: close\r\n\r\n";
                    byte[] headBytes = Encoding.ASCII.GetBytes(head);
                    stream.Write(headBytes, 0, headBytes.Length);
                    stream.Write(answer.Body, 0, answer.Body.Length);
                    stream.Flush();
                }
                catch (IOException) { }
                catch (SocketException) { }
            }
        }

        private static string ReadLine(Stream stream)
        {
            var sb = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if (b == '\n') return sb.ToString().TrimEnd('\r');
                // A line longer than any request line we take is no HTTP.
                if (b < 9 || sb.Length > 8192) return null;
                sb.Append((char)b);
            }
            return sb.Length == 0 ? null : sb.ToString();
        }

        public void Dispose()
        {
            stopped = true;
            listener.Stop();
        }
    }
}
