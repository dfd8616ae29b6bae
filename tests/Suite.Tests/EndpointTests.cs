using Xunit;
using Zallevia.ComponentData;

namespace Suite.Tests
{
    public class EndpointTests
    {
        [Fact]
        public void EndpointOfAConnectorWithoutOwnerCanBeHashed()
        {
            var connector = new Connector();
            var endpoint = new Endpoint(connector);

            Assert.Equal(connector.GetHashCode(), endpoint.GetHashCode());
            Assert.Equal(endpoint, new Endpoint(null, null, connector));
        }
    }
}
