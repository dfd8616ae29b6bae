/*
 * Describes one catalog entry with vendor, description, order and part numbers, device types,
 * subcategories, sort keys and a state, on top of the name and engineering data from
 * ComponentDataBase. Both constructors only forward to the base, and the Guid one sets Id.
 */
using System;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class CatalogItemData : ComponentDataBase
    {
        public CatalogItemData()
        {
        }

        public CatalogItemData(Guid id)
            : base(id)
        {
        }

        public LocalizedString Vendor { get; set; }
        public LocalizedString Description { get; set; }
        public string OrderCode { get; set; }
        public string PartNumber { get; set; }
        public LocalizedString[] DeviceTypes { get; set; }
        public LocalizedString[] Subcategories { get; set; }
        public string[] SortKeys { get; set; }
        /// <summary>
        /// Active is the first enum member and so has the value 0, which means an item whose state
        /// was never set reads as Active.
        /// </summary>
        public CatalogItemState State { get; set; }
    }
}
