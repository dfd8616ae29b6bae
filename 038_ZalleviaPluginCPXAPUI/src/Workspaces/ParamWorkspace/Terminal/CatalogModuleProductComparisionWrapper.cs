/*
 * Pairs a catalog product with its connector data so that products can be grouped by connector
 * layout during catalog validation. One validation result can then be copied to every product with
 * an equal layout, and IsChecked records that a product already has its result.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.UI.Controls.ModuleCatalog;
using Zallevia.Plugin.UI.Controls.Terminal;
namespace Zallevia.Plugin.CPX_AP.UI.Workspaces.ParamWorkspace.Terminal
{
    public class CatalogModuleProductComparisionWrapper
    {
        public CatalogModuleProductComparisionWrapper(CatalogModuleProduct product, IReadOnlyList<ConnectorData> connectors)
        {
            this.CatalogModuleProduct = product;
            this.Connectors = connectors;
        }
        public CatalogModuleProduct CatalogModuleProduct { get; }
        public IReadOnlyList<ConnectorData> Connectors { get; }
        public bool IsChecked { get; private set; }
        /// <summary>
        /// Two products count as equal when they have the same number of connectors and each
        /// connector of this product has a match in the other by name, role, connection type,
        /// enabled and visible flags and the "ConnectorType" parameter.
        /// </summary>
        public bool AreConnectorsEqual(CatalogModuleProductComparisionWrapper item)
        {
            if (item.Connectors.Count != this.Connectors.Count) return false;
            // Matching is done per connector, so two connectors here may be matched by the same
            // connector of the other product.
            foreach (var connector in Connectors)
            {
                var connectorList = item.Connectors.Where(r =>
                        r.Name == connector.Name
                        && r.Role == connector.Role
                        && r.ConnectionType == connector.ConnectionType
                        && r.Enabled == connector.Enabled
                        && r.Visible == connector.Visible)
                    .ToList();
                if (!connectorList.Any()) return false;
                var isSameConnectorType = false;
                connector.ParameterSet.TryGetValue<ushort>("ConnectorType", out var connectorType);
                // Among the candidates with matching attributes, at least one must also carry the
                // same connector type value.
                foreach (var x in connectorList)
                {
                    x.ParameterSet.TryGetValue<ushort>("ConnectorType", out var _connectorType);
                    isSameConnectorType = _connectorType == connectorType;
                    if (isSameConnectorType) break;
                }
                if (!isSameConnectorType) return false;
            }
            return true;
        }
        /// <summary>
        /// Marks the product incompatible exactly when the placement is not allowed, and flags it
        /// as checked so later passes skip it.
        /// </summary>
        public void SetValidationResult(TerminalModulePlacement validationResult)
        {
            this.CatalogModuleProduct.IsIncompatible = !validationResult.IsOperationAllowed;
            IsChecked = true;
        }
        public Zallevia.Plugin.UI.Controls.Interfaces.IModule ToModule() => new Module(
            this.CatalogModuleProduct.Image,
            this.CatalogModuleProduct.OrderCode,
            this.CatalogModuleProduct.PartNumber,
            this.CatalogModuleProduct.Description,
            this.CatalogModuleProduct.Name
        );
    }
}
