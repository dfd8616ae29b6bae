/*
 * Tree node for an engineering component, holding a name, description, icon markup and product. It
 * also has a catalog item link plus its own connectors and connections. Nested components come
 * from HierarchicalItemData.Children, and every reference starts null.
 */
using System;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class EngineeringComponentData : HierarchicalItemData<EngineeringComponentData>
    {
        public EngineeringComponentData()
        {
        }

        public EngineeringComponentData(Guid id)
            : base(id)
        {
        }

        public LocalizedString Name { get; set; }
        public LocalizedString Description { get; set; }

        public string IconMarkup { get; set; }

        public EngineeringProductData Product { get; set; }

        // The catalog item this component is the main engineering component of (set by the IO-Link repository's install).
        public CatalogItemData2 MainRuntimeComponent { get; set; }
        /// <summary>
        /// Connectors and connections are separate lists; child components are held in the
        /// inherited Children list, not here.
        /// </summary>
        public List<ConnectorData> Connectors { get; set; }
        public List<ConnectionData> Connections { get; set; }
    }
}
