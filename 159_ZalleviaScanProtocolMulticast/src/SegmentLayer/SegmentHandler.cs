// The segment layer (SegmentHandler, SegmentData, SegmentHandlerEventArgs, Request) that Command, ClientSegmentHandler
// and MulticastLogger use. Data larger than one packet is sent as numbered segments (SegmentIndex/SegmentCount in the
// header); received segments of one answer are joined before DataReceived is raised.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Zallevia.Data;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.PacketLayer;

namespace Zallevia.Scan.Protocol.Multicast.SegmentLayer
{
    public class SegmentData
    {
        public SegmentData(PacketData[] packets)
        {
            Packets = packets;
            Data = packets.SelectMany(p => p.Data).ToArray();
        }

        public PacketData[] Packets { get; private set; }

        public IHeader Header => Packets[0].Header;

        public byte[] Data { get; private set; }

        public EndPoint RemoteEndPoint => Packets[0].RemoteEndPoint;

        public IPAddress IPAddressBounded => Packets[0].IPAddressBounded;

        public DateTime CreateTime => Packets[0].CreateTime;
    }

    public class SegmentHandlerEventArgs : EventArgs
    {
        public SegmentHandlerEventArgs(IHeader sentHeader, SegmentData segmentData)
        {
            SentHeader = sentHeader;
            SegmentData = segmentData;
        }

        public IHeader SentHeader { get; private set; }

        public SegmentData SegmentData { get; private set; }
    }

    /// <summary>
    /// One sent request waiting for answers; with acknowledges requested a missing first answer raises a timeout.
    /// </summary>
    public class Request : IDisposable
    {
        private Timer timer;

        public Request(IHeader header, IPEndPoint destination)
        {
            Header = header;
            Destination = destination;
        }

        public IHeader Header { get; private set; }

        public IPEndPoint Destination { get; private set; }

        public bool Answered { get; set; }

        internal void StartTimeout(int timeout, Action<Request> elapsed)
        {
            timer = new Timer(_ => { if (!Answered) elapsed(this); }, null, Math.Max(1, timeout), Timeout.Infinite);
        }

        public void Dispose()
        {
            timer?.Dispose();
            timer = null;
        }
    }

    public class SegmentHandler : IDisposable
    {
        /// <summary>
        /// Data bytes per packet; larger data is split into segments.
        /// </summary>
        public const int MaxSegmentDataLength = 1400;

        private IPacketHandler packetHandler;
        private readonly List<Request> requests = new List<Request>();
        private readonly Dictionary<string, PacketData[]> pendingSegments = new Dictionary<string, PacketData[]>();

        public event EventHandler<SegmentHandlerEventArgs> DataReceived;

        public event EventHandler TimeoutReceived;

        public event ProgressChangedEventHandler SegmentProgress;

        protected IPacketHandler PacketHandler
        {
            get { return packetHandler; }
            set
            {
                if (packetHandler != null)
                    packetHandler.DataReceived -= PacketDataReceived;
                packetHandler = value;
                if (packetHandler != null)
                    packetHandler.DataReceived += PacketDataReceived;
            }
        }

        public IList<Request> Requests
        {
            get { lock (requests) return requests.ToList(); }
        }

        public bool IsValid => packetHandler != null && packetHandler.IsValid;

        public bool ReInitialize
        {
            get { return packetHandler != null && packetHandler.ReInitialize; }
            set { if (packetHandler != null) packetHandler.ReInitialize = value; }
        }

        public IPAddress IPAddressBounded => packetHandler?.IPAddressBounded;

        public Queue<Message> MessageQueue { set { if (packetHandler != null) packetHandler.MessageQueue = value; } }

        public int TTL
        {
            get { return packetHandler?.TTL ?? 0; }
            set { if (packetHandler != null) packetHandler.TTL = value; }
        }

        public bool EnableDebugConsoleOutput
        {
            get { return packetHandler != null && packetHandler.EnableDebugConsoleOutput; }
            set { if (packetHandler != null) packetHandler.EnableDebugConsoleOutput = value; }
        }

        public void SendToMultiCastGroup(IHeader header, DataReader data, bool useAcks, int timeout)
        {
            SendTo(null, header, data, useAcks, timeout);
        }

        /// <summary>
        /// Sends the header with the data (split into segments when needed) to destination (null = multicast group).
        /// </summary>
        public void SendTo(IPEndPoint destination, IHeader header, DataReader data, bool useAcks, int timeout)
        {
            var bytes = data != null ? data.ReadAll() : new byte[0];
            var request = new Request(header, destination);
            lock (requests)
            {
                requests.RemoveAll(r => r.Header.IsSameHeader(header));
                requests.Add(request);
            }
            var count = Math.Max(1, (bytes.Length + MaxSegmentDataLength - 1) / MaxSegmentDataLength);
            header.SegmentCount = (uint)count;
            for (int i = 0; i < count; i++)
            {
                header.SegmentIndex = (uint)i;
                var part = bytes.Skip(i * MaxSegmentDataLength).Take(MaxSegmentDataLength).ToArray();
                packetHandler.Send(destination, header, part);
                if (count > 1)
                    SegmentProgress?.Invoke(this, new ProgressChangedEventArgs((i + 1) * 100 / count, header));
            }
            header.SegmentIndex = 0;
            if (useAcks)
                request.StartTimeout(timeout, r => TimeoutReceived?.Invoke(r, EventArgs.Empty));
        }

        /// <summary>
        /// The request of this header needs no more answers.
        /// </summary>
        public void Finished(IHeader sentHeader)
        {
            lock (requests)
            {
                foreach (var r in requests.Where(r => r.Header.IsSameHeader(sentHeader)).ToList())
                {
                    r.Dispose();
                    requests.Remove(r);
                }
            }
            packetHandler?.Finished(sentHeader);
        }

        private void PacketDataReceived(object sender, PacketData packet)
        {
            Request request;
            lock (requests)
                request = requests.FirstOrDefault(r => r.Header.IsPacketAnswerValid(packet.Header));
            if (request == null)
                return;
            request.Answered = true;

            var count = (int)Math.Max(1, packet.Header.SegmentCount);
            PacketData[] parts;
            if (count == 1)
                parts = new[] { packet };
            else
            {
                var key = string.Format("{0}|{1}|{2}", packet.RemoteEndPoint, packet.Header.UniqueDeviceIdentifier, packet.Header.Id);
                lock (pendingSegments)
                {
                    PacketData[] slots;
                    if (!pendingSegments.TryGetValue(key, out slots) || slots.Length != count)
                        pendingSegments[key] = slots = new PacketData[count];
                    var index = (int)packet.Header.SegmentIndex;
                    if (index >= count)
                        return;
                    slots[index] = packet;
                    SegmentProgress?.Invoke(this, new ProgressChangedEventArgs(slots.Count(s => s != null) * 100 / count, request.Header));
                    if (slots.Any(s => s == null))
                        return;
                    pendingSegments.Remove(key);
                    parts = slots;
                }
            }
            DataReceived?.Invoke(this, new SegmentHandlerEventArgs(request.Header, new SegmentData(parts)));
        }

        public void Start()
        {
            packetHandler?.Start();
        }

        public void Stop()
        {
            packetHandler?.Stop();
        }

        public void Dispose()
        {
            lock (requests)
            {
                foreach (var r in requests)
                    r.Dispose();
                requests.Clear();
            }
            var handler = packetHandler;
            PacketHandler = null;
            handler?.Dispose();
        }
    }
}
