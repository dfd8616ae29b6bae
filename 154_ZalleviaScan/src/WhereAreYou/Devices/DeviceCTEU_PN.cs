/*
 * Describes the CTEU-PN model for DeviceBase. Three CreateFirmwareHandler overloads build the same
 * CPX_Profinet FirmwareHandler, keyed on the first entry of GetFirmwareFileExtensions, and differ
 * only in which properties they attach afterwards. IsDevice matches the Driver text but leaves
 * EX1C replies to DeviceCTEU_PN_EX1C, and GetAppVersion extracts a version from the fourth Driver
 * token.
 */
using System;
using System.Collections.Generic;using System.Globalization;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
	/// <summary>
	/// Zallevia CTEU profinet device handler
	/// </summary>
    public class DeviceCTEU_PN : DeviceBase
    {
        /// <summary>
        /// Public so other code can refer to this handler's Guid. It is parsed with new Guid in the
        /// constructor, so the text must stay a valid Guid.
        /// </summary>
        public const string ID = "{031B83C6-078D-4740-8DF7-31A04683AA7D}";
        private const string HARDWARE_TYPE_NAME = "CTEU-PN";
		
        public DeviceCTEU_PN(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "24", new Guid(ID), HARDWARE_TYPE_NAME, true, scanHandler, new List<ProductInfo>())
        {
			
		}

        /// <summary>
        /// The handler is built first from the extension "cteu-pn" and only then given properties.
        /// This overload attaches the editor-aware set, using serviceProvider and lateBindingPath.
        /// </summary>
        public override IFirmwareHandler CreateFirmwareHandler(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            var fwHandler = new Zallevia.Scan.WhereAreYou.Firmware.Devices.CPX_Profinet.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(fwHandler, serviceProvider, lateBindingPath, device);
            return fwHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            // The same handler type and extension, but only the base properties for the given
            // device are attached.
            var fwHandler = new Zallevia.Scan.WhereAreYou.Firmware.Devices.CPX_Profinet.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(fwHandler, device);
            return fwHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            // GetFirmwareFileExtensions ignores its argument, so null still yields "cteu-pn". The
            // null device is also passed on to AttachBaseFirmwareHandlerProperties.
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
            get { return true; }
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            // Derived from HARDWARE_TYPE_NAME, giving "cteu-pn". The three factories read index 0
            // of this list, so it must keep at least one entry.
            return new List<string> { HARDWARE_TYPE_NAME.ToLowerInvariant() };
        }

        /// <summary>
        /// Substring match; a "CTEU-PN-EX1C" reply is excluded here.
        /// </summary>
        public override bool IsDevice(WAYInfoV7 wayInfo)
        {
            // Upper-cased once with the invariant culture, so both tests below ignore case. For
            // example, "cteu-pn-ex1c" is also caught by the exclusion.
            string driver = wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture);
            return driver.IndexOf(HARDWARE_TYPE_NAME, StringComparison.InvariantCulture) != -1
                && driver.IndexOf(HARDWARE_TYPE_NAME + "-EX1C", StringComparison.InvariantCulture) == -1;
        }

        public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
        {
            // ORs in 1, where DeviceCTEU_EP adds 2. The base flags are kept.
            return base.IPAddressConfigPossibility(wayInfo) | 1;
        }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            return "2201471";
        }

        public override string GetAppVersion(WAYInfoV7 wayInfo)
        {
            // Driver must be non-null. CR and LF become spaces before splitting.
            String version = wayInfo.Driver.Replace('\r', ' ').Replace('\n', ' ');
            string[] items = version.Split(' ');
            // Exactly four tokens are required, or the cleaned text is returned unchanged. Any
            // line break or doubled space adds tokens and changes the count.
            if ((items.Length == 0) || (items.Length != 4)) return (version);

            // For "A B C v2.1[7]", the fourth token is upper-cased to "V2.1[7]". TrimStart then
            // drops every leading V to give "2.1[7]", and the cut at '[' below leaves "2.1".
            String output = items[3].ToUpperInvariant().TrimStart('V');
            int idx = output.IndexOf('[');
            if (idx != -1) output = output.Substring(0, idx);
            return (output);
        }
    }
}
