/*
 * Read-only catalog description of a tool: its codes, catalog path, connectors, Guid and image
 * key.
 */
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Managers.Catalog
{
    public interface IToolData
    {
        string OrderCode { get; }

        string PartNr { get; }

        Zallevia.ToolSuite.Core.Managers.Catalog.CatalogPath CatalogPath { get; }

        List<Zallevia.ToolSuite.Core.Managers.Catalog.ToolConnector> Connectors { get; }

        System.Guid ToolGuid { get; }

        string ImageKey { get; }
    }
}
