/*
 * Plain summary of a catalog item, not derived from ItemData. It repeats the identification fields
 * of CatalogItemData2 but has no actions, sort keys or component data. Its Id is a plain Guid
 * rather than the nullable one in ItemData, and the debugger shows it by OrderCode.
 */
using System;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    [System.Diagnostics.DebuggerDisplay("{OrderCode}")]
    public class CatalogItemHeader
    {
        public Guid Id { get; set; }

        /// <summary>
        /// A struct, so an unset header holds an identification whose IsEmpty is true.
        /// </summary>
        public DeviceIdentification DeviceIdentification { get; set; }

        public Guid ToolGuid { get; set; }

        public LocalizedIdentifier Vendor { get; set; }
        public LocalizedString Description { get; set; }
        public string OrderCode { get; set; }
        public string PartNumber { get; set; }
        public LocalizedIdentifier[] DeviceTypes { get; set; }
        public LocalizedIdentifier[] Subcategories { get; set; }
        public LocalizedIdentifier[][] SubCategoryPaths { get; set; }
        public CatalogItemState State { get; set; }
    }
}
