/*
 * Immutable device reply holding a package id, the data as a string and a validity flag, all set
 * once by the constructor.
 */
namespace Zallevia.RawCommunication.Connections.Udp
{
    public class UdpDeviceResponse
    {
        public int PackageId { get; private set; }
        public string Data { get; private set; }
        public bool IsValid { get; private set; }

        public UdpDeviceResponse(int packageId, string data, bool isValid)
        {
            this.PackageId = packageId;
            this.Data = data;
            this.IsValid = isValid;
        }
    }
}
