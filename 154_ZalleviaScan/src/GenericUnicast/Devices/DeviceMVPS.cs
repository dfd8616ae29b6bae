using System;
using System.Collections.Generic;
using Zallevia.Scan.Protocol.Multicast;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    /// <summary>
    /// MVPS device type with no product entries, so no part number or variant can be resolved from
    /// a list.
    /// </summary>
    public class DeviceMVPS : DeviceBase
    {
        private const string ID = "2FD44368-8348-4643-8C95-7299E1FA783B";
        private const string HARDWARE_TYPE_NAME = "MVPS";
        /// <summary>
        /// Returns a string chain that identifies the device type.
        /// </summary>
        /// <returns>Unique device type name.</returns>
        public static string BlackListItem()
        {
            // The blacklist key is the type GUID and hardware type name separated by one space.
            return ID + " " + HARDWARE_TYPE_NAME;
        }
        public DeviceMVPS(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "17", new Guid(ID), HARDWARE_TYPE_NAME, scanHandler, new List<ProductInfo>()
            {
            })
        {
        }
        public override bool SupportsInternetUpdate
        {
            get { return false; }
        }
        public override string ToString()
        {
            return HardwareTypeName;
        }
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "ffwu" };
            // If more file extensions are needed then add a next entry to the list
        }
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }
    }
}
