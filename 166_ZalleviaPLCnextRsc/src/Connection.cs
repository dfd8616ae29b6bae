/*
 * Implements IConnection against a PLCnext device session: reading, writing and listing licenses,
 * firmware update, app install and uninstall, and device-info reads. Each public operation hands
 * an async lambda and the cancellation token to the session's ServiceRunner. Inside, it calls
 * EnsureConnectedAsync before each group of device calls, so an expired session can be replaced
 * through the reconnect handler. Device services are found through TryGetService/GetService, which
 * cache both hits and misses per type and provider name; ApplyReconnect swaps the session and
 * clears both caches. Files move through the platform file and directory services, and firmware
 * progress is tracked by polling the security notification log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Arp;
using Arp.Device.Interface.Services;
using AxControls.System.Lm.Services;
using Arp.Services.AppManager.Services;
using Arp.Services.NotificationLogger.Services;
using Arp.System.Commons.Services.Io;
using Arp.System.Lm.Services.Internal;
using Zallevia.PLCnext.Rsc.Apps;
using Zallevia.PLCnext.Rsc.Exceptions;
using Zallevia.ToolSuite.SDK.Threading;
using IFileService = Arp.System.Commons.Services.Io.IFileService;
using NotificationFilter = Arp.Services.NotificationLogger.Services.NotificationFilter;
using SortOrder = Arp.Services.NotificationLogger.Services.SortOrder;
namespace Zallevia.PLCnext.Rsc
{
    /// <summary>
    /// Holds one replaceable session reference and the service caches tied to it; each operation
    /// reads _session at the moment a step runs, so a reconnect midway changes what the later steps
    /// talk to.
    /// </summary>
    public class Connection : IConnection
    {
        /// <summary>
        /// Not readonly because ApplyReconnect replaces it; IsConnected, ServiceRunner and service
        /// lookups all read the current value.
        /// </summary>
        private ISession _session;
        /// <summary>
        /// May be null; then EnsureConnectedAsync throws instead of reconnecting once the session
        /// drops or expires.
        /// </summary>
        private readonly IReconnectHandler _reconnectHandler;
        /// <summary>
        /// Provider name tried first for license services; when a lookup under it fails, the
        /// license methods fall back to the default Arp provider.
        /// </summary>
        private const string AxControlsProvider = "AxControls";
        /// <summary>
        /// Device directory for temporary license files; it is created on demand before each
        /// license read or write, and paths are built by plain concatenation, so the trailing slash
        /// is required.
        /// </summary>
        private const string _rootPath = "/opt/plcnext/tmp/";
        /// <summary>
        /// Firmware and app uploads each go to one fixed file name, so every upload overwrites the
        /// previous one.
        /// </summary>
        private const string _firmwareUpdateDir = "/opt/plcnext/custom/";
        private const string _firmwareUpdateFileName = "PendingUpdate.raucb";
        private const string _appInstallDir = "/opt/plcnext/appshome/";
        private const string _appInstallFileName = "PendingInstall.app";
        /// <summary>
        /// Negative cache of (service type, provider name) pairs that the service manager returned
        /// null for, so repeated lookups skip the device round trip until ApplyReconnect clears it.
        /// </summary>
        private readonly List<(Type, string)> _unresolvedServices = new();
        /// <summary>
        /// Positive cache of service instances from the current session, keyed by type and provider
        /// name; it must be emptied whenever the session changes because the instances belong to
        /// the old one.
        /// </summary>
        private readonly List<(object service, Type, string serviceProviderName)> _resolvedServices = new();

        public Connection(ISession session, IReconnectHandler? reconnectHandler = null)
        {
            _session = session;
            _reconnectHandler = reconnectHandler;
        }

        /// <summary>
        /// Read on every access, so after ApplyReconnect new operations run on the new session's
        /// runner.
        /// </summary>
        private SynchronizedTaskRunner ServiceRunner => _session.ServiceRunner;

        /// <summary>
        /// A session counts as usable only if it is both connected and not expired;
        /// EnsureConnectedAsync uses this to decide whether to reconnect.
        /// </summary>
        public bool IsConnected => _session.IsConnected && !_session.IsExpired;

        /// <summary>
        /// Has the license service write a context file for one container and firm code, reads it
        /// back as text, then deletes it; for example, container ID "ABC" gives the path
        /// /opt/plcnext/tmp/ABC plus the fixed suffix.
        /// </summary>
        public Task<string> ReadLicenseAsync(string containerId, uint firmCode, CancellationToken ct = default) =>
            ServiceRunner.Run(
                async () =>
                {
                    // The license services take an array of firm codes; this call always passes
                    // exactly one.
                    var firmCodes = new[] { firmCode };
                    var i = containerId + ".WibuCmRaC";
                    var licenseFilePath = $"{_rootPath}{i}";
                    // The connection is checked before the directory step and again before the
                    // service call, because any device step can find the session expired.
                    await EnsureConnectedAsync();
                    CreateDirectoryIfNotPresent(_rootPath);
                    await EnsureConnectedAsync();

                    // Prefers the license service registered under AxControlsProvider; a miss is
                    // cached, so later calls go straight to the Arp fallback until a reconnect.
                    if (TryGetService<IZalleviaLicenseFileService>(out var licenseService, AxControlsProvider))
                    {
                        var createContextResult =
                            licenseService.CreateContextInfo(containerId, firmCodes, licenseFilePath);
                        // The two branches compare against different LicenseServiceError enums,
                        // one per provider namespace, so they cannot share one check.
                        if (createContextResult.Error != AxControls.System.Lm.Services.LicenseServiceError.None)
                        {
                            throw new LicenseException(createContextResult.Error.ToString());
                        }
                    }
                    else
                    {
                        var createCtxResult = GetService<ILicenseFileService>()
                            .CreateContextInfo(containerId, firmCodes, licenseFilePath);
                        if (createCtxResult.Error != Arp.System.Lm.Services.Internal.LicenseServiceError.None)
                        {
                            throw new LicenseException(createCtxResult.Error.ToString());
                        }
                    }

                    await EnsureConnectedAsync();
                    string? result;
                    // The reader takes ownership of the device stream and disposes it; the whole
                    // file is read as a single string.
                    using (var reader = new StreamReader(ReadStreamFromDevice(licenseFilePath)))
                    {
                        result = reader.ReadToEnd();
                    }

                    await EnsureConnectedAsync();
                    // The result of Delete is not inspected, so cleanup does not decide the
                    // outcome of the read.
                    GetService<IFileService>().Delete(licenseFilePath);
                    return result;
                }, ct);

        /// <summary>
        /// Uploads license update content as a UTF-8 file in the temp directory, has the license
        /// service apply it, then deletes the file.
        /// </summary>
        public Task WriteLicenseAsync(string content, CancellationToken ct = default) => ServiceRunner.Run(
            async () =>
            {
                // A new GUID per call gives every update its own file name in the shared temp
                // directory.
                var destinationGuid = Guid.NewGuid();
                var destination = $"{_rootPath}{destinationGuid}.WibuCmRaU";
                await EnsureConnectedAsync();
                CreateDirectoryIfNotPresent(_rootPath);
                await EnsureConnectedAsync();
                WriteContentToDevice(content, destination);
                await EnsureConnectedAsync();

                if (TryGetService<IZalleviaLicenseFileService>(out var licenseFileService, AxControlsProvider))
                {
                    // The out value from ExecuteLicenseUpdate is discarded; only the Error field
                    // decides success.
                    var result = licenseFileService.ExecuteLicenseUpdate(destination, out _);

                    if (result.Error != AxControls.System.Lm.Services.LicenseServiceError.None)
                    {
                        throw new LicenseException(result.Error.ToString());
                    }
                }
                else
                {
                    var result = GetService<ILicenseFileService>().ExecuteLicenseUpdate(destination, out _);

                    if (result.Error != Arp.System.Lm.Services.Internal.LicenseServiceError.None)
                    {
                        throw new LicenseException(result.Error.ToString());
                    }
                }

                await EnsureConnectedAsync();
                GetService<IFileService>().Delete(destination);
            }, ct);

        /// <summary>
        /// Returns one LicenseContainerInfo per firm item rather than per container: a container
        /// with three firm items yields three entries that share its container ID and CmActId.
        /// </summary>
        public Task<LicenseContainerInfo[]> ReadContainersAsync(CancellationToken ct = default) => ServiceRunner.Run(
            async () =>
            {
                await EnsureConnectedAsync();

                if (TryGetService<IZalleviaLicenseDataService>(out var zalleviaLicenseDataService, AxControlsProvider))
                {
                    zalleviaLicenseDataService.GetContainerIdsAll(out var containerIds);

                    // An empty ID list returns the shared empty array without building a list.
                    if (containerIds.Length == 0)
                    {
                        return Array.Empty<LicenseContainerInfo>();
                    }

                    var containerInfo = new List<LicenseContainerInfo>();

                    foreach (var containerId in containerIds)
                    {
                        zalleviaLicenseDataService.GetFirmItems(containerId, out var zalleviaFirmItems);
                        // GetContainer runs once per container, and its CmActId is copied into
                        // every firm item entry of that container.
                        zalleviaLicenseDataService.GetContainer(containerId, out var container);
                        containerInfo.AddRange(zalleviaFirmItems.Select(firmItem => new LicenseContainerInfo(
                            firmItem.Text,
                            containerId,
                            firmItem.FirmCode,
                            container.CmActId)));
                    }

                    return containerInfo.ToArray();
                }
                else
                {
                    GetService<ILicenseDataService>().GetContainerIdsAll(out var containerIds);

                    if (containerIds.Length == 0)
                    {
                        return Array.Empty<LicenseContainerInfo>();
                    }

                    var containerInfo = new List<LicenseContainerInfo>();

                    foreach (var containerId in containerIds)
                    {
                        // Looked up on each iteration, but after the first lookup the instance
                        // comes from _resolvedServices.
                        var licenseDataService = GetService<ILicenseDataService>();
                        licenseDataService.GetFirmItems(containerId, out var firmItems);
                        licenseDataService.GetContainer(containerId, out var container);
                        containerInfo.AddRange(firmItems.Select(firmItem => new LicenseContainerInfo(
                            firmItem.Text,
                            containerId,
                            firmItem.FirmCode,
                            container.CmActId)));
                    }

                    return containerInfo.ToArray();
                }
            }, ct);

        /// <summary>
        /// Reads product items for one container and firm code pair from whichever license data
        /// service resolves, and maps them to the common ProductItem shape.
        /// </summary>
        public Task<ProductItem[]> ReadProductItemsAsync(string containerId, uint firmCode,
            CancellationToken ct = default) => ServiceRunner.Run(
            async () =>
            {
                await EnsureConnectedAsync();
                if (TryGetService<IZalleviaLicenseDataService>(out var zalleviaLicenseDataService, AxControlsProvider))
                {
                    zalleviaLicenseDataService.GetProductItems(containerId, firmCode,
                        out var zalleviaProductItems);

                    // Select(CreateProductItem) binds to the overload that matches this provider's
                    // item type.
                    return zalleviaProductItems.Length == 0
                        ? Array.Empty<ProductItem>()
                        : zalleviaProductItems.Select(CreateProductItem).ToArray();
                }

                // Reached only when the AxControlsProvider lookup fails; GetService throws
                // ServiceNotFoundException if the Arp service is missing too.
                var licenseDataService = GetService<ILicenseDataService>();
                licenseDataService.GetProductItems(containerId, firmCode,
                    out var productItems);

                return productItems.Length == 0
                    ? Array.Empty<ProductItem>()
                    : productItems.Select(CreateProductItem).ToArray();
            }, ct);

        /// <summary>
        /// Runs a firmware update in stages: records the newest security log timestamp, uploads the
        /// bundle (progress 0–80), starts the update, then waits up to 30 s for the started event
        /// (80–90) and up to 30 s for the restart event (90–100).
        /// </summary>
        public Task UpdateFirmwareAsync(Stream stream, IProgress<int>? progress = null,
            CancellationToken ct = default) =>
            ServiceRunner.Run(
                async () =>
                {
                    // learn the timestamp of last security log entry
                    await EnsureConnectedAsync();

                    var notificationLoggerService = GetService<INotificationLoggerService>();
                    // Fetches only the single newest security notification (limit 1, descending)
                    // to serve as the baseline for later polling.
                    var tempQueryResult = notificationLoggerService.QueryStoredNotifications(
                        new[] { "security" },
                        new NotificationFilter(), 1, SortOrder.Descending, "");

                    // Without at least one earlier security entry there is no baseline timestamp,
                    // so the update is refused before anything is uploaded.
                    if (tempQueryResult.Length == 0)
                    {
                        throw new FirmwareUpdateException();
                    }

                    var lastSecNotification = tempQueryResult[0];
                    var lastTimeStamp = lastSecNotification.TimeStamp;
                    GetService<IDeviceControlService>();

                    // with last security log entry, we can now poll firmware events from there
                    var wrapper = new ProgressReadStream(stream, (read, total) =>
                    {
                        // Skips reporting when the stream length is unknown or zero, avoiding
                        // division by zero; the upload maps to 0–80 percent, e.g. 25 MB of 100 MB
                        // read reports 25*80/100 = 20.
                        if (total <= 0) return;
                        var p = (int)(read * 80 / total);
                        progress?.Report(p);
                    });

                    await EnsureConnectedAsync();
                    // Overwrites any earlier bundle at the fixed path; a write error becomes
                    // FirmwareUpdateException.
                    CopyFileFromLocalToDevice(wrapper, $"{_firmwareUpdateDir}{_firmwareUpdateFileName}");

                    // initiate firmware update
                    await EnsureConnectedAsync();
                    // Any AccessErrorCode other than None aborts before polling starts.
                    var error = GetService<IDeviceControlService>().StartFirmwareUpdate(0);

                    if (error != AccessErrorCode.None)
                    {
                        throw new FirmwareUpdateException(error.ToString());
                    }

                    // wait for firmware update to start
                    var filter = new NotificationFilter
                    {
                        TimestampAfter = lastTimeStamp
                    };
                    // Captured by both lambdas: the handler sets it and PollNotificationsAsync
                    // reads it through shouldStop after each notification.
                    var updateStarted = false;
                    // Only security entries newer than the baseline are queried, so events from
                    // earlier updates cannot be taken for this one; a false result means 30 s
                    // passed without the started event.
                    var securityEvents = await PollNotificationsAsync(filter, 30,
                        () => updateStarted,
                        (notification) =>
                        {
                            switch (notification.NotificationName)
                            {
                                // The installer error is matched by substring and the failure
                                // event by equality; throwing here escapes PollNotificationsAsync
                                // because the handler is called outside its try block.
                                case string s when s.Contains(
                                    "Security.Arp.Services.SoftwareUpdate.FirmwareUpdate.Installation.Rauc Error") || s ==
                                    "Security.Arp.Device.Interface.FirmwareUpdateFailed":
                                    throw new FirmwareUpdateException(notification.NotificationName);
                                case "Security.Arp.Device.Interface.FirmwareUpdateStarted":
                                    updateStarted = true;
                                    break;
                            }
                        }, progress, new ProgressRange(80, 90));

                    if (!securityEvents)
                    {
                        //did not receive security event stating the update started
                        throw new FirmwareUpdateException("Operation timed out");
                    }

                    var restarting = false;
                    // Reuses the same baseline filter, so the started event seen earlier comes
                    // back again; this handler ignores it and reacts only to failure events or the
                    // restart event.
                    securityEvents = await PollNotificationsAsync(filter, 30,
                        () => restarting,
                        (note) =>
                        {
                            switch (note.NotificationName)
                            {
                                // Adds the installation-failed event to the failure names checked
                                // during the first wait.
                                case string s when s.Contains(
                                    "Security.Arp.Services.SoftwareUpdate.FirmwareUpdate.Installation.Rauc Error") || s ==
                                    "Security.Arp.Device.Interface.FirmwareUpdateFailed" || s ==
                                    "Security.Arp.Services.SoftwareUpdate.FirmwareUpdate.Installation.Failed":
                                    throw new FirmwareUpdateException(note.NotificationName);
                                case "Security.Arp.Device.Interface.DeviceRestarting":
                                    restarting = true;
                                    break;
                            }
                        }, progress, new ProgressRange(90, 100));
                }, ct);

        /// <summary>
        /// Puts the app manager into installation mode, uploads the package to a fixed path with
        /// 0–100 progress, installs it with an empty password, leaves installation mode and deletes
        /// the package before the install result is checked.
        /// </summary>
        public Task InstallAppAsync(Stream stream, IProgress<int>? progress = null,
            CancellationToken ct = default) =>
            ServiceRunner.Run(
                async () =>
                {
                    await EnsureConnectedAsync();
                    var appMgr = GetService<IAppManagerService>();
                    // AlreadyInInstallationMode is accepted, so a device already in that mode does
                    // not block the install; this is the same rule as in EnableInstallationMode.
                    var installModeResult = appMgr.EnableInstallationMode(AppDomain.CurrentDomain.FriendlyName);

                    if (installModeResult.errorCode != Arp.Services.AppManager.Services.AppManagerErrorCode.None &&
                        installModeResult.errorCode !=
                        Arp.Services.AppManager.Services.AppManagerErrorCode.AlreadyInInstallationMode)
                    {
                        throw new AppInstallException(installModeResult.ToString());
                    }

                    // Makes sure the apps home directory exists before the upload writes into it.
                    CreateDirectoryIfNotPresent(_appInstallDir);

                    // Install app
                    var wrapper = new ProgressReadStream(stream, (read, total) =>
                    {
                        if (total <= 0) return;
                        var p = (int)(read * 100 / total);
                        progress?.Report(p);
                    });

                    await EnsureConnectedAsync();
                    CopyFileFromLocalToDevice(wrapper, $"{_appInstallDir}{_appInstallFileName}");
                    await EnsureConnectedAsync();
                    // Fetched again after EnsureConnectedAsync because a reconnect clears the
                    // cache and the earlier instance belongs to the old session.
                    appMgr = GetService<IAppManagerService>();
                    var err = appMgr.InstallApp($"{_appInstallDir}{_appInstallFileName}", ""); //No Password
                    // Installation mode is left and the package removed before err is checked, so
                    // both steps run whether or not the install succeeded.
                    appMgr.DisableInstallationMode(false);
                    await EnsureConnectedAsync();
                    RemoveFileFromDevice($"{_appInstallDir}{_appInstallFileName}");

                    if (err.errorCode != Arp.Services.AppManager.Services.AppManagerErrorCode.None)
                    {
                        throw new AppInstallException(err.ToString());
                    }
                }, ct);

        /// <summary>
        /// Returns null when the device item is not a string, because the value is converted with
        /// as.
        /// </summary>
        public Task<string?> GetFirmwareVersionAsync(CancellationToken ct = default) =>
            ServiceRunner.Run(async () =>
            {
                await EnsureConnectedAsync();
                var deviceInfoService = GetService<IDeviceInfoService>();
                return deviceInfoService.GetItem("General.Firmware.Version") as string;
            }, ct);

        /// <summary>
        /// A null list from ListInstalledApps becomes an empty array; otherwise each entry is
        /// wrapped in Apps.AppInfo.
        /// </summary>
        public Task<Apps.AppInfo[]> GetInstalledAppsAsync(CancellationToken ct = default) => ServiceRunner.Run(async () =>
        {
            await EnsureConnectedAsync();
            var appMgr = GetService<IAppManagerService>();
            appMgr.ListInstalledApps(out var apps);
            return apps is null
                ? Array.Empty<Apps.AppInfo>()
                : apps.Select(a => new Apps.AppInfo(a)).ToArray();
        }, ct);

        /// <summary>
        /// Enters installation mode through the shared helper, uninstalls by identifier, and leaves
        /// the mode only after UnInstallApp reports no error.
        /// </summary>
        public Task UninstallAppAsync(string identifier, CancellationToken ct = default) =>
            ServiceRunner.Run(async () =>
            {
                await EnsureConnectedAsync();
                var appMgr = GetService<IAppManagerService>();
                EnableInstallationMode(appMgr);
                var uninstallApp = appMgr.UnInstallApp(identifier);

                if (uninstallApp.errorCode != Arp.Services.AppManager.Services.AppManagerErrorCode.None)
                {
                    throw new AppInstallException(uninstallApp.ToString());
                }

                DisableInstallationMode(appMgr);
            }, ct);

        /// <summary>
        /// Reads any device info item by identifier; as in GetFirmwareVersionAsync, a non-string
        /// value comes back as null.
        /// </summary>
        public Task<string?> GetDeviceParameterAsync(string identifier, CancellationToken ct = default) =>
            ServiceRunner.Run(async () =>
            {
                await EnsureConnectedAsync();
                var deviceInfoService = GetService<IDeviceInfoService>();
                return deviceInfoService.GetItem(identifier) as string;
            }, ct);

        /// <summary>
        /// Does nothing while the session is usable; otherwise passes this connection to the
        /// reconnect handler and awaits it, or throws ConnectionException when no handler was
        /// supplied.
        /// </summary>
        private async Task EnsureConnectedAsync()
        {
            if (IsConnected) return;
            if (_reconnectHandler is null)
            {
                throw new ConnectionException("Session expired and no reconnect handler available.");
            }

            await _reconnectHandler.ReconnectAsync(this);
        }

        /// <summary>
        /// Swaps in a new session and empties both service caches, so the next lookup asks the new
        /// session's ServiceManager; service instances already held in local variables still refer
        /// to the old session.
        /// </summary>
        internal void ApplyReconnect(ISession newSession)
        {
            _session = newSession;
            _resolvedServices.Clear();
            _unresolvedServices.Clear();
        }

        /// <summary>
        /// Checks the positive cache, then the negative cache, then the session's ServiceManager,
        /// and records the outcome in one of the caches; for example, a first lookup under
        /// AxControlsProvider that returns null records a miss, and every later call returns false
        /// at once until ApplyReconnect.
        /// </summary>
        private bool TryGetService<T>(
            out T? service,
            string serviceProviderName = "Arp")
            where T : class
        {
            // When nothing matches, FirstOrDefault on value tuples yields a default tuple with a
            // null service, so the cast gives null.
            service = _resolvedServices
                .FirstOrDefault(resolvedService =>
                    resolvedService.serviceProviderName == serviceProviderName
                    && resolvedService.Item2 == typeof(T)).service as T;

            if (service is not null) return true;

            // Here Item2 is the provider name and Item1 the type, the reverse of the field order
            // used in _resolvedServices.
            if (_unresolvedServices.Any(unresolvedService =>
                    unresolvedService.Item2 == serviceProviderName
                    && unresolvedService.Item1 == typeof(T)))
            {
                service = null;
                return false;
            }

            service = _session.ServiceManager.GetService<T>(serviceProviderName);

            if (service is not null)
            {
                _resolvedServices.Add((service, typeof(T), serviceProviderName));
                return true;
            }

            _unresolvedServices.Add((typeof(T), serviceProviderName));
            return false;
        }

        /// <summary>
        /// Throwing variant for services that must exist; the message carries the type name.
        /// </summary>
        private T GetService<T>(
            string serviceProviderName = "Arp")
            where T : class
        {
            if (!TryGetService<T>(out var service,
                    serviceProviderName))
            {
                throw new ServiceNotFoundException($"{typeof(T)} not available");
            }

            return service;
        }

        /// <summary>
        /// Opens a device file with no traits and returns its stream, which the caller must
        /// dispose; any file system error becomes LicenseException.
        /// </summary>
        private Stream ReadStreamFromDevice(
            string remoteFile)
        {
            const Traits traits = Traits.None;

            var ioError =
                GetService<IFileService>().Read(traits, remoteFile,
                    out var stream, out _);

            if (ioError != FileSystemError.None)
            {
                throw new LicenseException(ioError.ToString());
            }

            return stream;
        }

        /// <summary>
        /// Checks Exists first so an existing directory is left alone; only a failed Create throws.
        /// </summary>
        private void CreateDirectoryIfNotPresent(string path)
        {
            var directoryService = GetService<IDirectoryService>();

            if (!directoryService.Exists(path))
            {
                var ioError = directoryService.Create(path);

                if (ioError != FileSystemError.None)
                {
                    throw new LicenseException(ioError.ToString());
                }
            }
        }

        /// <summary>
        /// Encodes the text as UTF-8 bytes, with no byte-order mark from GetBytes, and writes them
        /// through the file service; the memory stream is disposed when the method returns.
        /// </summary>
        private void WriteContentToDevice(string content, string destFile)
        {
            var fileService = GetService<IFileService>();
            using var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(content));

            var error = fileService.Write(destFile, true, Array.Empty<TraitItem>(), memoryStream);

            if (error != FileSystemError.None)
            {
                throw new LicenseException(error.ToString());
            }
        }

        /// <summary>
        /// Passes the source stream straight to the device write; firmware and app uploads both use
        /// it, and both report errors as FirmwareUpdateException.
        /// </summary>
        private void CopyFileFromLocalToDevice(Stream source, string destFile)
        {
            var fileSystemError =
                GetService<IFileService>().Write(destFile, true,
                    Array.Empty<TraitItem>(), source);

            if (fileSystemError != FileSystemError.None)
            {
                throw new FirmwareUpdateException(fileSystemError.ToString());
            }
        }

        /// <summary>
        /// Deletes a device file and throws on any file system error, unlike the Delete calls in
        /// the license methods, whose results are not inspected.
        /// </summary>
        private void RemoveFileFromDevice(string destFile)
        {
            var fileSystemError = GetService<IFileService>().Delete(destFile);

            if (fileSystemError != FileSystemError.None)
            {
                throw new FirmwareUpdateException(fileSystemError.ToString());
            }
        }

        /// <summary>
        /// Field-by-field copy from the Arp product item into the common ProductItem.
        /// </summary>
        private static ProductItem CreateProductItem(
            Arp.System.Lm.Services.Internal.ProductItem productItem)
        {
            return new ProductItem
            {
                ProductCode = productItem.ProductCode,
                Text = productItem.Text,
                ProductItemReference = productItem.ProductItemReference,
                FeatureMap = productItem.FeatureMap,
                ActivationTime = productItem.ActivationTime,
                ExpirationTime = productItem.ExpirationTime,
                UnitCounter = productItem.UnitCounter,
                UsagePeriod = productItem.UsagePeriod,
                LicenseQuantity = productItem.LicenseQuantity,
                MaintenancePeriodStart = productItem.MaintenancePeriodStart,
                MaintenancePeriodEnd = productItem.MaintenancePeriodEnd,
                LicenseStatus = productItem.LicenseStatus
            };
        }

        /// <summary>
        /// Same mapping for the AxControlsProvider item type; both overloads have to change
        /// together when ProductItem gains fields.
        /// </summary>
        private static ProductItem CreateProductItem(
            AxControls.System.Lm.Services.ProductItem productItem)
        {
            return new ProductItem
            {
                ProductCode = productItem.ProductCode,
                Text = productItem.Text,
                ProductItemReference = productItem.ProductItemReference,
                FeatureMap = productItem.FeatureMap,
                ActivationTime = productItem.ActivationTime,
                ExpirationTime = productItem.ExpirationTime,
                UnitCounter = productItem.UnitCounter,
                UsagePeriod = productItem.UsagePeriod,
                LicenseQuantity = productItem.LicenseQuantity,
                MaintenancePeriodStart = productItem.MaintenancePeriodStart,
                MaintenancePeriodEnd = productItem.MaintenancePeriodEnd,
                LicenseStatus = productItem.LicenseStatus
            };
        }

        /// <summary>
        /// Polls the security log every 200 ms until shouldStop is true or the retry budget runs
        /// out, passing each returned notification to handleNotification; returns true when stopped
        /// or when a query step throws, and false on timeout.
        /// </summary>
        private async Task<bool> PollNotificationsAsync(
            NotificationFilter filter, int timeOutInSec,
            Func<bool> shouldStop, Action<StoredNotification> handleNotification, IProgress<int>? progress,
            ProgressRange range)
        {
            var retry = 0;
            // Number of 200 ms polls that fit in the timeout: 30 s gives 30*1000/200 = 150 tries.
            var maxRetry = timeOutInSec * 1000 / 200;

            while (!shouldStop() && retry < maxRetry)
            {
                var total = range.To - range.From;
                // Linear progress inside the range: with range 80–90 and retry 75 of 150,
                // 75/150*10 = 5, so 85 is reported.
                var progressValue = ((int)((double)retry / maxRetry * total)) + range.From;
                progress?.Report(progressValue);
                StoredNotification[] queryResult;

                try
                {
                    await EnsureConnectedAsync();

                    // Fetches up to 512 of the newest entries matching the filter; the same
                    // entries come back on every poll, so handlers must tolerate repeats.
                    queryResult = GetService<INotificationLoggerService>().QueryStoredNotifications(
                        new[] { "security" }, filter, 512, SortOrder.Descending, "");
                }
                catch
                {
                    //The device was restarted while polling
                    progress?.Report(range.To);
                    // This covers any exception from the reconnect check or the query, including
                    // ConnectionException, and the range is reported as complete.
                    return true;
                }

                if (queryResult.Length != 0)
                {
                    foreach (var note in queryResult)
                    {
                        // Exceptions from the handler are not caught here and end the polling.
                        handleNotification(note);

                        // Checked after each notification so the loop ends as soon as the awaited
                        // event is seen, skipping the rest of the batch.
                        if (shouldStop())
                        {
                            progress?.Report(range.To);
                            return true;
                        }
                    }
                }

                if (shouldStop())
                {
                    progress?.Report(range.To);
                    return true;
                }

                // Pause between polls; together with maxRetry this sets the overall timeout.
                Thread.Sleep(200);
                retry++;
            }

            // Reached only when the retry budget is spent without shouldStop ever becoming true.
            return false;
        }

        /// <summary>
        /// Percentage bounds for one polling phase: From is reported on the first poll and To when
        /// the phase ends with true.
        /// </summary>
        private readonly struct ProgressRange(int from, int to)
        {
            public int From { get; } = from;

            public int To { get; } = to;
        }
        
        /// <summary>
        /// Treats AlreadyInInstallationMode as success, so entering the mode can be repeated; any
        /// other error throws AppInstallException.
        /// </summary>
        private static void EnableInstallationMode(
            IAppManagerService service)
        {
            var result = service.EnableInstallationMode(AppDomain.CurrentDomain.FriendlyName);

            if (result.errorCode != Arp.Services.AppManager.Services.AppManagerErrorCode.None &&
                result.errorCode != Arp.Services.AppManager.Services.AppManagerErrorCode.AlreadyInInstallationMode)
            {
                throw new AppInstallException(result.ToString());
            }
        }

        /// <summary>
        /// ForceDisableWhenNotInInstallationMode is accepted as well, so leaving a mode that is not
        /// active does not fail.
        /// </summary>
        private static void DisableInstallationMode(
            IAppManagerService service)
        {
            var result = service.DisableInstallationMode(false);

            if (result.errorCode != Arp.Services.AppManager.Services.AppManagerErrorCode.None &&
                result.errorCode !=
                Arp.Services.AppManager.Services.AppManagerErrorCode.ForceDisableWhenNotInInstallationMode)
            {
                throw new AppInstallException(result.ToString());
            }
        }
    }
}
