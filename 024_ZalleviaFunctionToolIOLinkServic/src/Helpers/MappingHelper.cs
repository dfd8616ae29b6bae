/*
 * Converts cloud device descriptions into IO-Link device descriptions and catalog items, and keeps
 * vendor and device tree nodes in step with newer descriptions. Device identity is written as a
 * hex "vendor_device" string and read back by DeconstructDeviceIdentification. The static
 * constructor reads an embedded JSON catalog to find the generic IO-Link product. That product
 * supplies the icon and connector template for every catalog item built from a product variant.
 * The Maintain methods push names from whichever side has the newer timestamp into the other. They
 * set the caller's refresh flag when a catalog item changes. RefreshDetails builds the localized
 * detail text and a few parameter values.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Device;
using Zallevia.ComponentData.Json;
using Zallevia.FunctionTool.IOLinkServices.Properties;
using Zallevia.IOLink.Shared;
using Zallevia.ToolSuite.SDK;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using DeviceDescription = Zallevia.Cloud.Interfaces.DeviceDescription;

namespace Zallevia.FunctionTool.IOLinkServices.Helpers
{
    public static class MappingHelper
    {
        private const string IoLinkDeviceType = "IOLinkDevice";
        private const string GenericIOLinkProductName = "GenericIOLinkDevice";
        public static LocalizedIdentifier[] CatalogDeviceTypes;

        static MappingHelper()
        {
            CatalogDeviceTypes = new LocalizedIdentifier[] { (LocalizedIdentifier)Resources.IOL_IOLinkDevice };

            string manifestName = "Zallevia.FunctionTool.IOLinkServices.Properties.catalog.json";
            JsonSerializer serializer = JsonSerializer.Create(new ComponentDataJsonSettings() { MissingMemberHandling = MissingMemberHandling.Ignore });
            using (StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(manifestName), Encoding.UTF8))
            using (JsonTextReader jsonReader = new JsonTextReader(sr))
            {
                var catalog = serializer.Deserialize<CatalogData>(jsonReader);
                // If the catalog or a product with that name is missing, an empty product with a
                // new Guid is used, so GenericIOLinkProduct is never null after this constructor
                // runs.
                GenericIOLinkProduct = catalog?.EngineeringProductCatalog.FirstOrDefault(p => p.Name.DefaultValue == GenericIOLinkProductName)
                    ?? new EngineeringProductData(Guid.NewGuid());
            }
        }

        public static DeviceIdentification MapToDeviceIdentification(int vendorId, uint deviceId, string version)
        {
            // Both IDs are written in upper-case hex, padded to 4 and 8 digits: vendor 26 and
            // device 1 give "001A_00000001".
            return new DeviceIdentification(IoLinkDeviceType, $"{vendorId:X4}_{deviceId:X8}", version);
        }

        public static EngineeringProductData GenericIOLinkProduct { get; }

        public static (int VendorId, int DeviceId, string Serial, string Version) DeconstructDeviceIdentification(this DeviceIdentification identification)
        {
            // A third underscore-separated part, when present, is returned as the serial number.
            string[] idString = identification.Id?.Split('_') ?? Array.Empty<string>();

            if (idString.Length < 2
                || identification.IsEmpty
                || !String.Equals(identification.Type, IoLinkDeviceType, StringComparison.OrdinalIgnoreCase))
            {
                // Any mismatch returns (-1, -1, null, empty) rather than throwing, so callers must
                // check for -1.
                return (-1, -1, null, String.Empty);
            }

            if (!Int32.TryParse(idString[0], NumberStyles.HexNumber, null, out int vendorIntId)) return (-1, -1, null, String.Empty);
            if (!Int32.TryParse(idString[1], NumberStyles.HexNumber, null, out int deviceIntId)) return (-1, -1, null, String.Empty);

            // With "001A_00000001", this returns (26, 1, null, Version) after parsing both parts
            // as hex.
            return (vendorIntId, deviceIntId, idString.Length > 2 ? idString[2] : null, identification.Version);
        }

        public static IOLinkDeviceDescription MapToIOLinkDeviceDescription<T>(this T entry) where T : DeviceDescription
        {
            // The identification uses hex IDs, while the Name and Vendor identifiers below use the
            // decimal IDs as their keys.
            var ident = MapToDeviceIdentification(entry.VendorId, (uint)entry.DeviceId, entry.Version);
            var name = entry.DeviceName?.Trim();
            var item = new IOLinkDeviceDescription()
            {
                DeviceIdentification = ident,
                Family = new LocalizedIdentifier(entry.DeviceFamily?.Trim() ?? "(none)"),
                Name = new LocalizedIdentifier(((Zallevia.Cloud.Interfaces.DeviceDescription)entry).DeviceId.ToString(), (LocalizedString)name),
                ReleaseDate = entry.ReleaseDate.DateTime,
                Vendor = new LocalizedIdentifier(((Zallevia.Cloud.Interfaces.DeviceDescription)entry).VendorId.ToString(), (LocalizedString)entry.VendorName?.Trim()),
                Path = entry.DeviceDescriptionFileNameWithoutExtension,
                InternalDeviceId = entry.Id
            };

            // Catalog items are built only for entries that carry product variants; other entries
            // get a description without them.
            if (entry is DeviceDescriptionWithVariantsDto entryWithVariants)
            {
                GenerateCatalogItems(name, item, entryWithVariants.Variants);
            }

            return item;
        }

        /// <summary>
        /// Fills item.CatalogItems with one catalog item per variant; a null variant list leaves
        /// the existing CatalogItems unchanged.
        /// </summary>
        private static void GenerateCatalogItems(string deviceName, Zallevia.ComponentData.Device.DeviceDescription item, IList<ProductVariantDto> variants)
        {
            if (variants == null) return;

            int n = variants.Count;
            CatalogItemData2[] items = new CatalogItemData2[n];
            EngineeringProductData generic = GenericIOLinkProduct;

            for (int i = 0; i < n; i++)
            {
                ProductVariantDto variant = variants[i];
                // Each variant gets its own connector objects with new Guids, copied from the
                // generic product, so no catalog items share connector instances.
                List<ConnectorData> connectors = generic.Connectors.Select(CreateGenericConnector).ToList();

                items[i] = new CatalogItemData2(Guid.NewGuid())
                {
                    ToolGuid = ToolInformation.DeviceToolGuid,
                    MainEngineeringComponent = new EngineeringComponentData(Guid.NewGuid())
                    {
                        Product = new EngineeringProductData(Guid.NewGuid())
                        {
                            IconMarkup = GenericIOLinkProduct.IconMarkup,
                            Vendor = item.Vendor.Text,
                            OrderCode = variant.ProductName,
                            PartNumber = variant.ProductId,
                            Connectors = connectors,
                            ParameterSet = new ParameterSetData()
                        }
                    },
                    Vendor = item.Vendor,
                    DeviceTypes = CatalogDeviceTypes,
                    SubCategoryPaths = new[] { new[] { item.Family, item.Name } },
                    DeviceIdentification = item.DeviceIdentification,
                    OrderCode = variant.ProductName,
                    PartNumber = variant.ProductId,
                    Name = (LocalizedString)deviceName,
                    ParameterSet = new ParameterSetData()
                };
            }

            item.CatalogItems = items;
        }

        private static ConnectorData CreateGenericConnector(ConnectorData genericConnector)
        {
            // Name, role and connection type come from the template, while Constraints and
            // Attributes are assigned from it as they are.
            return new ConnectorData(Guid.NewGuid(), genericConnector.Name, genericConnector.Role, genericConnector.ConnectionType)
            {
                Constraints = genericConnector.Constraints,
                Attributes = genericConnector.Attributes
            };
        }

        /// <summary>
        /// Merges the vendor name between the node and the description. The newer side wins, and a
        /// node with no timestamp always takes the description's values. The flag is only ever set
        /// to true, never reset, so one flag can gather changes across many calls.
        /// </summary>
        public static void MaintainVendorNode(IOLinkNode vendorNode, IOLinkDeviceDescription dd, ref bool refreshCatalog)
        {
            // A local description is dated by its release date; any other description gets the
            // current time and so normally wins over any older stamp.
            DateTime timestamp = dd.IsLocal ? dd.ReleaseDate : DateTime.Now;
            LocalizedIdentifier name = dd.Vendor;
            bool hit = vendorNode.TimeStamp == null || vendorNode.TimeStamp < timestamp;
            if (hit)
            {
                vendorNode.TimeStamp = timestamp;

                if (vendorNode.Name != name)
                {
                    vendorNode.Name = name;

                    // A new vendor name goes to every description below the node, not just its
                    // direct children, along with their catalog items and products.
                    foreach (var item in vendorNode.FlattenChildren().SelectMany(n => n.DeviceDescriptions))
                    {
                        item.Vendor = name;

                        foreach (var c in item.CatalogItems.Safe())
                        {
                            c.Vendor = name;

                            EngineeringProductData p = c.MainEngineeringComponent?.Product;
                            if (p != null)
                            {
                                p.Vendor = name.Text;
                            }

                            refreshCatalog = true;
                        }
                    }
                }
            }
            else
            {
                // The node is newer here, so its name is copied back into the incoming description
                // and its catalog items.
                if (vendorNode.Name != name)
                {
                    dd.Vendor = name = vendorNode.Name;

                    foreach (var c in dd.CatalogItems.Safe())
                    {
                        c.Vendor = name;

                        EngineeringProductData p = c.MainEngineeringComponent?.Product;
                        if (p != null)
                        {
                            p.Vendor = name.Text;
                        }

                        refreshCatalog = true;
                    }
                }
            }
        }

        /// <summary>
        /// Works like MaintainVendorNode for the device name. In addition, a node with an empty
        /// default name always takes the description's values. The new name goes into index 1 of
        /// each catalog item's sub-category path.
        /// </summary>
        public static void MaintainDeviceNode(IOLinkNode deviceNode, IOLinkDeviceDescription dd, ref bool refreshCatalog)
        {
            DateTime timestamp = dd.IsLocal ? dd.ReleaseDate : DateTime.Now;
            LocalizedIdentifier name = dd.Name;
            LocalizedIdentifier nodeName = deviceNode.Name;
            LocalizedString nodeDesc = nodeName.Text;
            bool hit = string.IsNullOrEmpty(nodeDesc.DefaultValue) || deviceNode.TimeStamp == null || deviceNode.TimeStamp < timestamp;
            if (hit)
            {
                deviceNode.TimeStamp = timestamp;

                if (deviceNode.Name != name)
                {
                    deviceNode.Name = name;

                    foreach (var item in deviceNode.DeviceDescriptions)
                    {
                        item.Name = name;

                        foreach (var c in item.CatalogItems.Safe())
                        {
                            foreach (var names in c.SubCategoryPaths.Safe())
                            {
                                if (names.Length > 1)
                                {
                                    names[1] = name;
                                    refreshCatalog = true;
                                }
                            }
                        }
                    }
                }

                // check code/part numbers
                var differenceWithCatalog = deviceNode.DeviceDescriptions.Safe().SelectMany(d => d.CatalogItems.Safe().Select(c =>
                {
                    var catalogueItem = dd.CatalogItems.Safe().FirstOrDefault(c2 => c2.MainEngineeringComponent?.Product?.OrderCode == c.MainEngineeringComponent?.Product?.OrderCode);
                    return (c, catalogueItem?.OrderCode, catalogueItem?.PartNumber);
                }).Where(t => t.Item2 != null && t.Item3 != null && (t.c.OrderCode != t.Item2 || t.c.PartNumber != t.Item3)));

                // update code/part numbers
                foreach (var (c, orderCode, partNumber) in differenceWithCatalog)
                {
                    c.OrderCode = orderCode;
                    c.PartNumber = partNumber;
                    refreshCatalog = true;
                }
            }
            else
            {
                // The order code and part number check runs only in the branch above, so an older
                // description never changes them.
                if (deviceNode.Name != name)
                {
                    dd.Name = name = deviceNode.Name;

                    foreach (var c in dd.CatalogItems.Safe())
                    {
                        foreach (var names in c.SubCategoryPaths.Safe())
                        {
                            if (names.Length > 1)
                            {
                                names[1] = name;
                                refreshCatalog = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With no entry or no variants, the details become empty text and no parameters are set;
        /// otherwise the current UI culture selects the resource strings.
        /// </summary>
        public static void RefreshDetails(this DeviceDescription entry, IOLinkDeviceDescription target, ICollection<ProductVariantDto> variants)
        {
            if (entry == null || variants == null || variants.Count == 0)
            {
                target.Details = LocalizedString.Empty;
                return;
            }

            RefreshDetails(entry, target, variants, CultureInfo.CurrentUICulture);
        }

        public static void RefreshDetails(this DeviceDescription entry, IOLinkDeviceDescription target, ICollection<ProductVariantDto> variants, CultureInfo language)
        {
            // The text is a file name line, a vendor and device ID line, and a revision line
            // followed by a blank line, then an optional product list.
            StringBuilder sb = new StringBuilder();
            sb.Append(Resources.ResourceManager.GetString("IOL_FileName", language));
            sb.Append(entry.DeviceDescriptionFileNameWithoutExtension).Append('\n');

            // These three parameters are written whenever this overload runs, even when variants
            // is null.
            target.ParameterSet.SetValue<string>("Filename", entry.DeviceDescriptionFileNameWithoutExtension);
            target.ParameterSet.SetValue<string>("Revision", "IO-Link Revision " + entry.Revision);
            target.ParameterSet.SetValue<DateTime>("ReleaseDate", entry.ReleaseDate.Date);

            sb.Append("Vendor ID: ").Append(entry.VendorId).Append(", Device ID: ").Append(entry.DeviceId).Append('\n');
            sb.Append(Resources.ResourceManager.GetString("IOL_Revision", language));
            sb.Append(entry.Revision).Append('\n', 2);

            // Only the header part is written when no variant list is given; the first overload
            // never passes null.
            if (variants == null)
            {
                target.Details = (LocalizedString)sb.ToString();
                return;
            }

            sb.Append(Resources.ResourceManager.GetString("IOL_SupportedProducts", language)).Append('\n', 2);
            foreach (ProductVariantDto variant in variants)
            {
                // Each product begins a bullet line made of an asterisk and a tab, and its
                // description lines follow below it.
                sb.Append('*').Append('\t').Append(variant.ProductName).Append('\n');
                // Each line of a multi-line description is indented under its product bullet; a
                // null description adds no lines.
                foreach (var desc in variant.ProductDescription?.Split('\n') ?? Array.Empty<string>())
                {
                    sb.Append('\t').Append(desc).Append('\n');
                }
            }
            target.Details = (LocalizedString)sb.ToString();
        }
    }
}
