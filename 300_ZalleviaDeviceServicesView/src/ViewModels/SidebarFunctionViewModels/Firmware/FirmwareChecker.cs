/*
 * Runs a background firmware compatibility check for a set of sidebar firmware items against the
 * devices they target, and updates each item's status as results come in. The static Run factory
 * builds a checker whose constructor starts RunAsync at once, unless there are no items. CheckTask
 * exposes that work, and ChannelCreationTask resolves to true once the per-device channel managers
 * exist, or to false if the run ends first or had nothing to check. RunAsync sorts devices into
 * online or offline check modes and wraps each one in a ChannelManager that opens one check
 * channel per device on first use. For each local firmware file it then reads the data once and
 * checks it on every matching device in parallel. Cancel triggers a shared token; the finally
 * block clears the list's busy flag, records telemetry and disposes the channels.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Model;
using Zallevia.MyProjects.Facade;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Managers.Timer;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FirmwareInfo = Zallevia.Cloud.Interfaces.FirmwareInfo;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware
{
    public class FirmwareChecker
    {
        private readonly SidebarFirmwareListViewModel _firmwareList;
        private readonly List<SidebarFirmwareItemViewModelBase> _firmwareItemViewModels;
        private readonly SystemInstancesBase _systemInstances;
        /// <summary>
        /// Shared by every per-device check task and by the between-items cancellation test;
        /// disposed at the end of RunAsync.
        /// </summary>
        private readonly CancellationTokenSource _ctSource;
        /// <summary>
        /// Completes at most once: true right after the channel managers are built, otherwise
        /// false, either in the empty case or through TrySetResult in the finally block.
        /// </summary>
        private readonly TaskCompletionSource<bool> _channelsCreatedCompletionSource;

        public static FirmwareChecker Run(
            SidebarFirmwareListViewModel firmwareList,
            IEnumerable<SidebarFirmwareItemViewModelBase> firmwareItemViewModels,
            SystemInstancesBase systemInstances
        )
        {
            // Construction itself starts the check; callers observe progress through CheckTask and
            // ChannelCreationTask.
            return new FirmwareChecker(firmwareList, firmwareItemViewModels, systemInstances);
        }

        private FirmwareChecker(
            SidebarFirmwareListViewModel firmwareList,
            IEnumerable<SidebarFirmwareItemViewModelBase> firmwareItemViewModels,
            SystemInstancesBase systemInstances
        )
        {
            _firmwareList = firmwareList;
            // Copied into a list so the sequence is enumerated only once and the count test below
            // is cheap.
            _firmwareItemViewModels = firmwareItemViewModels.ToList();
            _systemInstances = systemInstances;
            _ctSource = new CancellationTokenSource();
            _channelsCreatedCompletionSource = new TaskCompletionSource<bool>();

            // With no items there is nothing to run: CheckTask is already complete, which also
            // makes Cancel a no-op, and ChannelCreationTask resolves to false immediately.
            if (_firmwareItemViewModels.Count is 0)
            {
                CheckTask = Task.CompletedTask;
                _channelsCreatedCompletionSource.SetResult(false);
                return;
            }

            // RunAsync runs synchronously up to its first await, so the constructor returns once
            // that point is reached.
            CheckTask = RunAsync();
        }

        public bool                  CancellationRequested { get; private set; }
        public Task                  CheckTask             { get; }
        public Task<bool>            ChannelCreationTask   => _channelsCreatedCompletionSource.Task;

        public void Cancel()
        {
            // Repeated calls, or calls after the check has finished, do nothing; otherwise the
            // token stops pending channel work and the loop stops before the next item.
            if (CancellationRequested || CheckTask.IsCompleted)
            {
                return;
            }

            CancellationRequested = true;
            _ctSource.Cancel();
        }

        private async Task RunAsync()
        {
            await TaskContext.Yield();

            ITimerManager timerManager = _systemInstances.Get<ITimerManager>();
            bool          compatibilityCheck = false;
            var           devicesDownloadedFromFunction = new List<Device>();
            var           devicesToDownloadFirmware = new List<Device>();
            // Gathers the devices of all items and removes duplicates so each device gets exactly
            // one ChannelManager; for example, item A on devices D1 and D2 plus item B on D2 gives
            // [D1, D2].
            Device[]      devicesOfSelectedFirmware = _firmwareItemViewModels
                .SelectMany((SidebarFirmwareItemViewModelBase fwi) => fwi.FirmwareDownloadHelpers)
                .Select((FirmwareDownloadHelper dh) => dh.Device)
                .Distinct()
                .ToArray();

            // Devices without a check function, or whose function supports neither mode, get no
            // manager, so their items are never checked; online mode wins when both modes are
            // available.
            foreach (Device device in devicesOfSelectedFirmware)
            {
                IFirmwareCheckFunction? checkFirmwareFunction = device.CheckFirmwareFunction;
                if (checkFirmwareFunction is null)
                {
                    continue;
                }

                if (checkFirmwareFunction.CanCheckFirmware(FirmwareCheckMode.Online))
                {
                    devicesDownloadedFromFunction.Add(device);
                }
                else if (checkFirmwareFunction.CanCheckFirmware(FirmwareCheckMode.Offline))
                {
                    devicesToDownloadFirmware.Add(device);
                }
            }

            // Initialized before the try so the finally block can dispose whatever exists even if
            // setup throws.
            ChannelManager[] channelManagers = Array.Empty<ChannelManager>();

            try
            {
                if (_firmwareList is not null)
                {
                    _firmwareList.IsFirmwareChecking = true;
                }

                // Stopped in TrackCompatibilityCheckDuration from the finally block, whatever the
                // outcome.
                timerManager.Start(TimerEnum.FirmwareCompatibilityCheck);

                // Passed to channel creation as cancelRunningChecks, so it is true only when
                // exactly one distinct device is involved.
                bool singleSelect = devicesOfSelectedFirmware.Length is 1;
                channelManagers = devicesDownloadedFromFunction
                    .Select(device => new ChannelManager(device, FirmwareCheckMode.Online, singleSelect))
                    .Concat(
                        devicesToDownloadFirmware
                            .Select(device => new ChannelManager(device, FirmwareCheckMode.Offline, singleSelect))
                    )
                    .ToArray();

                // Managers exist from this point, but their channels are only opened when the
                // first check for that device needs one.
                _channelsCreatedCompletionSource.SetResult(true);

                await TaskContext.Yield();

                foreach (SidebarFirmwareItemViewModelBase firmwareItem in _firmwareItemViewModels)
                {
                    // The single FirmwareDownloadHelper carries the model and location flags,
                    // while FirmwareDownloadHelpers holds one entry per targeted device.
                    FirmwareModel firmwareModel = firmwareItem.FirmwareDownloadHelper.FirmwareModel;

                    // Only local firmware files should be checked for compatibility.
                    if (firmwareModel.DocumentLocation.HasFlag(ItemLocationType.Local) && channelManagers.Length is not 0)
                    {
                        // Maps each of the item's devices to its manager and drops devices that
                        // got none, so managers only covers checkable devices.
                        ChannelManager[] managers = firmwareItem.FirmwareDownloadHelpers
                            .Select((FirmwareDownloadHelper fh) => channelManagers.FirstOrDefault((ChannelManager cl) => cl.Device == fh.Device)!)
                            .Where((ChannelManager cl) => cl is not null)
                            .ToArray();

                        if (managers.Length is not 0)
                        {
                            IFirmwareRepositoryManager           firmwareRepositoryManager = _systemInstances.FirmwareRepositoryManager;
                            ServiceResult<IBuffer>               res;
                            bool                                 readFailed = false;

                            try
                            {
                                // The file is fetched once per item and shared; each device task
                                // opens its own stream from the buffer.
                                res = await firmwareRepositoryManager.GetFirmwareLocallyAsync(firmwareModel);
                            }
                            catch (Exception ex)
                            {
                                // An empty result skips the check for this file instead of failing
                                // the whole check; the local copy is kept.
                                Log.Error($"Reading the local firmware copy failed: {ex.Message}");
                                res = new ServiceResult<IBuffer>();
                                readFailed = true;
                            }

                            if (res.Data is not null)
                            {
                                // Holds one task per device; each finished task is removed once
                                // its result has been handled.
                                var tasksInProgress = new HashSet<Task<(Device, bool)>>();

                                foreach (ChannelManager manager in managers)
                                {
                                    // Missing helpers are logged and skipped rather than failing
                                    // the whole item.
                                    FirmwareDownloadHelper? dh = firmwareItem.FirmwareDownloadHelpers.FirstOrDefault(dh => dh.Device == manager.Device);
                                    if (dh is null)
                                    {
                                        Log.Error($"No firmware download helper found for device {manager.Device.Name} " +
                                                  $"in firmware item {((FirmwareInfo)firmwareItem.FirmwareDownloadHelper.FirmwareModel).Name}. Skipping compatibility check for this device.");
                                        continue;
                                    }

                                    // A result stored from an earlier check is reused as a
                                    // completed task, so only devices with an unknown result cost
                                    // a channel check; compatibilityCheck turns true only then,
                                    // which gates the telemetry event.
                                    bool? firmwareIsCompatible = dh.FirmwareIsCompatible;
                                    if (firmwareIsCompatible is null)
                                    {
                                        compatibilityCheck = true;

                                        // Runs on the thread pool so devices are checked
                                        // concurrently; the semaphore in ChannelManager serializes
                                        // channel creation for the same device.
                                        tasksInProgress.Add(Task.Run(async () =>
                                        {
                                            IFirmwareCheckChannel? channel = await manager.GetOrCreateChannelAsync(_ctSource.Token)
                                                .ApplyExceptionHandler();
                                            // Without a channel the device is reported as
                                            // compatible, and that value is stored on its helper
                                            // below.
                                            if (channel is null)
                                            {
                                                return (manager.Device, true);
                                            }

                                            using System.IO.Stream stream = res.Data.Open();

                                            bool result = await channel
                                                .CheckFirmwareAsync(stream, res.Data.Name, _ctSource.Token)
                                                .ApplyExceptionHandler();
                                            return (manager.Device, result);
                                        }));
                                    }
                                    else
                                    {
                                        tasksInProgress.Add(Task.FromResult((manager.Device, firmwareIsCompatible.Value)));
                                    }
                                }

                                // Handles results in completion order, and the first false ends
                                // the wait; for example, with three devices, if the second to
                                // finish reports false, the item becomes Incompatible and the
                                // third task is left running.
                                while (tasksInProgress.Count > 0)
                                {
                                    Task<(Device, bool)> task = await Task.WhenAny(tasksInProgress);

                                    try
                                    {
                                        (Device, bool) result = await task;

                                        // The tooltip uses the singular text when only one device
                                        // is checked and the plural text otherwise.
                                        if (!result.Item2)
                                        {
                                            firmwareItem.Status        = FirmwareFileStatus.Incompatible;
                                            firmwareItem.StatusToolTip = managers.Length is 1
                                                ? Properties.Resources.FirmwareIsNotCompatible // singular
                                                : Properties.Resources.FirmwareIsNotCompatibleWithAtLeastOneDevice; // plural

                                            // Refreshes the filtered view so the new status
                                            // appears at once.
                                            _firmwareList?.FilteredItems.Refresh();
                                            firmwareItem.FirmwareDownloadHelpers.First(dh => dh.Device == result.Item1).FirmwareIsCompatible = false;

                                            break;
                                        }

                                        firmwareItem.FirmwareDownloadHelpers.First(dh => dh.Device == result.Item1).FirmwareIsCompatible = true;
                                    }
                                    catch (OperationCanceledException)
                                    {
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any other failure marks the item incompatible with the
                                        // exception text, but leaves the device's stored result
                                        // unset, so a later run checks it again.
                                        firmwareItem.Status = FirmwareFileStatus.Incompatible;
                                        firmwareItem.StatusToolTip = ex.Message;
                                        _firmwareList?.FilteredItems.Refresh();

                                        break;
                                    }

                                    // Reached only when the loop did not break, so the set shrinks
                                    // by one on each pass.
                                    tasksInProgress.Remove(task);
                                }

                                // Tasks left after an early break are still running; each one gets
                                // ApplyExceptionHandler with a handler that does nothing.
                                foreach (Task<(Device, bool)> task in tasksInProgress)
                                {
                                    task.ApplyExceptionHandler((ex) => { });
                                }
                            }
                            else if (!readFailed)
                            {
                                // When the local copy returns no data, it is removed from the
                                // local store and no check runs for this file.
                                await firmwareRepositoryManager.RemoveFirmwareLocallyAsync(firmwareModel);
                            }
                        }
                    }

                    // Checked after every item, so cancellation takes effect between files; the
                    // throw ends CheckTask as cancelled, and the finally block still runs.
                    if (_ctSource.IsCancellationRequested)
                    {
                        throw new TaskCanceledException();
                    }

                    // Items not marked incompatible take their status from the location flags; the
                    // three tests are independent, so the last matching one wins.
                    if (firmwareItem.Status is not FirmwareFileStatus.Incompatible)
                    {
                        firmwareItem.StatusToolTip = null;

                        if (firmwareItem.FirmwareDownloadHelper.IsLocalOnly)
                        {
                            firmwareItem.Status = FirmwareFileStatus.Local;
                        }

                        if (firmwareItem.FirmwareDownloadHelper.IsRemoteOnly)
                        {
                            firmwareItem.Status = FirmwareFileStatus.Remote;
                        }

                        if (firmwareItem.FirmwareDownloadHelper.IsRemoteAndLocal)
                        {
                            firmwareItem.Status = FirmwareFileStatus.LocalAndRemote;
                        }
                    }
                }
            }
            finally
            {
                // Has no effect if true was already set; otherwise it releases waiters when the
                // run failed before the managers were built.
                _channelsCreatedCompletionSource.TrySetResult(false);

                // Skipped when the checker was created without a list, the same case the ?. calls
                // above allow for.
                if (_firmwareList is not null)
                {
                    // Refresh so that all firmware items that are not checked anymore because of cancellation have the correct status
                    _firmwareList.FilteredItems.Refresh();
                    _firmwareList.IsFirmwareChecking = false;
                }

                TrackCompatibilityCheckDuration(
                    timerManager,
                    compatibilityCheck
                );

                try
                {
                    // Disposes all channels concurrently; managers that never opened a channel
                    // return a completed task.
                    await Task.WhenAll(
                        channelManagers.Select(cl => cl.DisposeAsync())
                    );
                }
                catch (OperationCanceledException)
                {
                }

                _ctSource.Dispose();
            }
        }

        private void TrackCompatibilityCheckDuration(
            ITimerManager timerManager,
            bool compatibilityCheck
        )
        {
            // Stop always runs, so the timer ends even when no event is sent; a null measurement
            // or no real check means no telemetry.
            TimeSpan? durationMeasurement = timerManager.Stop(TimerEnum.FirmwareCompatibilityCheck, true);
            if (!compatibilityCheck || !durationMeasurement.HasValue)
            {
                return;
            }

            // Reports the duration as fractional seconds, for example 2.5 for two and a half
            // seconds.
            _systemInstances.TelemetryManager.TrackEvent(
                TelemetryNames.FirmwareCompatibilityCheck,
                properties: null,
                metrics: new Dictionary<string, double>
                {
                    { "DurationSeconds", timerManager.GetTotalSecondsWithMilliseconds(durationMeasurement.Value) }
                }
            );
        }

        private static readonly Log Log = new("FirmwareChecker");

        /// <summary>
        /// Holds one device's mode and lazily created channel, so all firmware items targeting that
        /// device reuse the same channel.
        /// </summary>
        private class ChannelManager
        {
            private readonly FirmwareCheckMode            _mode;
            private readonly bool                         _cancelRunningChecks;
            /// <summary>
            /// Stays null until creation returns a channel; a null result is not cached, so the
            /// next call tries again.
            /// </summary>
            private IFirmwareCheckChannel?                _checkChannel;
            private readonly SemaphoreSlim                _channelLock = new SemaphoreSlim(1, 1);

            public ChannelManager(Device device, FirmwareCheckMode mode, bool cancelRunningChecks)
            {
                Device = device;
                _mode = mode;
                _cancelRunningChecks = cancelRunningChecks;
            }

            public Device Device { get; }
            public async Task<IFirmwareCheckChannel?> GetOrCreateChannelAsync(CancellationToken ct)
            {
                // Awaited before the try, so a cancelled wait throws without reaching Release,
                // which matches the lock never having been taken.
                await _channelLock.WaitAsync(ct);
                try
                {
                    // The lock ensures concurrent callers for one device create at most one
                    // channel; the null-forgiving access relies on managers only being built for
                    // devices whose check function was non-null.
                    return _checkChannel ??= await Device.CheckFirmwareFunction!.CreateChannelAsync(_mode, _cancelRunningChecks, ct);
                }
                finally
                {
                    _channelLock.Release();
                }
            }

            public Task DisposeAsync()
            {
                // Returns a completed task when no channel was ever opened.
                return _checkChannel?.DisposeAsync() ?? Task.CompletedTask;
            }
        }
    }
}
