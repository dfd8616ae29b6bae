using Zallevia.Common.Contract;

using Zallevia.ToolSuite.Core.Data;

namespace Zallevia.ToolSuite.Rest.Models.Catalog
{
    /// <summary>
    /// Rest model to represent a catalog item
    /// </summary>
    public class CatalogItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogItem"/> class.
        /// </summary>
        /// <param name="item">Catalog item</param>
        public CatalogItem(SuiteCatalogItem item)
        {
            OrderCode = item.OrderCode;
            Description = item.Description;
            Version = item.Version;
            IsLocal = item.IsLocal;
            IsRemote = item.IsRemote;
            // A null path becomes an empty array, so the JSON holds [] rather than null.
            CatalogPath = item.CatalogPath.Elements ?? new LocalizedIdentifier[0];
            PartNumber = item.PartNumber;
            Vendor = item.Vendor;
            // ToolGuid has no setter, so it is filled only here. The parameterless constructor
            // leaves it at default(Guid).
            ToolGuid = item.ToolGuid;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogItem"/> class.
        /// </summary>
        public CatalogItem()
        {
        }

        /// <summary>
        /// Catalog ordercode
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// Catalog description
        /// </summary>
        public LocalizedString Description { get; set; }

        /// <summary>
        /// Catalog version
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Is the catalog present in the cache
        /// </summary>
        public bool IsLocal { get; set; }

        /// <summary>
        /// Is the catalog present in the cloud
        /// </summary>
        public bool IsRemote { get; set; }

        /// <summary>
        /// Catalog classifiers
        /// </summary>
        public LocalizedIdentifier[] CatalogPath { get; set; }

        /// <summary>
        /// Catalog part number
        /// </summary>
        public string PartNumber { get; set; }

        /// <summary>
        /// Description of the vendor
        /// </summary>
        public LocalizedIdentifier Vendor { get; set; }

        /// <summary>
        /// Guid of the tool
        /// </summary>
        public System.Guid ToolGuid { get; }
    }
}
