/*
 * Contract for license tickets: listing the tickets for a product key and posting a license
 * request for one ticket id. Both return a ServiceResult and accept optional HTTP progress and
 * cancellation.
 */
using Zallevia.Cloud.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade.Interfaces
{
    public interface ILicenseHandler
    {
        Task<ServiceResult<IList<Ticket>>> GetWibuTicketsAsync(string productKey,
            IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);

        Task<ServiceResult<License>> PostWibuTicketLicenseAsync(string ticketId, PostLicense postLicense,
            IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);
    }
}
