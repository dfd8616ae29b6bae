/*
 * Describes the SBRD device with hardware type id "20" and an empty ProductInfo list, overriding
 * only a few answers. It reports itself as a physical, rebootable device whose firmware files use
 * the "ffwu" extension. It turns off internet update explicitly. Every other answer comes from
 * DeviceBase and its base.
 */
using System;
using System.Collections.Generic;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using Zallevia.Scan.GenericMulticast.Devices;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    public class DeviceSBRD : DeviceBase
    {
        public const string ID = "CC7BDF71-45B9-4861-A575-73A9438B447D";

        public DeviceSBRD(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "20", new Guid(ID), "SBRD", scanHandler, new List<ProductInfo>())
        {
        }

        public override bool SupportsInternetUpdate { get { return false; } }

        /// <summary>
        /// Returns the name given to the base, "SBRD".
        /// </summary>
        public override string ToString()
        {
            return HardwareTypeName;
        }

        /// <summary>
        /// A single entry, which DeviceBase.CreateFirmwareHandler uses as the handler's file
        /// extension.
        /// </summary>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string>() { "ffwu" };
        }

        #region Featurelist

        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        #endregion

    }
}
