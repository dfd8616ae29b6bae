using System.Threading;
using System.Threading.Tasks;
using GraphQL;

namespace Zallevia.LicenseLibrary.LicenseMatching.GraphQl;

/// <summary>
/// Provides an interface for executing GraphQL queries against the PIM data hub.
/// </summary>
public interface IGraphQlClient : System.IDisposable
{
    /// <summary>
    /// Sends a GraphQL query to the server.
    /// </summary>
    /// <typeparam name="T">The expected response data type.</typeparam>
    /// <param name="request">GraphQL request containing query and variables.</param>
    /// <param name="cancellationToken">Token to cancel the operation.</param>
    /// <returns>GraphQL response containing the requested data.</returns>
    Task<GraphQLResponse<T>> SendQueryAsync<T>(GraphQLRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Applies to every later request sent through this client instance, so set it before
    /// SendQueryAsync.
    /// </summary>
    void AddDefaultRequestHeader(string name, string value);
}
