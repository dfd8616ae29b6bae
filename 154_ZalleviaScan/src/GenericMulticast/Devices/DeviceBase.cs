/*
 * Defines the shared behaviour of the multicast device types: each subclass passes its hardware
 * type id, name and product list into this constructor, which also loads the matching embedded
 * picture. The DeviceType overrides answer scan-time questions about a discovered device, usually
 * by casting it to NetInformationVar and reading what the device reported about itself. Most
 * capability checks go through IsCommandPossible, which reads the device's reported command list.
 * Firmware handlers are built from the first extension returned by GetFirmwareFileExtensions, so
 * every subclass must return at least one entry.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Services;
using Zallevia.Scan.Utils;
using Zallevia.Scan.GenericMulticast.Firmware;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceBase : DeviceType
    {
        public DeviceBase(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, IScanHandler scanHandler, 
            List<ProductInfo> productInfos)
            : base(commandManager, hardwareTypeId, guid, hardwareTypeName, true, scanHandler, productInfos)
        {
            // Load picture for device.
            if (IsReserved == false)
            {
                // Uses the runtime type rather than DeviceBase, so a subclass in another assembly
                // looks up pictures in its own assembly's manifest resources.
                Assembly assembly = Assembly.GetAssembly(GetType());

                string resourceName = GetType().Namespace;

                // Take care of the 'Devices' in the namespace.
                if (resourceName != null)
                {
                    // Replaces everything from the last ".Devices" on with ".EmbeddedResources".
                    // For example, "Zallevia.Scan.GenericMulticast.Devices" becomes
                    // "Zallevia.Scan.GenericMulticast.EmbeddedResources". The namespace must
                    // contain ".Devices": otherwise LastIndexOf returns -1 and Substring throws
                    // ArgumentOutOfRangeException.
                    string nameSpace = string.Format(resourceName.Substring(0, resourceName.LastIndexOf(".Devices", StringComparison.Ordinal)) + ".EmbeddedResources", new object[0]);
                    // The hardware type name is the picture's file name, so a name such as "X"
                    // gives "<nameSpace>.X.png".
                    string resourceFileName = string.Format("{0}.{1}.png", nameSpace, hardwareTypeName);

                    // Show "not found" picture
                    ManifestResourceInfo mri = assembly.GetManifestResourceInfo(resourceFileName);
                    // GetManifestResourceInfo returns null when no resource has that exact name,
                    // so the device gets the generic fallback picture instead of failing.
                    if (mri == null)
                        resourceFileName = string.Format("{0}.NO-PIC-FOUND.png", nameSpace);

                    // Registers the picture under the hardware type id, and DeviceImageCache
                    // supplies the image data for the resource name.
                    DeviceImages.Add(hardwareTypeId, new DeviceImage(DeviceImageCache.GetCachedDeviceImage(resourceFileName, assembly)));
                }
            }
        }
        #region Interface of DeviceType

        /// <summary>
        /// Returns null when the address is neither an IP address nor a MAC address. The IP check
        /// runs first, so a string that passes both checks is stored as an IP address.
        /// </summary>
        public override object CreateDevice(string address)
        {
            if (AddressValidation.IsValidIPAddress(address))
                return new NetInformationVar(address, string.Empty, this);
            else if (!string.IsNullOrEmpty(AddressValidation.IsValidMAC(address)))
                return new NetInformationVar(string.Empty, address, this);

            return null;
        }

        /// <summary>
        /// Defaults to the hardware type name. Subclasses override it when their firmware assembly
        /// type is named differently.
        /// </summary>
        public virtual string FirmwareAssemblyTypeName
        {
            get { return HardwareTypeName; }
        }

        /// <summary>
        /// Parses the application version.
        /// </summary>
        /// <param name="appVersion">The app version.</param>
        public virtual string ParseAppVersion(uint appVersion)
        {
            return string.Format("{0}.{1}.{2}.{3}",
                (appVersion & 0xff000000) >> 24,
                (appVersion & 0x00ff0000) >> 16,
                (appVersion & 0x0000ff00) >> 8,
                appVersion & 0x000000ff);
        }

        /// <summary>
        /// Appends the revision as a fifth field, so 0x01020304 with revision 5 gives "1.2.3.4.5".
        /// </summary>
        public virtual string ParseVersion(uint appVersion, uint appVersionRevision)
        {
            return string.Format("{0}.{1}",
                ParseAppVersion(appVersion), appVersionRevision);
        }

        public override string GetNOC(ScanInformationVar device)
        {
            NetInformationVar iv = device as NetInformationVar;
            // Devices that are not multicast scan results fall back to the base implementation.
            if (iv == null) return base.GetNOC(device);
            return iv.NOC;
        }

        public override bool IsHostNameValidUri(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsDevice(ScanInformationVar device)
        {
            NetInformationVar iv = device as NetInformationVar;
            if (iv == null) return false;
            // HardwareTypeId is stored as a string, such as "4", so it must be numeric.
            // Convert.ToInt32 throws FormatException otherwise.
            return iv.HardwareTypeId == Convert.ToInt32(HardwareTypeId);
        }

        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            bool commandListAvailable;
            bool isPossible = IsCommandPossible(device, ProtocolDefinitions.Command.GET_VERSIONS, out commandListAvailable);
            // Strict rule: the device must report a command list, and that list must include
            // GET_VERSIONS with command version 1.
            return commandListAvailable && isPossible;
        }

        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            bool commandListAvailable;
            bool isPossible = IsCommandPossible(device, ProtocolDefinitions.Command.SET_DEVICE_PARAMETER, out commandListAvailable);
            // Permissive rule: a device that reports no command list is assumed to accept
            // SET_DEVICE_PARAMETER. Only a device whose reported list lacks the command is
            // refused.
            return !commandListAvailable || isPossible;
        }

        public override bool IsDeviceNameSettingPossible(ScanInformationVar device)
        {
            // Device names are set through the same parameter command, so this follows the IP
            // address rule.
            return IsIPAddressSettingPossible(device);
        }

        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool commandListAvailable;
            bool isPossible = IsCommandPossible(device, ProtocolDefinitions.Command.IDENTIFICATION, out commandListAvailable);
            return commandListAvailable && isPossible;
        }

        public override bool IsTestModePossible(ScanInformationVar device)
        {
            bool commandListAvailable;
            bool isPossible = IsCommandPossible(device, ProtocolDefinitions.Command.LED_CONTROL, out commandListAvailable);
            return commandListAvailable && isPossible;
        }

        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsRecoveryPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsDiagnosePossible(ScanInformationVar device)
        {
            bool commandListAvailable;
            bool isPossible = IsCommandPossible(device, ProtocolDefinitions.Command.DIAGNOSE, out commandListAvailable);
            return commandListAvailable && isPossible;
        }

        public override string GetProductName(ScanInformationVar device)
        {
            NetInformationVar dv = device as NetInformationVar;
            if (dv != null)
            {
                return dv.DeviceType;
            }
            return base.GetProductName(device);
        }

        public override bool IsDiagnoseOverviewAvailable(ScanInformationVar device)
        {
            // The Diagnose* checks cast directly, so they expect a NetInformationVar. A null
            // DiagnosisOverview means nothing is available, and each flag check tests for it
            // first.
            return ((NetInformationVar)device).DiagnosisOverview != null;
        }

        public override bool IsDiagnoseMsgAvailable(ScanInformationVar device)
        {
            return (((NetInformationVar)device).DiagnosisOverview != null &&
                      ((NetInformationVar)device).DiagnosisOverview.IsMessageAvailable);
        }

        public override bool IsDiagnoseErrorActive(ScanInformationVar device)
        {
            return (((NetInformationVar)device).DiagnosisOverview != null &&
                      ((NetInformationVar)device).DiagnosisOverview.IsActiveErrorAvailable);
        }

        public override bool IsDiagnoseWarningActive(ScanInformationVar device)
        {
            return (((NetInformationVar)device).DiagnosisOverview != null &&
                      ((NetInformationVar)device).DiagnosisOverview.IsActiveWarningAvailable);
        }

        public override bool IsDiagnoseInformationActive(ScanInformationVar device)
        {
            return (((NetInformationVar)device).DiagnosisOverview != null &&
                      ((NetInformationVar)device).DiagnosisOverview.IsActiveInformationAvailable);
        }


        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, 
                                                               string lateBindingPath, 
                                                               ScanInformationVar device)
        {
            // Index 0 throws when the subclass returns an empty extension list.
            IFirmwareHandler firmwareHandler = new FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            // With no device, the extension comes from GetFirmwareFileExtensions(null), and null
            // is also passed as the device when handler properties are attached.
            IFirmwareHandler firmwareHandler = new FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }
        #endregion

        #region Product information
        /// <summary>
        /// Returns the first product whose DeviceIdentifier equals either application type the
        /// device reported. Returns null for devices that are not multicast scan results, or when
        /// nothing matches.
        /// </summary>
        protected virtual ProductInfo GetProductInfo(ScanInformationVar device)
        {
            NetInformationVar dv = device as NetInformationVar;
            if (dv == null) return null;

            foreach (ProductInfo productInfo in GetProductInformations(device))
            {
                if ((long)productInfo.DeviceIdentifier == dv.ApplicationType ||
                    (long)productInfo.DeviceIdentifier == dv.ApplicationTypeBasedOnTheNetInformation)
                    return productInfo;
            }

            return null;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Determines whether given command is possible.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="command">The command.</param>
        /// <param name="commandListAvailable">True - if command support information is explicitly available</param>
        protected bool IsCommandPossible(ScanInformationVar device, ProtocolDefinitions.Command command, out bool commandListAvailable)
        {
            // Starts false so that callers can tell "no list reported" from "list reported but
            // command missing".
            commandListAvailable = false;

            // Query possible commands
            CommandList commandList = ((NetInformationVar)device).SupportedCommands;
            // An empty list is treated the same as a missing one: the command is not possible, and
            // commandListAvailable stays false.
            if (commandList == null || commandList.Count == 0)
                return false;

            // Command handling exeistent - > parse it!
            commandListAvailable = true;

            // Determine versions for selected command
            ushort cmdVers;

            // Define special commands here, that have another command version.
            switch (command)
            {
                // GET_VERSIONS and GET_CHILD_DEVICES are checked against command version 1, and
                // every other command against version 0. A command added here changes which
                // version Supports looks for.
                case ProtocolDefinitions.Command.GET_VERSIONS:
                case ProtocolDefinitions.Command.GET_CHILD_DEVICES:
                    cmdVers = 1;
                    break;
                default:
                    // Default handling for command versions
                    cmdVers = 0;
                    break;
            }

            return (commandList.Supports(command, cmdVers));
        }

        public override INetworkPropertiesManager GetNetworkPropertiesManager(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider)
        {
            // The gateway and DNS flags are computed once, when the manager is created, so later
            // changes to the device need a new manager.
            NetworkPropertiesManager networkPropertiesManager = new NetworkPropertiesManager(scanInformationVar, serviceProvider)
            {
                EnableStandardGatewaySettings = IsStandardGatewaySettingPossible(scanInformationVar),
                EnableDNSServerSettings = IsDNSServerSettingPossible(scanInformationVar)
            };
            return networkPropertiesManager;
        }
        #endregion
    }
}
