/*
 * Represents one product group of scanned network devices. It registers a fixed catalogue of
 * product entries with the shared base class and decides whether a scan result belongs to this
 * group. IsDevice accepts a result only if it is a network scan result, its hardware type id
 * matches, and its product resolves from the catalogue. Type names come from matching an
 * application type id against each entry's part number. Three overloads create firmware handlers;
 * only the overload that takes just a scan result parses the device's NOC, which lets it pick the
 * advanced-safety handler.
 */
namespace Zallevia.Scan.GenericMulticast.Devices
{
    using System;
    using System.Collections.Generic;
    using Zallevia.Scan.Firmware;

    /// <summary>
    /// Implementation of the class for a DeviceCMMT_AS_MP
    /// </summary>
    public class DeviceCMMT_AS_MP : DeviceCMMT_AS_Base
    {
        /// <summary>
        /// Passed to the base constructor as the product group; every catalogue entry repeats this
        /// string as its group field.
        /// </summary>
        private const string ProductGroup = "CMMT-AS-MP";
        private const string ProductGroupDescription = "CMMT-AS Multiprotocol";
        /// <summary>
        /// Parsed into the Guid handed to the base constructor; the surrounding braces are accepted
        /// by the Guid parser.
        /// </summary>
        public const string ID = "{40C98162-6449-4E63-88A2-2087E0C88995}";

        #region Product Informations

        /// <summary>
        /// Each entry holds a Guid, a numeric id equal to its part number, the part number string,
        /// the order code, the group and a description. GetDeviceTypeName compares against the part
        /// number parsed as an unsigned integer, so every part number here must be all digits. For
        /// example, appTypeId 8143164 matches the second entry and returns its order code. The two
        /// entries whose order codes contain "..." cover whole series rather than single variants.
        /// </summary>
        public static readonly List<ProductInfo> ProductInfos = new List<ProductInfo>()
        {
            new ProductInfo(new Guid("{A7EBA1FF-8573-417D-8DB3-A9381D0A9424}"), (uint)8143163, "8143163", "CMMT-AS-C2-3A-MP-S1", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{069938A7-A66D-4C76-A127-74320E232CAF}"), (uint)8143164, "8143164", "CMMT-AS-C4-3A-MP-S1", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{0DD18C69-0597-45DB-AD66-E930883D62D0}"), (uint)8143165, "8143165", "CMMT-AS-C2-11A-P3-MP-S1", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{27680D1C-163F-4AEB-AC31-0544ACC781F1}"), (uint)8143166, "8143166", "CMMT-AS-C3-11A-P3-MP-S1", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{5EA72E1D-4040-492B-A695-17645F65ABA7}"), (uint)8143167, "8143167", "CMMT-AS-C5-11A-P3-MP-S1", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{79095F5D-556F-4835-BF2F-7EBCAF0E8950}"), (uint)8143168, "8143168", "CMMT-AS-C7-11A-P3-MP-S1", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{AA658554-AF6B-48E7-BFB4-A6ED9C5E6ADB}"), (uint)8143169, "8143169", "CMMT-AS-C12-11A-P3-MP-S1", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{6B98880E-ED0E-4426-8DC0-B271DBD3B5E5}"), (uint)8157801, "8157801", "CMMT-AS-C18-11A-P3-MP-S1", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{76C92A43-17BE-411F-AC81-6A2D025F355F}"), (uint)8157802, "8157802", "CMMT-AS-C25-11A-P3-MP-S1", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{CD0BCACC-97AF-4277-8FFA-DCEDAA05CD57}"), (uint)5111184, "5111184", "CMMT-AS-...-3A-MP-...", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{41862A76-015D-4800-BD12-B3D8F87A270D}"), (uint)5111189, "5111189", "CMMT-AS-...-11A-P3-MP-...", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
			
			new ProductInfo(new Guid("{209897B5-DB53-477C-92FF-AD63592B6282}"), (uint)8151391, "8151391", "CMMT-AS-C2-3A-MP-S3", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{01FAC0E2-A5AB-44CF-BFB9-C8AFED47331A}"), (uint)8151392, "8151392", "CMMT-AS-C4-3A-MP-S3", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{D4634911-BC42-4887-AD77-E9A7BBD1991C}"), (uint)8151393, "8151393", "CMMT-AS-C2-11A-P3-MP-S3", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{9D49A7D2-6FDB-4DDC-8E55-47AEA96A130C}"), (uint)8151394, "8151394", "CMMT-AS-C3-11A-P3-MP-S3", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{19BCBEA3-E5B5-4681-AE1C-7BB8D49BE91F}"), (uint)8151395, "8151395", "CMMT-AS-C5-11A-P3-MP-S3", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{F11DC836-E7AC-4F24-8AD7-E5CC55C42A30}"), (uint)8151396, "8151396", "CMMT-AS-C7-11A-P3-MP-S3", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{22F9BA1B-349B-4D29-AD23-909F6904FFCB}"), (uint)8151397, "8151397", "CMMT-AS-C12-11A-P3-MP-S3", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{543E0F5B-5CB2-4400-9750-2870294BD3EF}"), (uint)8166886, "8166886", "CMMT-AS-C18-11A-P3-MP-S3", "CMMT-AS-MP", "CMMT-AS Multiprotocol"),
            new ProductInfo(new Guid("{77054002-F99B-4F47-957B-CD5DB46DEB35}"), (uint)8166887, "8166887", "CMMT-AS-C25-11A-P3-MP-S3", "CMMT-AS-MP", "CMMT-AS Multiprotocol")
        };
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceCMMT_AS_MP"/> class
        /// </summary>
        /// <param name="scanHandler">The handler</param>
        /// <param name="commandManager">The CommandManager</param>
        public DeviceCMMT_AS_MP(IScanHandler scanHandler, ICommandManager commandManager) :
            base(scanHandler, commandManager, new Guid(ID), ProductGroup, ProductInfos)
        {
        }

        /// <summary>
        /// Checks if this scan result is actually a device, i.e. if the additional information matches any device.
        /// </summary>
        /// <param name="device">The Device to check</param>
        /// <returns>True, if the additional device info matches this device.</returns>
        public override bool IsDevice(ScanInformationVar device)
        {
            // A safe cast: a scan result of another type or null returns false.
            var netDevice = device as NetInformationVar;
            // The base HardwareTypeId goes through Convert.ToInt32 and is compared as a long. A
            // hardware type mismatch therefore rejects the result before the catalogue lookup
            // runs.
            if (netDevice == null ||
                (long)netDevice.HardwareTypeId != Convert.ToInt32(HardwareTypeId))
            {
                return false;
            }

            // Check if the product could be found, because this is just the product group
            return this.GetProductInfo(device) != null;
        }

        /// <summary>
        /// Gets whether or not this device supports updating files from Internet, resp. FirmwareFinderReloaded.
        /// </summary>
        public override bool SupportsInternetUpdate
        {
            get
            {
                // Returned for every device of this group, without inspecting any scan result.
                return true;
            }
        }

        /// <summary>
        /// Resolves a type name by a linear scan of the catalogue, taking the first entry whose
        /// part number equals appTypeId.
        /// </summary>
        public override string GetDeviceTypeName(uint appTypeId)
        {
            // The catalogue is requested with no scan result, so the lookup does not depend on any
            // particular device.
            foreach (ProductInfo pi in GetProductInformations(null))
            {
                // Convert.ToUInt32 throws on a part number that is not a number, so adding a
                // non-numeric entry to the catalogue would break this lookup.
                if (Convert.ToUInt32(pi.PartNumber) == appTypeId)
                    return pi.OrderCode;
            }
            // If no entry matches, for example appTypeId 0, the method falls back to the base
            // hardware type name.
            return HardwareTypeName;
        }

        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            // The display name is the same as the type name, including the fallback.
            return GetDeviceTypeName(appTypeId);
        }

        #region Firmware Download Stuff
        /// <summary>
        /// Creates the correct FirmwareHandler, based on the device type.
        /// </summary>
        /// <param name="serviceProvider">Access to the services provided by the host application.</param>
        /// <param name="lateBindingPath">The late-binding path of the device that is to be updated.</param>
        /// <returns>The created and specialized FirmwareHandler</returns>
        public override IFirmwareHandler CreateFirmwareHandler(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            // Uses the first extension in the list, so GetFirmwareFileExtensions must return at
            // least one entry. This overload always builds the standard handler and never checks
            // the safety type.
            IFirmwareHandler handler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            // Adds the editor service provider and late-binding path on top of the base handler
            // properties.
            AttachFirmwareHandlerProperties(handler, serviceProvider, lateBindingPath, device);
            return handler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            IFirmwareHandler handler;
            // The NOC string is the only input used to classify the controller below.
            string NOC = GetNOC(device);
            // Built with neutral values (Unknown safety type, Undefined enum members, empty
            // strings and zeros) that Initialize then fills from the NOC.
            Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data.ControllerInfo controllerData = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data.ControllerInfo("", Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums.ControllerSafetyType.Unknown, Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.MotorControllerType.Undefined, 0, 0, 0, 1, Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums.ControllerUnitType.NoDisplay, Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.CoolingMethodType.InternalHeatsink, Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.BusprotocolAndControlType.Undefined, Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.SwitchingInAndOutputType.Undefined, "", "", "", 0);
            // Must run before SafetyType is read; otherwise SafetyType stays Unknown and the
            // standard handler is always chosen.
            controllerData.Initialize(NOC);
            if ((controllerData.SafetyType == Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums.ControllerSafetyType.AdvancedSafety))
            {
                // The advanced-safety handler receives the scan result itself as well as the file
                // extension.
                handler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.AdvancedSafetyFirmwareHandler(device, GetFirmwareFileExtensions(device)[0]);
            }
            else
            {
                // Any safety type other than AdvancedSafety, including Unknown, falls through to
                // the standard handler.
                handler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            }

            // Only the base properties are attached, because this overload has no service provider
            // or late-binding path.
            AttachBaseFirmwareHandlerProperties(handler, device);
            return handler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            // With no scan result available, the extension list is requested with null and the
            // standard handler is always used.
            IFirmwareHandler handler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(handler, null);
            return handler;
        }
        #endregion
        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            // Returned for every scan result, without inspecting the device.
            return true;
        }
    }
}
