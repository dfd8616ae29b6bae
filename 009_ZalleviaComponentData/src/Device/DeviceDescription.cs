/*
 * Holds a device description's metadata and copies it to and from a DeviceDescriptionData record.
 * Every property stores its value through the base class's SetProperty. Export writes each
 * property into the data object, then walks the catalog items so that equal IconMarkup strings end
 * up sharing one string instance through the caller's export cache. Import reads the same
 * properties back and then hands the data to the base class.
 */
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract.Device;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using System.Globalization;

namespace Zallevia.ComponentData.Device
{
    /// <summary>
    /// Represents the metadata of a device description.
    /// </summary>
    public class DeviceDescription : Item<IDeviceDescription, DeviceDescriptionData>, IDeviceDescription
    {
        #region fields

        private bool _isLocal;
        private IAsyncAction<DeviceProgress> _action;
        private string _path;
        private DateTime _releaseDate;
        private LocalizedIdentifier _name;
        private LocalizedIdentifier _vendor;
        private LocalizedIdentifier _family;
        private LocalizedString _details;
        /// <summary>
        /// The array reference is stored, exported and imported as is, so this instance and the
        /// data record point at the same array and the same catalog entries.
        /// </summary>
        private CatalogItemData2[] _catalogItems;
        private DeviceIdentification _deviceIdentification;

        #endregion

        #region ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceDescription"/> class.
        /// </summary>
        public DeviceDescription()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceDescription"/> class.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public DeviceDescription(Guid id) : base(id)
        {
        }

        #endregion

        /// <inheritdoc />
        public DeviceIdentification DeviceIdentification
        {
            get => _deviceIdentification;
            // Every setter in this class routes through the base SetProperty instead of writing
            // the field directly; new properties should follow the same pattern so they behave
            // like the existing ones.
            set => SetProperty(ref _deviceIdentification, value);
        }

        /// <inheritdoc />
        public DateTime ReleaseDate
        {
            get => _releaseDate;
            set => SetProperty(ref _releaseDate, value);
        }

        /// <inheritdoc />
        public LocalizedIdentifier Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        /// <inheritdoc />
        public LocalizedIdentifier Vendor
        {
            get => _vendor;
            set => SetProperty(ref _vendor, value);
        }

        /// <inheritdoc />
        public LocalizedIdentifier Family
        {
            get => _family;
            set => SetProperty(ref _family, value);
        }

        /// <inheritdoc />
        public LocalizedString Details
        {
            get => _details;
            set => SetProperty(ref _details, value);
        }

        /// <inheritdoc />
        public CatalogItemData2[] CatalogItems
        {
            get => _catalogItems;
            set => SetProperty(ref _catalogItems, value);
        }

        /// <inheritdoc />
        public virtual Task<string> GetDetailsAsync(CultureInfo culture)
        {
            // If Details is null, this throws at once instead of returning a faulted task.
            return Task.FromResult(Details.GetValue(culture));
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is local.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is local; otherwise, <c>false</c>.
        /// </value>
        public bool IsLocal
        {
            get => _isLocal;
            set => SetProperty(ref _isLocal, value);
        }

        /// <summary>
        /// Gets or sets the current action.
        /// </summary>
        /// <value>
        /// The current action.
        /// </value>
        public IAsyncAction<DeviceProgress> Action
        {
            get => _action;
            set => SetProperty(ref _action, value);
        }

        /// <summary>
        /// Gets or sets the path.
        /// </summary>
        /// <value>
        /// The path.
        /// </value>
        public string Path
        {
            get => _path;
            set => SetProperty(ref _path, value);
        }

        #region Protected

        /// <inheritdoc/>
        protected override void ExportDataImpl(DeviceDescriptionData data, Dictionary<object, object> exportCache)
        {
            // The properties are copied one to one. The loops below then only rewrite IconMarkup
            // values on the catalog entries and change no other field.
            data.DeviceIdentification = DeviceIdentification;
            data.ReleaseDate = ReleaseDate;
            data.Name = Name;
            data.Vendor = Vendor;
            data.Family = Family;
            data.Details = Details;
            data.IsLocal = IsLocal;
            data.Path = Path;
            var catalogItems = CatalogItems;
            data.CatalogItems = catalogItems;

            // Without catalog items there is no markup to share, so the export ends after the
            // plain property copy.
            if (catalogItems != null)
            {
                // The cache is keyed by the markup text itself, so string equality decides a
                // match. For example, if two components carry the same markup in separate string
                // objects, the first is added as both key and value. The second then finds that
                // key and is repointed to the first instance, leaving one copy in memory.
                foreach (var ec in catalogItems.SelectMany(c => c.EngineeringComponents.Safe()).Where(ec => ec.IconMarkup != null))
                {
                    if (exportCache.TryGetValue(ec.IconMarkup, out var value))
                    {
                        ec.IconMarkup = (string)value;
                    }
                    else
                    {
                        exportCache.Add(ec.IconMarkup, ec.IconMarkup);
                    }
                }

                // Product catalog entries use the same cache as the components, so markup first
                // seen on a component is reused here and the other way round.
                foreach (var ec in catalogItems.SelectMany(c => c.EngineeringProductCatalog.Safe()).Where(ec => ec.IconMarkup != null))
                {
                    if (exportCache.TryGetValue(ec.IconMarkup, out var value))
                    {
                        ec.IconMarkup = (string)value;
                    }
                    else
                    {
                        exportCache.Add(ec.IconMarkup, ec.IconMarkup);
                    }
                }

                // Main components can be null and are skipped. Unlike the collections above, the
                // component's own markup and its product's markup are checked separately.
                foreach (var ec in catalogItems.Select(c => c.MainEngineeringComponent).Where((mec) => mec != null))
                {
                    if (ec.IconMarkup != null)
                    {
                        if (exportCache.TryGetValue(ec.IconMarkup, out var value))
                        {
                            ec.IconMarkup = (string)value;
                        }
                        else
                        {
                            exportCache.Add(ec.IconMarkup, ec.IconMarkup);
                        }
                    }
                    // A main component may have no product, and a product may have no markup; the
                    // null-conditional check covers both cases.
                    var ecProduct = ec.Product;

                    if (ecProduct?.IconMarkup != null)
                    {
                        if (exportCache.TryGetValue(ecProduct.IconMarkup, out var value))
                        {
                            ecProduct.IconMarkup = (string)value;
                        }
                        else
                        {
                            exportCache.Add(ecProduct.IconMarkup, ecProduct.IconMarkup);
                        }
                    }
                }
            }
        }
        /// <inheritdoc/>
        protected override DeviceDescriptionData CreateData()
        {
            // Passing Id makes the exported record carry this instance's identity.
            return new DeviceDescriptionData(Id);
        }

        /// <inheritdoc/>
        protected override void ImportDataImpl(DeviceDescriptionData data, Dictionary<object, object> importCache, Func<Zallevia.ComponentData.Contract.ItemData, Guid> idOverrideFunc)
        {
            // importCache and idOverrideFunc are not used here; they are only forwarded to the
            // base class below.
            DeviceIdentification = data.DeviceIdentification;
            ReleaseDate = data.ReleaseDate;
            Name = data.Name;
            Vendor = data.Vendor;
            Family = data.Family;
            Details = data.Details;
            IsLocal = data.IsLocal;
            Path = data.Path;
            CatalogItems = data.CatalogItems;

            // The base import runs only after every property above has been assigned from the data
            // record.
            base.ImportDataImpl(data, importCache, idOverrideFunc);
        }
        #endregion
    }
}
