/*
 * One entry of TicketResult.Tickets: its Id, its Licenses and a TempBlocked flag.
 */
using System.Collections.Generic;

namespace Zallevia.LicenseLibrary
{
    public class Ticket
    {
        public string Id { get; set; }
        public List<License> Licenses { get; set; }
        public bool TempBlocked { get; set; }
    }
}
