/*
 * Refreshes an engineering component from its product. It copies the order code as the name, then
 * the description. It then rebuilds the component's connectors and connections from the product's
 * exported data, giving each connector a new Guid so the copies get ids of their own.
 */
namespace Zallevia.ComponentData
{
    using System;
    using Contract;

    /// <summary>
    /// Manages the import of EngineeringProductData to EngineeringComponent.
    /// </summary>
    public static class ExtensionMethods
    {
        public static void UpdateFromProduct(this IEngineeringComponent ec)
        {
            var product = ec.Product;
            if (product == null)
            {
                return;
            }

            var productName = product.OrderCode;
            if (productName != null)
            {
                ec.Name = productName;
            }

            var productDescription = product.Description;
            if (productDescription.Value != null)
            {
                ec.Description = productDescription;
            }
         
            // A null export stops here, before anything is cleared, so the component keeps its
            // connectors and connections while its name and description are already updated.
            var productConnectorsData = product.Connectors.ExportData();

            if (productConnectorsData == null)
            {
                return;
            }

            ec.Connectors.Clear();
            ec.Connections.Clear();
            var productConnectionsData = product.Connections.ExportData();
            foreach (var productConnectorData in productConnectorsData)
            {
                var guid = productConnectorData.Id;
                var newGuid = Guid.NewGuid();
                // Connections that referred to the old id are pointed at this same data object
                // below, so they carry the new id too; a connector whose id X becomes Y turns a
                // connection from X into one from Y.
                productConnectorData.Id = newGuid;

                if (productConnectionsData == null)
                {
                    continue;
                }

                foreach (var connection in productConnectionsData)
                {
                    if (connection.SourceConnector.Id.Equals(guid))
                    {
                        connection.SourceConnector = productConnectorData;
                    }

                    if (connection.TargetConnector.Id.Equals(guid))
                    {
                        connection.TargetConnector = productConnectorData;
                    }
                }
            }

            ec.Connectors.ImportData(productConnectorsData);

            if (productConnectionsData == null)
            {
                return;
            }

            foreach (var connectionData in productConnectionsData)
            {
                var sourceConnectorId = connectionData.SourceConnector.Id;
                var targetConnectorId = connectionData.TargetConnector.Id;

                // Connections are added by connector id only after the connectors are imported, so
                // both ends exist; each connection's connectors must carry an id because Value is
                // read.
                var addedConnection = ec.Connections.Add(sourceConnectorId.Value, targetConnectorId.Value);
                addedConnection.Attributes = connectionData.Attributes;

                if (!connectionData.ToolTip.IsDefaultOrEmpty)
                {
                    addedConnection.SetToolTip(connectionData.ToolTip, connectionData.PersistToolTip);
                }
            }
        }
    }
}
