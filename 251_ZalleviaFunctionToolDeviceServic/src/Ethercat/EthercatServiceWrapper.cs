/*
 * Reads and writes settings of EtherCAT slaves, addressed by slave number, through an injected
 * API. Each setting is an SDO entry from SdoParameters, and the public methods go through ReadSdo
 * and WriteSdo and convert raw bytes to and from strings, IP addresses, booleans and integers.
 * State changes, initialisation and slave listing pass straight to the API. SaveParametersAsync
 * drives a status and control handshake and uses WaitForStatusAsync to poll. Dispose disposes the
 * wrapped API.
 */
using Zallevia.Ethercat.DotNet;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;
using IEcatApi = Zallevia.Ethercat.DotNet.IEcatApi;

namespace Zallevia.FunctionTool.DeviceServices.Ethercat
{
    public class EthercatServiceWrapper : IEthercatServiceWrapper
    {
        private readonly IEcatApi _ethercatApi;

        public EthercatServiceWrapper(Zallevia.Ethercat.DotNet.IEcatApi ethercatApi)
        {
            _ethercatApi = ethercatApi;
        }

        // Device Info
        public string ReadDeviceName(ushort slaveNr)
        {
            // Reads DeviceName.Size bytes and decodes them up to the first zero byte; a
            // zero-length result gives null, not an empty string.
            var data = ReadSdo(slaveNr, SdoParameters.DeviceName);
            return GetNullTerminatedString(data, SdoParameters.DeviceName.Size);
        }
        public void WriteDeviceName(ushort slaveNr, string name)
        {
            // The name is cut to Size - 1 bytes and zero-padded, so with a size of 8 the name
            // ABCDEFGHIJ is written as ABCDEFG followed by one zero byte.
            var data = FormatNullTerminatedString(name, SdoParameters.DeviceName.Size);
            WriteSdo(slaveNr, SdoParameters.DeviceName, data);
        }

        public string ReadDeviceType(ushort slaveNr)
        {
            var data = ReadSdo(slaveNr, SdoParameters.DeviceType);
            return GetNullTerminatedString(data, SdoParameters.DeviceType.Size);
        }

        public int ReadPartNumber(ushort slaveNr)
        {
            var data = ReadSdo(slaveNr, SdoParameters.PartNumber);
            // BitConverter uses the machine's byte order, and a read shorter than four bytes gives
            // 0.
            return data.Length >= 4 ? BitConverter.ToInt32(data, 0) : 0;
        }

        // DHCP
        public bool ReadDhcpEnabled(ushort slaveNr)
        {
            var data = ReadSdo(slaveNr, SdoParameters.DhcpEnabled);
            // Any nonzero first byte counts as enabled, and an empty read counts as disabled.
            return data.Length > 0 && data[0] != 0;
        }
        public void WriteDhcpEnabled(ushort slaveNr, bool enabled)
        {
            // GetBytes on a bool yields a single byte, 1 or 0.
            byte[] data = BitConverter.GetBytes(enabled);
            WriteSdo(slaveNr, SdoParameters.DhcpEnabled, data);
        }

        // IP
        public string ReadIpAddress(ushort slaveNr)
        {
            var data = ReadSdo(slaveNr, SdoParameters.IpAddress);
            // The device stores the address with the last octet first, so bytes 1, 0, 168, 192
            // read back as 192.168.0.1.
            return FormatIpAddress(data);
        }

        public void WriteIpAddress(ushort slaveNr, string ip)
        {
            // ParseIpString reverses the octets to match that order, and it throws for a string
            // without four parts or for an octet that byte.Parse rejects, such as 256.
            var data = ParseIpString(ip);
            WriteSdo(slaveNr, SdoParameters.IpAddress, data);
        }

        // Subnet Mask
        public string ReadSubnetMask(ushort slaveNr)
        {
            var data = ReadSdo(slaveNr, SdoParameters.SubnetMask);
            return FormatIpAddress(data);
        }
        public void WriteSubnetMask(ushort slaveNr, string mask)
        {
            var data = ParseIpString(mask);
            WriteSdo(slaveNr, SdoParameters.SubnetMask, data);
        }
        // Gateway
        public string ReadGateway(ushort slaveNr)
        {
            var data = ReadSdo(slaveNr, SdoParameters.Gateway);
            return FormatIpAddress(data);
        }

        public void WriteGateway(ushort slaveNr, string gateway)
        {
            var data = ParseIpString(gateway);
            WriteSdo(slaveNr, SdoParameters.Gateway, data);
        }

        public FieldbusType ReadRteConfiguration(ushort slaveNr)
        {
            // The first four bytes of the read are taken as an int, and FieldbusTypeUtils maps
            // that int to a fieldbus type.
            var rteConfigurationAsInt = BitConverter.ToInt32(ReadSdo(slaveNr, SdoParameters.RteConfiguration), 0);
            return FieldbusTypeUtils.GetFieldBusTypeFromRteConfiguration(rteConfigurationAsInt);
        }

        public void WriteRteConfiguration(ushort slaveNr, FieldbusType fieldBusType)
        {
            var data = FieldbusTypeUtils.GetRteConfigurationFromFieldBusType(fieldBusType);
            WriteSdo(slaveNr, SdoParameters.RteConfiguration, data);
        }

        public bool TrySetState(ushort slaveNr, EtherCatState state)
        {
            // Both conditions must hold, and CheckState is called only after the set call returns
            // a positive value, to confirm that the slave reached the requested state.
            if (_ethercatApi.SetSlaveState(slaveNr, state) > 0 && _ethercatApi.CheckState(slaveNr, state) == state)
            {
                return true;
            }
            return false;
        }

        public bool TryInit(string networkDevice)
        {
            // Any exception from Init is swallowed and reported as false, whereas Init below lets
            // it propagate.
            try
            {
                _ethercatApi.Init(networkDevice);
                return true;
            }
            catch
            {
                return false;
            }
        }


        public void Dispose() => _ethercatApi.Dispose();

        public void Init(string device)
        {
            _ethercatApi.Init(device);
        }

        public void Close()
        {
            _ethercatApi.Close();
        }

        public SlaveInfo[] GetSlaveInfos()
        {
            return _ethercatApi.GetSlaveInfos();
        }

        public EtherCatState CheckState(ushort slaveNr, EtherCatState state)
        {
            return _ethercatApi.CheckState(slaveNr, state);
        }


        /// <summary>
        /// Runs the save handshake: status must be 0 to start, control 1 starts it, status 2 means
        /// done, then the return value is checked. Returns 0 on success, -1 for a nonzero device
        /// result or no reaction, or the status seen otherwise.
        /// </summary>
        public async Task<int> SaveParametersAsync(ushort slaveNr)
        {
            try
            {
                // A nonzero status at the start is returned as it is, without starting a save, and
                // the finally block still resets control.
                var currentState = ReadParameterSetStatus(slaveNr);
                if (currentState == 0)
                    WriteSdo(slaveNr, SdoParameters.SaveParameterSetControl, new byte[] { 1 });
                else
                    return currentState;

                // Polls up to 20 times at 250 ms, about 5 s; on timeout the last status seen is
                // returned, or -1 if the status is still 0.
                currentState = await WaitForStatusAsync(slaveNr, 2, ReadParameterSetStatus);

                if (currentState != 2)
                    return currentState == 0 ? -1 : currentState;

                // Any nonzero return value is collapsed to -1, so the device's own code is not
                // passed on.
                var result = ReadParameterSetReturnValue(slaveNr);
                if (result != 0)
                    return -1;

                return 0;
            }
            finally
            {
                // This runs on every exit, including the early return and any exception: control
                // is written back to 0 and the status is polled until it is 0. The result of that
                // wait is ignored, so this step can add up to about 5 s to the call.
                WriteSdo(slaveNr, SdoParameters.SaveParameterSetControl, new byte[1]);
                await WaitForStatusAsync(slaveNr, 0, ReadParameterSetStatus);
            }
        }


        public void ResetDevice(ushort slaveNr)
        {
            WriteSdo(slaveNr, SdoParameters.ResetDevice, new byte[] { 1 });
        }

        public string ReadMacAddress(ushort slaveNr)
        {
            SdoParameter[] macParams =
            {
                SdoParameters.MacAddress0,
                SdoParameters.MacAddress1,
                SdoParameters.MacAddress2,
                SdoParameters.MacAddress3,
                SdoParameters.MacAddress4,
                SdoParameters.MacAddress5
            };

            // Each MAC byte is its own SDO entry and only the first byte of each read is used; a
            // null or empty read aborts with the subindex in the message.
            var macBytes = new byte[6];
            for (int i = 0; i < macParams.Length; i++)
            {
                var data = ReadSdo(slaveNr, macParams[i]);
                if (data == null || data.Length < 1)
                    throw new InvalidOperationException($"Failed to read MAC byte at subindex {macParams[i].SubIndex}");

                macBytes[i] = data[0];
            }

            // Bytes are formatted as uppercase hex pairs joined by dashes, as in
            // 0A-1B-2C-3D-4E-5F.
            var mac = string.Join("-", macBytes.Select(b => b.ToString("X2")));
            return mac;
        }

        private byte[] ReadSdo(ushort slaveNr, SdoParameter entry)
        {
            // The entry's Size is passed by reference as the expected length, and any size the API
            // writes back is not used here.
            int size = entry.Size;
            return _ethercatApi.SdoRead(slaveNr, entry.Index, entry.SubIndex, ref size);
        }
        
        private void WriteSdo(ushort slaveNr, SdoParameter entry, byte[] data)
        {
            _ethercatApi.SdoWrite(slaveNr, entry.Index, entry.SubIndex, data);
        }


        private string GetNullTerminatedString(byte[] buffer, int size, Encoding encoding = null)
        {
            encoding ??= Encoding.ASCII;
            // The scan is limited to the smaller of the requested size and the buffer length.
            // Buffer A, B, 0, C with size 4 gives AB, and if there is no zero byte, all size bytes
            // are decoded as ASCII unless another encoding is given.
            size = System.Math.Min(size, buffer.Length);
            
            int idxNullTerminator = System.Array.IndexOf(buffer, (byte)0, 0, size);
            int stringLength = (idxNullTerminator >= 0) ? idxNullTerminator : size;

            return (stringLength > 0) ? encoding.GetString(buffer, 0, stringLength) : null;
        }

        private byte[] FormatNullTerminatedString(string value, int maxLength, Encoding encoding = null)
        {
            encoding ??= Encoding.ASCII;
            var bytes = encoding.GetBytes(value);
            byte[] result = new byte[maxLength];
            // Copying at most maxLength - 1 bytes leaves room for the terminator, and the rest of
            // the new array is already zero.
            System.Array.Copy(bytes, result, System.Math.Min(bytes.Length, maxLength - 1));
            result[System.Math.Min(bytes.Length, maxLength - 1)] = 0;

            return result;
        }


        private string FormatIpAddress(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 4)
                return "0.0.0.0";

            return $"{bytes[3]}.{bytes[2]}.{bytes[1]}.{bytes[0]}";
        }

        private byte[] ParseIpString(string ip)
        {
            var parts = ip.Split('.');
            if (parts.Length != 4)
                throw new FormatException("IP string must have 4 octets.");

            return parts.Reverse().Select(byte.Parse).ToArray();
        }

        private int ReadParameterSetStatus(ushort slaveNr)
        {
            var data = ReadSdo(slaveNr, SdoParameters.SaveParameterSetStatus);
            // Only the first byte is the status, and an empty read counts as status 0, the idle
            // value the save handshake waits for.
            return data.Length == 0 ? 0 : data[0];
        }

        private int ReadParameterSetReturnValue(ushort slaveNr)
        {
            var data = ReadSdo(slaveNr, SdoParameters.SaveParameterSetReturnValue);
            return data.Length == 0 ? 0 : data[0];
        }

        /// <summary>
        /// Polls statusFunc until it returns expectedState and waits delayMs after each miss,
        /// including the last one, so the defaults give 20 reads over about 5 s. It returns the
        /// last status read, or 0 if maxAttempts is 0.
        /// </summary>
        private async Task<int> WaitForStatusAsync(
            ushort slaveNr,
            int expectedState,
            Func<ushort, int> statusFunc,
            int maxAttempts = 20,
            int delayMs = 250)
        {
            int status = 0;
            int attempt = 0;

            while (attempt < maxAttempts)
            {
                status = statusFunc(slaveNr);
                if (status == expectedState)
                    break;

                await Task.Delay(delayMs);
                attempt++;
            }

            return status;
        }

    }
}
