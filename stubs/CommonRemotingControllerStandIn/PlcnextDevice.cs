// Stand-in for a PLCnext controller's remote services (CommonRemoting/RSC): the state behind the
// services the controller offers under the providers "Arp" and "Security": users and sessions, a small file system, the security notification log, firmware
// update, installed apps, device parameters and licence containers. Licence updates are refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using Arp;
using Arp.Device.Interface.Services;
using Arp.Services.AppManager.Services;
using Arp.Services.NotificationLogger.Services;
using Arp.System.Commons.Services.Io;
using Arp.System.Lm.Services.Internal;
using Newtonsoft.Json.Linq;
using SharpCompress.Archives;
using SharpCompress.Readers;
using Syritia.CommonRemoting.Security;
using Syritia.CommonRemoting.Security.Services;
using AppInfo = Arp.Services.AppManager.Services.AppInfo;
using AuthenticationError = Syritia.CommonRemoting.Security.Services.AuthenticationError;
using Container = Arp.System.Lm.Services.Internal.Container;
using FirmItem = Arp.System.Lm.Services.Internal.FirmItem;
using LicenseServiceError = Arp.System.Lm.Services.Internal.LicenseServiceError;
using LicenseServiceResult = Arp.System.Lm.Services.Internal.LicenseServiceResult;
using LicenseUpdateResult = Arp.System.Lm.Services.Internal.LicenseUpdateResult;
using ProductItem = Arp.System.Lm.Services.Internal.ProductItem;

namespace CommonRemotingControllerStandIn
{
    /// <summary>
    /// One controller's state; every service call locks it. The file system starts with the folders
    /// /opt/plcnext/custom/ (firmware images) and /opt/plcnext/appshome/ (app packages). A firmware
    /// update takes the image /opt/plcnext/custom/PendingUpdate.raucb: a non-empty one is taken as
    /// installed (notifications FirmwareUpdateStarted and DeviceRestarting), a missing or empty one
    /// fails (FirmwareUpdateFailed). Apps are zip packages holding an app_info.json whose
    /// "plcnextapp" section names the app.
    /// </summary>
    public class PlcnextDevice
    {
        public const string FirmwareImagePath = "/opt/plcnext/custom/PendingUpdate.raucb";
        public const int SessionTimeoutMilliseconds = 300000;

        private readonly object _syncRoot = new object();
        private readonly Dictionary<string, string> _users = new Dictionary<string, string>();
        private readonly List<uint> _sessionTokens = new List<uint>();
        private readonly Random _random = new Random();
        private readonly HashSet<string> _directories = new HashSet<string> { "/", "/opt/", "/opt/plcnext/", "/opt/plcnext/custom/", "/opt/plcnext/appshome/" };
        private readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();
        private readonly List<StoredNotification> _securityLog = new List<StoredNotification>();
        private readonly List<AppInfo> _apps = new List<AppInfo>();
        private readonly Dictionary<string, object> _deviceItems = new Dictionary<string, object> { { "General.Firmware.Version", "1.0.0" } };
        private readonly Dictionary<string, LicenseContainer> _containers = new Dictionary<string, LicenseContainer>();
        private string _installationModeOwner;
        private DateTime _lastTimeStamp = DateTime.UtcNow;

        /// <summary>The firmware image the last successful update installed.</summary>
        public byte[] InstalledFirmware { get; private set; }

        public void AddUser(string name, string password)
        {
            lock (_syncRoot)
            {
                _users[name] = password;
            }
        }

        public bool HasUsers
        {
            get { lock (_syncRoot) return _users.Count > 0; }
        }

        public bool IsSessionToken(uint token)
        {
            lock (_syncRoot)
            {
                return _sessionTokens.Contains(token);
            }
        }

        /// <summary>
        /// Opens a session for a user; the token is then valid for every call of this controller.
        /// </summary>
        public uint? CreateSession(string userName, string password)
        {
            lock (_syncRoot)
            {
                string expected;
                if (userName == null || !_users.TryGetValue(userName, out expected) || expected != password)
                {
                    return null;
                }
                var token = (uint)_random.Next(1, int.MaxValue);
                _sessionTokens.Add(token);
                Log("Security.Arp.System.Um.SessionCreated");
                return token;
            }
        }

        public void SetDeviceItem(string identifier, object value)
        {
            lock (_syncRoot)
            {
                _deviceItems[identifier] = value;
            }
        }

        public byte[] GetFile(string path)
        {
            lock (_syncRoot)
            {
                byte[] data;
                return _files.TryGetValue(path, out data) ? data : null;
            }
        }

        public AppInfo[] InstalledApps
        {
            get { lock (_syncRoot) return _apps.ToArray(); }
        }

        public bool InInstallationMode
        {
            get { lock (_syncRoot) return _installationModeOwner != null; }
        }

        /// <summary>
        /// Adds a licence container holding one firm item and the given product items.
        /// </summary>
        public void AddLicenseContainer(string containerId, string cmActId, uint firmCode, string firmText, params ProductItem[] productItems)
        {
            lock (_syncRoot)
            {
                _containers[containerId] = new LicenseContainer
                {
                    CmActId = cmActId,
                    FirmItem = new FirmItem { FirmCode = firmCode, Text = firmText },
                    ProductItems = productItems,
                };
            }
        }

        /// <summary>
        /// The services under the provider "Arp": each contract with the object answering its calls
        /// (a method of the same name and parameters; calls to other methods are refused).
        /// </summary>
        internal IEnumerable<KeyValuePair<Type, object>> ArpServices()
        {
            yield return Service<IAppManagerService>(new AppManagerService(this));
            yield return Service<INotificationLoggerService>(new NotificationLoggerService(this));
            yield return Service<IFileService>(new FileService(this));
            yield return Service<IDirectoryService>(new DirectoryService(this));
            yield return Service<IDeviceControlService>(new DeviceControlService(this));
            yield return Service<IDeviceInfoService>(new DeviceInfoService(this));
            yield return Service<ILicenseFileService>(new LicenseFileService(this));
            yield return Service<ILicenseDataService>(new LicenseDataService(this));
        }

        /// <summary>The services under the provider "Security".</summary>
        internal IEnumerable<KeyValuePair<Type, object>> SecurityServices()
        {
            yield return Service<IPasswordAuthenticationService>(new PasswordAuthenticationService(this));
        }

        private static KeyValuePair<Type, object> Service<TContract>(object implementation)
        {
            return new KeyValuePair<Type, object>(typeof(TContract), implementation);
        }

        private void Log(string notificationName)
        {
            // Strictly increasing time stamps: a filter "after the last one" never drops a new one.
            var now = DateTime.UtcNow;
            _lastTimeStamp = now > _lastTimeStamp ? now : _lastTimeStamp.AddTicks(1);
            _securityLog.Add(new StoredNotification { NotificationName = notificationName, TimeStamp = _lastTimeStamp });
        }

        private static string DirectoryOf(string path)
        {
            var index = path.TrimEnd('/').LastIndexOf('/');
            return index < 0 ? "/" : path.Substring(0, index + 1);
        }

        private static string AsDirectory(string path)
        {
            return path.EndsWith("/") ? path : path + "/";
        }

        private static AppLicenseType ToLicenseType(string licenseType)
        {
            switch ((licenseType ?? string.Empty).ToLowerInvariant())
            {
                case "free":
                    return AppLicenseType.Free;
                case "limited":
                    return AppLicenseType.Limited;
                case "full":
                    return AppLicenseType.Full;
                default:
                    return AppLicenseType.None;
            }
        }

        /// <summary>
        /// The "plcnextapp" section of the package's app_info.json, or null when the package is no
        /// zip archive or lacks it.
        /// </summary>
        private static AppInfo? ReadAppPackage(byte[] package)
        {
            try
            {
                using (var archive = ArchiveFactory.Open(new MemoryStream(package), new ReaderOptions()))
                {
                    var entry = archive.Entries.FirstOrDefault(e => !e.IsDirectory && e.Key.EndsWith("app_info.json"));
                    if (entry == null)
                    {
                        return null;
                    }
                    using (var reader = new StreamReader(entry.OpenEntryStream()))
                    {
                        var app = JObject.Parse(reader.ReadToEnd())["plcnextapp"] as JObject;
                        if (app == null || string.IsNullOrEmpty((string)app["identifier"]))
                        {
                            return null;
                        }
                        return new AppInfo
                        {
                            AppName = (string)app["name"],
                            AppIdentifier = (string)app["identifier"],
                            Version = (string)app["version"],
                            MinFirmwareVersion = (string)app["minfirmware_version"],
                            Manufacturer = (string)app["manufacturer"],
                            Target = (string)app["target"],
                            LicenseType = ToLicenseType((string)app["licensetype"]),
                            AdditionalInfo = new AdditionalAppInfo[0],
                        };
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string ToPlainText(SecureString secure)
        {
            var pointer = Marshal.SecureStringToGlobalAllocUnicode(secure);
            try
            {
                return Marshal.PtrToStringUni(pointer, secure.Length);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }

        internal class LicenseContainer
        {
            public string CmActId;
            public FirmItem FirmItem;
            public ProductItem[] ProductItems;
        }

        /// <summary>
        /// Writes the licence context of a container: the stand-in's own text naming the container,
        /// its activation id and the firm codes asked for. False when the container is unknown.
        /// </summary>
        internal bool WriteLicenseContext(string containerId, uint[] firmCodes, string path, out bool folderMissing)
        {
            lock (_syncRoot)
            {
                LicenseContainer container;
                folderMissing = !_directories.Contains(DirectoryOf(path));
                if (!_containers.TryGetValue(containerId, out container) || folderMissing)
                {
                    return false;
                }
                _files[path] = Encoding.UTF8.GetBytes(string.Format("LicenseContext\ncontainer={0}\ncmactid={1}\nfirmcodes={2}\n",
                    containerId, container.CmActId, string.Join(",", firmCodes ?? new uint[0])));
                return true;
            }
        }

        internal string[] ContainerIds()
        {
            lock (_syncRoot) return _containers.Keys.ToArray();
        }

        internal LicenseContainer FindContainer(string containerId)
        {
            lock (_syncRoot)
            {
                LicenseContainer container;
                return containerId != null && _containers.TryGetValue(containerId, out container) ? container : null;
            }
        }

        private class PasswordAuthenticationService
        {
            private readonly PlcnextDevice _device;

            public PasswordAuthenticationService(PlcnextDevice device)
            {
                _device = device;
            }

            public AuthenticationError CreateSession(string userName, SecureString password, ref SecurityToken securityToken, ref int timeout)
            {
                var token = _device.CreateSession(userName, ToPlainText(password));
                if (token == null)
                {
                    return AuthenticationError.InvalidCredentials;
                }
                securityToken = new SecurityToken(token.Value);
                timeout = SessionTimeoutMilliseconds;
                return AuthenticationError.None;
            }
        }

        private class FileService
        {
            private readonly PlcnextDevice _device;

            public FileService(PlcnextDevice device)
            {
                _device = device;
            }

            public FileSystemError Read(Traits traits, string filePath, out Stream data, out TraitItem[] traitItems)
            {
                traitItems = new TraitItem[0];
                data = new MemoryStream();
                var content = _device.GetFile(filePath);
                if (content == null)
                {
                    return FileSystemError.FileNotFound;
                }
                data = new MemoryStream(content);
                return FileSystemError.None;
            }

            public FileSystemError Write(string filePath, bool overwrite, TraitItem[] traitItems, Stream data)
            {
                lock (_device._syncRoot)
                {
                    if (!_device._directories.Contains(DirectoryOf(filePath)))
                    {
                        return FileSystemError.DirectoryNotFound;
                    }
                    if (!overwrite && _device._files.ContainsKey(filePath))
                    {
                        return FileSystemError.FileExists;
                    }
                    _device._files[filePath] = ((MemoryStream)data).ToArray();
                    return FileSystemError.None;
                }
            }

            public FileSystemError Delete(string filePath)
            {
                lock (_device._syncRoot)
                {
                    return _device._files.Remove(filePath) ? FileSystemError.None : FileSystemError.FileNotFound;
                }
            }
        }

        private class DirectoryService
        {
            private readonly PlcnextDevice _device;

            public DirectoryService(PlcnextDevice device)
            {
                _device = device;
            }

            public bool Exists(string directoryPath)
            {
                lock (_device._syncRoot) return _device._directories.Contains(AsDirectory(directoryPath));
            }

            /// <summary>
            /// Creates the folder with any missing parents.
            /// </summary>
            public FileSystemError Create(string directoryPath)
            {
                lock (_device._syncRoot)
                {
                    for (var path = AsDirectory(directoryPath); path != "/"; path = DirectoryOf(path))
                    {
                        _device._directories.Add(path);
                    }
                    return FileSystemError.None;
                }
            }
        }

        private class NotificationLoggerService
        {
            private readonly PlcnextDevice _device;

            public NotificationLoggerService(PlcnextDevice device)
            {
                _device = device;
            }

            /// <summary>
            /// Only the archive "security" holds notifications here.
            /// </summary>
            public StoredNotification[] QueryStoredNotifications(string[] archives, NotificationFilter filter, uint maxCount, SortOrder sortOrder, string language)
            {
                lock (_device._syncRoot)
                {
                    if (archives == null || !archives.Contains("security"))
                    {
                        return new StoredNotification[0];
                    }
                    var after = filter == null ? DateTime.MinValue : filter.TimestampAfter;
                    return _device._securityLog.Where(n => n.TimeStamp > after).OrderByDescending(n => n.TimeStamp)
                        .Take((int)Math.Min(maxCount, int.MaxValue)).ToArray();
                }
            }
        }

        private class DeviceControlService
        {
            private readonly PlcnextDevice _device;

            public DeviceControlService(PlcnextDevice device)
            {
                _device = device;
            }

            public AccessErrorCode StartFirmwareUpdate(int updateMode)
            {
                lock (_device._syncRoot)
                {
                    byte[] image;
                    _device._files.TryGetValue(FirmwareImagePath, out image);
                    _device._files.Remove(FirmwareImagePath);
                    if (image == null || image.Length == 0)
                    {
                        _device.Log("Security.Arp.Device.Interface.FirmwareUpdateFailed");
                        return AccessErrorCode.None;
                    }
                    _device.Log("Security.Arp.Device.Interface.FirmwareUpdateStarted");
                    _device.InstalledFirmware = image;
                    _device.Log("Security.Arp.Device.Interface.DeviceRestarting");
                    return AccessErrorCode.None;
                }
            }
        }

        private class DeviceInfoService
        {
            private readonly PlcnextDevice _device;

            public DeviceInfoService(PlcnextDevice device)
            {
                _device = device;
            }

            public object GetItem(string identifier)
            {
                lock (_device._syncRoot)
                {
                    object value;
                    return identifier != null && _device._deviceItems.TryGetValue(identifier, out value) ? value : null;
                }
            }
        }

        private class AppManagerService
        {
            private readonly PlcnextDevice _device;

            public AppManagerService(PlcnextDevice device)
            {
                _device = device;
            }

            public AppManagerResult EnableInstallationMode(string clientName)
            {
                lock (_device._syncRoot)
                {
                    if (_device._installationModeOwner != null)
                    {
                        return Result(AppManagerErrorCode.AlreadyInInstallationMode);
                    }
                    _device._installationModeOwner = clientName ?? string.Empty;
                    return Result(AppManagerErrorCode.None);
                }
            }

            public AppManagerResult DisableInstallationMode(bool force)
            {
                lock (_device._syncRoot)
                {
                    if (_device._installationModeOwner == null)
                    {
                        return Result(AppManagerErrorCode.ForceDisableWhenNotInInstallationMode);
                    }
                    _device._installationModeOwner = null;
                    return Result(AppManagerErrorCode.None);
                }
            }

            /// <summary>
            /// Installs (or replaces, by identifier) the app of a package on the controller.
            /// </summary>
            public AppManagerResult InstallApp(string packagePath, string password)
            {
                lock (_device._syncRoot)
                {
                    if (_device._installationModeOwner == null)
                    {
                        return Result(AppManagerErrorCode.NotInInstallationMode);
                    }
                    byte[] package;
                    var app = _device._files.TryGetValue(packagePath ?? string.Empty, out package) ? ReadAppPackage(package) : null;
                    if (app == null)
                    {
                        return Result(AppManagerErrorCode.InvalidAppPackage);
                    }
                    _device._apps.RemoveAll(a => a.AppIdentifier == app.Value.AppIdentifier);
                    _device._apps.Add(app.Value);
                    return Result(AppManagerErrorCode.None);
                }
            }

            public AppManagerResult UnInstallApp(string appIdentifier)
            {
                lock (_device._syncRoot)
                {
                    if (_device._installationModeOwner == null)
                    {
                        return Result(AppManagerErrorCode.NotInInstallationMode);
                    }
                    return Result(_device._apps.RemoveAll(a => a.AppIdentifier == appIdentifier) > 0
                        ? AppManagerErrorCode.None
                        : AppManagerErrorCode.AppNotInstalled);
                }
            }

            public AppManagerResult ListInstalledApps(out AppInfo[] apps)
            {
                lock (_device._syncRoot)
                {
                    apps = _device._apps.ToArray();
                    return Result(AppManagerErrorCode.None);
                }
            }

            private static AppManagerResult Result(AppManagerErrorCode errorCode)
            {
                return new AppManagerResult { errorCode = errorCode };
            }
        }

        private class LicenseFileService
        {
            private readonly PlcnextDevice _device;

            public LicenseFileService(PlcnextDevice device)
            {
                _device = device;
            }

            public LicenseServiceResult CreateContextInfo(string containerId, uint[] firmCodes, string path)
            {
                bool folderMissing;
                if (_device.WriteLicenseContext(containerId, firmCodes, path, out folderMissing))
                {
                    return new LicenseServiceResult { Error = LicenseServiceError.None };
                }
                return new LicenseServiceResult { Error = folderMissing ? LicenseServiceError.FailedToOpenFileForWriting : LicenseServiceError.ContainerNotFound };
            }

            /// <summary>
            /// Licence updates are always refused: this controller takes no licence.
            /// </summary>
            public LicenseServiceResult ExecuteLicenseUpdate(string path, out LicenseUpdateResult[] results)
            {
                results = new LicenseUpdateResult[0];
                return new LicenseServiceResult { Error = LicenseServiceError.OperationNotPermitted };
            }
        }

        private class LicenseDataService
        {
            private readonly PlcnextDevice _device;

            public LicenseDataService(PlcnextDevice device)
            {
                _device = device;
            }

            public LicenseServiceError GetContainerIdsAll(out string[] containerIds)
            {
                containerIds = _device.ContainerIds();
                return LicenseServiceError.None;
            }

            public LicenseServiceError GetContainer(string containerId, out Container container)
            {
                var found = _device.FindContainer(containerId);
                container = found == null
                    ? new Container { Error = LicenseServiceError.ContainerNotFound }
                    : new Container { ContainerId = containerId, CmActId = found.CmActId, Text = found.FirmItem.Text, Status = true };
                return container.Error;
            }

            public LicenseServiceError GetFirmItems(string containerId, out FirmItem[] firmItems)
            {
                var found = _device.FindContainer(containerId);
                firmItems = found == null ? new FirmItem[0] : new[] { found.FirmItem };
                return found == null ? LicenseServiceError.ContainerNotFound : LicenseServiceError.None;
            }

            public LicenseServiceError GetProductItems(string containerId, uint firmCode, out ProductItem[] productItems)
            {
                var found = _device.FindContainer(containerId);
                productItems = found != null && found.FirmItem.FirmCode == firmCode ? found.ProductItems : new ProductItem[0];
                return found == null ? LicenseServiceError.ContainerNotFound : LicenseServiceError.None;
            }
        }
    }
}
