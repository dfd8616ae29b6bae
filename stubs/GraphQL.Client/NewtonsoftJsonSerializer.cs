// Stand-in for GraphQL.Client.Serializer.Newtonsoft: writes requests and reads answers with Json.NET.
using Newtonsoft.Json;

namespace GraphQL.Client.Serializer.Newtonsoft
{
    public class NewtonsoftJsonSerializer
    {
        public string SerializeToString(GraphQLRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }

        public GraphQLResponse<TResponse> DeserializeFromString<TResponse>(string json)
        {
            return JsonConvert.DeserializeObject<GraphQLResponse<TResponse>>(json);
        }
    }
}
