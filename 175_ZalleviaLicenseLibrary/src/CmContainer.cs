/*
 * Plain data holder for one entry of TicketResult.CmContainers, filled by JSON deserialization of
 * the service reply.
 */
namespace Zallevia.LicenseLibrary
{
    public class CmContainer
    {
        public string CmSerial { get; set; }
        public int FirmCode { get; set; }
        public string CmActId { get; set; }
        public string Hostname { get; set; }
        public string HostId { get; set; }
        public bool Restorable { get; set; }
    }
}
