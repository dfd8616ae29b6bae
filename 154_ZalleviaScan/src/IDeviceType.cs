using System.Collections.Generic;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan
{
    /// <summary>
    /// Defines the interface for all device types
    /// </summary>
    public partial interface IDeviceType
    {
        //Properties

        /// <summary>
        /// Returns the devices name
        /// </summary>
        string HardwareTypeName { get; }

        /// <summary>
        /// Returns the families name
        /// </summary>
        string HardwareFamilyName { get; }

        /// <summary>
        /// Specifies wether or not to scan all devices
        /// </summary>
        bool ScanAll { get; }

        /// <summary>
        /// Specifies wether or not the device is reserved for use in another project
        /// </summary>
        bool IsReserved { get; set; }

        /// <summary>
        /// Specifies wether or not the device should be visible
        /// </summary>
        bool IsVisible { get; }

        /// <summary>
        /// Specifies wether or not the device can be the target of a scan command
        /// </summary>
        bool IsScanable { get; }

        /// <summary>
        /// Specifies wether or not to enable the diagnose in StartElement
        /// </summary>
        bool EnableDiagnose { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the test mode in StartElement
        /// </summary>
        bool EnableTestMode { get; set; }
        /// <summary>
        /// Specifies wether or not to enable the backup
        /// </summary>
        bool EnableBackup { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the firmware download in StartElement
        /// </summary>
        bool EnableFirmwareDownload { get; set; }
        
        /// <summary>
        /// Specifies wether or not to enable the ip-address setting in StartElement
        /// </summary>
        bool EnableIPAddressSetting { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the telnet session
        /// </summary>
        bool EnableTelnetSession { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the boot project download in StartElement
        /// </summary>
        bool EnableBootProjectDownload { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the file upload
        /// </summary>
        bool EnableFileUpload { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the file download
        /// </summary>
        bool EnableFileDownload { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the identification
        /// </summary>
        bool EnableIdentification { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the look into device
        /// </summary>
        bool EnableGetVersions { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the look into device
        /// </summary>
        bool EnableReadFile { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the launch device homepage
        /// </summary>
        bool EnableHomePageLaunch { get; set; }

        /// <summary>
        /// Specifies wether or not to reboot the device
        /// </summary>
        bool EnableReboot { get; set; }

        /// Link to interface functions

        /// <summary>
        /// Generate product displaystring for console
        /// </summary>
        /// <param name="device">ScanInformation</param>
        /// <param name="console"></param>
        /// <returns>displaystring for console</returns>
        string GetGenericDisplayString(ScanInformationVar device, bool console);

        /// <summary>
        /// BackupService for device
        /// </summary>
        /// <param name="device">ScanInformation</param>
        /// <param name="serviceProvider">ServiceProvider<see cref="IEditorServiceProvider"/></param>
        /// <param name="timeout">Timeout</param>
        /// <returns>BackupService</returns>
        Services.IBackupService BackupService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout);

        /// <summary>
        /// LicenseService for device
        /// </summary>
        /// <param name="device">ScanInformation</param>
        /// <returns>LicenseService</returns>
        Services.LicenseService.IWibuLicenseService WibuLicenseService(ScanInformationVar device);

        /// <summary>
        /// BootFileDownloadService for device
        /// </summary>
        /// <param name="device">ScanInformation</param>
        /// <param name="serviceProvider">ServiceProvider<see cref="IEditorServiceProvider"/></param>
        /// <param name="timeout">Timeout</param>
        Services.IBootFileDownloadService BootFileDownloadService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout);

        /// <summary>
        /// Generate categories for device
        /// </summary>
        IList<DeviceCategory> Categories { get; }

        /// <summary>
        /// Gets the icon that is used for the message box for the reboot, the icon has to be set for every DeviceType that supports reboot
        /// </summary>
        /// <returns>Message Box Icon</returns>
        MsgBoxIcon GetRebootMessageIcon();

        /// <summary>
        /// Gets the icon that is used for the message box when executing the firmware download
        /// </summary>
        /// <returns>Message Box Icon</returns>
        MsgBoxIcon GetFirmwareDownloadMessageIcon();

        /// <summary>
        /// Returns the device guid
        /// </summary>
        System.Guid Guid { get; }

        /// <summary>
        /// Returns the devices reboot timeout
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>Reboot timeout in [ms]</returns>
        int GetRebootTimeout(ScanInformationVar device);

        /// <summary>
        /// Builds the confirmation text shown before a firmware download. The base implementation
        /// formats a translated prompt from the firmware file name (without its directory) and the
        /// device's display name.
        /// </summary>
        string GetMessageBeforeFirmwareDownload(TranslationTable translationTable, string rootedFirmwareFile, string deviceDisplayName);

        /// <summary>
        /// Returns a list of this device and all variants
        /// </summary>
        /// <returns>List of device types</returns>
        List<IDeviceType> GetDeviceTypeVariants();

        /// <summary>
        /// Resolves the concrete variant for a scanned device. A type without variants returns
        /// itself, so callers can always use the result in place of the base type.
        /// </summary>
        IDeviceType GetDeviceTypeVariant(ScanInformationVar device);

        /// <summary>
        /// Reboot possibility of the device
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if device can be rebootable else false</returns>
        bool IsRebootPossible(ScanInformationVar device);

        /// <summary>
        /// Can the Host name of device is valid to build a uri ? eg. Host name is contains '_' ?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if it is possible to build a valid uri with the host name</returns>
        bool IsHostNameValidUri(ScanInformationVar device);

        /// <summary>
        /// Application name of the device
        /// </summary>
        /// <returns>Name of Device</returns>
        string GetApplication();

        /// <summary>
        /// Gets the reference to the scanhandler for this device 
        /// </summary>
        IScanHandler ScanHandler { get; }

        /// <summary>
        /// Defines the ip-address configuration possibility of the given device (intern util.ScanDevice("", "");)
        /// </summary>
        /// <param name="scanInformationVar">Device</param>
        /// <returns>Ip address configuration combination of IPAddressSettingMethodFlags</returns>
        int IPAddressConfigPossibility(ScanInformationVar scanInformationVar);

        /// <summary>
        /// Get the device image with a resolution of 600 x 400 (hi-res)
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>DeviceImage</returns>
        DeviceImage Image600x400(ScanInformationVar device);

        /// <summary>
        /// Get the device image depending on the interface it is accessed over
        /// </summary>
        /// <param name="interfaceType">InterfaceType</param>
        /// <returns>DeviceImage</returns>
        DeviceImage GetImage(InterfaceType interfaceType);        

        /// <summary>
        /// Get the accessory image that belong to the given controlling device and the accessible device interface
        /// </summary>
        /// <param name="interfaceType">InterfaceType</param>
        /// <returns>DeviceImage</returns>
        DeviceImage GetAccessoryImage(InterfaceType interfaceType);

        /// <summary>
        /// Reading a file from device file system is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if Reading a file from device file system is possible</returns>
        bool IsReadFilePossible(ScanInformationVar device);

        /// <summary>
        /// Getting versions of modules of backplane is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if getting versions of modules of backplane is possible</returns>
        bool IsGetVersionsPossible(ScanInformationVar device);

        /// <summary>
        /// IP-Address setting is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if IP-Address setting is possible</returns>
        bool IsIPAddressSettingPossible(ScanInformationVar device);

        /// <summary>
        /// Device name setting is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if device name setting is possible</returns>
        bool IsDeviceNameSettingPossible(ScanInformationVar device);

        /// <summary>
        /// Tells the IP settings dialog whether a DNS server may be entered for this device. The
        /// base implementation allows it for every device.
        /// </summary>
        bool IsDNSServerSettingPossible(ScanInformationVar informationVar);

        /// <summary>
        /// Tells the IP settings dialog whether a standard gateway may be entered. The base
        /// implementation allows it for every device.
        /// </summary>
        bool IsStandardGatewaySettingPossible(ScanInformationVar informationVar);

        /// <summary>
        /// True when new IP settings only take effect after a reboot. The base implementation
        /// returns false.
        /// </summary>
        bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device);

        /// <summary>
        /// Firmware download is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if firmware download is possible with this device</returns>
        bool IsFirmwareDownloadPossible(ScanInformationVar device);

        /// <summary>
        /// Multiple Firmware download is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if firmware download is possible with this device</returns>
        bool IsMultipleFirmwareDownloadPossible(ScanInformationVar device);

        /// <summary>
        /// Firmware download conditional with device backup is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if firmware download is possible with this device</returns>
        bool IsFirmwareDownloadWithBackupPossible(ScanInformationVar device);

        /// <summary>
        /// Device is visible in firmware wizard
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if device is visible in firmware wizard</returns>
        bool IsVisibleInFwWizard(ScanInformationVar device);

        /// <summary>
        /// Recovery is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if Recovery is possible with this device</returns>
        bool IsRecoveryPossible(ScanInformationVar device);

        /// <summary>
        /// Telnet session is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if telnet session is possible</returns>
        bool IsTelnetSessionPossible(ScanInformationVar device);

        /// <summary>
        /// Test mode is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if test mode is possible with this device</returns>
        bool IsTestModePossible(ScanInformationVar device);


        /// <summary>
        /// Diagnose is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if diagnose is possible with this device</returns>
        bool IsDiagnosePossible(ScanInformationVar device);

        /// <summary>
        /// Identification is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if Identification is possible</returns>
        bool IsIdentificationPossible(ScanInformationVar device);

        /// <summary>
        /// True when the device's web homepage can be opened from the tool. The base implementation
        /// returns false.
        /// </summary>
        bool IsHomePageLaunchPossible(ScanInformationVar device);

        /// <summary>
        /// Boot project download is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if boot project download is possible</returns>
        bool IsBootProjectDownloadPossible(ScanInformationVar device);

        /// <summary>
        /// File download is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if file download is possible</returns>
        bool IsFileDownloadPossible(ScanInformationVar device);

        /// <summary>
        /// File upload is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if file upload is possible</returns>
        bool IsFileUploadPossible(ScanInformationVar device);

        /// <summary>
        /// Backup is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if backup is possible</returns>
        bool IsBackupPossible(ScanInformationVar device);
       /// <summary>
        /// Provides the backup data groups, supported by this device
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>List of support backup datas</returns>
        DeviceType.BackupSelection SupportedBackupData(ScanInformationVar device);

        /// <summary>
        /// Provides the backup data groups, which must be selected as default, 
        /// if the device does support the backup data group 
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>List of default backup datas</returns>
        DeviceType.BackupSelection DefaultBackupData(ScanInformationVar device);

        /// <summary>
        /// Provides the backups file extension, supported by this device
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>Backup file extension</returns>
        string BackupFileExtension(ScanInformationVar device);
        /// <summary>
        /// True when operations on this device need a password. The base implementation returns
        /// false.
        /// </summary>
        bool IsPwdRequired(ScanInformationVar device);

        /// <summary>
        /// Required Ftp Service of Device
        /// </summary>
        /// <param name="device">Device</param>
        /// <param name="serviceProvider"></param>
        /// <param name="timeout">Timeout</param>
        /// <returns>Required service if required, otherwise null</returns>
        Services.IFtpService FtpService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout);


        /// <summary>
        /// Checks only, if the desired device is in the system
        /// <remarks>
        /// Does not check, if device is reserved or not scannable or boot firmware!
        /// Use only with special IScanHandler.Create function (take guid only)
        /// </remarks>
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if device is in the system</returns>
        bool IsDevice(ScanInformationVar device);

        /// <summary>
        /// Diagnose overview available?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if diagnose overview is available</returns>
        bool IsDiagnoseOverviewAvailable(ScanInformationVar device);

        /// <summary>
        /// Diagnose message available?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if diagnose message is available</returns>
        bool IsDiagnoseMsgAvailable(ScanInformationVar device);

        /// <summary>
        /// Diagnose error active?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if diagnose error is active</returns>
        bool IsDiagnoseErrorActive(ScanInformationVar device);

        /// <summary>
        /// Diagnose warning active?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if diagnose warning is active</returns>
        bool IsDiagnoseWarningActive(ScanInformationVar device);

        /// <summary>
        /// Device is physical?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if device is an physical device</returns>
        bool IsPhysicalDevice(ScanInformationVar device);

        /// <summary>
        /// Diagnose information active?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if diagnose information is active</returns>
        bool IsDiagnoseInformationActive(ScanInformationVar device);

        /// <summary>
        /// Get device update timeouts
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>UpdateTimeouts</returns>
        UpdateTimeouts GetUpdateTimeouts(ScanInformationVar device);

        /// <summary>
        /// True when the firmware download requires an open connection to the device first. The
        /// base implementation returns false.
        /// </summary>
        bool IsConnectionNecessaryForFirmwareDownload { get; }

        /// <summary>
        /// Get all valid firmware file extensions for device
        /// </summary>
        /// <param name="device">ScanInformationVar</param>
        /// <returns>List of firmware file extensions</returns>
        List<string> GetFirmwareFileExtensions(ScanInformationVar device);

        /// <summary>
        /// Crates a firmware handler for device
        /// </summary>
        /// <param name="device">ScanInformationVar</param>
        /// <returns>IFirmwareHandler <see cref="IFirmwareHandler"/></returns>
        IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device);

        /// <summary>
        /// Crates a firmware handler for device with late binding
        /// </summary>
        /// <param name="serviceProvider">EditorServiceProvider</param>
        /// <param name="lateBindingPath">Late Binding</param>
        /// <param name="device">ScanInformationVar</param>
        /// <returns>IFirmwareHandler</returns>
        IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device);

        /// <summary>
        /// Creates a firmware handler for firmware compatibility check
        /// </summary>
        /// <returns>Firmware handler for firmware compatibility check</returns>
        IFirmwareHandler CreateFirmwareHandler();
        /// <summary>
        /// Creates every firmware handler needed for a device that takes more than one firmware
        /// image. The base implementation returns null, not an empty list, so callers must check
        /// for null.
        /// </summary>
        IList<IFirmwareHandler> CreateFirmwareHandlers(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device);

        /// <summary>
        /// Gets the communication interface types, that are necessary for the firmware download
        /// </summary>
        IList<InterfaceType> FirmwareDownloadInterfaceTypes { get; }

        /// <summary>
        /// Decides, for the connection type currently in use, whether firmware may be downloaded to
        /// a compatible physical device.
        /// </summary>
        bool EnableFirmwareDownloadToCompatiblePhysicalDevice(ConnType currentConnType);
        string GetPartNumber(ScanInformationVar device);
        string GetNOC(ScanInformationVar device);
        List<ProductInfo> GetProductInformations(ScanInformationVar device);
        string GetProductKey(ScanInformationVar device);
        bool SupportsENGP(ScanInformationVar device);
        bool SupportsRSC(ScanInformationVar device);
        string GetIdentcode(ScanInformationVar device);
        string GetDescription(ScanInformationVar device);
        string GetProductFamilyName(ScanInformationVar device);
        string GetProductName(ScanInformationVar device);
        string GetDeviceTypeName(uint appTypeId);
        string GetDeviceTypeDisplayName(uint appTypeId);
        /// <summary>
        /// True when firmware updates can be fetched from the internet for this device type.
        /// </summary>
        bool SupportsInternetUpdate { get; }
        bool IsJALTANIXProgrammable(ScanInformationVar device);
        bool IsFMTConfigurable(ScanInformationVar device);
        bool IsPlcController(ScanInformationVar device);
        bool SupportsENGPoverENGT(ScanInformationVar device);
        /// <summary>
        /// Returns the manager for the device's network properties. The base implementation returns
        /// null.
        /// </summary>
        INetworkPropertiesManager GetNetworkPropertiesManager(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider);
    }
}
