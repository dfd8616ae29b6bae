/*
 * Holds connector settings and a list of typed parameters for a catalog tool, and converts them
 * into a Connector. ToConnector creates the Connector, then calls its ParameterSet's public
 * AddParameter method through reflection once per parameter, closing it over each parameter's
 * Type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolToTool.Contract;

namespace Zallevia.ToolSuite.Core.Managers.Catalog
{
    public class ToolConnector
    {
        public readonly Guid Id;
        public readonly string Name;
        public readonly bool Visible;
        public readonly bool Enabled;
        public readonly ConnectorRole Role;
        public readonly Guid ConnectionType;
        public readonly int MaxConnections;
        public readonly ConnectorActions Actions;
        /// <summary>
        /// The list reference is readonly but its contents can change; parameters added before
        /// ToConnector is called are carried over.
        /// </summary>
        public readonly List<ToolParameter> ParameterSet;

        public ToolConnector(Guid id, string name, bool visible, bool enabled, ConnectorRole role, Guid connectiontype, int maxconnections, ConnectorActions actions)
        {
            Id = id;
            Name = name;
            Visible = visible;
            Enabled = enabled;
            Role = role;
            ConnectionType = connectiontype;
            MaxConnections = maxconnections;
            ParameterSet = new List<ToolParameter>();
            Actions = actions;
        }

        public Connector ToConnector()
        {
            var connector = new Connector(Id, Name, Visible, Enabled, Role, ConnectionType, MaxConnections, Actions);
            var addParam = connector.ParameterSet.GetType().GetMethod("AddParameter", BindingFlags.Public | BindingFlags.Instance);

            foreach (var param in ParameterSet)
            {
                // Reflection is needed because the generic type argument is only known at run time
                // from param.Type. The arguments are passed in the order name, value, template.
                addParam.MakeGenericMethod(param.Type).Invoke(connector.ParameterSet, new object[] { param.Name, param.Value, param.Template });
            }

            return connector;
        }
    }
}
