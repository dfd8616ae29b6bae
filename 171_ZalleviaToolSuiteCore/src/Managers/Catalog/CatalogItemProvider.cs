/*
 * Holds a list of catalog items that subclasses may replace through the protected setter, with an
 * empty list created on first read of CatalogItems.
 */
using Zallevia.ToolSuite.Core.Data;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Managers.Catalog
{
    public class CatalogItemProvider
    {
        private List<SuiteCatalogItem> _catalogItems;
        public List<SuiteCatalogItem> CatalogItems
        {
            get => _catalogItems ?? (_catalogItems = new List<SuiteCatalogItem>());
            protected set => _catalogItems = value;
        }
        public bool AnyItems => _catalogItems == null || _catalogItems.Count > 0;
    }
}
