/*
 * Contract over EtherCAT access. It initializes and closes on a network device and lists slave
 * information. It reads and writes per-slave settings addressed by slave number: name, type, part
 * number, DHCP, IP address, subnet mask, gateway, MAC address and fieldbus type. It also covers
 * state changes, parameter saving and device reset.
 */
using System.Threading.Tasks;
using Zallevia.Ethercat.DotNet;

namespace Zallevia.FunctionTool.DeviceServices.Ethercat
{
    public interface IEthercatServiceWrapper
    {
        void Init(string device);

        /// <summary>
        /// Reports success as a bool, whereas Init returns nothing.
        /// </summary>
        bool TryInit(string networkDevice);

        SlaveInfo[] GetSlaveInfos();

        /// <summary>
        /// Takes a slave number and a target EtherCAT state, and reports the outcome as a bool.
        /// </summary>
        bool TrySetState(ushort slaveNr, EtherCatState state);

        Task<int> SaveParametersAsync(ushort slaveNr);

        void ResetDevice(ushort slaveNr);

        string ReadDeviceName(ushort slaveNr);

        void WriteDeviceName(ushort slaveNr, string name);

        string ReadDeviceType(ushort slaveNr);

        int ReadPartNumber(ushort slaveNr);

        bool ReadDhcpEnabled(ushort slaveNr);

        void WriteDhcpEnabled(ushort slaveNr, bool enabled);

        string ReadIpAddress(ushort slaveNr);

        void WriteIpAddress(ushort slaveNr, string ip);

        string ReadSubnetMask(ushort slaveNr);

        void WriteSubnetMask(ushort slaveNr, string mask);

        string ReadGateway(ushort slaveNr);

        void WriteGateway(ushort slaveNr, string gateway);

        string ReadMacAddress(ushort slaveNr);

        FieldbusType ReadRteConfiguration(ushort slaveNr);

        void WriteRteConfiguration(ushort slaveNr, FieldbusType fieldBusType);

        void Dispose();

        void Close();
    }
}
