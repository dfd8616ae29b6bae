// Stand-in for GraphQL.Client (GraphQL.Primitives): the "data" and "errors" parts of a GraphQL answer.
using Newtonsoft.Json;

namespace GraphQL
{
    public class GraphQLResponse<T>
    {
        [JsonProperty("data")]
        public T Data { get; set; }

        [JsonProperty("errors")]
        public GraphQLError[] Errors { get; set; }
    }

    public class GraphQLError
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("path", NullValueHandling = NullValueHandling.Ignore)]
        public object[] Path { get; set; }
    }
}
