/*
 * Data holder for one connector: string fields for identity, name, role and connection type, an
 * integer maximum-connections value and a list of ConnectorParameter entries.
 */
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Rest.Models.Products
{
    public class Connector
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Role { get; set; }

        public string Connectiontype { get; set; }

        public int MaxConnections { get; set; }

        public List<ConnectorParameter> ParameterSet { get; set; }
    }
}
