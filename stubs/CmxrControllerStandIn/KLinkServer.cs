// Stand-in for a CMXR controller: the KLink socket protocol on TCP port 2002. A request frame is an 8-byte header
// (receive number, flags and message id, station, send number, service and data length, both big-endian) and data;
// a reply is a 6-byte header (message id, send number, error flag and code, and an 11-bit data length) and data.
// Services the client calls in the split ("Ex") form get their arguments and give their results in parts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CmxrControllerStandIn
{
    /// <summary>Accepts KLink connections and answers each request through the service table.</summary>
    public sealed class KLinkServer : IDisposable
    {
        public const int Port = 2002;
        private const int ErrNoService = 5;
        private const byte NoHandle = 0xFF;

        private readonly TcpListener listener;
        private readonly SdrServices services;
        private readonly int station;
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private volatile bool stopped;

        public KLinkServer(IPAddress address, SdrServices services, int station)
        {
            this.services = services;
            this.station = station;
            listener = new TcpListener(address, Port);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true, Name = "KLink accept" }.Start();
        }

        /// <summary>Number of connections opened so far.</summary>
        public int ConnectionCount { get; private set; }

        /// <summary>Raised for each connection check (service 0: the client's connect and keep-alive).</summary>
        public event Action ConnectionChecked;

        private void AcceptLoop()
        {
            while (!stopped)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (clients)
                    clients.Add(client);
                ConnectionCount++;
                new Thread(() => Serve(client)) { IsBackground = true, Name = "KLink connection" }.Start();
            }
        }

        /// <summary>A split transfer in progress on one connection.</summary>
        private sealed class ExTransfer
        {
            public int Service;
            public MemoryStream Args = new MemoryStream();
            public int ArgLength;
            public byte[] Result;
            public int ResultOffset;
        }

        private void Serve(TcpClient client)
        {
            Dictionary<byte, ExTransfer> transfers = new Dictionary<byte, ExTransfer>();
            byte nextHandle = 0;
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] header = new byte[8];
                while (!stopped && ReadFull(stream, header))
                {
                    int msgId = header[1] & 0x3F;
                    int frameStation = header[2];
                    int sendNo = header[3];
                    int service = (header[4] << 8) | header[5];
                    int length = (header[6] << 8) | header[7];
                    byte[] data = new byte[length];
                    if (!ReadFull(stream, data))
                        break;
                    if (frameStation == 255 && length == 0)
                        continue; // cancel of a call: nothing to answer

                    if (service == 0)
                    {
                        // The connection check and keep-alive: the station number of this controller.
                        Reply(stream, msgId, sendNo, 0, new[] { (byte)station });
                        Action check = ConnectionChecked;
                        if (check != null)
                            check();
                        continue;
                    }

                    ExTransfer transfer;
                    if (length >= 7 && data[0] == NoHandle && ((data[1] << 8) | data[2]) == service && services.IsSplit(service))
                    {
                        transfer = new ExTransfer { Service = service, ArgLength = (data[3] << 24) | (data[4] << 16) | (data[5] << 8) | data[6] };
                        byte handle = nextHandle;
                        nextHandle = (byte)((nextHandle + 1) % NoHandle);
                        transfers[handle] = transfer;
                        transfer.Args.Write(data, 7, data.Length - 7);
                        ContinueTransfer(stream, msgId, sendNo, handle, transfer, transfers);
                        continue;
                    }
                    if (length >= 1 && transfers.TryGetValue(data[0], out transfer) && transfer.Service == service)
                    {
                        if (transfer.Result == null)
                        {
                            transfer.Args.Write(data, 1, data.Length - 1);
                            ContinueTransfer(stream, msgId, sendNo, data[0], transfer, transfers);
                        }
                        else if (length == 3)
                        {
                            // The next part of the result.
                            int part = Math.Min((data[1] << 8) | data[2], transfer.Result.Length - transfer.ResultOffset);
                            byte[] reply = new byte[part];
                            Array.Copy(transfer.Result, transfer.ResultOffset, reply, 0, part);
                            transfer.ResultOffset += part;
                            if (transfer.ResultOffset >= transfer.Result.Length)
                                transfers.Remove(data[0]);
                            Reply(stream, msgId, sendNo, 0, reply);
                        }
                        continue;
                    }

                    byte[] result = services.Call(service, false, data);
                    if (result == null)
                        Reply(stream, msgId, sendNo, ErrNoService, null);
                    else
                        Reply(stream, msgId, sendNo, 0, result);
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                client.Close();
                lock (clients)
                    clients.Remove(client);
            }
        }

        /// <summary>Acknowledges an argument part, or runs the call once all arguments are in and sends its first result part.</summary>
        private void ContinueTransfer(NetworkStream stream, int msgId, int sendNo, byte handle, ExTransfer transfer, Dictionary<byte, ExTransfer> transfers)
        {
            if (transfer.Args.Length < transfer.ArgLength)
            {
                Reply(stream, msgId, sendNo, 0, new[] { handle });
                return;
            }
            byte[] result = services.Call(transfer.Service, true, transfer.Args.ToArray());
            if (result == null)
            {
                transfers.Remove(handle);
                Reply(stream, msgId, sendNo, ErrNoService, null);
                return;
            }
            transfer.Result = result;
            int first = Math.Min(result.Length, 1024);
            byte[] reply = new byte[5 + first];
            reply[0] = handle;
            reply[1] = (byte)(result.Length >> 24);
            reply[2] = (byte)(result.Length >> 16);
            reply[3] = (byte)(result.Length >> 8);
            reply[4] = (byte)result.Length;
            Array.Copy(result, 0, reply, 5, first);
            transfer.ResultOffset = first;
            if (transfer.ResultOffset >= result.Length)
                transfers.Remove(handle);
            Reply(stream, msgId, sendNo, 0, reply);
        }

        private static void Reply(NetworkStream stream, int msgId, int sendNo, int error, byte[] data)
        {
            int length = data == null ? 0 : data.Length;
            if (length > 0x7FF)
                throw new InvalidOperationException("Reply of " + length + " bytes does not fit a KLink frame.");
            int word = error != 0 ? 0x8000 | ((error - 1) << 11) : length;
            byte[] frame = new byte[6 + length];
            frame[1] = (byte)msgId;
            frame[3] = (byte)sendNo;
            frame[4] = (byte)(word >> 8);
            frame[5] = (byte)word;
            if (length > 0)
                Array.Copy(data, 0, frame, 6, length);
            lock (stream)
                stream.Write(frame, 0, frame.Length);
        }

        private static bool ReadFull(Stream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n <= 0)
                    return false;
                read += n;
            }
            return true;
        }

        public void Dispose()
        {
            stopped = true;
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient client in clients)
                    client.Close();
                clients.Clear();
            }
        }
    }
}
