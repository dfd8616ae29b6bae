using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SharpPcap;

namespace Zallevia.Profinet.DotNet
{
    // The PROFINET discovery and configuration protocol (DCP) over raw Ethernet frames of one network adapter,
    // through SharpPcap.

    /// <summary>
    /// DCP on one adapter: Identify All to find the devices (their name of station, vendor, device id, role, IP
    /// suite and MAC address), Set to change a device's IP suite or name of station.
    /// </summary>
    public class DCPApi : IDCPApi
    {
        private const ushort EtherTypeProfinet = 0x8892;
        private const ushort FrameIdIdentifyRequest = 0xFEFE;
        private const ushort FrameIdIdentifyResponse = 0xFEFF;
        private const ushort FrameIdGetSet = 0xFEFD;
        private const byte ServiceIdSet = 4;
        private const byte ServiceIdIdentify = 5;
        private const byte ServiceTypeRequest = 0;
        private const byte OptionIp = 1;
        private const byte OptionDeviceProperties = 2;
        private const byte OptionControl = 5;
        private static readonly byte[] IdentifyMulticast = { 0x01, 0x0E, 0xCF, 0x00, 0x00, 0x00 };

        private readonly ConcurrentDictionary<string, SlaveInfo> _slaves = new ConcurrentDictionary<string, SlaveInfo>();
        private readonly ConcurrentDictionary<uint, TaskCompletionSource<byte[]>> _pendingSets = new ConcurrentDictionary<uint, TaskCompletionSource<byte[]>>();
        private ILiveDevice _device;
        private PhysicalAddress _ownMac;
        private int _xid = Environment.TickCount;
        private uint _identifyXid;
        private Action<SlaveInfo> _slaveDiscovered;

        public event EventHandler<string> Log;

        /// <summary>
        /// Opens the adapter (its capture device name) and listens for PROFINET frames.
        /// </summary>
        public void Init(string iface)
        {
            Close();
            var device = CaptureDeviceList.Instance[iface] ?? throw new ArgumentException($"The network adapter '{iface}' was not found.", nameof(iface));
            device.Open(DeviceModes.Promiscuous, 100);
            device.Filter = "ether proto 0x8892";
            device.OnPacketArrival += OnPacketArrival;
            device.StartCapture();
            _ownMac = device.MacAddress ?? PhysicalAddress.None;
            _device = device;
        }

        public void Close()
        {
            var device = _device;
            _device = null;
            if (device == null)
                return;
            device.OnPacketArrival -= OnPacketArrival;
            try
            {
                device.StopCapture();
            }
            finally
            {
                device.Close();
            }
        }

        public SlaveInfo[] GetSlaveInfos()
        {
            return _slaves.Values.ToArray();
        }

        /// <summary>
        /// Sends Identify All and collects the answers for <paramref name="timeout"/> milliseconds; each new device is
        /// also handed to <paramref name="slaveDiscovered"/> as it answers.
        /// </summary>
        public async Task ScanAsync(int timeout = 5000, CancellationToken cancellationToken = default, Action<SlaveInfo> slaveDiscovered = null)
        {
            var device = _device ?? throw new InvalidOperationException("The DCP API is not initialized.");
            _slaves.Clear();
            _slaveDiscovered = slaveDiscovered;
            _identifyXid = NextXid();
            try
            {
                // response delay factor 1: every device answers within 10 ms of its own spread
                var frame = BuildFrame(IdentifyMulticast, FrameIdIdentifyRequest, ServiceIdIdentify, _identifyXid, 1,
                    new byte[] { 0xFF, 0xFF, 0x00, 0x00 });
                device.SendPacket(frame, frame.Length);
                Log?.Invoke(this, "DCP identify all sent");
                await Task.Delay(timeout, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                _slaveDiscovered = null;
            }
        }

        public Task SetNetworkSettingsAsync(SlaveInfo targetDevice, IPAddress newIpAddress, IPAddress subnetMask, IPAddress gateway, bool permanent = false, int timeout = 10000)
        {
            var block = new byte[2 + 12];
            block[1] = (byte)(permanent ? 1 : 0);
            newIpAddress.GetAddressBytes().CopyTo(block, 2);
            subnetMask.GetAddressBytes().CopyTo(block, 6);
            gateway.GetAddressBytes().CopyTo(block, 10);
            return SetAsync(targetDevice, OptionIp, 2, block, timeout);
        }

        public Task SetNameAsync(SlaveInfo targetDevice, string newDeviceName, bool permanent = false, int timeout = 10000)
        {
            var name = Encoding.ASCII.GetBytes(newDeviceName ?? string.Empty);
            var block = new byte[2 + name.Length];
            block[1] = (byte)(permanent ? 1 : 0);
            name.CopyTo(block, 2);
            return SetAsync(targetDevice, OptionDeviceProperties, 2, block, timeout);
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Sends one Set block (qualifier and value) to the device and waits for its answer; a refused block ends in an
        /// InvalidOperationException, no answer in a TimeoutException.
        /// </summary>
        private async Task SetAsync(SlaveInfo targetDevice, byte option, byte suboption, byte[] qualifierAndValue, int timeout)
        {
            var device = _device ?? throw new InvalidOperationException("The DCP API is not initialized.");
            if (targetDevice?.MacAddress == null)
                throw new ArgumentException("The device has no MAC address.", nameof(targetDevice));

            var blocks = new byte[4 + qualifierAndValue.Length + (qualifierAndValue.Length % 2)];
            blocks[0] = option;
            blocks[1] = suboption;
            WriteUInt16(blocks, 2, (ushort)qualifierAndValue.Length);
            qualifierAndValue.CopyTo(blocks, 4);

            var xid = NextXid();
            var answer = new TaskCompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);
            _pendingSets[xid] = answer;
            try
            {
                var frame = BuildFrame(targetDevice.MacAddress.GetAddressBytes(), FrameIdGetSet, ServiceIdSet, xid, 0, blocks);
                device.SendPacket(frame, frame.Length);
                if (await Task.WhenAny(answer.Task, Task.Delay(timeout)).ConfigureAwait(false) != answer.Task)
                    throw new TimeoutException($"The device '{targetDevice.Name}' did not answer the DCP set request.");

                // the answer's control/response block names the set block and its error code
                var data = answer.Task.Result;
                foreach (var (blockOption, blockSuboption, offset, length) in ReadBlocks(data))
                {
                    if (blockOption == OptionControl && blockSuboption == 4 && length >= 3 && data[offset] == option && data[offset + 1] == suboption && data[offset + 2] != 0)
                        throw new InvalidOperationException($"The device '{targetDevice.Name}' refused the DCP set request (error {data[offset + 2]}).");
                }
            }
            finally
            {
                _pendingSets.TryRemove(xid, out _);
            }
        }

        private uint NextXid()
        {
            return unchecked((uint)Interlocked.Increment(ref _xid));
        }

        private byte[] BuildFrame(byte[] destination, ushort frameId, byte serviceId, uint xid, ushort responseDelay, byte[] blocks)
        {
            var frame = new byte[Math.Max(60, 26 + blocks.Length)];
            destination.CopyTo(frame, 0);
            (_ownMac ?? PhysicalAddress.None).GetAddressBytes().CopyTo(frame, 6);
            WriteUInt16(frame, 12, EtherTypeProfinet);
            WriteUInt16(frame, 14, frameId);
            frame[16] = serviceId;
            frame[17] = ServiceTypeRequest;
            WriteUInt32(frame, 18, xid);
            WriteUInt16(frame, 22, responseDelay);
            WriteUInt16(frame, 24, (ushort)blocks.Length);
            blocks.CopyTo(frame, 26);
            return frame;
        }

        private void OnPacketArrival(object sender, PacketCapture e)
        {
            try
            {
                var data = e.GetPacket().Data;
                int p = 12;
                if (data.Length < 14)
                    return;
                // a VLAN tag before the EtherType
                if (ReadUInt16(data, p) == 0x8100)
                    p += 4;
                if (data.Length < p + 14 || ReadUInt16(data, p) != EtherTypeProfinet)
                    return;
                ushort frameId = ReadUInt16(data, p + 2);
                uint xid = ReadUInt32(data, p + 6);
                int length = ReadUInt16(data, p + 12);
                int start = p + 14;
                if (data.Length < start + length)
                    return;
                var blocks = new byte[length];
                Array.Copy(data, start, blocks, 0, length);

                if (frameId == FrameIdIdentifyResponse && xid == _identifyXid)
                    OnIdentifyResponse(blocks);
                else if (frameId == FrameIdGetSet && _pendingSets.TryGetValue(xid, out var pending))
                    pending.TrySetResult(blocks);
            }
            catch (Exception exception)
            {
                Log?.Invoke(this, "DCP frame not read: " + exception.Message);
            }
        }

        private void OnIdentifyResponse(byte[] data)
        {
            var slave = new SlaveInfo();
            foreach (var (option, suboption, offset, length) in ReadBlocks(data))
            {
                // every block of a response starts with its block info (2 bytes)
                int valueOffset = offset + 2;
                int valueLength = length - 2;
                if (valueLength < 0)
                    continue;
                if (option == OptionIp && suboption == 1 && valueLength >= 6)
                {
                    slave.MacAddress = new PhysicalAddress(data.Skip(valueOffset).Take(6).ToArray());
                }
                else if (option == OptionIp && suboption == 2 && valueLength >= 12)
                {
                    // block info 2: the IP suite was set by DHCP
                    slave.Dhcp = (ReadUInt16(data, offset) & 0x03) == 2;
                    slave.Address = new IPAddress(data.Skip(valueOffset).Take(4).ToArray());
                    slave.SubnetMask = new IPAddress(data.Skip(valueOffset + 4).Take(4).ToArray());
                    slave.Gateway = new IPAddress(data.Skip(valueOffset + 8).Take(4).ToArray());
                }
                else if (option == OptionDeviceProperties && suboption == 1)
                {
                    slave.Vendor = Encoding.ASCII.GetString(data, valueOffset, valueLength).TrimEnd('\0');
                }
                else if (option == OptionDeviceProperties && suboption == 2)
                {
                    slave.Name = Encoding.ASCII.GetString(data, valueOffset, valueLength).TrimEnd('\0');
                }
                else if (option == OptionDeviceProperties && suboption == 3 && valueLength >= 4)
                {
                    slave.Id = $"{ReadUInt16(data, valueOffset):X4}:{ReadUInt16(data, valueOffset + 2):X4}";
                }
                else if (option == OptionDeviceProperties && suboption == 4 && valueLength >= 1)
                {
                    slave.Role = GetRole(data[valueOffset]);
                }
            }

            var key = slave.MacAddress?.ToString() ?? slave.Name ?? Guid.NewGuid().ToString();
            if (_slaves.TryAdd(key, slave))
            {
                Log?.Invoke(this, "DCP device found: " + slave);
                _slaveDiscovered?.Invoke(slave);
            }
        }

        private static string GetRole(byte role)
        {
            var roles = new[] { (0x01, "IO-Device"), (0x02, "IO-Controller"), (0x04, "IO-Multidevice"), (0x08, "IO-Supervisor") };
            return string.Join(", ", roles.Where(r => (role & r.Item1) != 0).Select(r => r.Item2));
        }

        /// <summary>
        /// The blocks of a DCP data part: option, suboption, offset and length of the block's content; blocks are
        /// padded to an even length.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<(byte option, byte suboption, int offset, int length)> ReadBlocks(byte[] data)
        {
            int p = 0;
            while (p + 4 <= data.Length)
            {
                byte option = data[p];
                byte suboption = data[p + 1];
                int length = ReadUInt16(data, p + 2);
                if (p + 4 + length > data.Length)
                    yield break;
                yield return (option, suboption, p + 4, length);
                p += 4 + length + (length % 2);
            }
        }

        private static ushort ReadUInt16(byte[] data, int offset) => (ushort)((data[offset] << 8) | data[offset + 1]);

        private static uint ReadUInt32(byte[] data, int offset) => ((uint)ReadUInt16(data, offset) << 16) | ReadUInt16(data, offset + 2);

        private static void WriteUInt16(byte[] data, int offset, ushort value)
        {
            data[offset] = (byte)(value >> 8);
            data[offset + 1] = (byte)value;
        }

        private static void WriteUInt32(byte[] data, int offset, uint value)
        {
            WriteUInt16(data, offset, (ushort)(value >> 16));
            WriteUInt16(data, offset + 2, (ushort)value);
        }
    }
}
