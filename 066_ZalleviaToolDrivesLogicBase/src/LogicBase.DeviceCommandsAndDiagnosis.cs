/*
 * Sends device commands for a drive (autotuning readout, restart, save to slots,
 * re-initialisation, trace start and stop, diagnosis read and acknowledge) and prepares the data
 * model for save, copy, paste and load. Most device methods first check CanCommunicateWithDevice,
 * send an asynchronous request through the communication object from CommunicationRequestDelegate,
 * and report a boolean, dictionary or null result through a callback. Failed saves, re-inits and
 * trace commands show an error info box or log entry through Messenger with the return code. If
 * the delegate or the sub-interface it returns is null, the null-conditional chain skips the
 * request and that callback is not invoked.
 */
using Zallevia.ClosedLoopSimulation;
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Enums;
using Zallevia.Tool.Drives.CommonLibBase.ParameterWorld;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Autotuning;
using Zallevia.Tool.Drives.Interfaces.Logic.DataIssueHandler;
using Zallevia.Tool.Drives.Interfaces.Logic.DialogBox;
using Zallevia.Tool.Drives.Interfaces.Logic.Formulas;
using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
using Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration;
using Zallevia.Tool.Drives.Interfaces.Logic.Transfer;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ParameterEntryFactory;
using Zallevia.Tool.Drives.Interfaces.Resolver;
using Zallevia.Tool.Drives.Interfaces.ToolData;
using Zallevia.Tool.Drives.Interfaces.ToolOptions;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.ToolToTool;
using Zallevia.Tool.Drives.Interfaces.Trace;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.ArchitectureSpecific;
using Zallevia.Tool.Drives.LogicBase.Autotuning;
using Zallevia.Tool.Drives.LogicBase.Communication;
using Zallevia.Tool.Drives.LogicBase.Components;
using Zallevia.Tool.Drives.LogicBase.DataIssueHandler;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Drives.LogicBase.ReInit;
using Zallevia.Tool.Drives.LogicBase.Trace;
using Zallevia.Tool.Drives.LogicBase.Transfer;
using Zallevia.Tool.Drives.LogicBase.TraceConfiguration;
using Zallevia.Tool.Drives.LogicBase.ValueBindables;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using LanguageContract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ValueBindable;

namespace Zallevia.Tool.Drives.LogicBase
{
    public abstract partial class LogicBase : ILogic, IService, INeedMessenger, INeedInitialise, INeedDataModel, INeedCommunication, INeedArchitectureSpecific
    {
        /// <summary>
        /// Reads the three FFT channels, tags each with its channel type, derives frequency,
        /// magnitude and phase data, and passes the result or null to both the callback and the
        /// autotuning results manager. Offline, only the callback gets null; the results manager is
        /// left untouched.
        /// </summary>
        public void ReadAutotuningResultFromDeviceAsync(Action<IAutotuningResult> callback)
        {
            if (CanCommunicateWithDevice)
            {
                AutotuningResult autotuningResult = new AutotuningResult();
                // Only these three channel ids are requested, and the tagging and computation
                // steps below rely on all three being present in the reply.
                var channelIds = new List<EnumEntry>() { FFTRealMiddle, FFTImagMiddle, FFTAbsMiddle };

                CommunicationRequestDelegate?.Invoke()?.Autotuning?.GetAutotuningDataAsync(channelIds, (list) =>
                {
                    autotuningResult.Channels = list.ToList();

                    // Channels are matched by Equals on their id: real maps to Domain, imaginary
                    // to Phase, absolute to Magnitude. A returned channel with any other id keeps
                    // its existing type.
                    foreach (var channel in autotuningResult.Channels)
                    {
                        if (Equals(channel.ChannelId, FFTRealMiddle))
                        {
                            channel.ChannelType = AutotuningChannelType.Domain;
                        }
                        else if (Equals(channel.ChannelId, FFTImagMiddle))
                        {
                            channel.ChannelType = AutotuningChannelType.Phase;
                        }
                        else if (Equals(channel.ChannelId, FFTAbsMiddle))
                        {
                            channel.ChannelType = AutotuningChannelType.Magnitude;
                        }
                    }

                    // Frequencies are created before either response is computed. The magnitude
                    // response uses only the absolute channel, and the phase response combines the
                    // real and imaginary channels.
                    autotuningResult.CreateFrequencies(256, 1000);
                    autotuningResult.ComputeFrequencyResponse(FFTAbsMiddle);
                    autotuningResult.ComputePhaseResponse(FFTRealMiddle, FFTImagMiddle);
                    // Only data that passes ContainsValidData is handed out; otherwise both
                    // receivers get null, so a stale earlier result in the results manager is
                    // replaced by null.
                    if (autotuningResult.ContainsValidData)
                    {
                        callback?.Invoke(autotuningResult);
                        _autotuningResultsManager?.SetAutotuningResult(autotuningResult);
                    }
                    else
                    {
                        callback?.Invoke(null);
                        _autotuningResultsManager?.SetAutotuningResult(null);
                    }

                });
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        public void RestartDevice(Action<bool> callback, bool reconnect)
        {
            // The flag is set before the restart request and stays set even when _restartManager
            // is null and no restart is started.
            UserTriggerdDisconnect = true;
            _restartManager?.RestartDevice(callback, reconnect);
        }


        /// <summary>
        /// Writes the local changes of the DataModel into the device.
        /// Is called by the drive simulation.<br />
        /// The content of the DataModel is transferred into the parameter set on the device.<br />
        /// Return a boolean value that indicates if the device has been parameterized successfully.
        /// </summary>
        /// <param name="slot">Slotnumber</param>
        /// <param name="callback">Returns true if the upload was successful. Otherwise false</param>
        public void SaveParameterSetOnDevice(ushort slot, Action<bool> callback)
        {
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.DataExchange?.SaveParameterSetAsync(slot, (rc) =>
                {
                    // Any return code other than Success shows a single-button error box whose
                    // text and details both contain the code. The callback then receives false.
                    if (rc != MethodReturnCode.Success)
                    {
                        var header = Translation.CmmtAsLogicSaveParameterSetFailedText;
                        var textline1 = string.Format(Translation.CmmtAsLogicReturnCodeText, rc);
                        var details = $"ReturnCode = {rc}";
                        Messenger?.Send(MessageTypeDefines.ShowInfoBox, (new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.OnlyOkButton, header, textline1, LoggingLevel.Error, details)));
                    }

                    // The flag is cleared only when the save succeeded. A failure is reported
                    // through the info box and the false result.
                    if (rc == MethodReturnCode.Success)
                    {
                        UnsavedChangesToDeviceDetected = false;
                    }
                    callback?.Invoke(rc == MethodReturnCode.Success);
                });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        /// <summary>
        /// Writes the local changes of the DataModel into the device.
        /// Is called by the drive simulation.<br />
        /// The content of the DataModel is transferred into the tool file on the device.<br />
        /// Return a boolean value that indicates if the device has been parameterized successfully.
        /// </summary> 
        /// <param name="slot">Slotnumber</param>
        /// <param name="callback">Returns true if the upload was successful. Otherwise false</param>
        public void SaveApplicationDataOnDevice(ushort slot, Action<bool> callback)
        {
            // Works like SaveParameterSetOnDevice, but never changes
            // UnsavedChangesToDeviceDetected, whether the save succeeds or fails.
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.DataExchange?.SaveApplicationToolFileDataAsync(slot, (rc) =>
                {
                    // A failure shows the error info box before the callback is invoked, so the
                    // box is already queued when the caller sees false.
                    if (rc != MethodReturnCode.Success)
                    {
                        string header = Translation.CmmtAsLogicSaveParameterSetFailedText;
                        string textline1 = string.Format(Translation.CmmtAsLogicReturnCodeText, rc);
                        var details = $"ReturnCode = {rc}";
                        Messenger?.Send(MessageTypeDefines.ShowInfoBox, (new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.OnlyOkButton, header, textline1, LoggingLevel.Error, details)));
                    }
                    callback?.Invoke(rc == MethodReturnCode.Success);
                });

            }
            else
            {
                callback?.Invoke(false);
            }
        }

        /// <summary>
        /// Writes the local changes of the DataModel into the device.
        /// Is called by the drive simulation.<br />
        /// The content of the DataModel is transferred into the network settings file on the device.<br />
        /// Return a boolean value that indicates if the device has been parameterized successfully.
        /// </summary>
        /// <param name="slot">Slotnumber</param>
        /// <param name="callback">Returns true if the upload was successful. Otherwise false</param>
        public void SaveNetworkSettingsOnDevice(ushort slot, Action<bool> callback)
        {
            // Same request and response pattern as the other save methods, but with the
            // network-settings header text and without touching the unsaved-changes flag.
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.DataExchange?.SaveNetworkSettingsAsync(slot, (rc) =>
                {
                    if (rc != MethodReturnCode.Success)
                    {
                        string header = Translation.CmmtAsLogicSaveNetworkSettingsFailedText;
                        string textline1 = string.Format(Translation.CmmtAsLogicReturnCodeText, rc);
                        var details = $"ReturnCode = {rc}";
                        Messenger?.Send(MessageTypeDefines.ShowInfoBox, (new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.OnlyOkButton, header, textline1, LoggingLevel.Error, details)));
                    }
                    callback?.Invoke(rc == MethodReturnCode.Success);
                });
            }
            else
            {
                callback?.Invoke(false);
            }
        }



        /// <summary>
        /// Writes the local changes of the DataModel into the device and saves them as default.
        /// 1. Writes the tool file of the DataModel to the device.
        /// 2. Saves the parameter set in slot 1.
        /// 3. Saves the application data in slot 1.
        /// 4. Saves the network settings in slot 1.
        /// 
        /// Return a boolean value that indicates if all save steps have been successful.
        /// </summary>
        /// <returns></returns>
        public void SaveToDefaultOnDevice(Action<bool> callback)
        {
            // The four steps run strictly in sequence, each started from the previous step's
            // callback, so a later save never overlaps an earlier one. A failing step does not
            // stop the chain, and each failure shows its own info box. For example, a failed
            // application save still runs the network save and gives false overall.
            WriteDataModelToolFileToDevice((b) =>
            {
                SaveParameterSetOnDevice(1, (res1) =>
                {
                    SaveApplicationDataOnDevice(1, (res2) =>
                    {
                        SaveNetworkSettingsOnDevice(1, (res3) =>
                        {
                            // Only the three slot-1 save results are combined: true only when all
                            // three are true. Offline, each save reports false, so the combined
                            // result is false.
                            callback.Invoke(res1 && res2 && res3);
                        });
                    });
                });
            });
        }

        /// <summary>
        /// Re-initialises through the re-init handler rather than the communication object,
        /// reporting success as a boolean. When silent is true, a failure goes to the log instead
        /// of an info box.
        /// </summary>
        public void ReInitOnDevice(Action<bool> callback, bool silent = false)
        {
            if (CanCommunicateWithDevice)
            {
                _reInitManager?.ReInitHandler?.ReInitDevice((rc) =>
                 {
                     if (rc != MethodReturnCode.Success)
                     {
                         var header = Translation.CmmtAsLogicReInitFailedText;
                         var textline1 = string.Format(Translation.CmmtAsLogicReturnCodeText, rc);
                         // The message line joins the failure content text with the formatted
                         // return code line, separated by a space.
                         var textline2 = string.Format(Translation.CmmtAsLogicReInitFailedContentText + " " + textline1);
                         var details = $"ReturnCode = {rc}";
                         // Both branches carry the same text, level and details; only the message
                         // type differs, so silent mode still records the error.
                         if (silent)
                         { 
                             Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(textline2, LoggingLevel.Error, details));
                         }
                         else
                         {
                             Messenger?.Send(MessageTypeDefines.ShowInfoBox, (new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.OnlyOkButton, header, textline2, LoggingLevel.Error, details)));
                         }
                     }

                     callback?.Invoke(rc == MethodReturnCode.Success);
                 });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        /// <summary>
        /// starts a trace in the device
        /// </summary>
        public void StartTraceOnDevice()
        {
            if (CanCommunicateWithDevice)
            {
                // The ignore flag on the trace result manager is cleared before the start request
                // is sent, so it is already reset when the device begins tracing.
                TraceResultManager.IgnoreNextResult(false);
                CommunicationRequestDelegate?.Invoke()?.Trace?.StartTraceAsync((rc) =>
                {
                    // After a successful start, the trace state and end-timestamp parameters are
                    // re-read into the data model after ChangedTraceStateReadDelay, so the model
                    // reflects the device's new trace state. The method has no callback, and
                    // offline nothing happens.
                    if (rc == MethodReturnCode.Success)
                    {
                        UpdateSingleParameterFromDeviceToDataModel(TraceStateParameterAddress, ChangedTraceStateReadDelay);
                        UpdateSingleParameterFromDeviceToDataModel(TraceEndTimeStampParameterAddress, ChangedTraceStateReadDelay);
                    }
                    else
                    {
                        var header = Translation.CmmtAsLogicStartTraceFailedText;
                        var textline1 = string.Format(Translation.CmmtAsLogicReturnCodeText, rc);
                        var details = $"ReturnCode = {rc}";

                        Messenger?.Send(MessageTypeDefines.ShowInfoBox, (new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.OnlyOkButton, header, textline1, LoggingLevel.Error, details)));
                    }
                });
            }
        }

        /// <summary>
        /// Mirrors StartTraceOnDevice: on success it re-reads the same two trace parameters, on
        /// failure it shows the stop-trace error box. Unlike start, it leaves the trace result
        /// manager's ignore flag as it is.
        /// </summary>
        public void StopTraceOnDevice()
        {
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.Trace?.StopTraceAsync((rc) =>
                {
                    if (rc == MethodReturnCode.Success)
                    {                        
                        UpdateSingleParameterFromDeviceToDataModel(TraceStateParameterAddress, ChangedTraceStateReadDelay);
                        UpdateSingleParameterFromDeviceToDataModel(TraceEndTimeStampParameterAddress, ChangedTraceStateReadDelay);
                    }
                    else
                    {
                        var header = Translation.CmmtAsLogicStopTraceFailedText;
                        var textline1 = string.Format(Translation.CmmtAsLogicReturnCodeText, rc);
                        var details = $"ReturnCode = {rc}";

                        Messenger?.Send(MessageTypeDefines.ShowInfoBox, (new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.OnlyOkButton, header, textline1, LoggingLevel.Error, details)));
                    }
                });
            }
        }

        public void GetCurrentDiagnosisMessagesAsync(System.Action<IDictionary<DiagnosisMessage, IDiagnosisDefinition>> callback)
        {
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.Diagnosis?.ReadCurrentDiagnosisMessagesAsync((result) =>
                {
                    // When the device returns no message list, the callback receives null, as in
                    // the offline case.
                    if (result.DiagnosisMessages != null)
                    {
                        Dictionary<DiagnosisMessage, IDiagnosisDefinition> diagnosisMessages = new Dictionary<DiagnosisMessage, IDiagnosisDefinition>();
                        foreach (var diagnosisMessage in result.DiagnosisMessages)
                        {
                            // Duplicates are decided by DiagnosisMessage equality, and only the
                            // first occurrence is kept. Each entry's definition is looked up from
                            // the message's DiagnosisIdentifier.
                            if (!diagnosisMessages.ContainsKey(diagnosisMessage))
                            {
                                diagnosisMessages.Add(diagnosisMessage, this.GetDiagnosisDefinition(diagnosisMessage.DiagnosisIdentifier));
                            }
                        }
                        callback?.Invoke(diagnosisMessages);
                    }
                    else
                    {
                        callback?.Invoke(null);
                    }
                });
            }
            else
            {
                callback?.Invoke(null);
            }

        }

        /// <summary>
        /// Same as the current-message read, but on the device's history list. A null list from the
        /// device gives null, and an empty list gives an empty dictionary.
        /// </summary>
        public void GetHistoryDiagnosisMessagesAsync(System.Action<IDictionary<DiagnosisMessage, IDiagnosisDefinition>> callback)
        {
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.Diagnosis?.ReadHistoryDiagnosisMessagesAsync((result) =>
                {
                    if (result.DiagnosisMessages != null)
                    {
                        Dictionary<DiagnosisMessage, IDiagnosisDefinition> diagnosisMessages = new Dictionary<DiagnosisMessage, IDiagnosisDefinition>();
                        foreach (var diagnosisMessage in result.DiagnosisMessages)
                        {
                            // If the history list contains the same message twice, only its first
                            // occurrence is added, so the dictionary has one key per distinct
                            // message.
                            if (!diagnosisMessages.ContainsKey(diagnosisMessage))
                            {
                                diagnosisMessages.Add(diagnosisMessage, this.GetDiagnosisDefinition(diagnosisMessage.DiagnosisIdentifier));
                            }
                        }
                        callback?.Invoke(diagnosisMessages);
                    }
                    else
                    {
                        callback?.Invoke(null);
                    }
                });
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        /// <summary>
        /// Starts the current and history reads together and fills one shared dictionary from both
        /// replies. The callback fires only once both replies have arrived.
        /// </summary>
        public void GetMergedDiagnosisMessagesAsync(Action<IDictionary<DiagnosisMessage, IDiagnosisDefinition>> callback)
        {
            if (CanCommunicateWithDevice)
            {
                var diagnosisMessages = new Dictionary<DiagnosisMessage, IDiagnosisDefinition>();

                bool hasCurrent = false;
                bool hasHistory = false;
                // Called at the end of each reply. The callback fires only after both flags are
                // set, whichever reply comes last.
                Action finishAction = () =>
                {
                    if (hasCurrent && hasHistory)
                    {
                        callback?.Invoke(diagnosisMessages);
                    }
                };

                // A message present in both the current and the history list is kept once, with
                // the definition of whichever read finishes first.
                GetCurrentDiagnosisMessagesAsync((current) =>
                {
                    // A null reply still counts as finished, so the callback fires with whatever
                    // the other list supplied. For example, with null current and two history
                    // entries, the callback receives a dictionary of those two.
                    if (current != null)
                    {
                        foreach (var c in current)
                        {
                            if (!diagnosisMessages.ContainsKey(c.Key))
                            {
                                diagnosisMessages.Add(c.Key, c.Value);
                            }
                        }   
                    }

                    // The flag is set after the entries are merged, so by the time the second
                    // reply sees both flags, the first reply's entries are already in the
                    // dictionary.
                    hasCurrent = true;
                    finishAction();
                });
                GetHistoryDiagnosisMessagesAsync((history) =>
                {
                    if (history != null)
                    {
                        foreach (var c in history)
                        {
                            if (!diagnosisMessages.ContainsKey(c.Key))
                            {
                                diagnosisMessages.Add(c.Key, c.Value);
                            }
                        }
                    }

                    hasHistory = true;
                    finishAction();
                });
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        /// <summary>
        /// The callback receives the device's acknowledge result first. A new read of current
        /// messages with a null callback is then issued whether or not the acknowledge succeeded,
        /// and its result is not used here.
        /// </summary>
        public void AcknowledgeAllDiagnosisMessagesAsync(Action<bool> callback = null)
        {
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.Diagnosis?.AcknowledgeAllDiagnosisMessagesAsync((x) =>
                {
                    callback?.Invoke(x);
                    CommunicationRequestDelegate?.Invoke()?.Diagnosis?.ReadCurrentDiagnosisMessagesAsync(null);
                });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        /// <summary>
        /// Same as AcknowledgeAllDiagnosisMessagesAsync, but limited to the given axis id. The
        /// follow-up read of current messages is still device-wide.
        /// </summary>
        public void AcknowledgeAxisDiagnosisMessagesAsync(ushort axisId, Action<bool> callback)
        {
            if (CanCommunicateWithDevice)
            {
                CommunicationRequestDelegate?.Invoke()?.Diagnosis?.AcknowledgeAxisDiagnosisMessagesAsync(axisId, (x) =>
                {
                    callback?.Invoke(x);
                    CommunicationRequestDelegate?.Invoke()?.Diagnosis?.ReadCurrentDiagnosisMessagesAsync(null);
                });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void PrepareSave()
        {
            // Subscribers are told a save is coming before any data is read or copied.
            Messenger?.Send(MessageTypeDefines.DataModelBeforeSave, new BoolMessageArgs(true, LoggingLevel.Information, $"<LogicBase> Before saving DataModel"));

            // When connected, parameters are first refreshed from the device. This call blocks for
            // up to five seconds, and false marks the read as not being for a copy.
            UpdateParametersIfConnected(false);

            // Pending bindable string values are applied to the data and tool value lists before
            // anything is copied into the saved state.
            BindableStringApply(GetDataList(), GetToolValueList());
            DontUpdateUnits = true;
            // Each manager gets its own token, and the same token is passed back when that manager
            // is re-enabled below. This keeps component updates, issue reporting and formulas
            // paused while the copies run.
            DisableStateToken componentTok = new DisableStateToken();
            DisableStateToken dataIssueTok = new DisableStateToken();
            DisableStateToken formulaToken = new DisableStateToken();

            _driveComponentsManager?.DisableUpdates(componentTok);
            _dataIssueManager?.DisableIssueReporting(dataIssueTok);
            _formulasManager?.DisableFormulas(formulaToken);

            // With OfflineWithData, online parameters and tool values are copied into the project
            // first, then the project is copied into the saved state. With NoData, only the
            // project is copied into the saved state. Any other state, or a null data model,
            // copies nothing.
            if (DataState.OfflineWithData.Equals(DataModelRequestDelegate?.Invoke()?.DataTreeState))
            {
                DataModelRequestDelegate?.Invoke().CopyOnlineToProjectParameters(true);
                DataModelRequestDelegate?.Invoke().CopyOnlineToolValuesToProjectToolValues();
                DataModelRequestDelegate?.Invoke().CopyProjectToSavedParameters();
                DataModelRequestDelegate?.Invoke().CopyProjectToolValuesToSavedToolValues();
            }
            else if (DataState.NoData.Equals(DataModelRequestDelegate?.Invoke()?.DataTreeState))
            {
                DataModelRequestDelegate?.Invoke().CopyProjectToSavedParameters();
                DataModelRequestDelegate?.Invoke().CopyProjectToolValuesToSavedToolValues();
            }

            // Re-enabling runs in the reverse order of disabling. DontUpdateUnits is cleared last,
            // after all managers are active again.
            _formulasManager?.EnableFormulas(formulaToken);
            _dataIssueManager?.EnableIssueReporting(dataIssueTok);
            _driveComponentsManager?.EnableUpdates(componentTok);

            DontUpdateUnits = false;
        }

        /// <summary>
        /// Does nothing unless the online state is Connected. Otherwise it starts a device read and
        /// blocks the calling thread until the read's callback signals the event or 5000 ms pass,
        /// whichever comes first.
        /// </summary>
        private void UpdateParametersIfConnected(bool isCopy)
        {
            if (LogicOnlineState == LogicOnlineState.Connected)
            {
                AutoResetEvent autoResetEvent = new AutoResetEvent(false);

                // The read result is ignored. The callback only signals the waiting thread, and
                // isCopy is passed through as the read's third argument.
                ReadFromDeviceAsync((result) => { autoResetEvent.Set(); }, true, isCopy);
                if (autoResetEvent.WaitOne(5000))
                {
                    autoResetEvent.Dispose();
                }


            }
        }

        public void PreparePaste()
        {
            // Each property is read and its value discarded, so its getter runs before a paste.
            // The three are read in the same order as in PrepareLoad.
            _ = this.TraceConfiguration;
            _ = this.TransitionTable;
            _ = this.RecordTable;
        }
        public void PrepareLoad()
        {
            _ = this.TraceConfiguration;
            _ = this.TransitionTable;
            _ = this.RecordTable;
        }
        
        /// <summary>
        /// Refreshes parameters from the connected device before a copy, passing true for isCopy,
        /// where PrepareSave passes false. Offline, it does nothing.
        /// </summary>
        public void PrepareCopy()
        {
            UpdateParametersIfConnected(true);
        }
    }
}
