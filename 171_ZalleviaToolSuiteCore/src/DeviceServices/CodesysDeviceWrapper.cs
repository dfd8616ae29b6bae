/*
 * Wraps a scanned CODESYS device, hosted by either an IP device or a suite component, and works
 * out which catalog products match it. Matches are computed lazily on the first access to a
 * product member: the catalog manager is queried with each device description's identification,
 * and the results are deduplicated by reference pair. A single match is chosen automatically. With
 * several matches the chosen product stays null until a caller sets it, and the type name then
 * shows its order code. Name, type name, index and product id are cached after the first read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Scan;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Properties;

namespace Zallevia.ToolSuite.Core.DeviceServices
{
    public class CodesysDeviceWrapper
    {
        private readonly SystemInstancesBase _systemInstances;

        /// <summary>
        /// Null until RefreshMatches runs; each entry pairs a catalog item with the connector data
        /// it was matched through.
        /// </summary>
        private List<(SuiteCatalogItem, ConnectorData)> _matches;

        private SuiteCatalogItem _chosenProduct;

        private string _deviceName;

        private string _deviceTypeName;

        private int? _productId;

        private int? _index;

        public CodesysDeviceWrapper(IPDevice host, ICdsScannedDevice scannedDevice, SystemInstancesBase systemInstances)
        {
            _systemInstances = systemInstances;

            Host = host;
            InnerDevice = scannedDevice;
        }

        public CodesysDeviceWrapper(SuiteComponent hostComponent, ICdsScannedDevice scannedDevice,
            SystemInstancesBase systemInstances)
        {
            _systemInstances = systemInstances;

            HostComponent = hostComponent;
            InnerDevice = scannedDevice;
        }

        public ICdsScannedDevice InnerDevice { get; }

        public IPDevice Host { get; }

        public SuiteComponent HostComponent { get; }

        /// <summary>
        /// Cached on the first read; a device without DevDesc gets the localized unknown-device
        /// text instead of its scanned name.
        /// </summary>
        public string DeviceName => _deviceName ??= InnerDevice.DevDesc != null
            ? InnerDevice.DeviceName
            : Resources.SuiteCore_UnknownDevice;

        public bool IsDeviceKnown => InnerDevice.DevDesc != null;

        public string DeviceTypeName
        {
            get
            {
                // With several matches the type name follows the chosen product and is empty until
                // one is chosen; this check does not refresh, so before any product lookup the
                // cached scanned type name is used.
                if (_matches is { Count: > 1 }) return ChosenProduct?.OrderCode ?? string.Empty;
                return _deviceTypeName ??= InnerDevice.DevDesc != null
                    ? InnerDevice.DeviceTypeName
                    : InnerDevice.ProductID.ToString();
            }
        }

        /// <summary>
        /// Read once from the scanned device and stored; later reads return the stored value.
        /// </summary>
        public int Index => _index ?? (_index = InnerDevice.Index).Value;

        public int ProductId => _productId ?? (_productId = InnerDevice.ProductID).Value;

        public List<SuiteCatalogItem> GetMatchingProducts()
        {
            if (_matches == null) RefreshMatches();
            return _matches.Select(t => t.Item1).ToList();
        }

        public event EventHandler ChosenProductChanged;

        public SuiteCatalogItem ChosenProduct
        {
            get
            {
                if (_matches == null) RefreshMatches();
                return _chosenProduct;
            }
            set
            {
                if (_matches == null) RefreshMatches();
                // The event fires only when the value differs under SuiteCatalogItem's !=
                // operator. RefreshMatches assigns _matches before it sets this property to null,
                // so the setter does not recurse into it, and clearing a previous choice also
                // raises the event.
                if (_chosenProduct != value)
                {
                    _chosenProduct = value;
                    ChosenProductChanged?.Invoke(this, null);
                }
            }
        }

        public SuiteCatalogItem GetMatchingProduct()
        {
            if (_matches == null) RefreshMatches();
            return ChosenProduct;
        }

        public ConnectorData GetMatchingToolConnector()
        {
            if (_matches == null) RefreshMatches();
            // The chosen product must be one of the match-list items by reference, since First
            // throws when no entry matches.
            return ChosenProduct != null ? _matches.First(match => ReferenceEquals(match.Item1, ChosenProduct)).Item2 : null;
        }

        private void RefreshMatches()
        {
            _matches = new List<(SuiteCatalogItem, ConnectorData)>();
            ChosenProduct = null;

            foreach (var identification in InnerDevice.DeviceDescriptions.Select(devDesc => devDesc.DeviceIdentification))
            {
                // Guid.Empty is passed as the second argument for every lookup; a null result
                // contributes nothing.
                var matches = _systemInstances.CatalogManager.GetMatchingProducts(identification, Guid.Empty)?.ToList();
                if (matches != null)
                {
                    foreach (var match in matches)
                    {
                        // A pair is skipped only if an entry has both the same catalog item and
                        // the same connector by reference, so a product reached through two
                        // descriptions with different connectors is listed twice.
                        if (!_matches.Any(m => ReferenceEquals(m.Item1, match.Item1) && ReferenceEquals(m.Item2, match.Item2)))
                        {
                            _matches.Add(match);
                        }
                    }
                }
            }

            // Example: exactly one match selects it automatically; zero or two matches leave
            // ChosenProduct null.
            if (_matches.Count == 1) ChosenProduct = _matches[0].Item1;
        }
    }
}
