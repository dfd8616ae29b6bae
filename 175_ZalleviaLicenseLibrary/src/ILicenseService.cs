using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.LicenseLibrary;

namespace Zallevia.LicenseLibrary;

/// <summary>
/// Provides methods for managing Zallevia software licenses through the Time library activation service.
/// </summary>
public interface ILicenseService
{
    /// <summary>
    /// Gets or sets the API key used for authentication with the Time library service.
    /// </summary>
    string ApiKey { get; set; }
    /// <summary>
    /// Gets or sets the base URL for the Time library REST API.
    /// </summary>
    string BaseUrl { get; set; }

    /// <summary>
    /// Retrieves ticket information from the Zallevia licensing server.
    /// Need to be confirmed with license confirmation.
    /// </summary>
    /// <param name="ticketId">The ticket identifier.</param>
    /// <param name="cancellationToken">A cancellation token to cancel the operation.</param>
    /// <returns>A <see cref="TicketRoot"/> containing the ticket information including ELoom file content.</returns>
    Task<TicketRoot> GetTicketInformationAsync(string ticketId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Retrieves license information for the specified firm and container.
    /// </summary>
    /// <param name="firmCode">The firm code identifying the licensing organization.</param>
    /// <param name="containerType">The type of container (USB, CLOUD, etc.).</param>
    /// <param name="cancellationToken">A cancellation token to cancel the operation.</param>
    /// <returns>A <see cref="LicenseRoot"/> containing available license information.</returns>
    Task<LicenseRoot> GetLicenseInformationAsync(string firmCode, string containerType, CancellationToken cancellationToken = default);
    /// <summary>
    /// Retrieves customer information from the licensing server using a customer ID and identity token.
    /// </summary>
    /// <param name="customerId">The customer identifier to query.</param>
    /// <param name="identityToken">The identity token providing authentication and authorization.</param>
    /// <param name="cancellationToken">A cancellation token to cancel the operation.</param>
    /// <returns>A <see cref="TicketRoot"/> containing the customer information including ELoom file content.</returns>
    Task<TicketRoot> GetCustomerInformationAsync(string customerId, string identityToken, CancellationToken cancellationToken = default);

    /// <summary>
    /// Retrieves container information from the licensing server using a container ID and identity token.
    /// </summary>
    /// <param name="containerId">The container identifier to query.</param>
    /// <param name="identityToken">The identity token providing authentication and authorization.</param>
    /// <param name="cancellationToken">A cancellation token to cancel the operation.</param>
    /// <returns>A <see cref="TicketRoot"/> containing the container information including available licenses and ELoom file content.</returns>
    Task<TicketRoot> GetContainerInformationAsync(string containerId, string identityToken, CancellationToken cancellationToken = default);

    /// <summary>
    /// Activates a license for the specified firm and container.
    /// </summary>
    /// <param name="licenseId">The license type identifier.</param>
    /// <param name="ticketId">The transaction ticket identifier.</param>
    /// <param name="firmCode">The firm code providing the license.</param>
    /// <param name="containerType">The type of container to store the license.</param>
    /// <param name="containerId">The specific container identifier.</param>
    /// <param name="content">Additional content or parameters for license activation.</param>
    /// <param name="cancellationToken">A cancellation token to cancel the operation.</param>
    /// <returns>A <see cref="LicenseRoot"/> containing the activated license information.</returns>
    Task<LicenseRoot> ActivateLicenseAsync(string licenseId, string ticketId, string firmCode, string containerType, string containerId, string content, CancellationToken cancellationToken = default);

    /// <summary>
    /// Deactivates a license for the specified firm and container.
    /// </summary>
    /// <param name="licenseId">The license type identifier to deactivate.</param>
    /// <param name="ticketId">The transaction ticket identifier.</param>
    /// <param name="firmCode">The firm code managing the license.</param>
    /// <param name="containerType">The type of container containing the license.</param>
    /// <param name="containerId">The specific container identifier.</param>
    /// <param name="content">Additional content or parameters for license deactivation.</param>
    /// <param name="cancellationToken">A cancellation token to cancel the operation.</param>
    /// <returns>A <see cref="LicenseRoot"/> containing the deactivation result.</returns>
    Task<LicenseRoot> DeactivateLicenseAsync(string licenseId, string ticketId, string firmCode, string containerType, string containerId, string content, CancellationToken cancellationToken = default);

    /// <summary>
    /// Confirms a license activation transaction using a ticket ID and confirmation content.
    /// </summary>
    /// <param name="ticketId">The transaction ticket identifier to confirm.</param>
    /// <param name="content">The confirmation content or parameters.</param>
    /// <param name="cancellationToken">A cancellation token to cancel the operation.</param>
    /// <returns>A <see cref="LicenseConfirmRoot"/> containing the confirmation result.</returns>
    Task<LicenseConfirmRoot> ConfirmLicenseAsync(string ticketId, string content, CancellationToken cancellationToken = default);

    /// <summary>
    /// Retrieves a license again using a ticket ID and container ID from the licensing server.
    /// </summary>
    /// <param name="ticketId">The ticket identifier.</param>
    /// <param name="containerId">The container identifier.</param>
    /// <param name="cancellationToken">A cancellation token to cancel the operation.</param>
    /// <returns>A <see cref="LicenseRoot"/> containing the license information including ELoom file content.</returns>
    Task<LicenseRoot> GetLicenseAgainAsync(string ticketId, string containerId, CancellationToken cancellationToken = default);
}
