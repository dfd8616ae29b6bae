/*
 * Data holder for one entry of TicketResult.CmContainerTypes, filled from JSON replies.
 */
namespace Zallevia.LicenseLibrary
{
    public class CmContainerType
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string CmActId { get; set; }
        public int FirmCode { get; set; }
    }
}
