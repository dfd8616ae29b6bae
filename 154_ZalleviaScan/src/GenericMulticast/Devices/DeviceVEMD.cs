namespace Zallevia.Scan.GenericMulticast.Devices
{
    using System.Collections.Generic;
    using Zallevia.EditorSDK.Data;
    using Zallevia.Scan.Firmware;
    using Zallevia.Scan.GenericMulticast.Firmware.VEMD;
    using Zallevia.Scan.Protocol.Multicast;
    using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
    using System;

    /// <summary>
    /// Implementation of the class for a DeviceVEMD
    /// </summary>
    public class DeviceVEMD : DeviceBase
    {
        /// <summary>
        /// Unlike the other device IDs this one has braces; the Guid constructor accepts both
        /// forms.
        /// </summary>
        public const string ID = "{2FC0CB99-846E-4E07-B74F-2AEDEF412134}";
        private const string ProductGroupDescription = "Mass flow controller";

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceVEMD"/> class
        /// </summary>
        /// <param name="scanHandler">The handler</param>
        /// <param name="commandManager">The CommandManager</param>
        public DeviceVEMD(IScanHandler scanHandler, ICommandManager commandManager) :
            base(commandManager, "46", new System.Guid(ID), "VEMD", scanHandler,
                new List<ProductInfo>()
                {
                    new ProductInfo(new Guid("{FDCC3F28-5C86-4F7E-B7D6-95CA563D64FC}"), (uint)1, "8163821", "VEMD-L-6-10-10-D9-M5-5YMPM1-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{ED2242A1-3AD0-477C-998A-00D645CAC91A}"), (uint)2, "8163822", "VEMD-L-6-10-20-D9-M5-5YMPM1-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{3E41BE51-A8EF-4C6B-8824-E449879856C8}"), (uint)3, "8163823", "VEMD-L-6-15-50-D9-G14-5YMPM1-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{0B0EFEC2-8998-4FF1-91EC-AC153FF5C4A4}"), (uint)4, "8163824", "VEMD-L-6-60-100-D9-G14-5YMPM1-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{E46BA18A-53BC-4109-B375-6230D86DEC2B}"), (uint)5, "8163825", "VEMD-L-6-60-200-D9-G14-5YMPM1-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{AFCD6198-C51F-4A46-ABC2-009873C3FA4C}"), (uint)6, "8163826", "VEMD-L-6-10-10-D9-M5-5YMPM1D-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{38738444-A230-492E-BCD5-F9A2286B7054}"), (uint)7, "8163827", "VEMD-L-6-10-20-D9-M5-5YMPM1D-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{9AA82307-7A8E-49CB-AEE0-FC6974249052}"), (uint)8, "8163828", "VEMD-L-6-15-50-D9-G14-5YMPM1D-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{8DDA8331-826A-4E04-8D71-F48F43642F42}"), (uint)9, "8163829", "VEMD-L-6-60-100-D9-G14-5YMPM1D-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{15AA87EB-3FC8-4D4A-8741-A6E58F5A079E}"), (uint)10, "8163830", "VEMD-L-6-60-200-D9-G14-5YMPM1D-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{E2CD57BC-02F4-4B75-B1DD-E00181D47DB6}"), (uint)11, "8184630", "VEMD-V1-L-6-10-10-D9-M5-5YMPM1-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{8CD61AB8-86BA-419E-90B1-D4315234F60E}"), (uint)12, "8184631", "VEMD-V1-L-6-10-20-D9-M5-5YMPM1-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{0D3F20B6-9144-4B64-83C4-A5442EBB04FF}"), (uint)13, "8184632", "VEMD-V1-L-6-15-50-D9-G14-5YMPM1-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{39E1E149-7532-4270-ADC2-B3C8E653FCA9}"), (uint)14, "8184633", "VEMD-V1-L-6-60-100-D9-G14-5YMPM1-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{5B031C42-EFB2-4395-B03F-43E2471C44DC}"), (uint)15, "8184634", "VEMD-V1-L-6-60-200-D9-G14-5YMPM1-VA", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{5882AC1E-1C8A-4770-9089-D373BC04B0F7}"), (uint)16, "8202522", "VEMD-L-6-60-200-D9-G14-5YMPM1-VA-CS2197471A", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{A1CCB349-9E3D-4D45-8EC3-56D4D699F68A}"), (uint)17, "8203074", "VEMD-L-6-60-100-D9-G14-5YMPM1-VA-CS2203672A", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{03E1B11A-EC67-4458-BD06-01ED42A4F933}"), (uint)18, "8202522", "VEMD-L-6-60-200-D9-G14-5YMPM1-VA-CS2207127A", "VEMD", "Mass flow controller"),
                    new ProductInfo(new Guid("{FB71D628-D15C-4943-9A22-0892C9390628}"), (uint)19, "8203074", "VEMD-L-6-60-100-D9-G14-5YMPM1-VA-CS2207126A", "VEMD", "Mass flow controller")
                })
        {
        }

        #region Overrides

        /// <summary>
        /// Gets if the device is a physical device that is physically connected via a network.
        /// </summary>
        /// <param name="device">the device</param>
        /// <returns>Will always return true.</returns>
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Gets if the device is able to perform a Reboot.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>True, if the restart command is enabled or not reported by the device.</returns>
        public override bool IsRebootPossible(ScanInformationVar device)
        {
            bool hasRestart;
            // hasRestart tells whether the device reports the restart command at all; if it does
            // not, reboot is allowed anyway.
            bool IsEnabled = this.IsCommandPossible(device, ProtocolDefinitions.Command.CommandRestart, out hasRestart);
            // Only a reported command can disable the action; a missing report counts as allowed.
            if (hasRestart == true)
                return IsEnabled;
            else
                return true;
        }

        /// <summary>
        /// Telnet is never offered for this device.
        /// </summary>
        public override bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Same rule as reboot: a reported command decides, a missing one allows version reading.
        /// </summary>
        public override bool IsGetVersionsPossible(ScanInformationVar device)
        {
            bool hasGetVersions;
            bool isEnabled = this.IsCommandPossible(device, ProtocolDefinitions.Command.CommandGetVersions, out hasGetVersions);
            if (hasGetVersions == true)
                return isEnabled;
            else
                return true;
        }

        /// <summary>
        /// Identification depends on the Ethernet information command, with the same rule that a
        /// missing report allows it.
        /// </summary>
        public override bool IsIdentificationPossible(ScanInformationVar device)
        {
            bool hasEthernetInformations;
            bool isEnabled = this.IsCommandPossible(device, ProtocolDefinitions.Command.CommandGetEthernetInformations, out hasEthernetInformations);
            if (hasEthernetInformations == true)
                return isEnabled;
            else
                return true;
        }

        #region Firmware Download Stuff

        /// <summary>
        /// Returns the valid file extension this device can handle for a firmware download.
        /// </summary>
        /// <returns>The file extension.</returns>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            // Must stay the same as the extension given to each FirmwareHandler below.
            return new List<string>() { "ffwu" };
        }

        #endregion Firmware Download Stuff

        /// <summary>
        /// The NOC from the scan wins; the product list is consulted only when the base returns
        /// UnknownProductKey.
        /// </summary>
        public override string GetNOC(ScanInformationVar device)
        {
            string NOC = base.GetNOC(device);
            if (!UnknownProductKey.Equals(NOC))
            {
                return NOC;
            }

            // Matches on the part number, here the application type as text; entries 16/18 and
            // 17/19 share part numbers, so Find returns the first of each pair.
            var productInfo = this.GetProductInformations(device).Find(pi => this.GetPartNumber(device).Equals(pi.PartNumber));
            // An empty order code falls back to the unknown placeholder rather than returning an
            // empty string.
            if (productInfo != null && !string.IsNullOrEmpty(productInfo.OrderCode))
            {
                return productInfo.OrderCode;
            }

            return NOC;
        }

        /// <summary>
        /// The part number comes from the application type, e.g. ApplicationType 8163821 gives
        /// "8163821".
        /// </summary>
        public override string GetPartNumber(ScanInformationVar device)
        {
            var netDevice = device as NetInformationVar;
            if (netDevice == null)
            {
                return base.GetPartNumber(device);
            }

            return Convert.ToString(netDevice.ApplicationType);
        }

        /// <summary>
        /// Gets if the device needs a restart, that is a call by the user to the scanning
        /// software, after an IP Address was changed by the user.
        /// If this is true, the scanning software point to execute "RestartDevice"
        /// at the required point in the protocol.
        /// Otherwise, done by the user in the manufacturers software directly.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>True, if a restart is required.</returns>
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            // Always true, so the software asks for a restart after every IP change.
            return true;
        }
        #endregion

        #region Firmware Download Stuff
        /// <summary>
        /// Creates the correct FirmwareHandler, based on the device type.
        /// </summary>
        /// <param name="serviceProvider">Access to the services provided by the host application.</param>
        /// <param name="lateBindingPath">The late-binding path of the device that is to be updated.</param>
        /// <returns>The created and specialized FirmwareHandler</returns>
        public override IFirmwareHandler CreateFirmwareHandler(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            IFirmwareHandler handler = new FirmwareHandler("ffwu");
            this.AttachFirmwareHandlerProperties(handler, serviceProvider, lateBindingPath, device);
            return handler;
        }

        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            IFirmwareHandler handler = new FirmwareHandler("ffwu");
            this.AttachBaseFirmwareHandlerProperties(handler, device);
            return handler;
        }

        public override IFirmwareHandler CreateFirmwareHandler()
        {
            IFirmwareHandler handler = new FirmwareHandler("ffwu");
            this.AttachBaseFirmwareHandlerProperties(handler, null);
            return handler;
        }
        #endregion Firmware Download Stuff

        /// <summary>
        /// Get the generic device info from the DeviceScanResult.
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>The generic device info or null</returns>
        private GenericVEMDDeviceInfo GetGenericDeviceInfo(ScanInformationVar device)
        {
            // An "as" cast here, so a result of another type gives null instead of throwing.
            var netDevice = device as NetInformationVar;
            if (netDevice == null                                  ||
                !netDevice.ContainsGenericDeviceInformation)
                return null;

            // Parsed on every call; callers get a fresh object each time.
            var info = new GenericVEMDDeviceInfo(netDevice.GenericDeviceInformation);

            // The Modbus values are copied into the device's AdditionalCommunicationParam so they
            // stay with the device.
            var parameters = ((Variable)netDevice)["AdditionalCommunicationParam"] as ComplexVar;
            if (parameters == null)
                return info;

            // If either key is already there, nothing is added, so repeated calls do not make
            // duplicate entries.
            if (parameters.Contains("ModbusPort") || parameters.Contains("ModbusIdentifier"))
                return info;

            // Add the key as variable to the result, so the information is kept with the device
            parameters.Add(new SimpleVar(info.ModbusPort, "ModbusPort"));
            // Both keys are always added together, so the check above holds for the pair.
            parameters.Add(new SimpleVar(info.ModbusIdentifier, "ModbusIdentifier"));

            return info;
        }

        /// <summary>
        /// Returns an empty string when the device carries no generic information; console is not
        /// used.
        /// </summary>
        public override string GetGenericDisplayString(ScanInformationVar device, bool console)
        {
            GenericVEMDDeviceInfo info = GetGenericDeviceInfo(device);
            if (info == null)
                return string.Empty;

            string deviceInfoText = string.Empty;

            // An invalid record shows its identifier in place of the Modbus values.
            if (info.IsValid)
            {
                deviceInfoText += "Modbus Parameters:\r\n";
                deviceInfoText += string.Format("Port:\t\t{0}\r\n", info.ModbusPort);
                deviceInfoText += string.Format("Identifier:\t\t{0}\r\n", info.ModbusIdentifier);
            }
            else
            {
                deviceInfoText += string.Format("Invalid:\t\t{0}", info.Identifier);
            }

            // A trailing line break is always added, so the text ends in at least one CRLF.
            deviceInfoText += "\r\n";
            return deviceInfoText;
        }
    }
}
