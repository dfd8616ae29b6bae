using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.LicenseLibrary.LicenseMatching.GraphQl;
using Zallevia.LicenseLibrary.LicenseMatching.GraphQl.ResponseTypes;
using Newtonsoft.Json;

namespace Zallevia.LicenseLibrary.LicenseMatching;

/// <summary>
/// Each query builds a fresh client from the factory and disposes it afterwards, so headers and
/// connections are never shared between calls.
/// </summary>
public class LicenseMatchingService : ILicenseMatchingService
{
    private readonly Func<IGraphQlClient> _createGraphQlClient;

    /// <summary>
    /// Read at the moment the default factory creates a client, so a change affects only later
    /// queries.
    /// </summary>
    public string PimDataHubBaseUrl { get; set; }
    /// <summary>
    /// Sent unchanged as the "authorization" header on every query.
    /// </summary>
    public string ApiKey { get; set; }

    /// <summary>
    /// Initializes a new instance of the LicenseMatchingService class.
    /// </summary>
    /// <param name="createGraphQlClient">Factory function to create GraphQL client instances.</param>
    public LicenseMatchingService(Func<IGraphQlClient> createGraphQlClient)
    {
        // A null factory falls back to the default client built from PimDataHubBaseUrl, so both
        // constructors end up with a usable factory.
        _createGraphQlClient = createGraphQlClient ?? CreateGraphQlClient;
    }

    /// <summary>
    /// Initializes a new instance of the LicenseMatchingService class.
    /// </summary>
    public LicenseMatchingService()
    {
        _createGraphQlClient = CreateGraphQlClient;
    }


    /// <summary>
    /// Queries compatible software licenses for the specified device part numbers.
    /// </summary>
    /// <param name="partNumbers">List of device part numbers to query compatible licenses for.</param>
    /// <param name="maxResultItems">Maximum number of license items to return per device.</param>
    /// <param name="cancellationToken">Token to cancel the operation.</param>
    /// <returns>A list of compatible software licenses.</returns>
    /// <exception cref="LicenseException">Thrown when query fails.</exception>
    public async Task<List<CompatibleSoftwareLicense>> QueryCompatibleSoftwareLicensesForDevices(
        List<string> partNumbers,
        int maxResultItems = 10,
        CancellationToken cancellationToken = default)
    {
        // Every failure, including the LicenseException already raised by SendPimQueryAsync, is
        // wrapped again as GeneralError, so callers see the specific code only on the inner
        // exception.
        try
        {
            var query = BuildCompatibleSoftwareLicensesForDeviceQuery(partNumbers, maxResultItems);
            var result = await SendPimQueryAsync(query, cancellationToken);
            return ToCompatibleSoftwareLicenses(result);
        }
        catch (Exception ex)
        {
            throw new LicenseException(
                ErrorCode.GeneralError,
                "An unexpected error occurred during querying the compatible licenses",
                ex.Message, ex);
        }
    }

    /// <summary>
    /// Queries compatible devices for the specified software license item IDs.
    /// </summary>
    /// <param name="licenseItemIds">List of license item IDs to query compatible devices for.</param>
    /// <param name="maxResultItems">Maximum number of device items to return per license.</param>
    /// <param name="cancellationToken">Token to cancel the operation.</param>
    /// <returns>A dictionary mapping license item IDs to their compatible devices.</returns>
    /// <exception cref="LicenseException">Thrown when query fails.</exception>
    public async Task<Dictionary<int, List<CompatibleDevice>>> QueryCompatibleDevicesForLicenseItemIds(
        List<string> licenseItemIds,
        int maxResultItems = 10,
        CancellationToken cancellationToken = default)
    {
        // As with the license query, the categorised code from SendPimQueryAsync ends up as the
        // inner exception of a GeneralError.
        try
        {
            var query = BuildCompatibleDevicesForSoftwareLicensesQuery(licenseItemIds, maxResultItems);
            var result = await SendPimQueryAsync(query, cancellationToken);
            return ToCompatibleDevicesForLicenseItemIds(result);
        }
        catch (Exception ex)
        {
            throw new LicenseException(
                ErrorCode.GeneralError,
                "An unexpected error occurred during querying the compatible devices",
                ex.Message, ex);
        }
    }

    /// <summary>
    /// Builds a GraphQL query to retrieve compatible software licenses for device part numbers.
    /// </summary>
    /// <param name="partNumbers">List of device part numbers to filter articles by.</param>
    /// <param name="maxResultItems">Maximum number of license accessories to return per article.</param>
    /// <param name="materialType">Filter by specific material type (default: "SOFP").</param>
    /// <returns>GraphQL query string for compatible software licenses.</returns>
    protected string BuildCompatibleSoftwareLicensesForDeviceQuery(
        List<string> partNumbers,
        int maxResultItems = 10,
        string materialType = "SOFP")
    {
        var queryBuilder = new StringBuilder();
        queryBuilder.AppendLine("query QueryCompatibleSoftwareLicensesForDevice {");

        // The page size equals the number of requested IDs, so each ID can come back once; for
        // example, three part numbers give "first: 3".
        queryBuilder.AppendLine($"  articles(filter: {{id: {{in: [{ToIdListLiteral(partNumbers)}]}}}}, first: {partNumbers.Count}) {{");

        // Verbatim strings keep their leading whitespace and newlines, which GraphQL ignores, so
        // the indentation here has no effect on the query.
        queryBuilder.AppendLine(@"
                totalCount
                nodes {
                  accessories(");
        // Limits the accessories per article, not the total, so the merged list can hold up to
        // maxResultItems times partNumbers.Count entries before duplicates are removed.
        queryBuilder.AppendLine($"        first: {maxResultItems}");
        // A null or empty materialType drops the filter and returns accessories of every material
        // type.
        if (!string.IsNullOrEmpty(materialType))
        {
            // materialType goes into the query unquoted, so it must be a bare GraphQL enum name; a
            // value containing spaces or braces would break the query.
            queryBuilder.AppendLine($"        filter: {{referencedArticle: {{materialType: {{equalTo: {materialType} }}}}}}");
        }

        queryBuilder.AppendLine(@"     ) {
                    totalCount
                    nodes {
                      referencedArticle {
                        id
                        typeDescription
                        materialType
                      }
                    }
                  }
                }
              }
            }");
        return queryBuilder.ToString();
    }

    /// <summary>
    /// Builds a GraphQL query to retrieve compatible devices for software license item IDs.
    /// </summary>
    /// <param name="licenseItemIds">List of license item IDs to filter articles by.</param>
    /// <param name="maxResultItems">Maximum number of device accessories to return per article.</param>
    /// <returns>GraphQL query string for compatible devices.</returns>
    protected string BuildCompatibleDevicesForSoftwareLicensesQuery(
        List<string> licenseItemIds,
        int maxResultItems = 1000)
    {
        var queryBuilder = new StringBuilder();
        queryBuilder.AppendLine("query QueryCompatibleDevicesForSoftwareLicenses {");

        // As in the license query, the page size is the ID count, so an empty list yields "in: []"
        // with "first: 0".
        queryBuilder.AppendLine($"  articles(filter: {{id: {{in: [{ToIdListLiteral(licenseItemIds)}]}}}}, first: {licenseItemIds.Count}) {{");

        queryBuilder.AppendLine(@"
                totalCount
                nodes {
                  id
                  typeDescription");

        // The devices that reference each license are reached through this reverse relation, and
        // each license article is capped separately at maxResultItems.
        queryBuilder.AppendLine($"        articleAccessoriesByReferencedArticleId(first: {maxResultItems}) {{");
        queryBuilder.AppendLine(@"          totalCount
                        nodes {
                         article {
                          id
                          typeDescription
                          materialType
                      }
                    }
                  }
                }
              }
            }");

        return queryBuilder.ToString();
    }

    /// <summary>
    /// Formats article IDs as a comma-separated list of GraphQL integer literals.
    /// </summary>
    /// <param name="ids">Article IDs to format.</param>
    /// <returns>Comma-separated integer literals.</returns>
    private static string ToIdListLiteral(IEnumerable<string> ids)
    {
        // Parsing each ID as an int before writing it back keeps anything other than an integer
        // literal out of the query text. A non-numeric or out-of-range ID throws FormatException
        // or OverflowException here, before any request is sent.
        return string.Join(", ", ids.Select(id =>
            int.Parse(id, NumberStyles.Integer, CultureInfo.InvariantCulture)
                .ToString(CultureInfo.InvariantCulture)));
    }

    /// <summary>
    /// Converts GraphQL response to a list of compatible software licenses.
    /// </summary>
    /// <param name="compatibleArticles">GraphQL response containing compatible articles.</param>
    /// <returns>List of distinct compatible software licenses.</returns>
    protected static List<CompatibleSoftwareLicense> ToCompatibleSoftwareLicenses(CompatibleArticles compatibleArticles)
    {
        // A missing response or missing node list gives an empty list instead of an exception.
        if (compatibleArticles?.Articles?.Nodes == null)
        {
            return new List<CompatibleSoftwareLicense>();
        }

        var articleEqualityComparer = new ArticleEqualityComparer();
        // Duplicates are removed across all devices, so a license that fits several devices
        // appears only once, in the order it first occurs.
        return compatibleArticles.Articles.Nodes
            .SelectMany(node => node.Accessories?.Nodes ?? new List<CompatibleLicense>())
            .Select(accessory => accessory.ReferencedArticle)
            .Distinct(articleEqualityComparer)
            .Select(a => new CompatibleSoftwareLicense { Id = a.Id, TypeDescription = a.TypeDescription, MaterialType = a.MaterialType }).ToList();
    }

    /// <summary>
    /// Converts GraphQL response to a dictionary mapping license item IDs to compatible devices.
    /// </summary>
    /// <param name="compatibleArticles">GraphQL response containing compatible articles and devices.</param>
    /// <returns>Dictionary mapping license item IDs to their compatible device lists.</returns>
    protected static Dictionary<int, List<CompatibleDevice>> ToCompatibleDevicesForLicenseItemIds(
        CompatibleArticles compatibleArticles)
    {
        // Missing data gives an empty dictionary and not an exception.
        if (compatibleArticles?.Articles?.Nodes == null)
        {
            return new Dictionary<int, List<CompatibleDevice>>();
        }

        var comparer = new ArticleEqualityComparer();
        // ToDictionary throws ArgumentException if the service returns the same article ID twice.
        // A node whose accessory relation is null maps to an empty list.
        return compatibleArticles.Articles.Nodes.ToDictionary(
            node => node.Id,
            node => node.ArticleAccessoriesByReferencedArticleId?.Nodes
                .Select(accessoryNode => accessoryNode.Article)
                .Distinct(comparer)
                .Select(a => new CompatibleDevice { Id = a.Id, TypeDescription = a.TypeDescription, MaterialType = a.MaterialType })
                .ToList() ?? new List<CompatibleDevice>()
        );
    }


    /// <summary>
    /// Sends a GraphQL query to the PIM data hub and returns the response.
    /// </summary>
    /// <param name="request">GraphQL query string to execute.</param>
    /// <param name="cancellationToken">Token to cancel the operation.</param>
    /// <returns>GraphQL response containing compatible articles data.</returns>
    /// <exception cref="LicenseException">Thrown when network, authentication, or query errors occur.</exception>
    protected async Task<CompatibleArticles> SendPimQueryAsync(string request, CancellationToken cancellationToken = default)
    {
        try
        {
            // The client is disposed when the call ends, whether it succeeds, throws or is
            // cancelled.
            using (var graphQLClient = _createGraphQlClient())
            {
                graphQLClient.AddDefaultRequestHeader("authorization", ApiKey);
                var response = await graphQLClient.SendQueryAsync<CompatibleArticles>(new GraphQL.GraphQLRequest
                {
                    Query = request,
                }, cancellationToken);
                // A response that carries GraphQL errors fails as a whole even if some data came
                // back, and the errors are serialised into the exception details.
                if (response.Errors?.Any() == true)
                {
                    throw new LicenseException(
                        ErrorCode.QueryError,
                        "GraphQL query returned errors",
                        JsonConvert.SerializeObject(response.Errors, Formatting.Indented));
                }

                // This can be null when the response has neither data nor errors; the converters
                // treat null as an empty result.
                return response.Data;
            }
        }
        catch (System.Net.Http.HttpRequestException httpEx)
        {
            throw new LicenseException(
                ErrorCode.NetworkError,
                "Network error occurred",
                httpEx.Message, httpEx);
        }
        catch (UnauthorizedAccessException authEx)
        {
            throw new LicenseException(
                ErrorCode.AuthenticationError,
                "Authentication error occurred",
                authEx.Message, authEx);
        }
        catch (Exception ex)
        {
            // This also catches the QueryError raised above and rewraps it as GeneralError, so
            // QueryError is visible only as the inner exception.
            throw new LicenseException(
                ErrorCode.GeneralError,
                "An unexpected error occurred",
                ex.Message, ex);
        }
    }

    /// <summary>
    /// Creates a new instance of the default GraphQL client.
    /// </summary>
    /// <returns>IGraphQlClient instance.</returns>
    protected IGraphQlClient CreateGraphQlClient()
    {
        return new GraphQlClientWrapper(PimDataHubBaseUrl);
    }
}
