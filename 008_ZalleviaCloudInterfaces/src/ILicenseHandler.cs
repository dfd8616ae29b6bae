/*
 * Declares listing the tickets for a product key and posting a PostLicense against one ticket id
 * to obtain a License. Both calls accept optional progress and cancellation.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public interface ILicenseHandler
    {
        Task<ServiceResult<IList<Ticket>>> GetWibuTicketsAsync(string productKey, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);
        Task<ServiceResult<License>> PostWibuTicketLicenseAsync(string ticketId, PostLicense postLicense, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);
    }
}
