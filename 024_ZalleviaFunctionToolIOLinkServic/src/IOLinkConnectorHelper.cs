/*
 * Finds the generic connectors with the IO-Link connection type in a device description by walking
 * the connectors of each catalog item's main engineering component product, yielding matches
 * lazily as the caller enumerates.
 */
using System.Collections.Generic;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.FunctionTool.IOLinkServices
{
    using System;

    internal static class IOLinkConnectorHelper
    {
        /// <summary>
        /// Connection type GUID that a connector must carry to be returned.
        /// </summary>
        private static readonly Guid IOLinkConnectionType = new Guid("{34AC3D17-C569-482B-92BD-C00E7D8882D7}");

        public static IEnumerable<ConnectorData> GetIOLinkConnectors(IDeviceDescription dd)
        {
            foreach (CatalogItemData2 catalogItem in dd.CatalogItems.Safe())
            {
                // A missing component or product gives null here, which is handed to Safe()
                // instead of being dereferenced.
                foreach (ConnectorData connectorData in (catalogItem.MainEngineeringComponent?.Product?.Connectors).Safe())
                {
                    if (connectorData.ConnectionType == IOLinkConnectionType && connectorData.Role == ConnectorRole.GenericConnector)
                    {
                        yield return connectorData;
                    }
                }
            }
        }
    }
}
