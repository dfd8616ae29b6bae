using System;
using System.Collections.Generic;
using Zallevia.Scan.Interfaces;
using static Zallevia.Scan.Protocol.Multicast.ProtocolDefinitions;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol;
using Zallevia.Scan.Protocol.NFSNetscan;
using Zallevia.Common;
using Zallevia.EditorSDK.Translation;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.GenericUnicast.Devices
{
    /// <summary>
    /// Klasse DeviceCDSA
    /// </summary>
    public class DeviceCDSA : DeviceBase
    {
        /// <summary>
        /// ID des Devices
        /// </summary>
        private const string ID = "21BFFCFB-FC25-4CD3-92FE-481E28AB5F6E";

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DeviceCDSA(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, "35", new Guid(ID), "CDSA", scanHandler, new List<ProductInfo>())
        {
        }

        /// <summary>Gibt an, ob es ein physikalisches Gerät ist.</summary>
        /// <param name="device">Informationen des Gerätes.</param>
        /// <returns>true.</returns>
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>Gibt an, ob das Blinken möglich ist.</summary>
        /// <param name="device">Informationen des Gerätes.</param>
        /// <returns>true.</returns>
        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>Gibt an, ob das Lesen der Versionen möglich ist.</summary>
        /// <param name="device">Informationen des Gerätes.</param>
        /// <returns>true.</returns>
        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>Gibt an, ob eine Firmware-Wartung möglich ist.</summary>
        /// <param name="device">Informationen des Gerätes.</param>
        /// <returns>false.</returns>
        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>Gibt an, ob ein Reset hardwaremässig ausgelöst werden kann.</summary>
        /// <param name="device">Informationen des Gerätes.</param>
        /// <returns>true.</returns>
        public override bool IsRebootPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>Gibt die Partnumber des Gerätes zurück.</summary>
        /// <param name="device">Informationen des Gerätes.</param>
        /// <returns>Partnumber</returns>
        public override string GetPartNumber(ScanInformationVar device)
        {
            // The part number shown is the application type written as a decimal string; a null
            // device goes to the base.
            Zallevia.Scan.GenericMulticast.NetInformationVar genericDevice = (Zallevia.Scan.GenericMulticast.NetInformationVar)device;
            if (genericDevice == null)
                return base.GetPartNumber(device);

            return Convert.ToString(genericDevice.ApplicationType);
        }
    }
}
