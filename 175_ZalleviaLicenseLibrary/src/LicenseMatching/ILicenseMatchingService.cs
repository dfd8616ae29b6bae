using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.LicenseLibrary.LicenseMatching;
/// <summary>
/// Implementations are expected to report failures as LicenseException, carrying an ErrorCode
/// category.
/// </summary>
public interface ILicenseMatchingService
{
    /// <summary>
    /// The base address of the PIM data hub; a "graphql" endpoint is resolved beneath it.
    /// </summary>
    string PimDataHubBaseUrl { get; set; }
    /// <summary>
    /// Sent as the authorization header on each query.
    /// </summary>
    string ApiKey { get; set; }
    /// <summary>
    /// Queries PIM data hub for software licenses compatible with the specified devices.
    /// Do an API Request and sends it to the PIM Data Hub.
    /// </summary>
    /// <param name="partNumbers">List of device part numbers to query compatible licenses for.</param>
    /// <param name="maxResultItems">Maximum number of license items to return per device.</param>
    /// <param name="cancellationToken">A cancellation token to cancel the operation.</param>
    /// <returns>List of compatible licenses with their IDs and type descriptions.</returns>
    /// <exception cref="LicenseException">Thrown when query fails.</exception>
    Task<List<CompatibleSoftwareLicense>> QueryCompatibleSoftwareLicensesForDevices(
        List<string> partNumbers,
        int maxResultItems = 10,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Queries PIM data hub for compatible devices for the specified software license item IDs.
    /// Do an API Request and sends it to the PIM Data Hub.
    /// </summary>
    /// <param name="licenseItemIds">List of license item IDs to query compatible devices for.</param>
    /// <param name="maxResultItems">Maximum number of device items to return per license.</param>
    /// <param name="cancellationToken">A cancellation token to cancel the operation.</param>
    /// <returns>Dictionary mapping license item IDs to their compatible devices.</returns>
    /// <exception cref="LicenseException">Thrown when query fails.</exception>
    Task<Dictionary<int, List<CompatibleDevice>>> QueryCompatibleDevicesForLicenseItemIds(
        List<string> licenseItemIds,
        int maxResultItems = 10,
        CancellationToken cancellationToken = default);

}

/// <summary>
/// Defines the standard error codes for license matching operations.
/// </summary>
public enum ErrorCode
{
    /// <summary>
    /// General error ocurred during operation.
    /// </summary>
    GeneralError = 1000,
    /// <summary>
    /// Error occurred during GraphQL query execution.
    /// </summary>
    QueryError = 1001,
    /// <summary>
    /// Network error occurred during PIM data hub communication.
    /// </summary>
    NetworkError = 1002,
    /// <summary>
    /// Authentication error occurred during PIM data hub communication.
    /// </summary>
    AuthenticationError = 1003
}
