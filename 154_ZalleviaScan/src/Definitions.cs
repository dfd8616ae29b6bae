/*
 * Collects the string constants used as setting category names, registry subkey names and value
 * names, plus two enums for multi-state settings and a default secure download address. All
 * members are static or constant, so the class serves only as a shared naming table.
 * GetFavoriteStoragePath is the only method, and it builds a relative storage path for a device
 * type's favorites under the firmware downloader section.
 */
using System;
using System.IO;
using Zallevia.Common;

namespace Zallevia.Scan
{
    public class Definitions
    {
        //All Devices section
        public const string AllDevices = "All Devices";

        //Categories
        public const string CategoryGeneral = "General";

        //SubCategories
        public const string SubCategoryServices = "Services"; 
        /// <summary>
        /// The identifier and its value differ; code must compare against the constant's value,
        /// which contains a space and a period.
        /// </summary>
        public const string SubCategoryInternet = "Autom. Update";
        public const string SubCategorySearchSettings = "SearchSettings";
        public const string SubCategoryDirectories = "Directories";
        public const string SubCategoryMisc = "Misc";

        // Registry Structure 
        public const string PathSettingsRegistry = @"SOFTWARE\Zallevia\ZalleviaFieldDeviceTool";

        /// <summary>
        /// These are subsection names listed under the registry structure heading. They are bare
        /// names rather than full paths, and callers such as GetFavoriteStoragePath combine them
        /// with other segments.
        /// </summary>
        public const string PathSettings = "Settings";
        public const string PathSelectedDevices = "SelectedDevices";
        public const string PathFirmwareDownloader = "FirmwareDownloader";
        public const string PathFtp = "FTP";
        public const string PathMulticastScan = "MulticastScan";
        public const string PathNetworkAdapter = "NetworkAdapter";

        /// <summary>
        /// These are value names within those sections; changing a string here means existing
        /// stored values are no longer found under the new name.
        /// </summary>
        public const string KeyProtocolEnableDisableVisible = "ProtocolEnableDisableVisible";
        public const string KeyCommandLineLogFile = "LogFileCommandLine";
        public const string KeyLogFile = "LogFile";
        public const string KeyPath = "Path";
        public const string KeySearchTime = "SearchTime";
        public const string KeyTimeOut = "TimeOut";
        public const string KeyMainWindowLocation = "MainWindowLocation";
        public const string KeyMainWindowSize = "MainWindowSize";
        public const string KeyMainWindowState = "MainWindowState";
        public const string KeyDevicePropertiesWidth = "DevicePropertiesWidth";
        public const string KeyISOLanguage = "ISOLanguage";
        public const string KeyLastFrameUpdateCheck = "LastFrameUpdateCheck";
        public const string KeyLastDeviceFirmwareUpdateCheck = "LastDeviceFirmwareUpdateCheck";
        public const string KeyFirmwareUpdateCheckOnOpen = "DeviceFirmwareUpdateOnOpen";
        public const string KeyAppVersion = "ApplicationVersion";
        public const string KeyHardwareId = "HardwareId";
        public const string KeyScanControl = "ScanControlType";
        public const string KeyMultipleInstances = "AllowMultipleInstances";
        public const string KeyEnableDiagnose = "EnableDiagnose";
        public const string KeyEnablePing = "EnablePing";
        public const string KeyTTL = "Ttl";
        public const string KeyInternetUpdateState = "InternetUpdateState";
        public const string KeyInternetUpdateInterval = "InternetUpdateInterval";
        public const string KeyRepositoryPath = "FirmwareRepository";
        public const string KeyDownloadReportPath = "FirmwareDownloadReports";
        public const string KeyFavoriteDevicesPath = "FavoriteDevices";
        public const string KeyInternetSecureUpdateUrl = "SecureInternetUpdateUrl";
        public const string KeyInternetUpdateMaxDownloadFileCount = "InternetUpdateMaxDownloadFileCount";
        public const string KeyViewDeviceProperties = "ViewDeviceProperties";

        public const string KeyFirmwareDownloaderFile = "File";
        public const string KeyFirmwareDownloaderDir = "Directory";
        public const string KeyFavoriteDeviceTypes = "Favorite";

        public const string KeyKillCoDeSys = "KillCoDeSys";
        public const string KeyScanOnStartup = "ScanOnStartup";
        public const string KeyDeviceBlackList = "DeviceBlackList";
        public const string KeyFastScan = "FastScan";
        public const string KeyDiagnoseActive = "DiagnoseActive";
        public const string KeyDiagnoseActiveTime = "DiagnoseActiveTime";
        public const string KeyPingActive = "PingActive";
        public const string KeyPingActiveTime = "PingActiveTime";
        public const string KeyBackupDirectory = "BackupDirectory";
        public const string KeyShowReports = "ShowHtmlReports";

        /// <summary>
        /// As default C# enums, their underlying values are 0, 1, 2 and 0, 1 in declaration order,
        /// so reordering the members changes those values.
        /// </summary>
        public enum EnumAlwaysAutomaticNever { AlwaysOn, Automatic, AlwaysOff };
        public enum EnumOnOff { On, Off };

        public const string DefaultSecureDownloadUrl = "https://www.vendor.example/swd";

        public static string GetFavoriteStoragePath(IDeviceType deviceType)
        {
            // String.Format with no arguments returns the concatenated text itself; for example, a
            // HardwareTypeName of X200 gives Device.X200. A null deviceType throws before any path
            // is built.
            string fileName = String.Format("Device." + deviceType.HardwareTypeName);
            // Path.Combine uses the platform separator, so on Windows the example yields the
            // relative path FirmwareDownloader\Device.X200.
            string filePath = Path.Combine(Definitions.PathFirmwareDownloader, fileName);
            return filePath;
        }
    }
}
