/*
 * Wraps a SuiteCatalogItem as a bindable product for the catalog lists. Most properties read and
 * write straight through to the item and raise a change notification. Name, OrderCode, Description
 * and Version skip writes that equal the current value, while the flag, path, part-number and
 * vendor setters notify on every write. The wrapper also holds its owning catalog, a repository
 * and a required tool id. Contains gives list filtering a text search over vendor, order code and
 * part number.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK;
using Zallevia.ComponentData.Contract.Device;
using System.Windows.Media.Imaging;
using Zallevia.ToolSuite.TopologyEditor.Extensions;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Catalog;
using Zallevia.ToolSuite.Core.Services;

using IDeviceRepository = Zallevia.ComponentData.Contract.Device.IDeviceRepository;

namespace Zallevia.ToolSuite.ViewModels.Catalog
{
    public class ProductViewModel : BindableBase
    {
        private bool _isEnabled = true;

        public ProductViewModel(CatalogViewModel catalog, SuiteCatalogItem catalogItem)
        {
            CatalogItem = catalogItem;
            Catalog = catalog;
        }

        /// <summary>
        /// Used for a product that has no catalog entry yet: it starts from an empty
        /// SuiteCatalogItem.
        /// </summary>
        public ProductViewModel(CatalogViewModel catalog)
        {
            CatalogItem = new SuiteCatalogItem();
            Catalog = catalog;
        }

        public DeviceIdentification DeviceIdentification => CatalogItem.DeviceIdentification;

        public string Name
        {
            get
            {
                // Only the default text of the item's name is shown.
                return CatalogItem.Name.DefaultValue;
            }
            set
            {
                // The guard compares against that same default text, so writing the current
                // default text changes nothing and raises no notification.
                if (value == CatalogItem.Name.DefaultValue)
                {
                    return;
                }
                
                CatalogItem.Name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public string OrderCode
        {
            get { return CatalogItem.OrderCode; }
            set
            {
                if (CatalogItem.OrderCode == value) return;
                CatalogItem.OrderCode = value;
                OnPropertyChanged(nameof(OrderCode));
            }
        }

        public string Description
        {
            get
            {
                // This behaves like Name: reads use the description's default text, and an equal
                // write is ignored.
                return CatalogItem.Description.DefaultValue;
            }

            set
            {
                if (value == CatalogItem.Description.DefaultValue)
                {
                    return;
                }
                
                CatalogItem.Description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        public string Version
        {
            get { return CatalogItem.Version; }
            set
            {
                if (CatalogItem.Version == value) return;
                CatalogItem.Version = value;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// False for null, empty or whitespace-only text, so a Version of "  " counts as absent.
        /// </summary>
        public bool HasPluginVersion => !String.IsNullOrWhiteSpace(Version);

        /// <summary>
        /// This comes from the device identification and is separate from Version, which is stored
        /// on the catalog item itself.
        /// </summary>
        public string DeviceVersion => CatalogItem.DeviceIdentification.Version;

        public bool HasDeviceVersion => !String.IsNullOrWhiteSpace(DeviceVersion);
        
        public bool IsLocal
        {
            get { return CatalogItem.IsLocal; }
            // Unlike Name or OrderCode, this setter has no equality guard, so even an unchanged
            // value raises a notification. IsHidden, IsRemote, CatalogPath, PartNumber and Vendor
            // behave the same way.
            set
            {
                CatalogItem.IsLocal = value;
                OnPropertyChanged(nameof(IsLocal));
            }
        }

        public bool IsHidden
        {
            get { return CatalogItem.IsHidden; }
            set
            {
                CatalogItem.IsHidden = value;
                OnPropertyChanged(nameof(IsHidden));
            }
        }

        public bool IsRemote
        {
            get { return CatalogItem.IsRemote; }
            set
            {
                CatalogItem.IsRemote = value;
                OnPropertyChanged(nameof(IsRemote));
            }
        }

        /// <summary>
        /// This is a plain property with no notification. ProductListViewModel reads it for the hit
        /// test that decides whether a drag may start.
        /// </summary>
        public double Height { get; set; }

        public CatalogPath CatalogPath
        {
            get { return CatalogItem.CatalogPath; }
            set
            {
                CatalogItem.CatalogPath = value;
                OnPropertyChanged(nameof(CatalogPath));
            }
        }

        public string PartNumber
        {
            get { return CatalogItem.PartNumber; }
            set
            {
                CatalogItem.PartNumber = value;
                OnPropertyChanged(nameof(PartNumber));
            }
        }

        public string Vendor
        {
            // Reads go two levels down, to the default text of the vendor's text, while the setter
            // assigns a plain string.
            get { return CatalogItem.Vendor.Text.DefaultValue; }
            set
            {
                CatalogItem.Vendor = value;
                OnPropertyChanged(nameof(Vendor));
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty(ref _isEnabled, value); }
        }


        public CatalogViewModel Catalog { get; }
        public SuiteCatalogItem CatalogItem { get; }
        /// <summary>
        /// RequiredTool and Repository are assigned from outside and raise no change notification.
        /// </summary>
        public Guid RequiredTool { get; set; }
        public IDeviceRepository Repository { get; set; }
        public Guid ToolGuid => CatalogItem.ToolGuid;
        public string ImageKey => CatalogItem.ImageKey;
        /// <summary>
        /// The image is rebuilt from the icon markup on every read. It is null if the item, its
        /// main engineering component, that component's product or the icon markup is null.
        /// </summary>
        public BitmapSource ProductImage => CatalogItem?.MainEngineeringComponent?.Product?.IconMarkup?.CreateDetailImageFromMarkup();


        /// <summary>
        /// Case-insensitive substring search over vendor, order code and part number. A null
        /// vendor, order code or part number is skipped; null search text throws.
        /// </summary>
        public bool Contains(string searchText)
        {
            return Contains(searchText, Vendor, OrderCode, PartNumber);
        }

        private static bool Contains(string right, params string[] left)
        {
            // Here right is the search text and left holds the candidate fields, and any single
            // match is enough. For example, "mo" matches an order code of "XMO-1".
            return left.Any(x => x != null && x.IndexOf(right, StringComparison.OrdinalIgnoreCase) >= 0);
        }

    }
}
