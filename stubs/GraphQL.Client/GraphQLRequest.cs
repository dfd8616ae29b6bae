// Stand-in for GraphQL.Client (GraphQL.Primitives): a query sent to a GraphQL endpoint.
using Newtonsoft.Json;

namespace GraphQL
{
    public class GraphQLRequest
    {
        [JsonProperty("query")]
        public string Query { get; set; }

        [JsonProperty("variables", NullValueHandling = NullValueHandling.Ignore)]
        public object Variables { get; set; }
    }
}
