using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Facade.Interfaces;

namespace Zallevia.MyProjects.Facade
{
  /// <summary>
  /// Implementation for the ILicenseHandler interface.
  /// </summary>
  /// <seealso cref="HandlerBase" />
  public class LicenseHandler : HandlerBase, Interfaces.ILicenseHandler
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="LicenseHandler"/> class.
    /// </summary>
    /// <param name="client">The client that implements the communication to the cloud API.</param>
    /// <param name="timeOutSec">The time out in seconds for Cloud API requests.</param>
    public LicenseHandler(ICloudClient client, int timeOutSec = 20)
        : base(client, timeOutSec)
    {
    }

    /// <summary>
    /// Gets all WIBU license tickets for the given product identifier.
    /// </summary>
    /// <param name="productKey">The product identifier.</param>
    /// <param name="progress">Optional progress handler of the request.</param>
    /// <param name="cancellationToken">A token for cancellation of the task.</param>
    /// <returns>
    ///  The result of this operation, containing a list of tickets.
    /// </returns>
    /// <exception cref="System.UriFormatException">Missing license key.</exception>
    /// <exception cref="System.Net.Http.HttpRequestException">Thrown if an error occurred during the HTTP-request to the server.</exception>
    public Task<ServiceResult<IList<Ticket>>> GetWibuTicketsAsync(string productKey, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default(CancellationToken))
    {
      // Pure pass-through with no try/catch, so any exception from the client, including
      // HttpRequestException, reaches the caller and IsRemoteHostReachable is never updated here.
      return Client.LicenseHandler.GetWibuTicketsAsync(productKey, progress, cancellationToken);

    }

    /// <summary>
    /// Posts a request to activate a specific WIBU license.
    /// </summary>
    /// <param name="ticketId">The identifier of the ticket to be activated.</param>
    /// <param name="postLicense">The data for the license to acquire.</param>
    /// <param name="progress">Optional progress handler of the request.</param>
    /// <param name="cancellationToken">A token for cancellation of the task.</param>
    /// <returns>
    ///  The result of this operation, containing the license data.
    /// </returns>
    /// <exception cref="System.Net.Http.HttpRequestException">Thrown if an error occurred during the HTTP-request to the server.</exception>
    /// <exception cref="System.UriFormatException">Malformed ticket Id.</exception>
    public Task<ServiceResult<License>> PostWibuTicketLicenseAsync(string ticketId, PostLicense postLicense, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default(CancellationToken))
    {
      // Forwards unchanged; neither the ticket id nor the licence data is checked here, so
      // validation and errors come from the client call.
      return Client.LicenseHandler.PostWibuTicketLicenseAsync(ticketId, postLicense, progress, cancellationToken);
    }
  }
}
