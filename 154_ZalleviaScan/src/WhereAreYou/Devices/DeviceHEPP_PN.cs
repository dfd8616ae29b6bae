using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Devices;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS;
using Zallevia.Scan.Protocol.WAY;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Zallevia.Scan.WhereAreYou.Devices
{
    /// <summary>
    /// Definiert das HEPP-PN-Gerät
    /// </summary>
    public class DeviceHEPP_PN :
        DeviceBase
    {
        /// <summary>
        /// Geräte-Identifikation
        /// </summary>
        private const string ID = @"09FD9B67-B6CE-483A-82F8-20887C134415";
        /// <summary>
        /// Part number taken from the driver string by the last successful IsDevice call. It is
        /// read by GetDeviceTypeName, and by GetPartNumber for a device without a driver string.
        /// </summary>
        private string _partNumber;

        /// <summary>
        /// BlackListItem
        /// </summary>
        /// <returns></returns>
        public static string BlackListItem()
        {
            // The product group comes from the GenericMulticast HEPP_PN definition, so both device
            // paths share one name.
            return ID + " " + Zallevia.Scan.GenericMulticast.Devices.DeviceHEPP_PN.ProductGroup;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceHEPP_PN" /> class.
        /// </summary>
        /// <param name="scanHandler"></param>
        /// <param name="commandManager"></param>
        /// <returns></returns>
        public DeviceHEPP_PN(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager,
                "39",                                       // Hardware-ID
                new Guid(ID),                               // Geräte-ID
                Zallevia.Scan.GenericMulticast.Devices.DeviceHEPP_PN.ProductGroup,       // Hardware-Typname
                true,                                       // Gerät wird im Catalog geführt
                scanHandler,                                // Hauptsteuerung
                Zallevia.Scan.GenericMulticast.Devices.DeviceHEPP_PN.SupportedDevices()) // Unterstützte Geräte
        { }

        /// <summary>
        /// Gibt zurück, ob das Gerät SW-Update unterstützt
        /// </summary>
        public override bool SupportsInternetUpdate
        {
            get { return false; }
        }

        /// <summary>
        /// Gibt zurück, dass es möglich ist, die IP-Adresse auf einem Gerät zu ändern
        /// </summary>
        /// <param name="device">Geräteinformation</param>
        /// <returns>Beeinhaltet die IP-Adresse konfigurierbar ist</returns>
        public override bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Sagt aus, ob das Gerät nach einer IP-Addresskonfiguration, eine Neustart benötigt.
        /// </summary>
        /// <param name="device">Gerät für welches diese Einstellung zurückgegeben werden soll</param>
        /// <returns>Muss das Gerät gestartet werden</returns>
        public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Gibt zurück, ob das Gerät update unterstützt
        /// </summary>
        /// <param name="device">Geräteinformationen</param>
        /// <returns>Gibt true falls Firmware-Update unterstützt wird; andernfalls false</returns>
        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Gibt zurück, ob es sich um ein physikalisches Gerät handelt
        /// </summary>
        /// <param name="device">Geräteinformationen</param>
        /// <returns>Gibt true zurück, wenn es ein physikalisches Gerät ist</returns>
        public override bool IsPhysicalDevice(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Gibt zurück, ob es sich bei der ID um die ID des zu betrachtenden Gerätes handelt
        /// </summary>
        /// <param name="device">Geräte dessen Idendity bestimmt werden soll</param>
        /// <returns>Gibt true zurück, wenn das Idendity dem Gerätetypen entspricht</returns>
        public override bool IsDevice(WAYInfoV7 device)
        {
            // The driver string is upper-cased before matching, so the pattern below is
            // effectively case-insensitive.
            var driver = device.Driver?.ToUpperInvariant();
            if (string.IsNullOrEmpty(driver)) return false;

            // Requires the form "HEPP-…-PN… (digits) PROFINET IO V…". For example,
            // "HEPP-8-L18-PN-S-M8 (163333) PROFINET IO V1.0" matches, and 163333 becomes the part
            // number.
            var regex = new Regex(@"^HEPP-.+-PN.+ \([0-9]+\) PROFINET IO V.+");
            var match = regex.Match(driver);
            if (match.Success)
            {
                // Typbezeichnung aus dem Driver String lesen: HEPP-8-L18-PN-S-M8 (163333) PROFINET IO V...
                int start = driver.IndexOf('(');
                int end = driver.IndexOf(')');
                // The regex already guarantees a digit group in brackets, but the first "(" in the
                // string is the one used. An earlier bracket in the type name would shift the
                // result.
                if (start < end)
                {
                    _partNumber = driver.Substring(start + 1, end - start - 1);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Product name and device type name are the same order code, so appTypeId is ignored.
        /// </summary>
        public override string GetProductName(ScanInformationVar device)
        {
            var partNumber = GetPartNumber(device);
            foreach (var pi in GetProductInformations(null))
            {
                if (pi.PartNumber.Equals(partNumber))
                    return pi.OrderCode;
            }
            return HardwareTypeName;
        }

        /// <param name="device">The device.</param>
        /// <returns>The part number.</returns>
        public override string GetPartNumber(ScanInformationVar device)
        {
            var driver = (device as WAYInformationVar)?.WayInfo?.Driver;
            return driver != null ? ReadPartNumber(driver) : _partNumber;
        }

        /// <summary>
        /// Text between the first "(" and ")" of a driver string, or null.
        /// </summary>
        private static string ReadPartNumber(string driver)
        {
            int start = driver?.IndexOf('(') ?? -1;
            int end = driver?.IndexOf(')') ?? -1;
            return start < end ? driver.Substring(start + 1, end - start - 1) : null;
        }

        /// <summary>
        /// Gerätetypen zurückgeben.
        /// </summary>
        /// <returns>Gerätetypen</returns>
        public override string GetDeviceTypeName(uint appTypeId)
        {
            foreach (var pi in GetProductInformations(null))
            {
                // Exact, case-sensitive string comparison, unlike the numeric comparison in
                // DeviceCTED. Leading zeros therefore matter.
                if (pi.PartNumber.Equals(_partNumber))
                    return pi.OrderCode;
            }
            return HardwareTypeName;
        }

        /// <summary>
        /// Anzeigen im SelectedTreeView
        /// </summary>
        /// <param name="appTypeId">Device TypeId</param>
        /// <returns>DeviceType</returns>
        public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            return GetDeviceTypeName(appTypeId);
        }

        /// <summary>
        /// Die Infovariablen für die Productinformation auslesen
        /// </summary>
        /// <param name="wayInfo"></param>
        /// <returns></returns>
        protected override ProductInfo GetProductInfo(WAYInfoV7 wayInfo)
        {
            // The lookup uses the part number in the reply's driver string.
            if (wayInfo == null) return null;

            var partNumber = ReadPartNumber(wayInfo.Driver);
            foreach (var pi in GetProductInformations(null))
            {
                if (pi.PartNumber.Equals(partNumber))
                    return pi;
            }
            return null;
        }

        /// <summary>
        /// HEPP
        /// </summary>
        /// <param name="device">Aktuelles Gerät</param>
        /// <returns>Schlüssel: HEPP</returns>
        public override string GetProductFamilyName(ScanInformationVar device)
        {
            return "HEPP";
        }

        /// <summary>
        /// Firmware-Dateierweiterung
        /// </summary>
        /// <param name="device">Geräteinformationen</param>
        /// <returns>Firmware-Dateierweiterung</returns>
        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "pck" };
        }

        /// <summary>
        /// Firmwarehandler erstellen.
        /// </summary>
        /// <param name="serviceProvider">EditorService</param>
        /// <param name="lateBindingPath">DTM pfad</param>
        /// <param name="device">Geräteinformationen</param>
        /// <returns>Firmwarehandler</returns>
        public override IFirmwareHandler CreateFirmwareHandler(EditorSDK.IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            // The handler takes the first and only extension, "pck". The same pattern is used in
            // the two overloads below.
            IFirmwareHandler firmwareHandler = new FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
            return firmwareHandler;
        }

        /// <summary>
        /// Firmwarehandler erstellen.
        /// </summary>
        /// <param name="device">Geräteinformationen</param>
        /// <returns>Firmwarehandler</returns>
        public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            IFirmwareHandler firmwareHandler = new FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, device);
            return firmwareHandler;
        }

        /// <summary>
        /// Firmwarehandler erstellen (leeres Device).
        /// </summary>
        /// <returns>Firmwarehandler</returns>
        public override IFirmwareHandler CreateFirmwareHandler()
        {
            // Creates a handler with no device. The extension list does not depend on the device,
            // so null is accepted here.
            IFirmwareHandler firmwareHandler = new FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(firmwareHandler, null);
            return firmwareHandler;
        }
    }
}
