using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Cloud.Tests
{
    /// <summary>An HTTP server on 127.0.0.1 for one request: keeps its request line and answers 200 with a fixed JSON body.</summary>
    internal sealed class OneRequestServer : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

        public OneRequestServer(string json)
        {
            _listener.Start();
            RequestLine = Task.Run(() => Answer(json));
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public Uri BaseUri => new Uri($"http://127.0.0.1:{Port}/");

        /// <summary>The first line of the request, e.g. "GET /products?partnumber=1 HTTP/1.1".</summary>
        public Task<string> RequestLine { get; }

        private string Answer(string json)
        {
            using (var client = _listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var requestLine = reader.ReadLine();
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }

                var body = Encoding.UTF8.GetBytes(json);
                var head = Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
                return requestLine;
            }
        }

        public void Dispose() => _listener.Stop();
    }
}
