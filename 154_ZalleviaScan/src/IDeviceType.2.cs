/*
 * Describes one kind of scannable device and what can be done with it. Type-wide Enable switches
 * sit beside Is...Possible checks that take a ScanInformationVar, so questions are asked about a
 * concrete scanned device. The type also supplies variants, images, product data, backup settings
 * and timeouts. It also acts as a factory for the services, network properties manager and
 * firmware handlers used to work on a device. Firmware download draws on the extension list, the
 * pre-download message and the CreateFirmwareHandler overloads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Zallevia.EditorSDK;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Concurrency;
using Zallevia.Scan.Services;
using Zallevia.Scan.Services.LicenseService;
using Zallevia.Scan.Firmware;

namespace Zallevia.Scan
{
    public interface IDeviceType
    {
        #region Basic device properties
        /// <summary>
        /// These switches take no device argument, so setting one changes the device type object as
        /// a whole, not a single scanned unit.
        /// </summary>
        bool EnableDiagnose { get; set; }      // enables/disables diagnose possibility
        bool EnableTestMode { get; set; }      // enables/disables testmode possibility
        bool EnableBackup { get; set; }
        bool EnableFirmwareDownload { set; get; }      // enables/disables firmware download
        bool EnableIPAddressSetting { get; set; }
        bool EnableTelnetSession { get; set; }
        bool EnableBootProjectDownload { get; set; }
        bool EnableFileUpload { get; set; }

        bool EnableFileDownload { get; set; }
        bool EnableIdentification { get; set; }
        bool EnableGetVersions { get; set; }
        bool EnableReadFile { get; set; }
        bool EnableHomePageLaunch { get; set; }
        bool EnableReboot { get; set; }
        bool IsScanable { get; }
        #endregion

        /// <summary>
        /// CreateDevice takes only an address string and returns object, so callers must cast the
        /// result to the type they expect.
        /// </summary>
        object CreateDevice(string address);

        /// <summary>
        /// indicates if the device type supports device update from internet
        /// </summary>
        bool SupportsInternetUpdate { get; }
        /// <summary>
        /// Guid identifies the device type as a whole; HardwareTypeId, family and type names are
        /// separate string properties.
        /// </summary>
        Guid Guid { get; }
        IScanHandler ScanHandler { get; }

        string HardwareTypeId { get; }
        string HardwareFamilyName { get; }
        string HardwareTypeName { get; }

        bool ScanAll { get; }

        bool IsReserved { get; }
        bool IsVisible { get; }

        IList<DeviceCategory> Categories { get; }

        /// <summary>
        /// GetDeviceTypeVariants lists the variants, GetDeviceTypeVariant selects one for a scanned
        /// device, and GetDeviceTypeDisplayName maps a numeric appTypeId to a name.
        /// </summary>
        List<IDeviceType> GetDeviceTypeVariants();
        IDeviceType GetDeviceTypeVariant(ScanInformationVar device);
        string GetDeviceTypeDisplayName(uint appTypeId);

        bool IsRebootPossible(ScanInformationVar device);
        bool IsHostNameValidUri(ScanInformationVar device);

        string GetApplication();

        bool IsDNSServerSettingPossible(ScanInformationVar informationVar);
        bool IsStandardGatewaySettingPossible(ScanInformationVar informationVar);

        /// <summary>
        /// Returns an int rather than a bool, so it can report more than two outcomes; the codes
        /// are not named in this interface.
        /// </summary>
        int IPAddressConfigPossibility(ScanInformationVar informationVar);

        /// <summary>
        /// Image600x400 is chosen per scanned device, whereas GetImage and GetAccessoryImage choose
        /// by InterfaceType.
        /// </summary>
        DeviceImage Image600x400(ScanInformationVar device);

        /// <summary>
        /// Gets the image to the given interfacetype.
        /// </summary>
        /// <param name="interfaceType">The interface type.</param>
        /// <returns></returns>
        DeviceImage GetImage(InterfaceType interfaceType);

        /// <summary>
        /// Gets the image to the given interfacetype, if the device has an accessory connected.
        /// </summary>
        /// <param name="interfaceType">The interface type.</param>
        /// <returns></returns>
        DeviceImage GetAccessoryImage(InterfaceType interfaceType);

        /// <summary>
        /// Each check takes the scanned device, so one device type can allow an action for one unit
        /// and refuse it for another.
        /// </summary>
        bool IsReadFilePossible(ScanInformationVar device);

        bool IsGetVersionsPossible(ScanInformationVar device);
        bool IsIPAddressSettingPossible(ScanInformationVar device);
        bool IsDeviceNameSettingPossible(ScanInformationVar device);
        bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device);
        bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device);
        bool IsFirmwareDownloadPossible(ScanInformationVar device);
        bool IsMultipleFirmwareDownloadPossible(ScanInformationVar device);
        bool IsFirmwareDownloadWithBackupPossible(ScanInformationVar device);
        bool IsVisibleInFwWizard(ScanInformationVar device);
        bool IsRecoveryPossible(ScanInformationVar device);
        bool IsTelnetSessionPossible(ScanInformationVar device);
        bool IsTestModePossible(ScanInformationVar device);
        bool IsDiagnosePossible(ScanInformationVar device);
        bool IsIdentificationPossible(ScanInformationVar device);
        bool IsHomePageLaunchPossible(ScanInformationVar device);
        bool IsBootProjectDownloadPossible(ScanInformationVar device);
        bool IsFileDownloadPossible(ScanInformationVar device);
        bool IsFileUploadPossible(ScanInformationVar device);
        bool IsBackupPossible(ScanInformationVar device);
        bool IsJALTANIXProgrammable(ScanInformationVar device);
        bool IsFMTConfigurable(ScanInformationVar device);
        bool IsPlcController(ScanInformationVar device);


        /// <summary>
        /// Both return DeviceType.BackupSelection, the same type IScanHandler.Backup and Restore
        /// take as selectedData.
        /// </summary>
        DeviceType.BackupSelection SupportedBackupData(ScanInformationVar device);
        DeviceType.BackupSelection DefaultBackupData(ScanInformationVar device);
        string BackupFileExtension(ScanInformationVar device);
        bool IsPwdRequired(ScanInformationVar device);

        string GetGenericDisplayString(ScanInformationVar device, bool console);
        /// <summary>
        /// Each service factory takes the device, a service provider and a UInt32 timeout, except
        /// WibuLicenseService, which needs only the device.
        /// </summary>
        IFtpService FtpService(ScanInformationVar device, IEditorServiceProvider serviceProvider, UInt32 timeout);
        IBackupService BackupService(ScanInformationVar device, IEditorServiceProvider serviceProvider, UInt32 timeout);
        IWibuLicenseService WibuLicenseService(ScanInformationVar device);
        IBootFileDownloadService BootFileDownloadService(ScanInformationVar device, IEditorServiceProvider serviceProvider, UInt32 timeout);

        bool IsDevice(ScanInformationVar device);
        string GetPartNumber(ScanInformationVar device);
        string GetNOC(ScanInformationVar device);
        List<ProductInfo> GetProductInformations(ScanInformationVar device);
        string GetProductKey(ScanInformationVar device);
        bool SupportsENGPoverENGT(ScanInformationVar device);
        bool SupportsENGP(ScanInformationVar device);
        bool SupportsRSC(ScanInformationVar device);
        String GetIdentcode(ScanInformationVar device);
        String GetDescription(ScanInformationVar device);
        String GetProductFamilyName(ScanInformationVar device);
        String GetProductName(ScanInformationVar device);

        /// <summary>
        /// GetRebootTimeout returns a plain int with no unit in its signature; GetUpdateTimeouts
        /// further down returns a structured UpdateTimeouts instead.
        /// </summary>
        int GetRebootTimeout(ScanInformationVar device);

        Interfaces.MsgBoxIcon GetRebootMessageIcon();

        /// <summary>
        /// Diagnosis availability and active state are asked separately for each level: error,
        /// warning and information.
        /// </summary>
        bool IsDiagnoseOverviewAvailable(ScanInformationVar device);
        bool IsDiagnoseMsgAvailable(ScanInformationVar device);
        bool IsDiagnoseErrorActive(ScanInformationVar device);
        bool IsDiagnoseWarningActive(ScanInformationVar device);
        bool IsDiagnoseInformationActive(ScanInformationVar device);
        bool IsPhysicalDevice(ScanInformationVar device);

        UpdateTimeouts GetUpdateTimeouts(ScanInformationVar device);

        Interfaces.MsgBoxIcon GetFirmwareDownloadMessageIcon();

        /// <summary>
        /// The text is built from a translation table, the rooted firmware file path and the device
        /// display name, so it can be translated and can mention both.
        /// </summary>
        string GetMessageBeforeFirmwareDownload(
            Zallevia.EditorSDK.Translation.TranslationTable translationTable, string rootedFirmwareFile, string deviceDisplayName);

        /// <summary>
        /// True, if a connection to the device is necessary to download the firmware.
        /// False, if a connection will be established implicitely during the firmware download.
        /// </summary>
        bool IsConnectionNecessaryForFirmwareDownload { get; }

        List<string> GetFirmwareFileExtensions(ScanInformationVar device);

        /// <summary>
        /// Three overloads cover the device alone, service provider plus late-binding path plus
        /// device, and no argument; CreateFirmwareHandlers takes the same three inputs and returns
        /// a list.
        /// </summary>
        IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device);
        IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device);
        IFirmwareHandler CreateFirmwareHandler();
        IList<IFirmwareHandler> CreateFirmwareHandlers(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device);

        /// <summary>
        /// The firmware download interface types supported by the device.
        /// </summary>
        IList<InterfaceType> FirmwareDownloadInterfaceTypes { get; }

        /// <summary>
        /// Returns an INetworkPropertiesManager for the scanned device, the dialog wrapper that
        /// carries gateway and DNS switches.
        /// </summary>
        INetworkPropertiesManager GetNetworkPropertiesManager(ScanInformationVar scanInformationVar, Zallevia.EditorSDK.IEditorServiceProvider serviceProvider);
    }
}
