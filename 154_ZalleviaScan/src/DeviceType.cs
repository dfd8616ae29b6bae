using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Services;
using Zallevia.Scan.Services.LicenseService;
using Zallevia.Scan.Utils;

namespace Zallevia.Scan
{
    /// <summary>
    /// Base class for different device types
    /// </summary>
    public class DeviceType : IDeviceType
    {
        /// <summary>
        /// holds the firmware download interface types for this device type
        /// </summary>
        private IList<InterfaceType> fwDownloadInterfaceTypes;

        /// <summary>
        /// Specifies wether or not to enable the diagnose command
        /// </summary>
        public bool EnableDiagnose { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the test mode command
        /// </summary>
        public bool EnableTestMode { get; set; }
        /// <summary>
        /// Specifies wether or not to enable the backup
        /// </summary>
        public bool EnableBackup { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the firmware download command
        /// </summary>
        public bool EnableFirmwareDownload { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the ip-address setting command
        /// </summary>
        public bool EnableIPAddressSetting { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the telnet session
        /// </summary>
        public bool EnableTelnetSession { get; set; }
        
        /// <summary>
        /// Specifies wether or not to enable the boot project download command
        /// </summary>
        public bool EnableBootProjectDownload { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the file upload command
        /// </summary>
        public bool EnableFileUpload { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the file download command
        /// </summary>
        public bool EnableFileDownload { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the identification command
        /// </summary>
        public bool EnableIdentification { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the get versions command
        /// </summary>
        public bool EnableGetVersions { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the read file command
        /// </summary>
        public bool EnableReadFile { get; set; }

        /// <summary>
        /// Specifies wether or not to enable the launch device homepage
        /// </summary>
        public bool EnableHomePageLaunch { get; set; }

        /// <summary>
        /// Specifies wether or not to reboot the device
        /// </summary>
        public bool EnableReboot { get; set; }

        /// <summary>
        /// Categories (some more introspection)
        /// </summary>
        private ReadOnlyCollection<DeviceCategory> categories;

        /// <summary>
        /// Categories (some more introspection)
        /// </summary>
        public IList<DeviceCategory> Categories
        {
            get
            {
                // Built lazily on first access and cached as a read-only list. Categories that
                // AppendCategories would add later are not picked up.
                if (categories == null)
                {
                    List<DeviceCategory> overallList = new List<DeviceCategory>();
                    // DeviceCategory.All always comes first. The category lists added by
                    // subclasses are deduplicated against it and against each other.
                    List<DeviceCategory> list = new List<DeviceCategory> {
						DeviceCategory.All
					};

                    AppendCategories(overallList);

                    foreach (DeviceCategory cat in overallList)
                    {
                        if (!list.Contains(cat))
                            list.Add(cat);
                    }

                    categories = list.AsReadOnly();
                }

                return categories;
            }
        }

        /// <summary>
        /// Initializes a new instance of the DeviceType class with every feature enabled
        /// </summary>
        public DeviceType()
        {
            // handled command: scan
            ScanAll = true;
            // The parameterless constructor describes the catch-all "All Devices" type: it scans
            // every device, and its Guid is left at its default value.
            HardwareTypeId = string.Empty;
            HardwareTypeName = "All Devices";
            HardwareFamilyName = "[Hardware family name]";

            // enable every device feature by default
            EnableDiagnose = true;
            EnableTestMode = true;
            EnableBackup = true;
            EnableFirmwareDownload = true;
            EnableIPAddressSetting = true;
            EnableTelnetSession = true;
            EnableBootProjectDownload = true;
            EnableFileUpload = true;
            EnableFileDownload = true;
            EnableIdentification = true;
            EnableGetVersions = true;
            EnableReadFile = true;
            EnableHomePageLaunch = true;
            EnableReboot = true;

            IsScanable = true;

            DeviceImages = new Dictionary<string, DeviceImage>();
            _productInfos = new List<ProductInfo>();
        }

        /// <summary>
        /// HardwareTypeName is set after this() runs, so it replaces the "All Devices" default.
        /// </summary>
        public DeviceType(string hardwareTypeName):this()
        {
            HardwareTypeName = hardwareTypeName;
        }

        public virtual object CreateDevice(string address)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Initializes a new instance of the DeviceType class
        /// </summary>
        /// <param name="commandManager">commandmanager for the device to do communication</param>
        public DeviceType(ICommandManager commandManager)
            : this()
        {
            this.CommandManager = commandManager;
        }

        /// <summary>
        /// Every constructor creates this dictionary; the full constructor replaces it with a new
        /// empty one.
        /// </summary>
        protected Dictionary<string, DeviceImage> DeviceImages { get; private set; }

        protected ICommandManager CommandManager { get; private set; }

        /// <summary>
        ///  holds the products handles by this device type
        /// </summary>
        private List<ProductInfo> _productInfos { get; set; }


        /// <summary>
        /// Initializes a new instance of the DeviceType class
        /// </summary>
        /// <param name="commandManager">commandmanager for the device to do communication</param>
        /// <param name="hardwareTypeId">device hardware type id (usually from target model)</param>
        /// <param name="guid">device targets guid</param>
        /// <param name="hardwareTypeName">device hardware type name (usually from target model)</param>
        /// <param name="visible">visibility update on device selection dialog (TargetPropertyDlg)</param>
        /// <param name="scanHandler">scan handler instance to be attached (for property assignments)</param>
        /// <param name="productInfos">products handled by this device type</param>
        public DeviceType(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName,
                          bool visible, IScanHandler scanHandler, List<ProductInfo> productInfos)
            : this(commandManager)
        {
            ScanAll = false;
            HardwareTypeId = hardwareTypeId;
            Guid = guid;
            HardwareTypeName = hardwareTypeName;
            ScanHandler = scanHandler;
            // A device type on the blacklist is always hidden; otherwise the visibility passed in
            // is used. IsReserved is evaluated after Guid has been assigned, so the blacklist is
            // checked against this type's guid.
            IsVisible = IsReserved ? !IsReserved : visible;
            DeviceImages = new Dictionary<string, DeviceImage>();
            // A null productInfos argument makes AddRange throw ArgumentNullException.
            _productInfos.AddRange(productInfos);
        }

        /// <summary>
        /// Gets the guid for this device type
        /// </summary>
        public Guid Guid { get; private set; }

        /// <summary>
        /// Gets the reference to the scanhandler for this device 
        /// </summary>
        public IScanHandler ScanHandler { get; private set; }

        /// <summary>
        /// Gets the hardware type id of this device type
        /// </summary>
        public string HardwareTypeId { get; private set; }

        public virtual string GetPartNumber(ScanInformationVar device)
        {
            return UnknownProductKey;
        }

        public virtual string GetNOC(ScanInformationVar device)
        {
            return UnknownProductKey;
        }

        public virtual List<ProductInfo> GetProductInformations(ScanInformationVar device)
        {
            return _productInfos;
        }

        public virtual string GetProductKey(ScanInformationVar device)
        {
            NetInformationVar netDevice = device as NetInformationVar;
            
            // Only network scan information carries a product key. Other kinds of scan
            // information, or an empty key, fall back to "unknown".
            return netDevice != null && !string.IsNullOrEmpty(netDevice.ProductKey) ? netDevice.ProductKey : UnknownProductKey;
        }

        public const string UnknownProductKey = "unknown";

        /// <summary>
        /// Device has the ENGP mode and the ENGP-over-ENGT
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public virtual bool SupportsENGP(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Device supports only engp over engt, no engp
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public virtual bool SupportsENGPoverENGT(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Device supports the feature RemoteServiceClient
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public virtual bool SupportsRSC(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Gets the identcode of a certain device
        /// </summary>
        public virtual string GetIdentcode(ScanInformationVar device)
        {
            return "-";
        }

        /// <summary>
        /// Gets a description of a certain device
        /// </summary>
        public virtual string GetDescription(ScanInformationVar device)
        {
            return "[Devicedescription]";
        }

        /// <summary>
        /// Returns the Product Family Name
        /// </summary>
        public virtual string GetProductFamilyName(ScanInformationVar device)
        {
            return this.HardwareFamilyName;
        }

        /// <summary>
        /// Returns the Name of the Product
        /// </summary>
        /// <param name="device">the scan information, describing the device</param>
        /// <returns></returns>
        public virtual string GetProductName(ScanInformationVar device)
        {
            return this.HardwareTypeName;
        }

        /// <summary>
        /// Returns the Type Name based on the  AppTypeId
        /// </summary>
        /// <param name="appTypeId"></param>
        /// <returns>Type Name</returns>
        public virtual string GetDeviceTypeName(UInt32 appTypeId)
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns the Type Name based on the  AppTypeId
        /// </summary>
        /// <param name="appTypeId"></param>
        /// <returns>Type Name</returns>
        public virtual string GetDeviceTypeDisplayName(UInt32 appTypeId)
        {
            return HardwareTypeName;
        }

        /// <summary>
        /// Returns the device reboot timeout in [ms]
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public virtual int GetRebootTimeout(ScanInformationVar device)
        {
            return 0;
        }

        /// <summary>
        /// Gets the icon that is used for the message box for the reboot, the icon has to be set for every DeviceType that supports reboot
        /// </summary>
        /// <returns>Message Box Icon</returns>
        public MsgBoxIcon GetRebootMessageIcon()
        {
            return MsgBoxIcon.Warning;
        }

        /// <summary>
        /// Returns the families name
        /// </summary>
        public string HardwareFamilyName { get; protected set; }

        /// <summary>
        /// Returns the devices name
        /// </summary>
        public string HardwareTypeName { get; internal set; }

        /// <summary>
        /// Specifies wether or not to scan all devices wich are identified by this DeviceType
        /// </summary>
        public bool ScanAll { get; private set; }

        /// <summary>
        /// Specifies wether or not the device is reserved for use in another project
        /// </summary>
        public virtual bool IsReserved
        {
            get
            {
                return DeviceBlackList.IsOnBlackList(this.Guid);
            }
            set
            {
                // The getter reflects the blacklist, so the setter always throws, and setting the
                // value through the interface fails at runtime.
                throw new Exception("IsReserved cannot be set, use the BlackList!");
            }
        }

        /// <summary>
        /// Specifies wether or the device is visible
        /// </summary>
        public bool IsVisible { get; private set; }

        /// <summary>
        /// Specifies wether or not the device can be the target of a scan command
        /// </summary>
        public bool IsScanable { get; protected set; }

        /// <summary>
        /// Gets the icon that is used for the message box when executing the firmware download
        /// </summary>
        /// <returns>Message Box Icon</returns>
        public MsgBoxIcon GetFirmwareDownloadMessageIcon()
        {
            return MsgBoxIcon.Warning;
        }

        public virtual string GetMessageBeforeFirmwareDownload(Zallevia.EditorSDK.Translation.TranslationTable translationTable, string rootedFirmwareFile, string deviceDisplayName)
        {
            // The translation table passed in must be the Common implementation, otherwise the
            // cast throws InvalidCastException. Only the file name is shown, e.g. "C:\fw\ctrl.bin"
            // becomes "ctrl.bin".
            return ((Zallevia.Common.Translation.TranslationTable)translationTable).Translate("ReallyDownloadFirmware",
                Path.GetFileName(rootedFirmwareFile), deviceDisplayName);
        }

        /// <summary>
        /// Returns a list of this device and all variants
        /// <remarks>For none variants only the device itself is returned</remarks>
        /// </summary>
        /// <returns>List of Zallevia.Scan.IDeviceType<see cref="IDeviceType"/></returns>
        public virtual List<IDeviceType> GetDeviceTypeVariants()
        {
            List<IDeviceType> dt = new List<IDeviceType>();
            dt.Add(this);
            return dt;
        }

        public virtual IDeviceType GetDeviceTypeVariant(ScanInformationVar device)
        {
            return this;
        }

        #region Functions

        /// <summary>
        /// Application name of the device
        /// </summary>
        public virtual string GetApplication()
        {
            return "Ping";
        }

        /// <summary>
        /// Reboot possibility of the device
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if device can be rebootable else false</returns>
        public virtual bool IsRebootPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Can the Host name of device is valid to build a uri ? eg. Host name is contains '_' ?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if it is possible to build a valid uri with the host name</returns>
        public virtual bool IsHostNameValidUri(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Defines the ip-address configuration possibility of the given device (intern util.ScanDevice("", "");)
        /// </summary>
        /// <param name="scanInformationVar">ScanInformation</param>
        /// <returns>Ip address configuration combination of IPAddressSettingMethodFlags</returns>
        public virtual int IPAddressConfigPossibility(ScanInformationVar scanInformationVar)
        {
            // The value is a combination of IPAddressSettingMethodFlags.
            return 3;
        }

        /// <summary>
        /// Get the device image with a resolution of 600 x 400 (hi-res)
        /// </summary>
        /// <param name="device">ScanInformation</param>
        /// <returns>Devicepicture</returns>
        public virtual DeviceImage Image600x400(ScanInformationVar device)
        {
            // When no image was added under HardwareTypeId, an image wrapping null is returned.
            // Otherwise the image stored under HardwareTypeId is returned.
            return this.DeviceImages == null || !this.DeviceImages.ContainsKey(this.HardwareTypeId) ?
                new DeviceImage(null) : this.DeviceImages[this.HardwareTypeId];
        }

        /// <summary>
        /// Get the device image depending on the interface it is accessed over
        /// </summary>
        /// <param name="interfaceType"></param>
        /// <returns></returns>
        public virtual DeviceImage GetImage(InterfaceType interfaceType)
        {
            if (interfaceType == null)
                return Image600x400(null);

            // The cache key joins name, id and interface with spaces removed, e.g.
            // "PPx_T1_Ethernet Port" becomes "PPx_T1_EthernetPort".
            string cacheIdx = HardwareTypeName + "_" + HardwareTypeId + "_" + interfaceType.ToString().Replace(" ", "");

            DeviceImage deviceImage;
            if (this.DeviceImages.TryGetValue(cacheIdx, out deviceImage))
                return deviceImage;

            Type type = GetType();

            if (type.Namespace != null)
            {
                Assembly assembly = Assembly.GetAssembly(type);
                string[] namespaceParts = type.Namespace.Split((char)'.');

                // The resource path is built from the first three namespace segments, e.g.
                // "A.B.C.D" gives "A.B.C.EmbeddedResources.<key>.png". Shorter namespaces skip the
                // lookup.
                if (namespaceParts.Length >= 3)
                {
                    string resourcePath = namespaceParts[0] + "." + namespaceParts[1] + "." + namespaceParts[2] +
                                          ".EmbeddedResources." + cacheIdx + ".png";

                    var resrc = assembly.GetManifestResourceInfo(resourcePath);

                    if (resrc != null)
                    {
                        //create the new image using our little buddy that caches bitmaps
                        DeviceImages[cacheIdx] = deviceImage = new DeviceImage(DeviceImageCache.GetCachedDeviceImage(resourcePath, assembly));
                        return deviceImage;
                    }

                }
            }

            //other images were not found so use the default 600x400 image instead
            DeviceImages[cacheIdx] = deviceImage = Image600x400(null);
            return deviceImage;
        }

        /// <summary>
        /// Get the accessory image that belong to the given controlling device and the accessible device interface
        /// </summary>
        /// <param name="interfaceType">the accessible device interface</param>
        /// <returns>null, if none available, otherwise the accessory device image</returns>
        public virtual DeviceImage GetAccessoryImage(InterfaceType interfaceType)
        {
            return null;
        }

        /// <summary>
        /// Reading a file from device file system is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if Reading a file from device file system is possible</returns>
        public virtual bool IsReadFilePossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Getting versions of modules of backplane is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if getting versions of modules of backplane is possible</returns>
        public virtual bool IsGetVersionsPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// IP-Address setting is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if IP-Address setting is possible</returns>
        public virtual bool IsIPAddressSettingPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Device name setting is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if device name setting is possible</returns>
        public virtual bool IsDeviceNameSettingPossible(ScanInformationVar device)
        {
            return false;
        }

        public virtual bool IsDNSServerSettingPossible(ScanInformationVar informationVar)
        {
            return true;
        }

        public virtual bool IsStandardGatewaySettingPossible(ScanInformationVar informationVar)
        {
            return true;
        }

        public virtual bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
        {
            return false;
        }

        public virtual bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device)
        {
            return true;
        }

        /// <summary>
        /// Firmware download is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if firmware download is possible with this device</returns>
        public virtual bool IsFirmwareDownloadPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Multiple Firmware download is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if firmware download is possible with this device</returns>
        public virtual bool IsMultipleFirmwareDownloadPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Firmware download conditional with device backup is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if firmware download is possible with this device</returns>
        public virtual bool IsFirmwareDownloadWithBackupPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Device is visible in firmware wizard
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if device is visible in firmware wizard</returns>
        public virtual bool IsVisibleInFwWizard(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Recovery is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if Recovery is possible with this device</returns>
        public virtual bool IsRecoveryPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Telnet session is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if telnet session is possible</returns>
        public virtual bool IsTelnetSessionPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Test mode is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if test mode is possible with this device</returns>
        public virtual bool IsTestModePossible(ScanInformationVar device)
        {
            return false;
        }


        /// <summary>
        /// Diagnose is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if diagnose is possible with this device</returns>
        public virtual bool IsDiagnosePossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Identification is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if Identification is possible</returns>
        public virtual bool IsIdentificationPossible(ScanInformationVar device)
        {
            return false;
        }

        public virtual bool IsHomePageLaunchPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Boot project download is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if boot project download is possible</returns>
        public virtual bool IsBootProjectDownloadPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// File download is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if file download is possible</returns>
        public virtual bool IsFileDownloadPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// File upload is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if file upload is possible</returns>
        public virtual bool IsFileUploadPossible(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Backup is possible with this device?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if backup is possible</returns>
        public virtual bool IsBackupPossible(ScanInformationVar device)
        {
            return false;
        }
        [Flags]
        public enum BackupSelection
        {
            None = 0x0,
            RemData = 0x1,
            BootApp = 0x2,
            ConfigFile = 0x4,
            Files = 0x8,
            WebVisu = 0x10,
            Components = 0x20,
            Firmware = 0x40,
            NameAndIP = 0x80,
            NONE = None,
            NotSupported = None,
        }

        /// <summary>
        /// Provides the backup data groups, supported by this device
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>List of support backup datas</returns>
        public virtual BackupSelection SupportedBackupData(ScanInformationVar device)
        {
            return BackupSelection.None;
        }

        /// <summary>
        /// Provides the backup data groups, which must be selected as default, 
        /// if the device does support the backup data group 
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>List of default backup datas</returns>
        public virtual BackupSelection DefaultBackupData(ScanInformationVar device)
        {
            // The default selection is the supported selection masked to everything except Files,
            // so file backup has to be chosen explicitly. E.g. supported 0x0F gives a default of
            // 0x07.
            return SupportedBackupData(device) & (BackupSelection.RemData | BackupSelection.BootApp | BackupSelection.ConfigFile | BackupSelection.WebVisu | BackupSelection.Components);
        }


        /// <summary>
        /// Provides the backups file extension, supported by this device
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>Backup file extension</returns>
        public virtual string BackupFileExtension(ScanInformationVar device)
        {
            return string.Empty;
        }


        public virtual bool IsPwdRequired(ScanInformationVar device)
        {
            return false;
        }


        /// <summary>
        /// Generate product displaystring for console
        /// </summary>
        /// <param name="device">ScanInformation</param>
        /// <param name="console"></param>
        /// <returns>displaystring for console</returns>
        public virtual string GetGenericDisplayString(ScanInformationVar device, bool console)
        {
            return string.Empty;
        }

        /// <summary>
        /// Required Ftp Service of Device
        /// </summary>
        /// <param name="device">Device</param>
        /// <param name="serviceProvider"></param>
        /// <param name="timeout">Timeout</param>
        /// <returns>Required service if required, otherwise null</returns>
        public virtual IFtpService FtpService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            return null;
        }

        /// <summary>
        /// BackupService for device
        /// </summary>
        /// <param name="device">ScanInformation</param>
        /// <param name="serviceProvider">EditorServiceProvider</param>
        /// <param name="timeout">Timeout</param>
        /// <returns>BackupService</returns>
        public virtual IBackupService BackupService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            return null;
        }

        /// <summary>
        /// LicenseService for device
        /// </summary>
        /// <param name="device">ScanInformation</param>
        /// <returns>LicenseService</returns>
        public virtual IWibuLicenseService WibuLicenseService(ScanInformationVar device)
        {
            // The license service comes from a shared cache that is keyed on the device, instead
            // of being created for each call.
            return LicenseServiceCache.Instance.GetLicenseService(device);
        }

        /// <summary>
        /// BootFileDownloadService for device
        /// </summary>
        /// <param name="device">ScanInformation</param>
        /// <param name="serviceProvider">EditorServiceProvider</param>
        /// <param name="timeout">Timeout</param>
        public virtual IBootFileDownloadService BootFileDownloadService(ScanInformationVar device, IEditorServiceProvider serviceProvider, uint timeout)
        {
            return null;
        }


        /// <summary>
        /// Checks only, if the desired device is in the system
        /// <remarks>
        /// Does not check, if device is reserved or not scannable or boot firmware!
        /// Use only with special IScanHandler.Create function (take guid only)
        /// </remarks>
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if device is in the system</returns>
        public virtual bool IsDevice(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Diagnose overview available?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if diagnose overview is available</returns>
        public virtual bool IsDiagnoseOverviewAvailable(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Diagnose message available?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if diagnose message is available</returns>
        public virtual bool IsDiagnoseMsgAvailable(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Diagnose error active?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if diagnose error is active</returns>
        public virtual bool IsDiagnoseErrorActive(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Diagnose warning active?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if diagnose warning is active</returns>
        public virtual bool IsDiagnoseWarningActive(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Device is physical?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if device is an physical device</returns>
        public virtual bool IsPhysicalDevice(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// Diagnose information active?
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if diagnose information is active</returns>
        public virtual bool IsDiagnoseInformationActive(ScanInformationVar device)
        {
            return false;
        }
        /// <summary>
        /// Diagnosis state of a device as the scan handlers set it (same numbers as ProtocolConstants.DiagnoseOverviewImage).
        /// </summary>
        public enum eDiagState
        {
            eNotDiagSupported = ProtocolConstants.DiagnoseOverviewImage.DiagnoseNotSupported,
            eWarningDiagState = ProtocolConstants.DiagnoseOverviewImage.DiagnoseWarning,
            eErrorDiagState = ProtocolConstants.DiagnoseOverviewImage.DiagnoseError,
            eInformationDiagState = ProtocolConstants.DiagnoseOverviewImage.DiagnoseInformation,
            eUndefinedDiagState = ProtocolConstants.DiagnoseOverviewImage.DiagnoseUndefined,
            eFinishedDiagState = ProtocolConstants.DiagnoseOverviewImage.DiagnoseFinished
        }

        [Flags]
        public enum DiagnoseSelection
        {
            Info = 0x001,
            Warning = 0x002,
            Error = 0x004,
            Info_Inactive = 0x008,
            Warning_Inactive = 0x010,
            Error_Inactive = 0x020,
            /// <summary>
            /// All combines every bit above: 0x01 | 0x02 | 0x04 | 0x08 | 0x10 | 0x20 = 0x3F.
            /// </summary>
            All = 0x03F,
        }



        /// <summary>
        /// Get device update timeouts
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>UpdateTimeouts</returns>
        public virtual UpdateTimeouts GetUpdateTimeouts(ScanInformationVar device)
        {
            return null;
        }

        public virtual bool IsConnectionNecessaryForFirmwareDownload
        {
            get { return false; }
        }

        /// <summary>
        /// Get all valid firmware file extensions for device
        /// </summary>
        /// <param name="device">ScanInformationVar</param>
        /// <returns>List of firmware file extensions</returns>
        public virtual List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string>();
        }

        /// <summary>
        /// Whether firmware may be downloaded to a compatible physical device over the connection in use; allowed unless a device type says otherwise.
        /// </summary>
        public virtual bool EnableFirmwareDownloadToCompatiblePhysicalDevice(ConnType currentConnType)
        {
            return true;
        }

        /// <summary>
        /// The first firmware file extension of the device, or an empty string.
        /// </summary>
        public virtual string GetFirmwareFileExtension(ScanInformationVar device)
        {
            List<string> extensions = GetFirmwareFileExtensions(device);
            return extensions != null && extensions.Count > 0 ? extensions[0] : string.Empty;
        }


        /// <summary>
        /// Crates a firmware handler for device
        /// </summary>
        /// <param name="device">ScanInformationVar</param>
        /// <returns>IFirmwareHandler <see cref="IFirmwareHandler"/></returns>
        public virtual IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
        {
            return null;
        }

        /// <summary>
        /// Crates a firmware handler for device with late binding
        /// </summary>
        /// <param name="serviceProvider">EditorServiceProvider</param>
        /// <param name="lateBindingPath">Late Binding</param>
        /// <param name="device">ScanInformationVar</param>
        /// <returns>IFirmwareHandler</returns>
        public virtual IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            return null;
        }

        /// <summary>
        /// Creates a firmware handler for firmware compatibility check
        /// </summary>
        /// <returns>Firmware handler for firmware compatibility check</returns>
        public virtual IFirmwareHandler CreateFirmwareHandler()
        {
            return null;
        }

        public virtual IList<IFirmwareHandler> CreateFirmwareHandlers(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            return null;
        }

        /// <summary>
        /// Gets the communication interface types, that are necessary for the firmware download
        /// </summary>
        public IList<InterfaceType> FirmwareDownloadInterfaceTypes
        {
            get
            {
                // Computed once on first access and then reused, so an override of
                // GetFirmwareDownloadInterfaceTypes is called at most once per instance.
                return fwDownloadInterfaceTypes ??
                       (fwDownloadInterfaceTypes = GetFirmwareDownloadInterfaceTypes());
            }
        }

        /// <summary>
        /// Gets the fw download interface types for this device type
        /// </summary>
        /// <returns></returns>
        protected virtual IList<InterfaceType> GetFirmwareDownloadInterfaceTypes()
        {
            return new ReadOnlyCollection<InterfaceType>(new List<InterfaceType> { EthernetInterfaceType.Instance });
        }

        #endregion functions

        /// <summary>
        /// Adds all available device images based on image enum and adds it to the inner list with the enum name
        /// (Image type can be: '_' or '-', the '_' will be converted to '-'):
        /// e.g. PPx_T1 -> PPx-T1
        /// </summary>
        /// <param name="deviceImageEnum">enum type containing all device images</param>
        /// <param name="resource">resource where all files can be found. the file has to be called <resource>.<enum value>.png</param>
        protected void AddImages(Type deviceImageEnum, string resource)
        {
            foreach (string image in Enum.GetNames(deviceImageEnum))
                AddImages(GetDeviceImageName(image), resource);
        }

        protected string GetDeviceImageName(string deviceImage)
        {
            // Underscores in enum names become hyphens, because names used as image keys must
            // match the hyphenated resource file names.
            return deviceImage.Replace('_', '-');
        }

        /// <summary>
        /// Adds the given device image with the given image name to the inner list.
        /// If the device image with the given image name doesn't contain in the resource,
        /// then the "No-Pic-Found" image will be loaded from the resource.
        /// </summary>
        /// <param name="image">singlename of the image like PPx_T2 to be added to inner list</param>
        /// <param name="resource">resource where the file can be found. the file has to be called <resource>.<image>.png</param>
        protected void AddImages(string image, string resource)
        {
            Assembly ass = Assembly.GetAssembly(GetType());
            string strImg = string.Format("{0}.{1}.png", resource, image);
            ManifestResourceInfo resrc = ass.GetManifestResourceInfo(strImg);
            // A missing resource falls back to the resource's NO-PIC-FOUND image, stored under the
            // requested name.
            if (resrc == null)
            {
                strImg = string.Format("{0}.NO-PIC-FOUND.png", resource);
            }

            // Dictionary.Add throws if the same image name is added twice.
            DeviceImages.Add(image, new DeviceImage(DeviceImageCache.GetCachedDeviceImage(strImg, ass)));
        }

        protected void AttachBaseFirmwareHandlerProperties(IFirmwareHandler handler, ScanInformationVar device)
        {
            // A scanned device takes precedence. The device type is attached only when no device
            // is given, e.g. for compatibility checks.
            if (device != null)
                handler.Device = device;
            else
                handler.DeviceType = this;

            if (ScanHandler != null)
                handler.ScanHandler = ScanHandler;
        }

        protected void AttachFirmwareHandlerProperties(IFirmwareHandler handler, IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            handler.LateBindingPath = lateBindingPath;
            handler.ServiceProvider = serviceProvider;
            // Late binding path and service provider are set before the base properties are
            // attached.
            AttachBaseFirmwareHandlerProperties(handler, device);
        }

        /// <summary>
        /// Subclasses add their categories here. Duplicates and DeviceCategory.All are filtered out
        /// by Categories.
        /// </summary>
        protected virtual void AppendCategories(List<DeviceCategory> catList)
        {
        }

        /// <summary>
        /// returns the device name
        /// </summary>
        /// <returns>Device name</returns>
        public override string ToString()
        {
            return HardwareTypeName;
        }

        /// <summary>
        /// This is a special method to tell the context menu builder whether
        /// the device in question supports multi axis profile or not
        /// </summary>
        /// <returns></returns>
        public virtual bool IsJALTANIXProgrammable(ScanInformationVar device)
        {
            return false;
        }

        // This is a special method to tell the context menu builder whether
        // the device in question supports fmt task or not
        public virtual bool IsFMTConfigurable(ScanInformationVar device)
        {
            return false;
        }

        /// <summary>
        /// This is a special method to tell the context menu builder whether
        /// the device in question is a plc controller or not
        /// </summary>
        public virtual bool IsPlcController(ScanInformationVar device)
        {
            return false;
        }

        public virtual INetworkPropertiesManager GetNetworkPropertiesManager(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider)
        {
            return null;
        }

        public virtual bool SupportsInternetUpdate
        {
            get { return false; }
        }
    }
}
