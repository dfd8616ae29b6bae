/*
 * Tree node describing an engineering product: name, description, icon markup, vendor, order and
 * part numbers, supported roles, parts, connectors and connections. Nested products come from
 * HierarchicalItemData.Children.
 */
using System;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class EngineeringProductData : HierarchicalItemData<EngineeringProductData>
    {
        public EngineeringProductData()
        {
        }

        public EngineeringProductData(Guid id)
            : base(id)
        {
        }

        public LocalizedString Name { get; set; }
        public LocalizedString Description { get; set; }

        public string IconMarkup { get; set; }
        public LocalizedString Vendor { get; set; }
        public string OrderCode { get; set; }
        public string PartNumber { get; set; }
        /// <summary>
        /// Roles are plain strings, and nothing here checks them against ConnectorRole.
        /// </summary>
        public string[] SupportedRoles { get; set; }
        
        public List<EngineeringProductPartData> Parts { get; set; }
        public List<ConnectorData> Connectors { get; set; }
        public List<ConnectionData> Connections { get; set; }
    }
}
