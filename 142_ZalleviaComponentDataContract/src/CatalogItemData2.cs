/*
 * Extends the catalog entry fields with a tool Guid, component action flags and a device
 * identification, and uses LocalizedIdentifier in place of LocalizedString for vendor, device
 * types and subcategories. Both constructors only forward to ComponentDataBase.
 */
using System;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class CatalogItemData2 : ComponentDataBase
    {
        public CatalogItemData2()
        {
        }

        public CatalogItemData2(Guid id)
            : base(id)
        {
        }

        public Guid ToolGuid { get; set; }
        /// <summary>
        /// Flags value that is Default (0) when unset; OpenToolOnDelete and DontOpenToolOnDelete
        /// are separate bits, so both can be set at once.
        /// </summary>
        public ComponentActions Actions { get; set; }
        /// <summary>
        /// DeviceIdentification is a struct, so an unset item holds an identification whose IsEmpty
        /// is true.
        /// </summary>
        public DeviceIdentification DeviceIdentification { get; set; }
        public LocalizedIdentifier Vendor { get; set; }
        public LocalizedString Description { get; set; }
        public string OrderCode { get; set; }
        public string PartNumber { get; set; }
        public LocalizedIdentifier[] DeviceTypes { get; set; }
        public LocalizedIdentifier[] Subcategories { get; set; }
        /// <summary>
        /// Jagged array in which each inner array is one path of identifiers.
        /// </summary>
        public LocalizedIdentifier[][] SubCategoryPaths { get; set; }
        public string[] SortKeys { get; set; }
        public CatalogItemState State { get; set; }
    }
}
