/*
 * Copies a core catalog connector into this REST model. Each core parameter becomes a new
 * ToolParameter, and a missing parameter set becomes an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.Rest.Models.Catalog
{
    public class ToolConnector
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public bool Enabled { get; set; }

        public ConnectorRole Role { get; set; }

        public Guid ConnectionType { get; set; }

        public int MaxConnections { get; set; }

        public List<ToolParameter> ParameterSet { get; set; }

        public ToolConnector() { }

        /// <summary>
        /// A null connector throws NullReferenceException on the first property read, because
        /// nothing is checked before it.
        /// </summary>
        public ToolConnector(Core.Managers.Catalog.ToolConnector connector)
        {
            Id = connector.Id;
            Name = connector.Name;
            Enabled = connector.Enabled;
            Role = connector.Role;
            ConnectionType = connector.ConnectionType;
            MaxConnections = connector.MaxConnections;
            // Only this constructor ensures ParameterSet is non-null, since the parameterless one
            // leaves it unset.
            ParameterSet = connector.ParameterSet is null
                ? new List<ToolParameter>()
                : connector.ParameterSet.Select((p) => new ToolParameter(p)).ToList();
        }
    }
}
