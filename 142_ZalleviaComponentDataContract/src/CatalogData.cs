/*
 * Holds a catalog as two parallel lists on top of the ItemData fields: the engineering products it
 * draws on and its catalog items.
 */
using System;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class CatalogData : ItemData
    {
        public List<EngineeringProductData> EngineeringProductCatalog { get; set; }
        public List<CatalogItemData> CatalogItems { get; set; }
    }
}
