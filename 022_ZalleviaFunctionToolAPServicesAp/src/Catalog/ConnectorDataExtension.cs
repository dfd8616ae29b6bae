/*
 * Filters connectors to those whose connection type is among the given ids. LINQ defers
 * evaluation, and an empty id list yields nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Contract;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public static class ConnectorDataExtension
    {
        public static IEnumerable<ConnectorData> FilterConnectionTypes(this IEnumerable<ConnectorData> source,
            params Guid[] connectionType)
        {
            return source.Where(connector => connectionType.Contains(connector.ConnectionType));
        }
    }
}
