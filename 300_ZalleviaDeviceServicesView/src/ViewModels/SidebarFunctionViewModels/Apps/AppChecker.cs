/*
 * Checks, per device, whether each remote app in the sidebar list can be installed, and writes the
 * result into the app item's status and tooltip. Run builds an instance whose constructor starts
 * the whole check at once and exposes it as CheckTask. Cancel stops pending per-device checks
 * through a shared cancellation source. RunAsync starts one CheckAndSetCompatibilityAsync per app
 * and device and awaits them together. Afterwards, on the UI context, it refreshes the filtered
 * list, clears the busy flag, reports duration telemetry and disposes the cancellation source.
 */
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.Timer;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Cloud.Interfaces;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.SubViewModels.DeviceStateDetail;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.Views.DataGridScan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Threading;
using ToolSuiteResources = Zallevia.DeviceServices.View.Properties.Resources;
using Zallevia.Notifications.Contract;
using Zallevia.ToolSuite.Core.Managers.AppRepository;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps
{
    public class AppChecker
    {
        private static readonly Log Log = new Log(nameof(AppChecker));
        private readonly SidebarAppsListViewModel _appList;
        /// <summary>
        /// Snapshot of the items taken at construction, so later changes to the caller's sequence
        /// do not affect a running check.
        /// </summary>
        private readonly List<SidebarAppsItemViewModelBase> _appItemViewModels;
        private readonly SystemInstancesBase _systemInstances;
        /// <summary>
        /// Shared by every per-device check and disposed in RunAsync's finally block.
        /// </summary>
        private readonly CancellationTokenSource _ctSource;
        private readonly UIContext _uiContext;

        /// <summary>
        /// Returns an instance whose check is already running, or already completed for an empty
        /// item list; callers await CheckTask rather than calling a separate start method.
        /// </summary>
        public static AppChecker Run(
            SidebarAppsListViewModel appList,
            IEnumerable<SidebarAppsItemViewModelBase> appItemViewModels,
            SystemInstancesBase systemInstances,
            UIContext uiContext)
        {
            return new AppChecker(appList, appItemViewModels, systemInstances, uiContext);
        }

        private AppChecker(
            SidebarAppsListViewModel appList,
            IEnumerable<SidebarAppsItemViewModelBase> appItemViewModels,
            SystemInstancesBase systemInstances,
            UIContext uiContext)
        {
            _appList = appList;
            _appItemViewModels = appItemViewModels.ToList();
            _systemInstances = systemInstances;
            _ctSource = new CancellationTokenSource();
            _uiContext = uiContext;

            // With no items no check is started, so IsAppChecking, the list refresh and telemetry
            // are all left untouched.
            if (_appItemViewModels.Count == 0)
            {
                CheckTask = Task.CompletedTask;
                return;
            }

            CheckTask = RunAsync();
        }

        public bool CancellationRequested { get; private set; }
        public Task CheckTask { get; }

        public void Cancel()
        {
            // Repeated calls do nothing. A finished check is not cancelled because RunAsync's
            // finally block has already disposed the source, and Cancel on a disposed
            // CancellationTokenSource throws ObjectDisposedException.
            if (CancellationRequested || CheckTask.IsCompleted)
            {
                //it was requested to cancel before or the task is already completed
                return;
            }

            CancellationRequested = true;
            _ctSource.Cancel();
        }

        private async Task RunAsync()
        {
            var timerManager = _systemInstances.Get<ITimerManager>();
            var compatibilityCheck = false;

            // Distinct devices, across all items, that expose an install function; devices without
            // one are never checked. Example: item X on devices A and B and item Y on B give [A,
            // B] when both have install functions.
            var offlineCheckDevices = _appItemViewModels
                .SelectMany(appItem => appItem.AppDownloadHelpers)
                .Select(dh => dh.Device)
                .Where(d => d.InstallAppFunction != null)
                .Distinct()
                .ToArray();

            try
            {
                // A null list view model is allowed; the busy flag and the final refresh are then
                // skipped.
                if (_appList != null)
                {
                    _appList.IsAppChecking = true;
                }

                await TaskContext.ToThreadPool();

                // Stopped in TrackCompatibilityCheckDuration from the finally block, so the timer
                // is stopped whether or not any check runs or a step throws.
                timerManager.Start(TimerEnum.AppCompatibilityCheck);

                var compatibilityTasks = new List<Task>();
                foreach (var appItem in _appItemViewModels)
                {
                    var appModel = appItem.AppDownloadHelper.AppModel;

                    // Only items whose document location includes the Remote flag are checked;
                    // other items keep their current status.
                    if(appModel.DocumentLocation.HasFlag(ItemLocationType.Remote))
                    {
                        var devicesOfInterest = appItem.AppDownloadHelpers.Select(dh => dh.Device).Intersect(offlineCheckDevices).ToArray();
                        if(devicesOfInterest.Length == 0)
                        {
                            // No local devices available to check compatibility against,
                            // so we can skip database check until device with appropriate branch is available
                            continue;
                        }

                        var repoManager = _systemInstances.AppRepositoryManager;

                        foreach (var device in devicesOfInterest)
                        {
                            compatibilityCheck = true;
                            // Checks for the same item run concurrently, one per device. The last
                            // argument selects the "at least one device" tooltip when the item has
                            // more than one checkable device. compatibilityCheck records that at
                            // least one check started, which gates telemetry.
                            compatibilityTasks.Add(CheckAndSetCompatibilityAsync(appItem, device, repoManager, appModel, devicesOfInterest.Length > 1));
                        }
                    }
                }

                // Each per-device check catches its own exceptions, so a failing device does not
                // keep the other checks from setting status.
                await Task.WhenAll(compatibilityTasks);
            }
            finally
            {
                if (_appList != null)
                {
                    // Item status is changed on the UI context, so the filter refresh and the busy
                    // flag are also set there once the checks end, including after cancellation.
                    await _uiContext.SwitchToAsync(DispatcherPriority.Normal);
                    _appList.FilteredItems.Refresh();
                    _appList.IsAppChecking = false;
                }

                TrackCompatibilityCheckDuration(timerManager, compatibilityCheck);

                _ctSource.Dispose();
            }
        }

        /// <summary>
        /// Decides whether one app is compatible with one device and writes the item's status and
        /// tooltip on the UI context. The firmware rule and a device-side file check produce a
        /// result that is cached on the device's download helper. The item is marked compatible
        /// only if no other checkable device of the item is already known to be incompatible.
        /// </summary>
        private async Task CheckAndSetCompatibilityAsync(SidebarAppsItemViewModelBase item, Device currentDevice, IAppRepositoryManager repoManager, AppModel appModel, bool multiDeviceInstallation)
        {
            // The installed bit is captured before any change and OR-ed back into every outcome,
            // so a check never hides that the app is already on the device.
            var installedFlag = item.Status & AppFileStatus.InstalledOnDevice;

            try
            {
                // A cancelled run leaves the item's status unchanged, both here before checking
                // and again before writing the result.
                if (_ctSource.IsCancellationRequested)
                {
                    return;
                }

                var associatedDownloadHelper = item.AppDownloadHelpers.FirstOrDefault(dh => dh.Device == currentDevice);
                if (associatedDownloadHelper == null)
                {
                    Log.Error($"No app download helper found for device {currentDevice.Name} in app item {item.AppDownloadHelper.AppModel.Name}. Skipping compatibility check for this device.");
                    return;
                }

                // A value stored by an earlier check is reused as is, so the firmware and file
                // checks run only while the helper holds no result.
                var compatible = associatedDownloadHelper.AppIsCompatible;
                var fileIsCorrupted = false;
                if (!compatible.HasValue) // if the status is known from a previous upload don't check again
                {
                    // Compatible when the app states no minimum firmware, or when the device
                    // reports firmware of at least that version. Example: minimum 2.1 and device
                    // 2.10.3 compare as 2.1 <= 2.10.3, so the app is compatible. A device with
                    // empty firmware is incompatible, and a string that Version.Parse rejects
                    // throws into the catch below.
                    compatible = string.IsNullOrEmpty(appModel.MinFirmwareVersion) ||
                             (!string.IsNullOrEmpty(currentDevice.Firmware) && 
                             Version.Parse(appModel.MinFirmwareVersion) <= Version.Parse(currentDevice.Firmware));

                    // The device-side file check runs only when the firmware rule passed and the
                    // app is available locally; otherwise the firmware result stands.
                    if (compatible.Value && appModel.IsLocal)
                    {
                        using (var appStream = await repoManager.GetAppLocallyAsync(appModel))
                        {
                            var installFunction = currentDevice.InstallAppFunction;

                            // The IAppInstall2 check also receives the app hash and can report a
                            // corrupted file, while the other interface gets only the stream. In
                            // both cases any result other than Ok means incompatible.
                            if (installFunction is IAppInstall2)
                            {
                                var checkResult = await ((IAppInstall2) installFunction).CheckAppAsync(
                                    appStream.Open(),
                                    new Progress<int>(),
                                    appModel.Hash);
                                // A corrupted file raises a suite notification and is remembered,
                                // so the corrupted flag is added after the normal status is set.
                                if(checkResult == AppCheckResult.AppFileIsCorrupted)
                                {
                                    fileIsCorrupted = true;
                                    _systemInstances.NotificationService.AddSuiteNotification(
                                        ToolSuiteResources.Suite_DeviceServicesView_Error,
                                        string.Format(ToolSuiteResources.AppFileCorrupted, appModel.FileName));
                                }
                                compatible = checkResult == AppCheckResult.Ok;
                            }
                            else
                            {
                                var checkResult = await installFunction.CheckAppAsync(appStream.Open(), new Progress<int>());
                                compatible = checkResult == AppCheckResult.Ok;
                            }
                        }
                    }

                    // Cached on the helper, which also feeds the sibling test in the status
                    // decision below.
                    associatedDownloadHelper.AppIsCompatible = compatible;
                }

                if (_ctSource.IsCancellationRequested)
                {
                    return;
                }

                // Status and tooltip are bound to the view, so they are changed only after
                // switching to the UI context.
                await _uiContext.SwitchToAsync(DispatcherPriority.Normal);

                // Helpers whose AppIsCompatible is still null are not counted, and neither are
                // devices without an install function. While sibling checks run concurrently, the
                // item can therefore show compatible until a later incompatible result overwrites
                // it.
                if (compatible.Value && !item.AppDownloadHelpers.Any(dh => dh.Device.InstallAppFunction != null && dh.AppIsCompatible == false))
                {
                    // For a compatible app the base status depends on where the helper's copy
                    // lives: Remote if it is remote only, Local if it is local only, otherwise
                    // InstalledOnDevice.
                    item.Status = (associatedDownloadHelper.IsRemoteOnly ? AppFileStatus.Remote : associatedDownloadHelper.IsLocalOnly ? AppFileStatus.Local : AppFileStatus.InstalledOnDevice) | installedFlag;
                    item.StatusToolTip = null;
                }
                else
                {
                    item.Status = AppFileStatus.Incompatible | installedFlag;
                    item.StatusToolTip = multiDeviceInstallation
                        ? ToolSuiteResources.AppIsNotCompatibleWithAtLeastOneDevice
                        : ToolSuiteResources.AppIsNotCompatible;
                }

                // Applied after the compatible or incompatible branch, so the corrupted flag and
                // tooltip take precedence over either outcome.
                if(fileIsCorrupted)
                {
                    item.Status |= AppFileStatus.Incompatible | AppFileStatus.FileIsCorrupted;
                    item.StatusToolTip = ToolSuiteResources.AppFileCorruptedToolTip;
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a parse error, marks the app incompatible while keeping the
                // installed bit.
                await _uiContext.SwitchToAsync(DispatcherPriority.Normal);
                item.Status = AppFileStatus.Incompatible | installedFlag;
                item.StatusToolTip = ToolSuiteResources.AppCompatibilityCheckResultedInError;
                Log.Error($"Error during app compatibility check for app {appModel.Name} on device {currentDevice.Name}: {e.Message}", e);
            }
        }

        /// <summary>
        /// Always stops the timer started in RunAsync, but sends the duration only if at least one
        /// device check started and the timer returned a value.
        /// </summary>
        void TrackCompatibilityCheckDuration(ITimerManager timerManager, bool compatibilityCheck)
        {
            // Stop total duration timer
            var duration = timerManager.Stop(TimerEnum.AppCompatibilityCheck, true);

            // Send telemetry for total duration
            if (!compatibilityCheck || !duration.HasValue)
            {
                return;
            }

            // The duration is sent as a single metric in seconds with milliseconds; no string
            // properties are attached.
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.AppCompatibilityCheck, null, new Dictionary<string, double>
            {
                { "DurationSeconds",  timerManager.GetTotalSecondsWithMilliseconds(duration.Value) }
            });
        }
    }
}
