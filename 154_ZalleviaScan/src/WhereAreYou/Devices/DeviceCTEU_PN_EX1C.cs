/*
 * Describes the EX1C variant of the Profinet CTEU for DeviceBase. Its three CreateFirmwareHandler
 * overloads build a CPX_Profinet FirmwareHandler keyed on the "cteu-pn-ex1c" extension and then
 * attach properties. IsDevice matches on the full hardware name, and GetAppVersion combines the
 * reply's Kernel text with version-like Driver tokens.
 */
using System;
using System.Collections.Generic;using System.Globalization;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
	/// <summary>
	/// Zallevia EX1C profinet device handler
	/// </summary>
    public class DeviceCTEU_PN_EX1C : DeviceBase
    {
        public const string ID = "{906F32CB-819A-4FB7-A28A-7563102933D6}";
        private const string HARDWARE_TYPE_NAME = "CTEU-PN-EX1C";
        /// <summary>
        /// Returned as a fixed part number, since the constructor supplies an empty product list.
        /// </summary>
        private const string PARTNUMBER = "8107589";
		
        public DeviceCTEU_PN_EX1C(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "37", new Guid(ID), HARDWARE_TYPE_NAME, true, scanHandler, new List<ProductInfo>())
        {
			
		}

        /// <summary>
        /// Builds the handler from the first extension before attaching the editor-aware properties
        /// through serviceProvider and lateBindingPath.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            var fwHandler = new Zallevia.Scan.WhereAreYou.Firmware.Devices.CPX_Profinet.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(fwHandler, serviceProvider, lateBindingPath, device);
            return fwHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            // Same handler and extension. Only the base properties for this device are attached.
            var fwHandler = new Zallevia.Scan.WhereAreYou.Firmware.Devices.CPX_Profinet.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(fwHandler, device);
            return fwHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            // The device argument of GetFirmwareFileExtensions is unused, so null still gives
            // "cteu-pn-ex1c". The same null reaches AttachBaseFirmwareHandlerProperties.
            var fwHandler = new Zallevia.Scan.WhereAreYou.Firmware.Devices.CPX_Profinet.FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(fwHandler, null);
            return fwHandler;
        }

        public override string GetApplication()
        {
            return "Profinet";
        }

        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool SupportsInternetUpdate
        {
            // Unlike DeviceCTEU_PN, this handler reports no internet update, although
            // IsFirmwareDownloadPossible still returns true.
            get { return false; }
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            // Gives "cteu-pn-ex1c". The factories read index 0, so the list must not be empty.
            return new List<string> { HARDWARE_TYPE_NAME.ToLowerInvariant() };
        }

        /// <summary>
        /// DeviceCTEU_PN rejects any text containing "CTEU-PN-EX1C", so the two handlers never claim
        /// the same reply.
        /// </summary>
        public override bool IsDevice(WAYInfoV7 wayInfo)
        {
            // The upper-cased Driver text must contain the whole "CTEU-PN-EX1C", so a plain
            // "CTEU-PN" reply does not match here.
            return wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf(HARDWARE_TYPE_NAME, StringComparison.InvariantCulture) != -1;
        }

        public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
        {
            // Adds 1 to the base flags, as DeviceCTEU_PN does.
            return base.IPAddressConfigPossibility(wayInfo) | 1;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            return PARTNUMBER;
        }

        public override string GetAppVersion(WAYInfoV7 wayInfo)
        {
            // Kernel and Driver must both be non-null. The result starts from Kernel with CR and
            // LF turned into spaces, while Driver is split on spaces only.
            String version = wayInfo.Kernel.Replace('\r', ' ').Replace('\n', ' ');
            string[] splitted = wayInfo.Driver.Split(' '); // Expected format : "CTEU-PN-EX1C V1.2.1 2012-05-28 14:09:00", V1.2.1 is part of version
            if (splitted.Length != 0)
            {
                foreach (string item in splitted)
                {
                    // Each Driver token starting with v or V is appended in parentheses, in order.
                    // For example, Kernel "K 2" with Driver "CTEU-PN-EX1C V1.2.1 x" gives "K 2
                    // (V1.2.1)". Two such tokens add two groups, and none leaves Kernel alone.
                    if (item.ToLowerInvariant().StartsWith("v")) version = version + " (" + item + ")";
                }
            }
            return version;
        }
    }
}
