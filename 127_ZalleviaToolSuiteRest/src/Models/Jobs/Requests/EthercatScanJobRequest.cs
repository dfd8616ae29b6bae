/*
 * Request body carrying the IP address of the EtherCAT master device.
 */
namespace Zallevia.ToolSuite.Rest.Models.Jobs.Requests
{
    public class EthercatScanJobRequest
    {
        public string MasterDeviceIpAddress { get; set; }
    }
}
