/*
 * Describes a fieldbus node with hardware type id "6" that can report one of two kinds through its
 * generic device information. Each kind has its own firmware file extension, held in the
 * _firmwareExtensions map. GetGenericDeviceInfo decodes that information on each call. The
 * extension lookup, the display string and the firmware handler factories branch on the decoded
 * kind. The CPXFBEip kind, and devices that report no generic information, use the multicast
 * firmware handler; the other kind uses the unicast handler.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.Services;
using Zallevia.Scan.GenericMulticast.Services;
using Zallevia.Scan.GenericUnicast.Firmware;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCPX_FB36 : DeviceCPX_FBxx
    {
        public const string ID = "{936618C3-E39A-4152-BA00-00ED5C75E516}";

        /// <summary>
        /// Maps each device kind to its firmware extension. It is filled once in the constructor,
        /// and each kind lookup indexes it directly, so a kind without an entry would throw
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<GenericFB36DeviceInfo.DeviceType, string> _firmwareExtensions =
            new Dictionary<GenericFB36DeviceInfo.DeviceType, string>();

        public DeviceCPX_FB36(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "6", new Guid(ID), "CPX-FB36", scanHandler,
                   new List<ProductInfo>
                       {
                           new ProductInfo(new Guid("{6461816C-E6E8-479B-876B-7339603612D9}"), 1, "1912451", "CPX-FB36",
                                           "CPX", "Fieldbus node EtherNet/IP 2-Port")
                       })
        {
            _firmwareExtensions.Add(GenericFB36DeviceInfo.DeviceType.CPXFBEip, "fb36f");
            _firmwareExtensions.Add(GenericFB36DeviceInfo.DeviceType.CPXMOEip, "ffwu");
        }

        public override bool SupportsInternetUpdate { get { return true; } }

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Overrides the base's strict rule: a device that reports no command list is assumed to
        /// support GET_VERSIONS.
        /// </summary>
        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            bool commandListAvailable;
            bool isPossible = IsCommandPossible(device, ProtocolDefinitions.Command.GET_VERSIONS, out commandListAvailable);
            return !commandListAvailable || isPossible;
        }

        /// <summary>
        /// Uses the same permissive rule for IDENTIFICATION.
        /// </summary>
        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool commandListAvailable;
            bool isPossible = IsCommandPossible(device, ProtocolDefinitions.Command.IDENTIFICATION, out commandListAvailable);
            return !commandListAvailable || isPossible;
        }

        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return false;
        }

        public override IFtpService FtpService(ScanInformationVar device, IEditorServiceProvider serviceProvider, UInt32 timeout)
        {
            // Builds a new FTP service on each call, with the timeout the caller passes in.
            return new FtpServiceFB36(serviceProvider) { Timeout = timeout };
        }

        public override bool IsFileUploadPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsFileDownloadPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsFMTConfigurable(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        public override bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            GenericFB36DeviceInfo dv = GetGenericDeviceInfo(device);
            if (dv != null)
            {
                // Any kind other than CPXFBEip gets the second extension.
                return dv.Device == GenericFB36DeviceInfo.DeviceType.CPXFBEip ?
                    new List<string>(new[] { _firmwareExtensions[GenericFB36DeviceInfo.DeviceType.CPXFBEip] }) :
                    new List<string>(new[] { _firmwareExtensions[GenericFB36DeviceInfo.DeviceType.CPXMOEip] });
            }
            // Without generic information, both extensions are returned in the dictionary's
            // enumeration order. The inherited base handler code would take only the first of
            // them, but this class overrides every CreateFirmwareHandler overload.
            return new List<string>(_firmwareExtensions.Values);
        }

        public override string GetDescription(ScanInformationVar device)
        {
            // The product list has exactly one entry, so index 0 is always this node's product.
            return GetProductInformations(device)[0].Description;
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "CPX";
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].PartNumber;
        }

        public override string GetDeviceTypeName(uint appTypeId)
        {
            return "CPX-FB36";
        }

        public override string GetIdentcode(ScanInformationVar device)
        {
            return "F36";
        }

        public override string GetGenericDisplayString(ScanInformationVar device, bool console)
        {
            GenericFB36DeviceInfo dv = GetGenericDeviceInfo(device);
            if (dv == null) return string.Empty;

            string result = string.Empty;
            if (dv.IsValid)
            {
                // The CBUS revision shown is the larger of the hardware and software revisions,
                // followed by both values. For example, HW 3 and SW 5 give "5 (HW:3, SW:5)".
                result = "Mode:\t\t" + (dv.IsBootloaderMode ? "bootloader" : "normal") + 
                    "\r\nCBUS-Rev.:\t" + 
                    ((dv.HWRevision > dv.SWRevision) ? Convert.ToString(dv.HWRevision) : Convert.ToString(dv.SWRevision)) + 
                    " (HW:" + Convert.ToString(dv.HWRevision) + 
                    ", SW:" + Convert.ToString(dv.SWRevision) + ")" +
                    "\r\nCPU:\t\t" + dv.CPU + "\r\n";
            }
            // Returns an empty string when the decoded information is not valid.
            return result;
        }

        private GenericFB36DeviceInfo GetGenericDeviceInfo(ScanInformationVar device)
        {
            NetInformationVar iv = device as NetInformationVar;
            // Returns null for devices that are not multicast scan results or that report no
            // generic information. Callers treat null as the CPXFBEip kind.
            if (iv == null || !iv.ContainsGenericDeviceInformation) return null;
            return new GenericFB36DeviceInfo(iv.GenericDeviceInformation);
        }

        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, 
                                                               ScanInformationVar device)
        {
            GenericFB36DeviceInfo dv = GetGenericDeviceInfo(device);
            IFirmwareHandler firmwareHandler;
            // A null result from GetGenericDeviceInfo takes the multicast branch, the same as the
            // CPXFBEip kind.
            if (dv == null || dv.Device == GenericFB36DeviceInfo.DeviceType.CPXFBEip)
            {
                firmwareHandler = new GenericMulticast.Firmware.FirmwareHandler(_firmwareExtensions[GenericFB36DeviceInfo.DeviceType.CPXFBEip]);
            }
            else
            {
                firmwareHandler = new GenericUnicast.Firmware.FirmwareHandler(_firmwareExtensions[GenericFB36DeviceInfo.DeviceType.CPXMOEip]);
            }

            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            GenericFB36DeviceInfo dv = GetGenericDeviceInfo(device);
            IFirmwareHandler firmwareHandler;
            if (dv == null || dv.Device == GenericFB36DeviceInfo.DeviceType.CPXFBEip)
            {
                firmwareHandler = new GenericMulticast.Firmware.FirmwareHandler(_firmwareExtensions[GenericFB36DeviceInfo.DeviceType.CPXFBEip]);
            }
            else
            {
                firmwareHandler = new GenericUnicast.Firmware.FirmwareHandler(_firmwareExtensions[GenericFB36DeviceInfo.DeviceType.CPXMOEip]);
            }

            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            // With no device to inspect, this always builds the multicast handler for the CPXFBEip
            // extension.
            IFirmwareHandler firmwareHandler = new GenericMulticast.Firmware.FirmwareHandler(_firmwareExtensions[GenericFB36DeviceInfo.DeviceType.CPXFBEip]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }

        public override IList<IFirmwareHandler> CreateFirmwareHandlers(IEditorServiceProvider serviceProvider, string lateBindingPath, 
                                                                       ScanInformationVar device)
        {
            IList<IFirmwareHandler> firmwareHandlers = new List<IFirmwareHandler>();

            // Both handlers are built and given properties before the device is inspected, even
            // though only one of them may be returned.
            IFirmwareHandler fbFirmwareHandler = new GenericMulticast.Firmware.FirmwareHandler(_firmwareExtensions[GenericFB36DeviceInfo.DeviceType.CPXFBEip]);
            AttachFirmwareHandlerProperties(fbFirmwareHandler, serviceProvider, lateBindingPath, device);
            IFirmwareHandler moFirmwareHandler = new GenericUnicast.Firmware.FirmwareHandler(_firmwareExtensions[GenericFB36DeviceInfo.DeviceType.CPXMOEip]);
            AttachFirmwareHandlerProperties(moFirmwareHandler, serviceProvider, lateBindingPath, device);

            // With no device, both handlers are returned, the unicast one first. Otherwise exactly
            // one is returned, chosen by the same kind rule as CreateFirmwareHandler.
            if (device == null)
            {
                firmwareHandlers.Add(moFirmwareHandler);
                firmwareHandlers.Add(fbFirmwareHandler);
            }
            else
            {
                GenericFB36DeviceInfo dv = GetGenericDeviceInfo(device);
                if (dv == null || dv.Device == GenericFB36DeviceInfo.DeviceType.CPXFBEip)
                {
                    firmwareHandlers.Add(fbFirmwareHandler);
                }
                else
                {
                    firmwareHandlers.Add(moFirmwareHandler);
                }
            }
            return firmwareHandlers;
        }
    }
}
