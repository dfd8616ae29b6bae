using System;
using System.Net.Http;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using GraphQL;
using GraphQL.Client.Http;
using GraphQL.Client.Serializer.Newtonsoft;

namespace Zallevia.LicenseLibrary.LicenseMatching.GraphQl;

/// <summary>
/// Wrapper implementation for GraphQL HTTP client using GraphQL.Client library.
/// </summary>
internal class GraphQlClientWrapper : IGraphQlClient
{
    private readonly GraphQLHttpClient _client;

    /// <summary>
    /// Initializes a new instance of the GraphQlClientWrapper class.
    /// </summary>
    /// <param name="baseUrl">Base URL for the GraphQL endpoint.</param>
    public GraphQlClientWrapper(string baseUrl)
    {
        // The base URL must be absolute. "graphql" is resolved against it relative to the URL, so
        // a base with a trailing slash keeps its path, while one without a trailing slash has its
        // last segment replaced.
        var endpointUri = new Uri(new Uri(baseUrl), "graphql");
        _client = new GraphQLHttpClient(endpointUri.ToString(), new NewtonsoftJsonSerializer());
    }

    /// <summary>
    /// Sends a GraphQL query to the server.
    /// </summary>
    /// <typeparam name="T">The expected response data type.</typeparam>
    /// <param name="request">GraphQL request containing query and variables.</param>
    /// <param name="cancellationToken">Token to cancel the operation.</param>
    /// <returns>GraphQL response containing the requested data.</returns>
    public async Task<GraphQLResponse<T>> SendQueryAsync<T>(
        GraphQLRequest request,
        CancellationToken cancellationToken = default)
    {
        return await _client.SendQueryAsync<T>(request, cancellationToken);
    }

    /// <summary>
    /// Adds a default header to all HTTP requests made by this client.
    /// </summary>
    /// <param name="name">The header name.</param>
    /// <param name="value">The header value.</param>
    public void AddDefaultRequestHeader(string name, string value)
    {
        // DefaultRequestHeaders.Add validates the header. Adding the same name twice appends a
        // second value instead of replacing the first, so this should be called once per client.
        _client.HttpClient.DefaultRequestHeaders.Add(name, value);
    }

    /// <summary>
    /// Disposes the GraphQL client and releases associated resources.
    /// </summary>
    public void Dispose()
    {
        _client?.Dispose();
    }
}
