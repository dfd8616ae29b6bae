// Stand-in for GraphQL.Client (GraphQL.Client.Http): posts a query as JSON to one endpoint and reads the answer.
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GraphQL.Client.Serializer.Newtonsoft;

namespace GraphQL.Client.Http
{
    public class GraphQLHttpClient : IDisposable
    {
        private readonly Uri _endpoint;
        private readonly NewtonsoftJsonSerializer _serializer;

        public GraphQLHttpClient(string endPoint, NewtonsoftJsonSerializer serializer)
        {
            _endpoint = new Uri(endPoint);
            _serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
            HttpClient = new HttpClient();
        }

        public HttpClient HttpClient { get; }

        public async Task<GraphQLResponse<TResponse>> SendQueryAsync<TResponse>(GraphQLRequest request, CancellationToken cancellationToken = default)
        {
            var content = new StringContent(_serializer.SerializeToString(request), Encoding.UTF8, "application/json");
            using (var response = await HttpClient.PostAsync(_endpoint, content, cancellationToken).ConfigureAwait(false))
            {
                var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    throw new HttpRequestException($"GraphQL endpoint answered {(int)response.StatusCode} ({response.ReasonPhrase}): {body}");
                }

                return _serializer.DeserializeFromString<TResponse>(body);
            }
        }

        public void Dispose()
        {
            HttpClient.Dispose();
        }
    }
}
