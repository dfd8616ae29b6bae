/*
 * Success reply of the ticket, customer and container information calls; its result gathers
 * container types, containers and tickets as lists, null when absent.
 */
using System.Collections.Generic;

namespace Zallevia.LicenseLibrary
{
    public class TicketResponse
    {
        public ReturnMessage ReturnMessage { get; set; }
        public TicketResult Result { get; set; }
    }
    public class TicketResult
    {
        public List<CmContainerType> CmContainerTypes { get; set; }
        public List<CmContainer> CmContainers { get; set; }
        public List<Ticket> Tickets { get; set; }
    }
}
