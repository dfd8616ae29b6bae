/*
 * Adds a catalog path and separate import lists of products and engineering components to the
 * name, catalog and connection data inherited from ComponentDataBase.
 */
using System;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class ComponentData : ComponentDataBase
    {
        public ComponentData()
        {
        }

        public ComponentData(Guid id)
            : base(id)
        {
        }

        public string CatalogPath { get; set; }
        public List<EngineeringProductData> ImportProductCatalog { get; set; }
        public List<EngineeringComponentData> ImportComponents { get; set; }
    }
}
