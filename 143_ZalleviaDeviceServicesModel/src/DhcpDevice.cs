/*
 * An IP device that also reads a DHCP message type and a comma-separated parameter request list
 * from its connection parameters. It reports that documents and adding to a project are not
 * supported.
 */
using System.Linq;

using Zallevia.Connection.Contract.Device;

namespace Zallevia.DeviceServices.Model
{
    public class DhcpDevice : IPDevice
    {
        public DhcpDevice(IDevice device) : base(device)
        {
            DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "DHCPMessageType",
                s => DhcpMessageType = s);
            // Split(',') does no trimming, so "Router, DomainNameServer" yields "
            // DomainNameServer" with a leading space, and DnsRequested would not match it.
            DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "ParameterRequestList", s => ParameterRequestList = s.Split(','));
        }

        public override bool SupportsDocuments => false;

        // Additional connetion parameters
        public string DhcpMessageType { get; private set; }

        public override bool SupportsAddToProject => false;

        public string[] ParameterRequestList { get; private set; }

        /// <summary>
        /// A null list, meaning the parameter was never set, gives false here and in DnsRequested.
        /// </summary>
        public bool RouterRequested => ParameterRequestList?.Contains("Router") == true;

        public bool DnsRequested => ParameterRequestList?.Contains("DomainNameServer") == true;
    }
}
