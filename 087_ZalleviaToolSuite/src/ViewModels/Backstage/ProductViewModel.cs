/*
 * Presents one catalog product for data binding by wrapping a SuiteCatalogItem that acts as the
 * backing store for nearly every property. Setters write straight into that item and then raise a
 * property-change notification. Name, OrderCode, Description and Version skip the write and
 * notification when the value is unchanged, while the flag, path, part-number and vendor setters
 * always notify. A case-insensitive search over vendor, order code and part number lets a catalog
 * filter products by text.
 */
using System;
using System.Linq;
using System.Windows.Media.Imaging;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.TopologyEditor.Extensions;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    public class ProductViewModel : BindableBase
    {
        /// <summary>
        /// Keeps the given item as the single store that the wrapping properties read and write, so
        /// edits made here land in that item.
        /// </summary>
        public ProductViewModel(CatalogViewModel catalog, SuiteCatalogItem catalogItem)
        {
            CatalogItem = catalogItem;
            Catalog = catalog;
        }

        /// <summary>
        /// Starts from a freshly constructed SuiteCatalogItem, so every wrapped property first
        /// reads whatever that new item holds.
        /// </summary>
        public ProductViewModel(CatalogViewModel catalog)
        {
            CatalogItem = new SuiteCatalogItem();
            Catalog = catalog;
        }

        public DeviceIdentification DeviceIdentification => CatalogItem.DeviceIdentification;

        /// <summary>
        /// Reads and compares only the item's DefaultValue, so a string equal to the current
        /// default returns early without assigning or notifying.
        /// </summary>
        public string Name
        {
            get => CatalogItem.Name.DefaultValue;
            set
            {
                if (value == CatalogItem.Name.DefaultValue) return;
                CatalogItem.Name = value;
                OnPropertyChanged();
            }
        }

        public string OrderCode
        {
            get => CatalogItem.OrderCode;
            set
            {
                if (CatalogItem.OrderCode == value) return;
                CatalogItem.OrderCode = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Works like Name: the comparison and the getter both use the item's DefaultValue.
        /// </summary>
        public string Description
        {
            get => CatalogItem.Description.DefaultValue;
            set
            {
                if (value == CatalogItem.Description.DefaultValue) return;
                CatalogItem.Description = value;
                OnPropertyChanged();
            }
        }

        public string Version
        {
            get => CatalogItem.Version;
            set
            {
                if (CatalogItem.Version == value) return;
                CatalogItem.Version = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// False for null, empty or whitespace-only text, so a version of "  " counts as missing.
        /// </summary>
        public bool HasPluginVersion => !string.IsNullOrWhiteSpace(Version);

        public string DeviceVersion => CatalogItem.DeviceIdentification.Version;

        public bool HasDeviceVersion => !string.IsNullOrWhiteSpace(DeviceVersion);

        /// <summary>
        /// Unlike Name or Version, this setter and the ones after it notify even when the new value
        /// equals the old one.
        /// </summary>
        public bool IsLocal
        {
            get => CatalogItem.IsLocal;
            set
            {
                CatalogItem.IsLocal = value;
                OnPropertyChanged();
            }
        }

        public bool IsHidden
        {
            get => CatalogItem.IsHidden;
            set
            {
                CatalogItem.IsHidden = value;
                OnPropertyChanged();
            }
        }

        public bool IsRemote
        {
            get => CatalogItem.IsRemote;
            set
            {
                CatalogItem.IsRemote = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Held only in this view model rather than the catalog item, and changes raise no
        /// notification.
        /// </summary>
        public double Height { get; set; }

        public CatalogPath CatalogPath
        {
            get => CatalogItem.CatalogPath;
            set
            {
                CatalogItem.CatalogPath = value;
                OnPropertyChanged();
            }
        }

        public string PartNumber
        {
            get => CatalogItem.PartNumber;
            set
            {
                CatalogItem.PartNumber = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The getter reads Text.DefaultValue, so the value read back is that default text rather
        /// than the assigned string itself.
        /// </summary>
        public string Vendor
        {
            get => CatalogItem.Vendor.Text.DefaultValue;
            set
            {
                CatalogItem.Vendor = value;
                OnPropertyChanged();
            }
        }

        public CatalogViewModel Catalog { get; }

        public SuiteCatalogItem CatalogItem { get; }

        /// <summary>
        /// Plain auto-properties with no link to the catalog item and no change notification.
        /// </summary>
        public Guid RequiredTool { get; set; }

        public IDeviceRepository Repository { get; set; }

        public Guid ToolGuid => CatalogItem.ToolGuid;

        public string ImageKey => CatalogItem.ImageKey;

        /// <summary>
        /// Follows the chain from the main engineering component to its product's icon markup. A
        /// null anywhere in that chain yields null instead of throwing. Otherwise a new image is
        /// built from the markup on every read.
        /// </summary>
        public BitmapSource ProductImage
        {
            get
            {
                var iconDefinition = CatalogItem?.MainEngineeringComponent?.Product?.IconMarkup;

                if (iconDefinition is null)
                    return null;

                return iconDefinition.CreateDetailImageFromMarkup();
            }
        }

        /// <summary>
        /// Searches only Vendor, OrderCode and PartNumber, not Name or Description. For example,
        /// "ab12" matches a part number of "XAB123" even when the vendor and order code are null.
        /// </summary>
        public bool Contains(string searchText)
        {
            return Contains(searchText, Vendor, OrderCode, PartNumber);
        }

        private static bool Contains(string right, params string[] left)
        {
            // Case-insensitive substring match, so "ab" matches "xABy". An empty search text
            // matches any non-null field, a null field is skipped, and a null search text throws.
            return left.Any(a => a != null && a.IndexOf(right, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
