using System;
using Xunit;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;

namespace Suite.Tests
{
    public class ConnectorListTests
    {
        [Fact]
        public void AddKeepsTheGivenConstraints()
        {
            var module = new EngineeringComponent();
            var constraints = new ConnectorConstraintList();

            var connector = module.Connectors.Add("X1", ConnectorRole.Out, Guid.NewGuid(), constraints);

            Assert.Same(constraints, connector.Constraints);
        }
    }
}
