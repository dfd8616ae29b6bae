// The channel the communication methods send through: the methods hand their characters to it through the encode/decode
// queues, the Send event and the handlers of SetEncodeQueue and SetDecodeQueue (ICommunicationMethod). This one runs a
// method over a byte stream, for example a TCP connection.
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// Runs communication methods over a byte stream, one at a time: characters the method puts into its encode queue
    /// are written as bytes (0..255) when it raises Send; bytes read from the stream go into its decode queue. Execute
    /// returns once the method has finished; its error, if any, is returned.
    /// </summary>
    public class CommunicationChannel : IDisposable
    {
        private readonly Stream stream;
        private readonly IDisposable owner;
        private readonly Thread reader;
        private readonly object sync = new object();
        private Queue decoder;
        private MethodProcessedEventHandler received;
        private volatile bool closed;

        public CommunicationChannel(Stream stream)
            : this(stream, null)
        {
        }

        private CommunicationChannel(Stream stream, IDisposable owner)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            this.stream = stream;
            this.owner = owner;
            MethodTimeout = 60000;
            reader = new Thread(Read) { IsBackground = true, Name = "CommunicationChannel reader" };
            reader.Start();
        }

        /// <summary>Opens a channel over a TCP connection (host and port from the caller's settings).</summary>
        public static CommunicationChannel ConnectTcp(string host, int port)
        {
            var client = new TcpClient();
            client.Connect(host, port);
            client.NoDelay = true;
            return new CommunicationChannel(client.GetStream(), client);
        }

        /// <summary>Longest time a method may run (ms); after it the method is stopped.</summary>
        public int MethodTimeout { get; set; }

        /// <summary>Log lines of the methods run.</summary>
        public event MethodLogEventHandler Log;

        /// <summary>Runs the method; null when it ended without an error, else its error or timeout.</summary>
        public ErrorDescription Execute(ICommunicationMethod method)
        {
            if (method == null) throw new ArgumentNullException("method");
            var encoder = Queue.Synchronized(new Queue());
            MethodProcessedEventHandler sent;
            MethodProcessedEventHandler receivedHandler;
            ErrorDescription error = null;
            method.SetEncodeQueue(encoder, out sent);
            var methodDecoder = Queue.Synchronized(new Queue());
            method.SetDecodeQueue(methodDecoder, out receivedHandler);
            MethodProcessedEventHandler onSend = (s, e) =>
            {
                var bytes = new byte[encoder.Count];
                int n = 0;
                while (encoder.Count > 0 && n < bytes.Length)
                {
                    bytes[n++] = (byte)(char)encoder.Dequeue();
                }
                try
                {
                    stream.Write(bytes, 0, n);
                    stream.Flush();
                    if (sent != null) sent(this, new MethodProcessEventArgs());
                }
                catch (IOException)
                {
                    // not signalled: the method runs into its send timeout
                }
            };
            MethodErrorEventHandler onError = (s, e) => error = e.Error;
            MethodLogEventHandler onLog = (s, e) => { var log = Log; if (log != null) log(this, e); };
            method.Send += onSend;
            method.Error += onError;
            method.Timeout += onError;
            method.Log += onLog;
            lock (sync)
            {
                decoder = methodDecoder;
                received = receivedHandler;
            }
            try
            {
                var worker = new Thread(() => method.Invoke()) { IsBackground = true, Name = "Communication method" };
                worker.Start();
                if (!worker.Join(MethodTimeout))
                {
                    method.Stop();
                    worker.Join(5000);
                    if (error == null)
                    {
                        error = new ErrorDescription("CommunicationChannel.Execute", "The method did not end within " + MethodTimeout + " ms.",
                                                     0, DriverErrorClassification.Recoverable, DriverErrorSeverity.WarningTimeOut);
                    }
                }
            }
            finally
            {
                lock (sync)
                {
                    decoder = null;
                    received = null;
                }
                method.Send -= onSend;
                method.Error -= onError;
                method.Timeout -= onError;
                method.Log -= onLog;
            }
            return error;
        }

        private void Read()
        {
            var buffer = new byte[4096];
            while (!closed)
            {
                int n;
                try
                {
                    n = stream.Read(buffer, 0, buffer.Length);
                }
                catch (Exception)
                {
                    return;
                }
                if (n <= 0) return;
                Queue target;
                MethodProcessedEventHandler handler;
                lock (sync)
                {
                    target = decoder;
                    handler = received;
                }
                if (target == null) continue; // nobody is listening: the bytes are late answers
                for (int i = 0; i < n; i++)
                {
                    target.Enqueue((char)buffer[i]);
                }
                if (handler != null) handler(this, new MethodProcessEventArgs());
            }
        }

        public void Dispose()
        {
            closed = true;
            stream.Dispose();
            if (owner != null) owner.Dispose();
            reader.Join(2000);
        }
    }
}
