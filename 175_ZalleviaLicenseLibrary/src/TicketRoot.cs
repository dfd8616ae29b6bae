/*
 * Outcome of ticket calls: TicketResponse on a success status, Result on a failure status.
 */
namespace Zallevia.LicenseLibrary
{
    public class TicketRoot
    {
        public TicketResponse TicketResponse { get; set; }
        public Result Result { get; set; }
    }
}
