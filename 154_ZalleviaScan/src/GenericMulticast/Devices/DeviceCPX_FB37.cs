/*
 * Describes the CPX-FB37 fieldbus node, whose firmware exists in two formats keyed by device
 * generation. The Zynq format is built through the generic unicast firmware handler and the legacy
 * format through the generic multicast one. The constructor fills the extension table that every
 * firmware method reads. CreateFirmwareHandlers returns the Zynq handler first and the legacy one
 * second, while the single-handler overloads always build the Zynq one.
 */
using System;
using System.Collections.Generic;
using Zallevia.Common;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.Services;
using Zallevia.Scan.Firmware;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCPX_FB37 : DeviceCPX_FBxx
    {
        public const string ID = "{FC923994-9113-471c-B0BE-E0E67F0BB3AB}";

        /// <summary>
        /// Used only as keys of _firmwareExtensions in this class.
        /// </summary>
        private enum DeviceTypes
        {
            Legacy = 1,
            Zynq = 2
        }

        /// <summary>
        /// Filled once in the constructor with both keys, so the indexer lookups below find their
        /// entry; a key not added would throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<DeviceTypes, string> _firmwareExtensions = new Dictionary<DeviceTypes, string>();

        public DeviceCPX_FB37(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, "8", new Guid(ID), "CPX-FB37", scanHandler, new List<ProductInfo> {
                new ProductInfo(new Guid("{BB506060-D9E5-4C07-97FF-4E509A122200}"), 0x01, "2735960", "CPX-FB37", "CPX", "Fieldbus node EtherCAT")
            })
        {
            _firmwareExtensions.Add(DeviceTypes.Legacy, "fb37f");
            _firmwareExtensions.Add(DeviceTypes.Zynq, "ffwu");
        }

        public override Boolean IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean IsRecoveryPossible(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        public override Boolean SupportsInternetUpdate
        {
            get
            {
                // Internet update is off for this node, while FB39 and FB40 report it on.
                return false;
            }
        }

        public override Boolean IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override List<String> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            // A new list of both extensions is returned, so callers can change it without touching
            // the table; its order follows the dictionary's enumeration.
            return new List<string>(_firmwareExtensions.Values);
        }

        public override String GetDescription(ScanInformationVar device)
        {
            // Takes the first product information entry; the constructor registers only one
            // ProductInfo for this type.
            return GetProductInformations(device)[0].Description;
        }

        public override String GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX";
        }

        public override String GetPartNumber(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].PartNumber;
        }

        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, String lateBindingPath, ScanInformationVar device)
        {
            // Primary handler for the Zynq format "ffwu", taken from the GenericUnicast namespace
            // rather than the multicast one used for the legacy format.
            var firmwareHandler = new GenericUnicast.Firmware.FirmwareHandler(_firmwareExtensions[DeviceTypes.Zynq]);
            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            // Uses an explicit Zynq lookup like the other
            // overloads.
            var firmwareHandler = new GenericUnicast.Firmware.FirmwareHandler(_firmwareExtensions[DeviceTypes.Zynq]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            var firmwareHandler = new GenericUnicast.Firmware.FirmwareHandler(_firmwareExtensions[DeviceTypes.Zynq]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }

        public override IList<IFirmwareHandler> CreateFirmwareHandlers(IEditorServiceProvider serviceProvider, String lateBindingPath, ScanInformationVar device)
        {
            // The Zynq handler comes from the overload above, so the list holds two handlers with
            // the same attached properties: Zynq first, legacy "fb37f" second.
            var firmwarehandlers = new List<IFirmwareHandler> { CreateFirmwareHandler(serviceProvider, lateBindingPath, device) };

            var secondaryFirmwarehandler = new GenericMulticast.Firmware.FirmwareHandler(_firmwareExtensions[DeviceTypes.Legacy]);
            AttachFirmwareHandlerProperties(secondaryFirmwarehandler, serviceProvider, lateBindingPath, device);
            firmwarehandlers.Add(secondaryFirmwarehandler);

            return firmwarehandlers;
        }
    }
}
