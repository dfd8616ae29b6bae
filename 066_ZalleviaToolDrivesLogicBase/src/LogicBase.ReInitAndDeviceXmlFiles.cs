/*
 * Part of the LogicBase partial class: it tracks device re-initialisation, copies project values
 * to the device, reads auto-detect data, turns zipped tool-value CSV files read from the device
 * into data-model values, packs those values back into a compressed file, and swaps the device XML
 * files. Several methods share one pattern: they disable drive-component updates, issue reporting
 * and formulas with fresh DisableStateTokens, do their work, then re-enable them in reverse order.
 * Re-init completion is reported through the ReInitWasSent flag and _reInitLock, which the
 * property-changed handler sets after it re-reads four status parameters from the device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Enums;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Events;
using Zallevia.Tool.Drives.Interfaces.IssueManagement;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ParameterSpecifics;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.LogicBase.DriveComponents;
using Zallevia.Tool.Drives.LogicBase.FileHandlers;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.Exceptions;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.HtmlReportSerialiser;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.InternalParametersSerialiser;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.SupportFileExport;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Drives.LogicBase.IssueManagement;
using Zallevia.Tool.Drives.LogicBase.IssueManagement.Enums;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase
{
    public abstract partial class LogicBase : ILogic, IService, INeedMessenger, INeedInitialise, INeedDataModel, INeedCommunication, INeedArchitectureSpecific
    {
        #region ReInit

        /// <summary>
        /// Returns true when any of the five unit-calculation operand pairs differs between its
        /// project value and its online value. For example, a project FeedConstantNumerator of 10
        /// against an online value of 12 gives true.
        /// </summary>
        private bool IsReInitNeededByUserUnitCalculationOperands()
        {
            // The first pair compares ActiveUserUnit's project value with NextUserUnit's online
            // value, not with ActiveUserUnit's own online value.
            return ActiveUserUnit.ProjectItem.GetAs<int>() != NextUserUnit.OnlineItem.GetAs<int>() ||
                   FeedConstantNumerator.ProjectItem.GetAs<uint>() != FeedConstantNumerator.OnlineItem.GetAs<uint>() ||
                   FeedConstantDenominator.ProjectItem.GetAs<uint>() != FeedConstantDenominator.OnlineItem.GetAs<uint>() ||
                   GearRatioMotorSide.ProjectItem.GetAs<uint>() != GearRatioMotorSide.OnlineItem.GetAs<uint>() ||
                   GearRatioDrivingShaft.ProjectItem.GetAs<uint>() != GearRatioDrivingShaft.OnlineItem.GetAs<uint>();
        }

        /// <summary>
        /// Picks the parameters whose write would trigger a re-init. A parameter qualifies only
        /// when it has a reinit group whose key is above 1, its project and online values differ,
        /// it is user-writeable, and its data storage id is 1. Returns null when the input is null.
        /// </summary>
        private List<IToolParameter> GetAllReInitCreatingParametersOnWriteToDevice(IEnumerable<IToolParameter> parameters)
        {
            // The object-typed values are compared with the static Equals, so boxed values compare
            // by value and two nulls count as equal. Equals(IsUserWriteable, true) lets through
            // only a value that is exactly true.
            return parameters?
                .Where(p => p.ReinitGroup != null)
                .Where(p => p.ReinitGroup.Key > 1)
                .Where(p => !Equals(p.ProjectItem.ObjectValue, p.OnlineItem.ObjectValue))
                .Where(p => Equals(p.IsUserWriteable, true))
                .Where(p => p.DataStorageId.Equals(1u))
                .ToList();
        }

        /// <summary>
        /// Reacts only to a change of OnlineValue or to an empty property name, which means all
        /// properties changed. The work runs on a thread-pool task because it blocks while it waits
        /// for a device read.
        /// </summary>
        private void OnReInitFinishedToolParameterOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == string.Empty || args.PropertyName == nameof(IToolParameter.OnlineValue))
            {
                Task.Run(() =>
                {
                    // Turns the asynchronous read into a blocking wait. WaitOne has no timeout, so
                    // the task stays here until the read callback runs.
                    var counterReadEvent = new AutoResetEvent(initialState: false);
                    // All four re-init status parameters are re-read together, so the decision
                    // below uses one fresh snapshot instead of the single value that raised the
                    // event.
                    ReadParametersFromDeviceAsync(
                            new[]
                            {
                                ReInitRequestedToolParameter,
                                ReInitInProgressToolParameter,
                                ReInitRequestedCounterToolParameter,
                                ReInitFinishedCounterToolParameter
                            },
                           (result) =>
                           {
                               counterReadEvent.Set();
                           });
                    counterReadEvent.WaitOne();
                    counterReadEvent.Dispose();

                    // This counter is used only as the ID prefix in the debug log lines below.
                    _callingCountReInitInProgressPropertyChanged++;

                    var reInitRequested = ReInitRequestedToolParameter.OnlineItem.GetAs<bool>();
                    var reInitInProgress = ReInitInProgressToolParameter.OnlineItem.GetAs<bool>();
                    var reInitCountRequest = ReInitRequestedCounterToolParameter.OnlineItem.GetAs<uint>();
                    var reInitCountFinished = ReInitFinishedCounterToolParameter.OnlineItem.GetAs<uint>();

                    // A sender named "reInitCounter" is logged as "reInitFinishedCounter". This
                    // only changes the log text.
                    var senderName = ((IToolParameter)sender).Name == "reInitCounter" ? "reInitFinishedCounter" : ((IToolParameter)sender).Name;
                    Messenger?.Logger?.Debug($"ID: {_callingCountReInitInProgressPropertyChanged} Time:{DateTime.Now:h:mm:ss.fff} OnReInitInProgress => Sender: {senderName} has changed, OnlineValue from Sender: {((IToolParameter)sender).OnlineValue}");

                    Messenger?.Logger?.Debug($"ID: {_callingCountReInitInProgressPropertyChanged} Time:{DateTime.Now:h:mm:ss.fff} OnReInitInProgress => Status Variables: ReInitRequested: {reInitRequested},  ReInitInProgress:{reInitInProgress}, ReInitRequestedCounter: {reInitCountRequest}, ReInitFinishedCounter: {reInitCountFinished}, ReInitWasSent: {ReInitWasSent}");

                    // Both branches release the waiter under the same condition: the finished
                    // counter equals the requested counter. For example, with requested 5 and
                    // finished 4 nothing happens; once a later event reads finished 5,
                    // ReInitWasSent is cleared and _reInitLock is set. Only the else branch logs
                    // "Do nothing" when the counters differ.
                    if (!reInitInProgress && ReInitWasSent)
                    {
                        if ( reInitCountFinished == reInitCountRequest)
                        {
                            ReInitWasSent = false;
                            Messenger?.Logger?.Debug($"ID: {_callingCountReInitInProgressPropertyChanged} Time:{DateTime.Now:h:mm:ss.fff} OnReInitInProgress => ReInit successfully executed");
                            // Wakes whatever is waiting on _reInitLock for the re-init to finish.
                            _reInitLock.Set();
                        }
                    }
                    else
                    {
                        if (reInitCountFinished == reInitCountRequest)
                        {
                            ReInitWasSent = false;
                            Messenger?.Logger?.Debug($"ID: {_callingCountReInitInProgressPropertyChanged} Time:{DateTime.Now:h:mm:ss.fff} OnReInitInProgress => ReInit successfully executed");
                            _reInitLock.Set();
                            return;
                        }

                        Messenger?.Logger?.Debug($"ID: {_callingCountReInitInProgressPropertyChanged} Time:{DateTime.Now:h:mm:ss.fff} OnReInitInProgress => Do nothing");
                    }
                });
            }
        }
        #endregion

        /// <summary>
        /// Copies project parameter values and project tool values into their online counterparts,
        /// then writes to the device and runs the callback when the write completes. Updates, issue
        /// reporting and formulas are off during the copy. DontUpdateUnits is true only around the
        /// two copy calls.
        /// </summary>
        private void CopyProjectToDevice(Action callback)
        {
            var unitCalculationToken = new DisableStateToken();
            var disableIssueToken = new DisableStateToken();
            var formulaToken = new DisableStateToken();
            _driveComponentsManager?.DisableUpdates(unitCalculationToken);
            _dataIssueManager?.DisableIssueReporting(disableIssueToken);
            _formulasManager?.DisableFormulas(formulaToken);
            DontUpdateUnits = true;
            DataModel?.CopyProjectToOnlineParameters();
            DataModel?.CopyProjectToolValuesToOnlineToolValues();
            DontUpdateUnits = false;
            _formulasManager?.EnableFormulas(formulaToken);
            _dataIssueManager?.EnableIssueReporting(disableIssueToken);
            _driveComponentsManager?.EnableUpdates(unitCalculationToken);
            // The write starts only after every manager is re-enabled. The result flag b is
            // ignored, so the callback runs whether or not the write succeeded.
            WriteToDeviceAsync(b =>
            {
                callback?.Invoke();
            });
        }

        /// <summary>
        /// Only syncs AUTO detection data as there is no upload.
        /// (read device operations >> read project operations)
        /// </summary>
        /// <param name="callback"></param>
        public void SyncRawAutoDetectDataToProject(Action callback)
        {
            var controlCodeParameter = GetToolParameter(NocCodeControllerParameterAddress, true);
            var deviceSpecificParametersForAutoDetectData = GetDeviceSpecificParametersForAutoDetectData();
            // This parameter affects the other devices specific parameters. So, its defined always on first "overwritable" position but should be processed as first parameter on call.
            var parametersToRead = new List<IToolParameter>
                                   {
                                       controlCodeParameter,
                                       ActiveUserUnit
                                   };
            parametersToRead.AddRange(deviceSpecificParametersForAutoDetectData);
            // Reads only the control code, the active user unit and the device-specific
            // auto-detect parameters, in that list order. After the read it marks the connection
            // as fully established, reloads the issue lists and then runs the callback. The read
            // result is ignored.
            ReadParametersFromDeviceAsync(parametersToRead, (b) =>
            {
                ApplyConnectionFullyEstablished();
                _dataIssueManager?.ReadListsNew();
                callback?.Invoke();
            });
        }

        /// <summary>
        /// Runs only for a result that is non-null, has NoError and carries data. It uncompresses
        /// the container, decodes each file as UTF-8 and lets a compatible CSV serialiser parse it
        /// into the tool values. Files that do not parse are listed in an error log message, and
        /// then every tool value's online-dirty flag is cleared. The outer catch drops any
        /// exception, so in that case the dirty flags stay as they were.
        /// </summary>
        private void ApplyToolFileToDataModel(IDataExchangeResult dataExchangeResult)
        {
            if (dataExchangeResult != null && dataExchangeResult.ReturnCode == MethodReturnCode.NoError && dataExchangeResult.DataLength > 0)
            {
                try
                {
                    // Both serialiser versions are tried for every file. The loop does not stop at
                    // the first match, so if more than one reports compatibility, the last one's
                    // outcome, errors, version and type are kept.
                    var serialisers = new List<CsvFileVersionHandlerBase>();
                    serialisers.Add(new InternalParametersOnDeviceCsvFileHandler1_1(Messenger, GetToolValueList, PluginType));
                    serialisers.Add(new InternalParametersOnDeviceCsvFileHandler1_0(Messenger, GetToolValueList, PluginType));

                    // Yields null when the delegate is unset or returns null, and then the method
                    // does nothing more.
                    var filesInZipContainer = ArchitectureSpecificRequestDelegate?.Invoke()?.ZipContainerHandler.Uncompress(dataExchangeResult.Data);

                    if (filesInZipContainer != null && filesInZipContainer.Count > 0)
                    {
                        var fileHandlingErrors = new List<KeyValuePair<KeyValuePair<string, byte[]>, string>>();
                        var successfulFileParsedResultEntries = new List<FileRawParsedResult>();

                        foreach (var file in filesInZipContainer)
                        {
                            var parsedFileSuccessful = false;
                            IEnumerable<string> parseLineErrors = null;
                            var pluginVersion = string.Empty;
                            var pluginType = string.Empty;

                            try
                            {
                                string fileContent;
                                using (Stream memStream = new MemoryStream(file.Value))
                                using (StreamReader reader = new StreamReader(memStream, System.Text.Encoding.UTF8))
                                {
                                    fileContent = reader.ReadToEnd();
                                }

                                // There can only be one, but for better readability ...
                                foreach (var serialiser in serialisers)
                                {
                                    if (serialiser.CheckDataSetForCompatibility(file))
                                    {
                                        // The base name passed in is the text before the first dot
                                        // of the file name, for example "values.v1.csv" gives
                                        // "values". A null key passes null.
                                        parsedFileSuccessful = serialiser.ParseFileAndSetValues(Messenger, fileContent,
                                                file.Key?.Split('.').FirstOrDefault(), file.Key) ==
                                                               CsvStringHandlerError.NoError;
                                        parseLineErrors = serialiser.ParseLineErrors;
                                        pluginVersion = serialiser.ParsedPluginVersion;
                                        pluginType = serialiser.ParsedPluginType;
                                    }
                                }
                            }
                            catch (SignatureMismatchException)
                            {
                                // A signature mismatch marks the file as changed. Any other
                                // exception during reading or parsing is recorded as a blocked
                                // file. Either way the file counts as not parsed.
                                fileHandlingErrors.Add(new KeyValuePair<KeyValuePair<string, byte[]>, string>(file, "File was illegally changed!"));
                            }
                            catch (Exception)
                            {
                                fileHandlingErrors.Add(new KeyValuePair<KeyValuePair<string, byte[]>, string>(file, "File is blocked by an other process!"));
                            }

                            if (parsedFileSuccessful)
                            {
                                successfulFileParsedResultEntries.Add(new FileRawParsedResult(file, pluginVersion, pluginType, parseLineErrors));
                            }
                        }

                        // The count check finds files that no serialiser parsed successfully.
                        // Removing by KeyValuePair works here because the parsed entries hold the
                        // same key and the same array instance as the container entries.
                        if (filesInZipContainer.Count != successfulFileParsedResultEntries.Count)
                        {
                            var remainingFiles = new List<KeyValuePair<string, byte[]>>(filesInZipContainer);
                            foreach (var fileRawParseResult in successfulFileParsedResultEntries)
                            {
                                remainingFiles.Remove(fileRawParseResult.File);
                            }
                            var fileNames = string.Empty;
                            foreach (var remainingFile in remainingFiles)
                            {
                                fileNames += $"{remainingFile.Key}, ";
                            }
                            // With 3 files of which 1 parsed, the text is "2ToolValueFiles on
                            // device not parsable: a.csv, b.csv, so the data is lost!". No
                            // separator is placed after the count, and every file name is followed
                            // by ", ".
                            var logText = $"{remainingFiles.Count}" + $"{@"ToolValueFiles on device not parsable: "}{fileNames}" + $"{@"so the data is lost!"}";
                            Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(logText, LoggingLevel.Error, logText));
                        }

                        // The dirty flags are cleared for every tool value even when some files
                        // failed to parse, so values from lost files are also marked clean.
                        foreach (var toolValue in GetToolValueList())
                        {
                            toolValue.IsOnlineValueDirty = false;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #region Addons

        public ITraceResultManager TraceResultManager => _traceResultsManager;

        /// <summary>
        /// Builds the compressed tool-value file and writes it to the device. When no bytes can be
        /// built, the callback receives null and nothing is written. Progress reports are ignored.
        /// </summary>
        public void WriteDataModelToolFileToDevice(Action<IDataExchangeResult> callback)
        {
            var fileContent = GetInternalParametersDeviceCsvFileBytes();
            if (fileContent != null)
            {
                WriteActualToolFileAsync(fileContent, dataExchangeResult => { callback?.Invoke(dataExchangeResult); }, i => { });
            }
            else
            {
                callback?.Invoke(null);
            }
        }

        /// <summary>
        /// Applies the bindable strings to all tool values first, so the serialised content
        /// reflects them. It writes the content with the 1.1 CSV handler, encodes it as UTF-8 and
        /// LZMA-compresses it into a container with one entry named by the handler's FileName. It
        /// returns null when no architecture-specific handler is available.
        /// </summary>
        public byte[] GetInternalParametersDeviceCsvFileBytes()
        {
            BindableStringApply(null, GetToolValueList());
            var fileHandler = new InternalParametersOnDeviceCsvFileHandler1_1(Messenger, GetToolValueList, PluginType);
            var fileContentString = fileHandler.Content(null);
            var fileContentBytes = System.Text.Encoding.UTF8.GetBytes(fileContentString);
            return ArchitectureSpecificRequestDelegate?.Invoke()?.ZipContainerHandler.ZipLZMACompress(new Dictionary<string, byte[]> { { fileHandler.FileName, fileContentBytes } });
        }

        /// <summary>
        /// Issue reporting stays off for the whole device read and is turned back on only inside
        /// the read callback. After the read, the connection is marked as fully established before
        /// the caller's callback runs.
        /// </summary>
        public void SyncDeviceDataToProject(Action callback = null)
        {
            var disableIssueToken = new DisableStateToken();
            _dataIssueManager?.DisableIssueReporting(disableIssueToken);
            ReadFromDeviceAsync(b =>
            {
                ApplyConnectionFullyEstablished();
                _dataIssueManager?.EnableIssueReporting(disableIssueToken);
                callback?.Invoke();
            }, false);
        }

        /// <summary>
        /// These three getters pass straight through to the device XML manager.
        /// </summary>
        public string GetOptionalDeviceXmlText()
        {
            return _deviceEngpXmlManager.GetOptionalDeviceXmlText();
        }

        public string GetFirmwareDeviceXmlText()
        {
            return _deviceEngpXmlManager.GetFirmwareDeviceXmlText();
        }

        public string GetDefaultDeviceXmlText()
        {
            return _deviceEngpXmlManager.GetDefaultDeviceXmlText();
        }

        /// <summary>
        /// Ensures that a device engp file which is uploaded at device scan which comes in via plug-in type TFW is loaded.
        /// </summary>
        /// <param name="file">TFW file (XML) which has just been read at device scan. Maybe there is no such TFW yet in store.</param>
        public bool SetOptionalDeviceXmlFile(KeyValuePair<string, byte[]> file)
        {
            // Loads the optional device XML file while updates, issue reporting and formulas are
            // suspended, and re-enables them in reverse order before it returns the manager's
            // result.
            var unitCalculationToken = new DisableStateToken();
            var disableIssueToken = new DisableStateToken();
            var formulaToken = new DisableStateToken();
            _driveComponentsManager?.DisableUpdates(unitCalculationToken);
            _dataIssueManager?.DisableIssueReporting(disableIssueToken);
            _formulasManager?.DisableFormulas(formulaToken);
            var result = _deviceEngpXmlManager.SetOptionalDeviceXmlFile(file);
            _formulasManager?.EnableFormulas(formulaToken);
            _dataIssueManager?.EnableIssueReporting(disableIssueToken);
            _driveComponentsManager?.EnableUpdates(unitCalculationToken);
            return result;
        }

        /// <summary>
        /// Ensures that a firmware device engp file which is uploaded at device scan which comes in via plug-in type PFW is loaded.
        /// </summary>
        /// <param name="file">PFW file (XML) which has just been read at device scan. Maybe there is no such PFW yet in store.</param>
        public bool SetFirmwareDeviceXmlFile(KeyValuePair<string, byte[]> file)
        {
            // Same suspension sequence as the optional file, applied to the firmware device XML
            // file.
            var unitCalculationToken = new DisableStateToken();
            var disableIssueToken = new DisableStateToken();
            var formulaToken = new DisableStateToken();
            _driveComponentsManager?.DisableUpdates(unitCalculationToken);
            _dataIssueManager?.DisableIssueReporting(disableIssueToken);
            _formulasManager?.DisableFormulas(formulaToken);
            var result = _deviceEngpXmlManager.SetFirmwareDeviceXmlFile(file);
            _formulasManager?.EnableFormulas(formulaToken);
            _dataIssueManager?.EnableIssueReporting(disableIssueToken);
            _driveComponentsManager?.EnableUpdates(unitCalculationToken);
            return result;
        }

        /// <summary>
        /// Unlike the Set...DeviceXmlFile methods, this passes the file straight to the manager
        /// without disabling updates, issue reporting or formulas.
        /// </summary>
        public void SetFirmwareDeviceXmlFileForNextLoad(KeyValuePair<string, byte[]> file)
        {
            _deviceEngpXmlManager.SetFirmwareDeviceXmlFileForNextLoad(file);
        }

        /// <summary>
        /// Passes the optional file straight to the manager, also without the suspension sequence.
        /// </summary>
        public void SetOptionalDeviceXmlFileForNextLoad(KeyValuePair<string, byte[]> file)
        {
            _deviceEngpXmlManager.SetOptionalDeviceXmlFileForNextLoad(file);
        }

        /// <summary>
        /// Selects the default device XML by device name and change reason while updates, issue
        /// reporting and formulas are suspended, and returns the manager's result.
        /// </summary>
        public bool SetDefaultDeviceXmlFile(string deviceName, DeviceFileChangeReason deviceFileChangeReason)
        {
            var unitCalculationToken = new DisableStateToken();
            var disableIssueToken = new DisableStateToken();
            var formulaToken = new DisableStateToken();
            _driveComponentsManager?.DisableUpdates(unitCalculationToken);
            _dataIssueManager?.DisableIssueReporting(disableIssueToken);
            _formulasManager?.DisableFormulas(formulaToken);
            var result = _deviceEngpXmlManager.SetDefaultDeviceXmlFile(deviceName, deviceFileChangeReason);
            _formulasManager?.EnableFormulas(formulaToken);
            _dataIssueManager?.EnableIssueReporting(disableIssueToken);
            _driveComponentsManager?.EnableUpdates(unitCalculationToken);
            return result;
        }

        /// <summary>
        /// Resets the optional device XML text inside the same disable and re-enable sequence.
        /// Nothing is returned.
        /// </summary>
        public void ResetOptionalDeviceXmlText()
        {
            var unitCalculationToken = new DisableStateToken();
            var disableIssueToken = new DisableStateToken();
            var formulaToken = new DisableStateToken();
            _driveComponentsManager?.DisableUpdates(unitCalculationToken);
            _dataIssueManager?.DisableIssueReporting(disableIssueToken);
            _formulasManager?.DisableFormulas(formulaToken);
            _deviceEngpXmlManager.ResetOptionalDeviceXmlText();
            _formulasManager?.EnableFormulas(formulaToken);
            _dataIssueManager?.EnableIssueReporting(disableIssueToken);
            _driveComponentsManager?.EnableUpdates(unitCalculationToken);
        }

        /// <summary>
        /// Resets the firmware device XML text inside the same disable and re-enable sequence.
        /// </summary>
        public void ResetFirmwareDeviceXmlText()
        {
            var unitCalculationToken = new DisableStateToken();
            var disableIssueToken = new DisableStateToken();
            var formulaToken = new DisableStateToken();
            _driveComponentsManager?.DisableUpdates(unitCalculationToken);
            _dataIssueManager?.DisableIssueReporting(disableIssueToken);
            _formulasManager?.DisableFormulas(formulaToken);
            _deviceEngpXmlManager.ResetFirmwareDeviceXmlText();
            _formulasManager?.EnableFormulas(formulaToken);
            _dataIssueManager?.EnableIssueReporting(disableIssueToken);
            _driveComponentsManager?.EnableUpdates(unitCalculationToken);
        }
        #endregion
    }
}
