/*
 * Reacts to device connection state transitions by cancelling or renewing the device communication
 * token, switching a subscription that writes changed online parameter values to the device, and
 * turning the AP system online state on or off. Going online resumes the async job server and
 * enqueues a looping job that reads the readable parameters of each reachable device at a fixed
 * interval. Going offline suspends the server, invalidates queued jobs and drops that job. In
 * APMaster mode the online state is also sent as a notification to the network components on the
 * AP connection. The cyclic map, the job field, the online flag and the set of ignored addresses
 * are state shared across these methods.
 */
using IResult = Zallevia.Common.Contract.IResult;
#region Usings

using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.AsyncJobServer;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization;
using Zallevia.Plugin.CPX_AP.Logic.Helper;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.ToolSuite.SDK.Threading;

#endregion

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    public partial class OnlineModeManager : DisposableBase, IOnlineModeManager
    {
        #region Private methods

        /// <summary>
        /// Disabling can be repeated: with no job, the invalidate and clear do nothing and only the
        /// debug log is skipped. Enabling builds the device-to-parameter map once and every loop
        /// pass reuses it, so devices or parameters added later are read only after a disable and
        /// enable cycle.
        /// </summary>
        private void EnableCyclicParameterUpdate(bool enable)
        {
            if (!enable)
            {
                if (_updateParametersJob != null) Messenger?.Logger?.Debug("Cyclic parameter update disabled.");
                _updateParametersJob?.Invalidate();
                _updateParametersJob = null;
                _cyclicParameterUpdateMap.Clear();
                return;
            }

            // An existing job means the update is already running, and returning here keeps a
            // second looping job from being enqueued.
            if (_updateParametersJob != null) return;
            _cyclicParameterUpdateMap.Clear();
            // The token is captured once and the job closure keeps it, so once it is cancelled on
            // disconnect the job stops, even though a new token source is created on reconnect.
            var ct = DeviceCommunicationCancellationTokenSource.Token;
            foreach (var device in DeviceComponentConfigurationManager.Value!.DeviceComponentMapping.Values)
            {
                // Cancellation during setup throws out of this method instead of enqueuing a job
                // with a partial map.
                ct.ThrowIfCancellationRequested();
                var onlineDevice = OnlineDeviceManager.Value.GetOnlineDeviceAsync(device, ct)
                    .ResultEx(DeviceCommunicationTimeoutMillis);
                // A lookup that did not complete or reported failure skips the device.
                if (!onlineDevice.Completed || !onlineDevice.Value.Successful)
                {
                    Messenger?.Logger?.Info(
                        $"Failed to get online device for: {device.DisplayName}. Skipping parameter update.");
                }
                else
                {
                    var parameters = device.GetAllReadableDeviceParameters().ToList();
                    _ = parameters.Remove(x => ParameterIdConstants.ParametersToHide.Contains(x.GetId()));
                    // The key pairs the configured device with its online counterpart, so each
                    // pass reads through the online device without another lookup.
                    if (!_cyclicParameterUpdateMap.TryAdd(new Tuple<IApDevice, IOnlineDevice>(device,
                        onlineDevice.Value.Data!), parameters))
                        Logger.Warn($"Unable to add {device.DisplayName} to _cyclicParameterUpdateMap");
                }
            }

            // LoopJob together with the rescheduling in AnswerMethod makes the job run again after
            // each pass, and each pass walks the mapped devices one after another.
            _updateParametersJob = new AwaitableJob<object>
            {
                Priority = QueuePriority.Normal,
                LoopJob = true,

                ExecuteMethod = j =>
                {
                    foreach (var entry in _cyclicParameterUpdateMap)
                    {
                        // Cancellation returns false before the next device is read, while the
                        // Abort and Succeeded states only break the loop and still return true.
                        if (ct.IsCancellationRequested) return false;
                        if (j.State == AsyncJobState.Abort) break;
                        if (j.State == AsyncJobState.Succeeded) break;
                        var device = entry.Key.Item1;
                        var onlineDevice = entry.Key.Item2;
                        var parameters = entry.Value;
                        Messenger?.Logger?.Info($"Cyclic parameter read for device: {device.DisplayName}...");
                        var result = onlineDevice.MultiReadAndApplyDeviceParameterValuesAsync(parameters, ct)
                            .ResultEx(DeviceCommunicationTimeoutMillis);
                        // Because && binds tighter than ||, the error log is skipped for a
                        // cancelled read, for a read that did not finish within the timeout, and
                        // for a successful result whose per-parameter results are absent or all
                        // successful. For example, a successful result with one failed parameter
                        // logs that entry's Data.
                        if (ct.IsCancellationRequested ||
                            !result.Completed ||
                            result.Value != null &&
                            result.Value.Successful &&
                            (result.Value.Data == null ||
                             result.Value.Data.All(x => x.Successful))) continue;
                        Messenger?.Logger?.Error($"Failed cyclic parameter update for device: {device.DisplayName}\n" +
                            $"{string.Join(", ", result.Value?.Data?.Where(x => !x.Successful).Select(y => $"{y.Data}") ?? Enumerable.Empty<string>())}");
                    }

                    return true;
                },

                AnswerMethod = (job, o) =>
                {
                    // The next pass is scheduled from the moment this pass answered, so the
                    // interval runs from the end of one pass to the start of the next.
                    job.NextExecutionTime =
                        DateTime.UtcNow + TimeSpan.FromMilliseconds(_updateParametersIntervalInMillis);
                },

                ExecuteExceptionMethod = (failedJob, exception) =>
                {
                    // Cancellation exceptions occur on disconnect and are not logged.
                    if (!exception.IsOperationCanceledException())
                        Messenger?.Logger?.Error($"Updating parameters failed.\n{exception}");
                }
            };
            // With no job server the job is not queued, but the field is still set, so a later
            // enable returns at the guard.
            _asyncJobServer?.Value?.AsyncJobQueue.Enqueue(_updateParametersJob.Priority, _updateParametersJob);
            Messenger?.Logger?.Debug("Cyclic parameter update enabled.");
        }

        private void MasterOnApSystemOnlineStateChanged(bool isOnline)
        {
            // Because of the unchanged-state check, the components are notified only on a real
            // transition.
            if (_isApSystemOnline == isOnline) return;
            // Only an APMaster sends the state on to the network components, and in other modes
            // this method does nothing.
            if (OperatingModeManager.Value!.Mode != OperatingMode.APMaster) return;
            OnApSystemOnlineStateChanged(isOnline);
            var apSystem = ComponentManager.Value!.ComponentDataService.Component!;
            // Components reached over the AP connection type of the AP system component receive
            // the new state as IsOnline or IsOffline.
            var networkComponents = ComponentManager.Value.GetNetworkComponents(apSystem.Id,
                ConnectionTypes.ApConnectionTypeId).ToList();
            var state = isOnline ? Component.Notification.ApSystem.States.IsOnline : Component.Notification.ApSystem.States.IsOffline;
            foreach (var component in networkComponents)
                component.RaiseNotify(Component.Notification.ApSystem.ApSystemOnlineStateChanged, state);
        }

        private void OnApSystemOnlineStateChanged(bool isOnline)
        {
            // The guard repeats the caller's check because the connection handler also calls this
            // method directly outside APMaster mode.
            if (_isApSystemOnline == isOnline) return;
            _isApSystemOnline = isOnline;
            // Going online, the job server is resumed before the cyclic job is enqueued. Going
            // offline, the server is suspended first, which invalidates the queued jobs, and then
            // the cyclic job is invalidated and the map cleared.
            EnableAsyncJobServer(_isApSystemOnline);
            EnableCyclicParameterUpdate(_isApSystemOnline);
            Messenger!.Send(MessageTypes.IsApSystemOnlineChanged, this,
                new DataMessageArgs<bool>(_isApSystemOnline, LoggingLevel.Debug));
            // The lock state is recomputed and sent after the online flag is stored, each time the
            // online state changes.
            Messenger.Send(MessageTypes.IsConfigurationLockedChanged, this,
                new DataMessageArgs<bool>(GetIsConfigurationLocked(), LoggingLevel.Debug));
            Messenger.Logger?.Debug("AP system online state change acknowledged in component: " +
                ComponentManager.Value!.ComponentDataService.Component!.Name);
        }

        private void EnableAsyncJobServer(bool enable)
        {
            // Resume is started without waiting, and OnResumingAsyncJobServer only logs.
            if (enable) _asyncJobServer.Value!.ResumeAsync(OnResumingAsyncJobServer);
            else
            {
                // Suspending is skipped while a resume, suspend or shutdown is pending, or when
                // the server is already suspended or shut down.
                if (!_asyncJobServer.Value!.ResumePending && !_asyncJobServer.Value.SuspendPending &&
                    !_asyncJobServer.Value.ShutdownPending &&
                    _asyncJobServer.Value.State != AsyncJobServerState.Suspended &&
                    _asyncJobServer.Value.State != AsyncJobServerState.Shutdown)
                {
                    // The callback invalidates every job still in the queue, a queued cyclic job
                    // included. WaitEx blocks, so the caller goes on only after the suspend task
                    // has ended.
                    _asyncJobServer.Value.SuspendAsync(() =>
                    {
                        Messenger?.Logger?.Debug("JobServer suspending - getting current queue content");
                        var content = _asyncJobServer.Value.AsyncJobQueue.GetCurrentQueueContent();
                        foreach (var j in content) j.Invalidate();
                        Messenger?.Logger?.Debug("JobServer suspending - remaining jobs invalidated");
                    }).WaitEx();
                    Messenger?.Logger?.Debug("JobServer disabled.");
                }
            }
        }

        private void OnResumingAsyncJobServer()
        {
            Messenger?.Logger?.Debug("Activating JobServer ...");
        }

        private void OnConnectionStateChanged(object? sender,
            DataChangedMessageArgs<ConnectionState2> args)
        {
            // Only the first matching branch runs. For example, Connected to Busy runs the second
            // branch, Disconnected to Connected runs the third, and any state going to
            // Disconnected runs the first.
            if (args.OldData != ConnectionState2.Disconnected &&
                args.Data == ConnectionState2.Disconnected)
            {
                // Cancelling stops reads and writes that use the current token, the cyclic job
                // included, and a fresh source is created only on the Disconnected to Connected
                // transition.
                DeviceCommunicationCancellationTokenSource.Cancel();
                if (OperatingModeManager.Value!.Mode == OperatingMode.APMaster)
                    MasterOnApSystemOnlineStateChanged(false);
            }
            else if (args.OldData != ConnectionState2.Busy &&
                     args.Data == ConnectionState2.Busy)
            {
                DisableDeviceIdentification();
                RegisterForDeviceParameterOnlineValueChanges(true);
                // On entering Busy, APMaster mode always reports online, while other modes take
                // the state from GetIsOnline.
                if (OperatingModeManager.Value!.Mode == OperatingMode.APMaster)
                    MasterOnApSystemOnlineStateChanged(true);
                else OnApSystemOnlineStateChanged(GetIsOnline());
            }
            else if (args.OldData == ConnectionState2.Disconnected &&
                     args.Data == ConnectionState2.Connected)
            {
                DeviceCommunicationCancellationTokenSource = new CancellationTokenSource();
            }
            else if (args.OldData == ConnectionState2.Busy &&
                     args.Data == ConnectionState2.Connecting)
            {
                // Leaving Busy for Connecting stops the cyclic reads and the write-back
                // subscription before identification is turned off on each device.
                EnableCyclicParameterUpdate(false);
                RegisterForDeviceParameterOnlineValueChanges(false);
                DisableDeviceIdentification();
            }

            // The lock state is sent on every transition and is computed from the new connection
            // state.
            Messenger!.Send(MessageTypes.IsConfigurationLockedChanged, this,
                new DataMessageArgs<bool>(GetIsConfigurationLocked(args.Data), LoggingLevel.Debug));
        }

        private void DisableDeviceIdentification()
        {
            // The identification calls are not awaited, so this method returns before the devices
            // respond.
            foreach (var onlineDevice in OnlineDeviceManager.Value!.OnlineDevices)
                _ = onlineDevice.EnableIdentificationAsync(false);
        }

        private void RegisterForDeviceParameterOnlineValueChanges(bool register)
        {
            // Because the handler is deregistered first, calling with true twice leaves one
            // subscription, and calling with false only removes it.
            Messenger?.Deregister<DataMessageArgs<IParameter>>(
                DataModelMessageTypeDefines.OnlineParameterValueChanged,
                OnDeviceOnlineParameterValueChanged);
            if (register)
                Messenger?.Register<DataMessageArgs<IParameter>>(
                    DataModelMessageTypeDefines.OnlineParameterValueChanged,
                    OnDeviceOnlineParameterValueChanged);
        }

        /// <summary>
        /// Writes a parameter that changed in the online model to its device. On failure it reports
        /// the failed write and reads the value back from the device.
        /// </summary>
        private async void OnDeviceOnlineParameterValueChanged(object? sender, DataMessageArgs<IParameter> args)
        {
            var parameter = args.Data;
            var parameterAddress = (APDDParameterAddress)parameter!.ParameterAddress;
            // Mask checksum param.
            if (parameter is { IsReadable: true, IsWritable: false } ||
                parameterAddress!.Id == Md5CheckedParameterWriter.Md5WriteChecksumParameterId) return;
            // Parameters with id 20081 or 20082 are never written. An address already in the
            // ignore set is being written or read back, so a change raised by that work does not
            // start another write.
            if (parameterAddress.GetId() is 20081 or 20082 ||
                _ignoredParameterOnlineValueChanges.Contains(parameterAddress)) return;

            Logger.Debug($"Device online value changed. Writing to device. Id: {parameterAddress.Id}");

            // First throws if no configured device has the parameter's data model id.
            var device = DeviceComponentConfigurationManager.Value!.DeviceComponentMapping.Values.First(x =>
                Equals(x.DeviceDataModel.DataModelId, parameter.DataModelId));
            // The address stays in the ignore set until the finally block, which covers the write,
            // the read-back and the dialog.
            _ignoredParameterOnlineValueChanges.Add(parameter.ParameterAddress);
            try
            {
                var onlineDevice = OnlineDeviceManager.Value.GetOnlineDeviceAsync(device, DeviceCommunicationCancellationTokenSource.Token)
                    .ResultEx();
                IResult? writeResult = null;
                // The lock serializes writes and read-backs coming from concurrent change events.
                // The dialog is awaited after the lock because await is not allowed inside a lock
                // block.
                lock (_lockOnlineParameterUpdateLock)
                {
                    if (onlineDevice.Successful)
                     writeResult = onlineDevice.Data!
                        .WriteDeviceParameterValueAsync(parameter, DeviceCommunicationCancellationTokenSource.Token)
                        .Result;
                    // A failed online device lookup leaves writeResult null, so it is reported as
                    // a failed write. The null-conditional read-back then yields null and is
                    // logged as well.
                    if (writeResult == null || !writeResult.Successful)
                    {
                        Messenger?.Send(MessageTypes.FailedToWriteParameter, this,
                            new DataMessageArgs<IParameterAddress>(parameter.ParameterAddress, LoggingLevel.Error,
                                $"Failed to write parameter: {parameter.ParameterAddress}"));
                        var readResult = onlineDevice.Data?
                            .ReadAndApplyDeviceParameterValueAsync(parameter.ParameterAddress,
                                DeviceCommunicationCancellationTokenSource.Token).ResultEx();
                        if (readResult == null || !readResult.Successful)
                            Messenger?.Logger?.Error(
                                $"Failed to read parameter after writing failed: {parameter.ParameterAddress}");
                    }
                }

                // IsErrorMessageRequired decides from the write result, which may be null, whether
                // the MD5 failure dialog is shown, and with no host dialog service the dialog is
                // skipped.
                if (Md5CheckedParameterWriter.IsErrorMessageRequired(writeResult, out _))
                {
                    var hostDialogService = HostDialogService?.Invoke();
                    if (hostDialogService != null)
                    {
                        await hostDialogService.ShowMessageDialogAsync(
                            LocalizedTexts.FailedToWriteMd5ParameterText,
                            LocalizedTexts.WriteParameterFailedTitle, DialogIcon.Error, DialogButtons.Ok);
                    }
                }
            }
            finally
            {
                _ = _ignoredParameterOnlineValueChanges.Remove(parameter.ParameterAddress);
            }
        }
        #endregion
    }
}
