/*
 * Pairs each catalog item data record with a CatalogItem built from it. HostCatalogItems builds
 * its whole list in the constructor, one HostCatalogItem per input record, in input order.
 */
using System.Collections.Generic;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;

namespace Zallevia.Plugin.CPX_AP.Data.ComponentData
{
    internal class HostCatalogItems
    {
        private IEnumerable<CatalogItemData2> _catalogItems;
        public List<HostCatalogItem> CatalogItems;

        public HostCatalogItems(IEnumerable<CatalogItemData2> catalogItems)
        {
            _catalogItems = catalogItems;
            CatalogItems = [];
            // The source is enumerated once, at construction. A null sequence throws here, and
            // later changes to the source do not show up in CatalogItems.
            foreach (CatalogItemData2 item in _catalogItems)
            {
                CatalogItems.Add(new HostCatalogItem(item));
            }
        }
    }

    public class HostCatalogItem
    {
        public CatalogItemData2 CatalogItemData { get; set; }
        public CatalogItem CatalogItem { get; set; }

        public HostCatalogItem(CatalogItemData2 item)
        {
            CatalogItemData = item;
            CatalogItem = new CatalogItem(CatalogItemData);
        }
    }
}
