/*
 * Adds three things on top of the multicast device base for unicast devices: firmware handler
 * creation, a state line for the generic display string, and recovery that is switched off. Each
 * CreateFirmwareHandler overload builds a FirmwareHandler from the first entry of
 * GetFirmwareFileExtensions, so a subclass's extension override decides which file type the
 * handler works with. The overloads differ only in which attach step runs and whether a device is
 * passed. Most device classes in this namespace derive from this class and override its feature
 * and display queries.
 */
using Zallevia.Scan.GenericUnicast.Firmware;
using System;
using System.Collections.Generic;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Services;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.GenericMulticast.Devices;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    public class DeviceBase : GenericMulticast.Devices.DeviceBase
    {

            #region supported variables

        /// <summary>
        /// Holds no state of its own; every argument is handed straight to the multicast base.
        /// </summary>
        public DeviceBase(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, IScanHandler scanHandler, List<ProductInfo> productInfos)
                : base(commandManager, hardwareTypeId, guid, hardwareTypeName, scanHandler, productInfos)
            {
            }

        #endregion

        #region Common

        /// <summary>
        /// The full variant also gives the handler the editor service provider and late-binding
        /// path. Index 0 means the extension list must hold at least one entry, or the indexer
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public override Zallevia.Scan.Firmware.IFirmwareHandler CreateFirmwareHandler(EditorSDK.IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            Zallevia.Scan.Firmware.IFirmwareHandler fwh = new Firmware.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(fwh, serviceProvider, lateBindingPath, device);
            return fwh;
        }

        public override Zallevia.Scan.Firmware.IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            Zallevia.Scan.Firmware.IFirmwareHandler fwh = new Firmware.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(fwh, device);
            return fwh;
        }

        /// <summary>
        /// Passes null as the device to both the extension lookup and the attach step, so any
        /// override of GetFirmwareFileExtensions must cope with a null device; the overrides in
        /// these files ignore the argument.
        /// </summary>
        public override Zallevia.Scan.Firmware.IFirmwareHandler CreateFirmwareHandler()
        {
            Zallevia.Scan.Firmware.IFirmwareHandler fwh = new Firmware.FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(fwh, null);
            return fwh;
        }

        #endregion

        #region Display

        public override string GetGenericDisplayString(ScanInformationVar device, bool console)
        {
            // Net Scan Device
            NetInformationVar netDevice = device as NetInformationVar;
            // Only a network device that carries generic device information gets a state line; any
            // other device yields an empty string, not null.
            if (netDevice == null || !netDevice.ContainsGenericDeviceInformation)
                return string.Empty;

            #region State

            string state = "State:\t\t";
            // A state with no case here leaves the tab-aligned label without a value, giving
            // "State:\t\t\r\n".
            switch (device.State)
            {
                case ScanInformationVar.OperationState.Operational:
                    state += "Operational";
                    break;
                case ScanInformationVar.OperationState.FwUpdate:
                    state += "Firmware Update";
                    break;
                case ScanInformationVar.OperationState.Starting:
                    state += "Starting";
                    break;
                case ScanInformationVar.OperationState.Testmode:
                    state += "Testmode";
                    break;
                case ScanInformationVar.OperationState.Reboot:
                    state += "Reboot";
                    break;
                case ScanInformationVar.OperationState.Error:
                    state += "Error";
                    break;
                case ScanInformationVar.OperationState.BackupRestore:
                    state += "Backup/Restore";
                    break;
                case ScanInformationVar.OperationState.Changing:
                    state += "Changing";
                    break;
            }
            // The CRLF ends the line so that a derived class can append text after it, as CPX-IOT
            // does with its product key error text.
            state += "\r\n";

            #endregion

            return state;
        }

        #endregion

        #region Recovery

        /// <summary>
        /// Recovery is refused for every device of a type derived from this class unless a subclass
        /// overrides this method.
        /// </summary>
        public override bool IsRecoveryPossible(ScanInformationVar device)
        {
            return false;
        }

        #endregion

    }
}
