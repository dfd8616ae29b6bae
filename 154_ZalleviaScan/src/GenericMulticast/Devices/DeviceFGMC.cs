using System.Collections.Generic;
using System.Net.NetworkInformation;
using Zallevia.Firmware;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net;
using Zallevia.Scan.Protocol.Multicast;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    /// <summary>
    /// Generic multicast device with hardware type id "0" and no product list.
    /// </summary>
    public class DeviceFGMC : DeviceBase
    {
        public const string ID = "FEF814CF-E8AA-4C08-9127-C6944CB054F8";
        public DeviceFGMC(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "0", new System.Guid(ID), "FGMC", scanHandler, new List<ProductInfo>())
        {

        }
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Determines whether the device supports file upload
        /// </summary>
        public override bool IsFileUploadPossible(ScanInformationVar device)
        {
            bool isPossible;
            // The returned flag is the answer, and isPossible tells whether the ident data said
            // anything about extended commands.
            var deviceType = IsCommandPossible(device, ProtocolDefinitions.Command.COMMAND_APP_SPECIFIC, out isPossible);
            if (!isPossible)
                return true; // no info about supporting extended commands in GetIdent(), so always return true
            return deviceType;
        }

        /// <summary>
        /// Determines whether the device supports file download
        /// </summary>
        public override bool IsFileDownloadPossible(ScanInformationVar device)
        {
            bool isPossible;
            var deviceType = IsCommandPossible(device, ProtocolDefinitions.Command.COMMAND_APP_SPECIFIC, out isPossible);
            if (!isPossible)
                return true; // no info about supporting extended commands in GetIdent(), so always return true
            return deviceType;
        }

        /// <summary>
        /// Determines whether the device supports the version info
        /// </summary>
        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            bool isPossible;
            var deviceType = IsCommandPossible(device, ProtocolDefinitions.Command.COMMAND_APP_SPECIFIC, out isPossible);
            if (!isPossible)
                return true; // no info about supporting extended commands in GetIdent(), so always return true
            return deviceType;
        }

        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool isPossible;
            // Identification uses the read-app-type command. When the device reports nothing about
            // it, identification is allowed.
            var deviceType = IsCommandPossible(device, ProtocolDefinitions.Command.COMMAND_READ_APP_TYPE, out isPossible);
            if (!isPossible)
                return true;
            return deviceType;

        }
    }
}
