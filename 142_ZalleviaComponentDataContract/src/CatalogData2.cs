/*
 * Same shape as CatalogData, but its catalog items are CatalogItemData2 entries, which add tool,
 * action and device identification fields.
 */
using System;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class CatalogData2 : ItemData
    {
        public List<EngineeringProductData> EngineeringProductCatalog { get; set; }
        public List<CatalogItemData2> CatalogItems { get; set; }
    }
}
