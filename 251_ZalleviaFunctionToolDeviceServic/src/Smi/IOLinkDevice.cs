/*
 * Builds the tree entry for one IO-Link port from values read from an IO master and an optional
 * device description node. The constructor stores every value and then calls SetDeviceFields,
 * which sets the display name, the type, additional information entries, connection strings and
 * device functions. Without a description node, the port is shown as an inactive port, as a failed
 * description parse, or as an unknown device that gets a function for fetching its description.
 * With a node, the newest catalog item whose part number matches supplies the order code and
 * decides whether a firmware update function is added. AddDeviceImage can be called afterwards to
 * attach a picture named by that catalog item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices;
using Zallevia.FunctionTool.DeviceServices.Properties;
using Zallevia.Smi.Data;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.FunctionTool.DeviceServices.Smi
{
    /// <summary>
    /// The port number shown to users is always _subIndex minus one, so a sub index of 1 appears as
    /// port 0.
    /// </summary>
    public class IOLinkDevice : Device
    {
        /// <summary>
        /// Stored as the DeviceRepository entry here, and used by SmiEnrichDataSourceFunction as
        /// the name for its repository lookup.
        /// </summary>
        public const string RepositoryName = "IO-Link";

        private readonly string _productId;
        private readonly string _firmareVersion;
        private readonly string _ioLinkRevision;
        private readonly int _subIndex;
        private readonly string _ioMasterAddress;
        private readonly string _gatewayAddress;
        private readonly SmiState _portState;
        private readonly string _deviceId;
        private readonly string _vendorId;

        public IOLinkDevice(string deviceId, string vendorId, string productId, string firmareVersion, string ioLinkRevision, int subIndex, string ioMasterAddress, string gatewayAddress, IDeviceDescriptionNode descriptionNode, SmiState portState)
        {
            _deviceId = deviceId;
            _vendorId = vendorId;
            _productId = productId;
            _firmareVersion = firmareVersion;
            _ioLinkRevision = ioLinkRevision;
            _subIndex = subIndex;
            _ioMasterAddress = ioMasterAddress;
            _gatewayAddress = gatewayAddress;
            _portState = portState;
            DescriptionNode = descriptionNode;
            // Must run last, because SetDeviceFields reads all the fields and the DescriptionNode
            // assigned above.
            SetDeviceFields();
        }

        /// <summary>
        /// Gets the device identifier
        /// </summary>
        public string DeviceId => _deviceId;
        /// <summary>
        /// Gets the vendor identifier
        /// </summary>
        public string VendorId => _vendorId;
        /// <summary>
        /// Gets the product identifier
        /// </summary>
        public string ProductId => _productId;
        /// <summary>
        /// Gets the description node
        /// </summary>
        public IDeviceDescriptionNode DescriptionNode { get; }

        /// <summary>
        /// Gets the catalog item
        /// </summary>
        public CatalogItemData2 CatalogItem { get; private set; }

        private void SetDeviceFields()
        {
            // The address is gateway/master/port: for example gateway "10", master "2" and sub
            // index 3 give "10/2/2".
            SetAdditionalInformation("AddressId", _gatewayAddress + "/" + _ioMasterAddress + "/" + (_subIndex - 1));
            if (DescriptionNode == null)
            {
                SetAdditionalInformation("NocCode", "");
                ConnectionStrings =
                [
                    new ConnectionString("IO", "ioLink", (_subIndex - 1).ToString(),
                        new KeyValuePair<string, string>("NocCode", ""),
                        new KeyValuePair<string, string>("ioMasterAddress", _ioMasterAddress),
                        new KeyValuePair<string, string>("ApAddress", _gatewayAddress),
                        new KeyValuePair<string, string>("AppVersion", _firmareVersion))
                ];
                // Only when both ids are "0" is the port treated as having no real device. A
                // single "0" id falls through to the unknown-device case.
                if (_deviceId.Equals("0") && _vendorId.Equals("0"))
                {
                    // The port state picks the label. Any state other than the three listed reads
                    // as nothing connected.
                    switch (_portState)
                    {
                        case SmiState.Deactivated:
                            Name = string.Format(Resources.DeviceServices_PortDeactivated, _subIndex - 1);
                            break;
                        case SmiState.SioIn:
                            Name = string.Format(Resources.DeviceServices_PortDI, _subIndex - 1);
                            break;
                        case SmiState.SioOut:
                            Name = string.Format(Resources.DeviceServices_PortDO, _subIndex - 1);
                            break;
                        default:
                            Name = string.Format(Resources.DeviceServices_NothingConnected, _subIndex - 1);
                            break;
                    }

                    SetAdditionalInformation("IsNoRealIDevice", "True");
                }
                else if (_deviceId.Equals("-1") && _vendorId.Equals("-1"))
                {
                    Name = string.Format(Resources.DeviceServices_IODDParseFailed, _subIndex - 1);
                    SetAdditionalInformation("IsNoRealIDevice", "True");
                }
                else
                {
                    SetAdditionalInformation("Partnumber", _productId);
                    // Both ids must be decimal strings, because int.Parse throws on other text.
                    // They are written as hex: vendor "310", device "1234" and product "P1" give
                    // "0136_000004D2_P1".
                    var vendorId = int.Parse(VendorId);
                    var deviceId = int.Parse(DeviceId);
                    var deviceIdentification = new DeviceIdentification("IOLinkDevice", $"{vendorId:X4}_{deviceId:X8}_{_productId}", string.Empty);
                    SetAdditionalInformation("DeviceIdentification", deviceIdentification.ToString());
                    SetAdditionalInformation("DeviceRepository", RepositoryName);
                    Name = string.Format(Resources.DeviceServices_UnkownIODD, _vendorId, _deviceId);
                    // This replaces the list set above, with a text description in place of the
                    // empty NocCode. Name is already set, so GetDeviceDescription can include it.
                    ConnectionStrings =
                    [
                        new ConnectionString("IO", "ioLink", (_subIndex - 1).ToString(),
                            new KeyValuePair<string, string>("DeviceDescription", GetDeviceDescription()),
                            new KeyValuePair<string, string>("ioMasterAddress", _ioMasterAddress),
                            new KeyValuePair<string, string>("ApAddress", _gatewayAddress),
                            new KeyValuePair<string, string>("AppVersion", _firmareVersion))
                    ];
                }

                Type = string.Empty;

                // Add functions
                AddDeviceFunction(new SmiEnrichDataSourceFunction(this, _gatewayAddress, _ioMasterAddress));

                return;
            }

            // Descriptions are ordered newest first, so the first part-number match below comes
            // from the latest release.
            var catalogItems = DescriptionNode.DeviceDescriptions.Items.OrderByDescending(dd => dd.ReleaseDate).SelectMany(dd => dd.CatalogItems.Safe()).ToArray();

            // Returns true only if the item's product has a "SupportsFwUpdate" parameter whose
            // string value is "true" in any letter case. A missing component, product or parameter
            // gives false.
            bool SupportsFwUpdate(CatalogItemData2 t)
            {
                var parameterSets = t.MainEngineeringComponent?.Product?.ParameterSet;
                if (parameterSets is null)
                {
                    return false;
                }

                return parameterSets.FirstOrDefault(ps => ps.Name.Equals("SupportsFwUpdate"))
                    ?.GetValue<string>().Equals("true", StringComparison.InvariantCultureIgnoreCase) ?? false;
            }

            // CatalogItem stays null when no catalog item has a part number equal to the product
            // id.
            foreach (var ci in catalogItems)
            {
                if (ci.MainEngineeringComponent?.Product?.PartNumber?.Equals(_productId) == true)
                {
                    CatalogItem = ci;
                    break;
                }
            }

            // A matched item already has a non-null component and product, because the match above
            // checks them. The fallbacks are the node's display name and then the unknown text.
            var type = CatalogItem?.MainEngineeringComponent.Product.OrderCode ?? DescriptionNode.Name.Text.UIValue ?? Resources.DeviceServices_Unknown;
            Type = type;
            Name = type;
            SetAdditionalInformation("NocCode", CatalogItem?.MainEngineeringComponent.Product.OrderCode ?? _productId);
            SetAdditionalInformation("Partnumber", _productId);
            var tVendorId = int.Parse(VendorId);
            var tDeviceId = int.Parse(DeviceId);
            var tDeviceIdentification = new DeviceIdentification("IOLinkDevice", $"{tVendorId:X4}_{tDeviceId:X8}_{_productId}", string.Empty);
            SetAdditionalInformation("DeviceIdentification", tDeviceIdentification.ToString());
            SetAdditionalInformation("DeviceRepository", RepositoryName);
            // Built after Name and Type are assigned, because GetDeviceDescription includes both.
            ConnectionStrings =
            [
                new ConnectionString("IO", "ioLink", (_subIndex - 1).ToString(),
                    new KeyValuePair<string, string>("NocCode", CatalogItem?.MainEngineeringComponent.Product.OrderCode ?? _productId),
                    new KeyValuePair<string, string>("DeviceDescription", GetDeviceDescription()),
                    new KeyValuePair<string, string>("ioMasterAddress", _ioMasterAddress),
                    new KeyValuePair<string, string>("ApAddress", _gatewayAddress),
                    new KeyValuePair<string, string>("AppVersion", _firmareVersion))
            ];

            // Add functions
            if (CatalogItem != null ? SupportsFwUpdate(CatalogItem) : catalogItems.Any(SupportsFwUpdate))
            {
                // With a matched item, only that item's flag counts. Without one, any catalog item
                // in the node that allows firmware updates is enough.
                AddDeviceFunction(new SmiFirmwareUpdateFunction(this, _gatewayAddress,
                    _ioMasterAddress, _subIndex));
            }
        }

        /// <summary>
        /// Adds the device picture from the files if the parameter is set correctly
        /// </summary>
        /// <param name="files">Files of the public directory</param>
        public void AddDeviceImage(IEnumerable<Zallevia.Common.Contract.IO.IFileInfo> files)
        {
            // Only a matched catalog item can name a picture, through its DeviceSymbol parameter.
            // Otherwise the method returns with nothing set.
            var imageFileName = CatalogItem?.MainEngineeringComponent.Product.ParameterSet.FirstOrDefault(ps => ps.Name.Equals("DeviceSymbol"))?.GetValue<string>();

            if (string.IsNullOrEmpty(imageFileName))
                return;

            foreach (var file in files)
            {
                // File names are compared exactly. If several files match, the last one read ends
                // up in ImageString.
                if (file.Name.Equals(imageFileName))
                {
                    using var stream = file.OpenRead();
                    using var ms = new System.IO.MemoryStream();
                    stream.CopyTo(ms);
                    string base64 = Convert.ToBase64String(ms.ToArray());
                    SetAdditionalInformation("ImageString", base64);
                }
            }
        }

        /// <summary>
        /// Builds one tab-separated "label, value" line per field, each ending in '\n'. Name and
        /// Type must already be set by the caller.
        /// </summary>
        private string GetDeviceDescription()
        {
            StringBuilder builder = new StringBuilder();
            // The vendor name comes from the node's grandparent and the family from its parent.
            // Without a node, both read as unknown.
            builder.Append("Vendor Name:").Append('\t').Append(DescriptionNode?.Parent.Parent.Name.Text.Value ?? Resources.DeviceServices_Unknown).Append('\n');
            builder.Append("Vendor ID:").Append('\t').Append(UnknownIfIsNullOrEmptyOrZero(_vendorId)).Append('\n');
            builder.Append("Device Family:").Append('\t').Append(DescriptionNode?.Parent.Name.Text.Value ?? Resources.DeviceServices_Unknown).Append('\n');
            builder.Append("Device Name:").Append('\t').Append(UnknownIfIsNullOrEmptyOrZero(Name)).Append('\n');
            builder.Append("Device ID:").Append('\t').Append(UnknownIfIsNullOrEmptyOrZero(_deviceId)).Append('\n');
            builder.Append("Product ID:").Append('\t').Append(UnknownIfIsNullOrEmptyOrZero(Type)).Append('\n');
            builder.Append("Part No.:").Append('\t').Append(UnknownIfIsNullOrEmptyOrZero(_productId)).Append('\n');
            builder.Append("IO-Link Revision:").Append('\t').Append(UnknownIfIsNullOrEmptyOrZero(_ioLinkRevision)).Append('\n');
            builder.Append("Address:").Append('\t').Append(_gatewayAddress + "/" + _ioMasterAddress + "/" + (_subIndex - 1)).Append('\n');
            // The firmware line is left out entirely when no version was read.
            if (!string.IsNullOrEmpty(_firmareVersion))
                builder.Append("Firmware:").Append('\t').Append(_firmareVersion).Append("\n");
            return builder.ToString();
        }

        /// <summary>
        /// Null, blank and "0" values become the unknown text, so ids reported as 0 never show as a
        /// number.
        /// </summary>
        private string UnknownIfIsNullOrEmptyOrZero(string s)
        {
            if(string.IsNullOrEmpty(s) || string.IsNullOrWhiteSpace(s) || s.Equals("0"))
                return Resources.DeviceServices_Unknown;

            return s;
        }
    }
}
