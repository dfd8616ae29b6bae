/*
 * Moves a project's data between the logic object and the host's data sets. Saving turns the
 * current logic state into device-file, parameter CSV and trace data sets inside a transaction.
 * Loading feeds incoming data sets back through CSV and trace parsers, and copy/paste does the
 * same for a single parameter CSV set. Each public operation runs on a Task, sets an in-progress
 * flag that messenger requests can query, and sends start and finish messages. Load and paste
 * suspend updates, issue reporting, formulas and unit updates on the logic, then restore them with
 * the same tokens after parsing, while the dirty state is cached from DataModelDirty messages and
 * requests.
 */
using System;
using Zallevia.Tool.Drives.LogicBase.TraceRecord;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Zallevia.Drives.Configuration.Domain;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Communication.ToolComponentLogic;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Identification;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase;
using Zallevia.Tool.Drives.LogicBase.Exceptions;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.CopyPaste;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.Exceptions;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.ToolData.Contract;
using Zallevia.ToolOptions.Contract;
using Zallevia.ToolOptions.Contract.Exceptions;
using Zallevia.ToolOptions.Contract.Factories;
using Zallevia.ToolOptions.Contract.Interfaces;
using Newtonsoft.Json;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers
{
    /// <summary>
    /// This class will handle the open, save of a project. Also copy and paste of parameter settings. Non device-specific!
    /// </summary>
    public abstract class ToolDataService : IToolDataService, IDisposable, IService, INeedMessenger, INeedInitialise, INeedLogic, IDataModelDirtySendRight, INeedUserInterface, INeedArchitectureSpecific
    {
        #region Members
        /// <summary>
        /// Context name given to CreateCsvCopyPasteToolData when CopyToAsync builds its single data
        /// set.
        /// </summary>
        private const string ParametersContext = "Parameters";

        /// <summary>
        /// Cached dirty flag. The answer callback in IsSaveRequired and DataModelDirtyMethod write
        /// it, and DataModelDirtyMethod compares against it so the change event fires only on a
        /// real change.
        /// </summary>
        private bool _isSaveRequired;
        private IMessenger _messenger;
        /// <summary>
        /// The full list passed to the most recent LoadAsync. SaveAsync removes from its
        /// transaction any of these whose identifier is not among the newly generated sets, so
        /// parts that are no longer produced are not left behind.
        /// </summary>
        private List<IDataSet> _loadedDataSets;

        /// <summary>
        /// Each of the four flags is true while the matching task body runs. The *AsyncStateRequest
        /// handlers return it, so other components can ask whether a save, load, copy or paste is
        /// in progress.
        /// </summary>
        private bool _saveAsyncState;
        /// <summary>
        /// Besides answering state requests, this flag makes DataModelDirtyMethod ignore dirty
        /// messages while values are being restored.
        /// </summary>
        private bool _loadAsyncState;
        private bool _copyToAsyncState;
        private bool _pasteFromAsyncState;
        private IToolOptionService _toolOptionService;
        #endregion

        #region REM_GENERIC - object dependencies
        /// <summary>
        /// Identifiers listed here are not reported as problematic by LoadAsync even when nothing
        /// parsed them. Array Contains makes the match exact and case-sensitive.
        /// </summary>
        private static string[] _filesFilterBlacklist = {"RealTimeValuesSidebar.json"};
        /// <summary>
        /// Address of the tool value that the CreateDeviceCsvFileHandler1_1 callback in LoadAsync
        /// sets to the role number read from the file.
        /// </summary>
        protected abstract InternalParameterAddress RoleAddress { get; }
        /// <summary>
        /// Factories for the two parameter CSV sets that GetSaveDataSets adds to every save that
        /// has logic, device parameters first.
        /// </summary>
        protected abstract IToolDataSet CreateCsvInternalParametersDataForSave(ILogic logic, IMessenger messenger);
        protected abstract IToolDataSet CreateCsvDeviceParametersDataForSave(ILogic logic, IMessenger messenger);
        /// <summary>
        /// LoadAsync instantiates the internal and device handlers together, and every handler
        /// whose CheckDataSetForCompatibility accepts a file parses it.
        /// </summary>
        protected abstract ICsvStringHandler CreateInternalCsvFileHandler1_1(
            ILogic logic, IMessenger messenger);
        protected abstract ICsvStringHandler CreateInternalCsvFileHandler1_0(
            ILogic logic, IMessenger messenger);
        /// <summary>
        /// The callback receives a device name and a role number. LoadAsync uses them to set the
        /// default device XML file and the RoleAddress value.
        /// </summary>
        protected abstract ICsvStringHandler CreateDeviceCsvFileHandler1_1(IMessenger messenger,
            Action<string, uint> setDefaultDeviceFileNameFunc,
            IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel);
        /// <summary>
        /// Like the 1_1 device handler, but its callback receives only the device name, so no role
        /// value is set.
        /// </summary>
        protected abstract ICsvStringHandler CreateDeviceCsvFileHandler1_0(IMessenger messenger,
            Action<string> setDefaultDeviceFileNameFunc,
            IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel);
        /// <summary>
        /// Called twice per load: HandleTraceCsv uses its CsvFileHandler, and HandleTraceFmd uses
        /// its Deserialise method for binary trace files.
        /// </summary>
        protected abstract TraceDataFileHandler CreateTraceDataFileHandler(IMessenger messenger, ILogic logic);
        /// <summary>
        /// Builds the data set that CopyToAsync returns, from the logic's data tree state and
        /// read-only parameter addresses.
        /// </summary>
        protected abstract IDataSet CreateCsvCopyPasteToolData(string parametersContext,
            DataState dataTreeState,
            IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel,
            Zallevia.ToolData.Contract.DataScope component);
        /// <summary>
        /// PasteFromAsync calls these factories again for each copied data set, so no handler is
        /// reused between sets.
        /// </summary>
        protected abstract InternalCopyPasteCsvHandler CreateInternalCopyPasteCsvHandler();
        protected abstract ControllerCopyPasteCsvHandler CreateControllerCopyPasteCsvHandler(
                                        IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel);
        #endregion

        #region IToolDataService

        private static readonly string DeviceOptions = nameof(DeviceOptions);
        public bool IsSaveRequired
        {
            get
            {
                // Asks the dirty-state owner over the messenger, and the answer callback stores
                // the value in _isSaveRequired. Without a messenger, or if the callback is never
                // invoked, the previously cached value is returned unchanged.
                _messenger?.SendRequest<bool>(MessageTypeDefines.DataModelDirtyRequest,
                                            new RequestMessageArgs<bool>(b => { _isSaveRequired = b; },
                                                                        LoggingLevel.Debugging,
                                                                        nameof(ToolDataService) + " asked for DataModelDirty"),
                                            nameof(IsSaveRequired));
                return _isSaveRequired;
            }
        }

        /// <summary>
        /// Raised by DataModelDirtyMethod on a change, at the end of every LoadAsync, and from a
        /// separate task after each SaveAsync that found logic.
        /// </summary>
        public event EventHandler<SaveRequiredEventArgs> IsSaveRequiredChanged;

        public IMessenger Messenger
        {
            get { return _messenger; }
            set
            {
                // Handlers are removed from the previous messenger before the new one is stored.
                // Reassigning therefore never leaves handlers on an old messenger or registers
                // them twice on the same one, and assigning null, as Dispose does, only detaches.
                if (_messenger != null)
                {
                    _messenger.DeregisterRequest<bool>(MessageTypeDefines.PasteFromAsyncStateRequest, PasteFromAsyncStateRequestMethod);
                    _messenger.DeregisterRequest<bool>(MessageTypeDefines.CopyToAsyncStateRequest, CopyToAsyncStateRequestMethod);
                    _messenger.DeregisterRequest<bool>(MessageTypeDefines.LoadAsyncStateRequest, LoadAsyncStateRequestMethod);
                    _messenger.DeregisterRequest<bool>(MessageTypeDefines.SaveAsyncStateRequest, SaveAsyncStateRequestMethod);
                    _messenger.Deregister(MessageTypeDefines.DataModelDirty, DataModelDirtyMethod);
                }
                _messenger = value;

                // Subscribes to dirty notifications and answers the four in-progress requests. The
                // null-conditional calls make a null assignment register nothing.
                _messenger?.Register(MessageTypeDefines.DataModelDirty, DataModelDirtyMethod);
                _messenger?.RegisterRequest(MessageTypeDefines.SaveAsyncStateRequest, SaveAsyncStateRequestMethod);
                _messenger?.RegisterRequest(MessageTypeDefines.LoadAsyncStateRequest, LoadAsyncStateRequestMethod);
                _messenger?.RegisterRequest(MessageTypeDefines.CopyToAsyncStateRequest, CopyToAsyncStateRequestMethod);
                _messenger?.RegisterRequest(MessageTypeDefines.PasteFromAsyncStateRequest, PasteFromAsyncStateRequestMethod);
            }
        }
        /// <summary>
        /// Each state handler answers with the current flag value; a null args object or null
        /// answer method is ignored.
        /// </summary>
        private void PasteFromAsyncStateRequestMethod(RequestMessageArgs<bool> obj)
        {
            obj?.AnswerMethod?.Invoke(_pasteFromAsyncState);
        }

        private void CopyToAsyncStateRequestMethod(RequestMessageArgs<bool> obj)
        {
            obj?.AnswerMethod?.Invoke(_copyToAsyncState);
        }
        
        private void LoadAsyncStateRequestMethod(RequestMessageArgs<bool> obj)
        {
            obj?.AnswerMethod?.Invoke(_loadAsyncState);
        }

        private void SaveAsyncStateRequestMethod(RequestMessageArgs<bool> obj)
        {
            obj?.AnswerMethod?.Invoke(_saveAsyncState);
        }

        public IHostServicesProvider HostServicesProvider { get; set; }
        public ITranslationContainer TranslationContainer { get; set; }
        public LogicRequestDelegate LogicRequestDelegate { get; set; }
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }
        public void Initialise()
        {
        }
        public UserInterfaceRequestDelegate UserInterfaceRequestDelegate { get; set; }

        public Task SaveAsync(ITransaction transaction)
        {
            return Task.Run(() =>
            {
                // Start ticks are paired with end ticks at the end of the task to report the save
                // duration in a SaveProjectTime message.
                var startTime = DateTime.Now.Ticks;
                _saveAsyncState = true;
                Messenger?.Send(MessageTypeDefines.SaveAsyncStarted, new MessageArgs(LoggingLevel.Standard, "SaveAsyncStarted"), nameof(SaveAsync));
                // PrepareSave is called on the logic before GetSaveDataSets builds the sets. The
                // logic is fetched again from the delegate for the availability check below.
                LogicRequestDelegate?.Invoke()?.PrepareSave();


                if (LogicRequestDelegate?.Invoke() != null)
                {
                    var dataSets = GetSaveDataSets();
                    var oldDataSetsToRemove = new List<IDataSet>();

                    if (dataSets != null)
                    {
                        if (_loadedDataSets != null)
                        {
                            // Stale sets are loaded ones whose identifier is missing from the new
                            // list. Example: loaded {Params.csv, T1.fmd} and generated
                            // {Params.csv, Internal.csv} gives {T1.fmd} to remove.
                            oldDataSetsToRemove = _loadedDataSets.Where(x => dataSets.All(y => y.Identifier != x.Identifier)).ToList();
                        }
                        if (_lastSavedDataSets != null)
                        {
                            // Sets from the previous save that are not generated now are queued
                            // for removal as well, so parts produced only by an earlier save are
                            // also dropped.
                            oldDataSetsToRemove.AddRange(_lastSavedDataSets.Where(x => dataSets.All(y => y.Identifier != x.Identifier)).ToList());
                        }


                        foreach (var dataSet in dataSets)
                        {
                            // Every generated set is added, including ones that existed before;
                            // the removal list only holds identifiers absent from this save.
                            transaction?.AddDataSet(dataSet);
                        }

                        // The last-saved list is replaced with this save's sets so the next save
                        // can detect what has disappeared.
                        _lastSavedDataSets?.Clear();
                        _lastSavedDataSets?.AddRange(dataSets);
                    }
                    else
                    {
                        // With no generated list, every loaded set is treated as stale and an
                        // error is logged.
                        oldDataSetsToRemove = _loadedDataSets?.ToList();
                        Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                            new TextMessageArgs("No data to store!", LoggingLevel.Error,
                                "No data to store!"));
                    }

                    if (oldDataSetsToRemove != null)
                    {
                        foreach (var dataSet in oldDataSetsToRemove)
                        {
                            transaction?.RemoveDataSet(dataSet);
                        }
                    }

                    // The change event runs on its own task, so the save task does not wait for
                    // subscribers. Its IsSaveRequired value is queried when that task runs, which
                    // is not ordered against the not-dirty message sent next.
                    Task.Run(() =>
                    {
                        IsSaveRequiredChanged?.Invoke(this, new SaveRequiredEventArgs() { IsSaveRequired = IsSaveRequired });
                    });

                    // Sends DataModelDirty false, which this service's own DataModelDirtyMethod
                    // also receives through its registration and uses to clear the cached flag.
                    SendNotDirtyAnimore();
                }
                else
                {
                    // Without logic nothing is added to or removed from the transaction; only an
                    // error is logged, and the finish message still goes out.
                    SendLogicNotAvailableMessage();
                }
                Messenger?.Send(MessageTypeDefines.SaveAsyncFinished, new MessageArgs(LoggingLevel.Standard, "SaveAsyncFinished"), nameof(SaveAsync));
                
                // The flag is cleared only after the finish message, so a state request answered
                // during that message still reports a save in progress.
                _saveAsyncState = false;

                var endTime = DateTime.Now.Ticks;
                var info = new TimeMeasureInformation(startTime, endTime, "save project");
                Messenger?.Send(MessageTypeDefines.SaveProjectTime, new DataMessageArgs<TimeMeasureInformation>(info, LoggingLevel.Standard, info.DisplayText), nameof(SaveAsync));
            });
        }

        public IEnumerable<IDataSet> GetSaveDataSets()
        {
            // Builds sets in a fixed order: the firmware and optional device files when each
            // reports IsAvailable, then device and internal parameter CSVs, then one TraceData per
            // trace result. Returns an empty list rather than null when no logic is available.
            var logic = LogicRequestDelegate?.Invoke();
            var generatedDataSets = new List<IDataSet>();

            if (logic == null)
            {
                return generatedDataSets;
            }

            // Both device-file sets receive the architecture-specific object, which is null when
            // that delegate is unset.
            var fwDeviceFile = new FirmwareDeviceFileData(logic, Messenger, ArchitectureSpecificRequestDelegate?.Invoke());
            if (fwDeviceFile.IsAvailable)
            {
                generatedDataSets.Add(fwDeviceFile);
            }
            
            var optionalDeviceFile = new OptionalDeviceFileData(logic, Messenger, ArchitectureSpecificRequestDelegate?.Invoke());
            if (optionalDeviceFile.IsAvailable)
            {
                generatedDataSets.Add(optionalDeviceFile);
            }



            var parameterFile = CreateCsvDeviceParametersDataForSave(logic, Messenger);
            var internalParameterFile = CreateCsvInternalParametersDataForSave(logic, Messenger);

            // The parameter sets are added unconditionally, unlike the device files, which depend
            // on IsAvailable.
            generatedDataSets.Add(parameterFile);
            generatedDataSets.Add(internalParameterFile);


            var traceResults = logic.TraceResults;
            if (traceResults != null)
            {
                foreach (var tempResults in traceResults.TraceResultList)
                {
                    // A trace result that fails to convert is logged with its stack trace and
                    // skipped, so the remaining traces are still saved.
                    try
                    {
                        var xmlTraceData = new TraceData(logic, Messenger, tempResults);
                        generatedDataSets.Add(xmlTraceData);
                    }
                    catch (Exception e)
                    {
                        Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(e.StackTrace, LoggingLevel.Error, e.StackTrace));
                    }                 
                }
            }


            return generatedDataSets;
        }



        public Task LoadAsync(IEnumerable<IDataSet> projectData)
        {
            return Task.Run(() =>
            {
                var startTime = DateTime.Now.Ticks;
                _loadAsyncState = true;
                Messenger?.Send(MessageTypeDefines.LoadAsyncStarted, new MessageArgs(LoggingLevel.Standard, "LoadAsyncStarted"), nameof(LoadAsync));

                // The full list is kept for the next SaveAsync even when logic is unavailable and
                // nothing gets parsed.
                _loadedDataSets = projectData.ToList();
                var logic = LogicRequestDelegate?.Invoke();

                if (logic != null)
                {
                    //This list is for identifying the right handler
                    var csvHandlers = new List<ICsvStringHandler>
                    {
                        CreateDeviceCsvFileHandler1_1(Messenger,
                        (deviceName, role) =>
                        {
                            // Callback for the 1_1 device handler. The device named in the file
                            // becomes the default device XML with reason AutoReset, then the role
                            // tool value is set from the number read; a null tool value is
                            // skipped.
                            logic.SetDefaultDeviceXmlFile(deviceName,DeviceFileChangeReason.AutoReset);
                            ((ICalculatable) logic.GetToolValue(RoleAddress))?.SetAs(role);

                        }, logic.ReadOnlyParameterAddressesNeededInProjectDataModel),
                        CreateDeviceCsvFileHandler1_0(Messenger,
                        deviceName => { logic.SetDefaultDeviceXmlFile(deviceName,DeviceFileChangeReason.AutoReset); }, logic?.ReadOnlyParameterAddressesNeededInProjectDataModel),
                        CreateInternalCsvFileHandler1_1(logic, Messenger),
                        CreateInternalCsvFileHandler1_0(logic, Messenger),
                    };



                    // parsableFiles collects successfully parsed sets with their reported plug-in
                    // version, type and line errors. exceptionParsableFiles pairs each set that
                    // threw with a short reason shown to the user.
                    var parsableFiles = new List<FileDataSetParsedResult>();
                    var exceptionParsableFiles = new List<KeyValuePair<IDataSet, string>>();

                    // Device XML files are split off and handed to the logic before PrepareLoad.
                    // The Key list holds those files, and the Value list holds everything else.
                    var initialLoadData = InitialLoad(_loadedDataSets);

                    logic.PrepareLoad();

                    // Each suspension gets its own token, and the same token goes to the matching
                    // Enable call after parsing. The three are re-enabled in reverse order of
                    // disabling.
                    var deviceStateToken = new DisableStateToken();
                    var internalStateToken = new DisableStateToken();
                    var ioDeviceStateToken = new DisableStateToken();

                    logic.DriveComponents?.DisableUpdates(deviceStateToken);
                    logic.DataIssueManager?.DisableIssueReporting(internalStateToken);
                    logic.FormulasManager?.DisableFormulas(ioDeviceStateToken);
                    logic.DontUpdateUnits = true;

                    var normalFiles = initialLoadData.Value;

                    if (initialLoadData.Key != null)
                    {
                        // Device XML files count as parsed with empty version and type, so they
                        // are neither reported as problematic nor offered to the trace handlers.
                        parsableFiles.AddRange(initialLoadData.Key.Select(x => new FileDataSetParsedResult(x, "", "", new List<string>())));
                    }

                    UserInterfaceRequestDelegate?.Invoke();

                    foreach (var file in normalFiles)
                    {
                        var parsed = false;
                        IEnumerable<string> errorLines = null;
                        var pluginVersion = string.Empty;
                        var pluginType = string.Empty;

                        try
                        { 
                            // Only identifiers ending in .csv, compared case-insensitively, are
                            // tried here. Non-CSV files, and CSV files that no handler parsed with
                            // NoError, stay out of both lists and are offered to the trace
                            // handlers next.
                            if (file.Identifier.ToLower().EndsWith(".csv"))
                            {
                                string text;
                                // The whole set is read once as UTF-8 text, and the same string is
                                // given to every compatible handler.
                                using (var textStreamReader = new StreamReader(file.CreateDataStream(), Encoding.UTF8))
                                {
                                    text = textStreamReader.ReadToEnd();
                                }

                                foreach (var handler in csvHandlers)
                                {
                                    if (handler.CheckDataSetForCompatibility(file))
                                    {
                                        // The third argument is the identifier up to its first
                                        // dot, so 'Params.device.csv' gives 'Params'. Any result
                                        // other than NoError leaves parsed false; when several
                                        // handlers accept a file, the last one's results are kept.
                                        parsed = handler.ParseFileAndSetValues(Messenger, text, file?.Identifier?.Split('.')?.FirstOrDefault(), file?.Identifier) == CsvStringHandlerError.NoError;
                                        // Line errors, version and type are read from the handler
                                        // even when parsing failed, but they are stored only if
                                        // parsed is true.
                                        errorLines = handler.ParseLineErrors;
                                        pluginVersion = handler.ParsedPluginVersion; 
                                        pluginType = handler.ParsedPluginType;
                                    }
                                }
                            }
                        }
                        catch (SignatureMismatchException) // dependent errors also during parse
                        {
                            // The file is recorded with this reason, and because parsed stays
                            // false it is not also listed as parsed.
                            string error = null;
                            error = "File was illegally changed!";
                            exceptionParsableFiles.Add(new KeyValuePair<IDataSet, string>(file, error));
                        }
                        catch (Exception)
                        {
                            // Any other exception is recorded with this fixed reason, whatever its
                            // actual cause.
                            string error = null;
                            error = "File is blocked by an other process!";
                            exceptionParsableFiles.Add(new KeyValuePair<IDataSet, string>(file, error));
                        }
                        
                        if (parsed)
                        {
                            parsableFiles.Add(new FileDataSetParsedResult(file, pluginVersion, pluginType, errorLines));
                        }
                    }
                    
                    // Trace handling only sees normal files that are in neither list yet, and it
                    // appends its own outcomes to the same two lists.
                    HandleTraceData(logic, normalFiles, parsableFiles, exceptionParsableFiles);


                    var exceptionParsableFilesList = exceptionParsableFiles.ToList();
                    // Any project set still in neither list, and not blacklisted, is added with a
                    // null reason, so only its identifier is shown. Device XML files were
                    // pre-listed as parsed and so never land here.
                    foreach (var item in projectData)
                    {
                        if (!exceptionParsableFiles.Any(x => Equals(x.Key?.Identifier, item?.Identifier)) && 
                            !parsableFiles.Any(x => Equals(x?.DataSet?.Identifier, item?.Identifier)) &&
                             !_filesFilterBlacklist.Contains(item.Identifier))
                        {
                            exceptionParsableFilesList.Add(new KeyValuePair<IDataSet, string>(item, null));
                        }
                    }

                    // A file counts here when its handler returned NoError overall but still
                    // reported individual line errors.
                    var someFilesParsedWithErrors = parsableFiles.Where(x => x.ErrorLines != null && x.ErrorLines.Any());

                    // Four cases select the dialog: all sets problematic; some problematic with no
                    // line errors; only line errors; or both. Example: 4 sets with 1 unreadable
                    // and none with line errors gives the second, 'not fully loaded' box.
                    if (exceptionParsableFilesList.Count > 0 || someFilesParsedWithErrors.Any())
                    {
                        UserInterfaceRequestDelegate?.Invoke();
                        // Each entry is the identifier, with the reason in parentheses when one is
                        // set, such as 'T1.fmd (File could not be parsed!)'. Entries are joined
                        // with ', '.
                        IEnumerable<string> problematicFiles = exceptionParsableFilesList.Select(x => string.IsNullOrWhiteSpace(x.Value) ? x.Key.Identifier : x.Key.Identifier + " (" + x.Value + ")");
                        var problematicFilesList = string.Empty;
                        foreach (var text in problematicFiles)
                        {
                            if (problematicFilesList != string.Empty)
                            {
                                problematicFilesList += ", ";
                            }
                            problematicFilesList += text;
                        }


                        // Equal counts mean the problem list is as long as the whole project list,
                        // for example 3 sets and 3 problems, and the user is told the part was not
                        // loaded.
                        if (exceptionParsableFilesList.Count == projectData.Count())
                        {
                            var title = Translation.ToolDataServiceProjectFileFormatNotValidText;
                            var message = string.Format(Translation.ToolDataServiceProjectPartNotLoadedText, problematicFilesList);
                            var log = "The CMMT project part can not be loaded by this plugin. An empty plugin instance will be loaded! (" + problematicFilesList + ")";
                            Messenger?.Send(MessageTypeDefines.ShowInfoBox,
                                new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Error,
                                    title,
                                    message,
                                    LoggingLevel.Warning,
                                    log));
                        }

                        else if (exceptionParsableFilesList.Count > 0 && !someFilesParsedWithErrors.Any())
                        {
                            // Some sets failed but none of the parsed ones reported line errors,
                            // so the box says the part was not fully loaded and lists the
                            // failures.
                            var title = Translation.ToolDataServiceProjectFileFormatNotValidText;
                            var message = string.Format(Translation.ToolDataServiceProjectPartNotFullyLoadedText, problematicFilesList);
                            var log = "The CMMT project part can not be fully loaded by this plugin. Some values will not be restored but reset to default values! (" + problematicFilesList + ")";
                            Messenger?.Send(MessageTypeDefines.ShowInfoBox,
                                new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Error,
                                    title,
                                    message,
                                    LoggingLevel.Warning,
                                    log));
                        }
                        else if (!exceptionParsableFilesList.Any() && someFilesParsedWithErrors.Any())
                        {
                            //These csv-Files are not loadable with this implementation
                            var pluginVersion = "1.0.x";
                            // Line errors from all affected files are joined one per line for the
                            // expander. The version shown is the last non-blank plug-in version
                            // among them, or '1.0.x' if none reported one.
                            var errorLines = string.Empty;
                            foreach (var file in someFilesParsedWithErrors)
                            {
                                if (!string.IsNullOrWhiteSpace(file.PlugInVersion))
                                {
                                    pluginVersion = file.PlugInVersion;
                                }
                                foreach (var errorLine in file.ErrorLines)
                                {
                                    errorLines += errorLine + "\n";
                                }
                            }
                            
                            var title = Translation.ToolDataServiceParametersNotFullyLoadedTitleText;
                            // The message puts this assembly's version next to the version
                            // recorded in the files.
                            var message = string.Format(Translation.ToolDataServiceParametersNotFullyLoadedMessageText, Assembly.GetExecutingAssembly().GetName().Version, pluginVersion);
                            var log = "The project could not be loaded completely as it contains data that is not supported by this plug-in version. This data will be lost when saving the project again! (" + problematicFilesList + ")";

                            Messenger?.Send(MessageTypeDefines.ShowInfoBoxWithExpander,
                                new InfoBoxWithExpanderMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Error,
                                    title,
                                    message,
                                    errorLines,
                                    LoggingLevel.Warning,
                                    log));
                        }
                        else
                        {
                            //These csv-Files are not loadable with this implementation
                            var pluginVersion = "1.0.x";
                            // Same collection as the previous branch, used when there are both
                            // problem files and line errors.
                            var errorLines = string.Empty;
                            foreach (var file in someFilesParsedWithErrors)
                            {
                                if (!string.IsNullOrWhiteSpace(file.PlugInVersion))
                                {
                                    pluginVersion = file.PlugInVersion;
                                }
                                foreach (var errorLine in file.ErrorLines)
                                {
                                    errorLines += errorLine + "\n";
                                }
                            }

                            var title = Translation.ToolDataServiceParametersNotFullyLoadedTitleText;
                            // This message combines the problem list with both versions.
                            var message = string.Format(Translation.ToolDataServicePartNotFullyLoadedAndParametersNotFullyLoadedMessageText, problematicFilesList, Assembly.GetExecutingAssembly().GetName().Version, pluginVersion);
                            var log = "The CMMT project part can not be fully loaded by this plugin. Some values will not be restored but reset to default values! (" + problematicFilesList + ")";

                            Messenger?.Send(MessageTypeDefines.ShowInfoBoxWithExpander,
                                new InfoBoxWithExpanderMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Error,
                                    title,
                                    message,
                                    errorLines,
                                    LoggingLevel.Warning,
                                    log));
                        }
                    }

                    // Restores the logic in reverse of the suspension: unit updates back on,
                    // PostpareLoad, then formulas, issue reporting and updates re-enabled with
                    // their own tokens.
                    logic.DontUpdateUnits = false;
                    logic.PostpareLoad();
                    logic.FormulasManager?.EnableFormulas(ioDeviceStateToken);
                    logic.DataIssueManager?.EnableIssueReporting(internalStateToken);
                    logic.DriveComponents?.EnableUpdates(deviceStateToken);

                    // The loaded model is marked clean. If DataModelDirtyMethod handles this while
                    // _loadAsyncState is still true, it ignores the message, which is why the
                    // event below reports the queried state instead.
                    SendNotDirtyAnimore();
                }
                else
                {
                    SendLogicNotAvailableMessage();
                }
                _loadAsyncState = false;

                var endTime = DateTime.Now.Ticks;
                var info = new TimeMeasureInformation(startTime, endTime, "load project");
                Messenger?.Send(MessageTypeDefines.LoadProjectTime, new DataMessageArgs<TimeMeasureInformation>(info, LoggingLevel.Standard, info.DisplayText), nameof(LoadAsync));

                // Raised after every load, whether or not the state changed, because dirty
                // messages were ignored while loading.
                IsSaveRequiredChanged?.Invoke(this, new SaveRequiredEventArgs() { IsSaveRequired = IsSaveRequired });
                Messenger?.Send(MessageTypeDefines.LoadAsyncFinished, new MessageArgs(LoggingLevel.Standard, "LoadAsyncFinished"), nameof(LoadAsync));
            });
        }


        private void HandleTraceData(ILogic logic, List<IDataSet> dataFiles, List<FileDataSetParsedResult> parsableFiles, List<KeyValuePair<IDataSet, string>> exceptionParsableFiles)
        {
            // The leftover list is computed once, so the binary pass also sees files the CSV pass
            // handled; it skips those unless they end in fmd.
            var traceDataFiles = dataFiles.Where(x => !parsableFiles.Any(y => Equals(y?.DataSet?.Identifier, x?.Identifier)) &&
                                                       !exceptionParsableFiles.Any(y => Equals(y.Key?.Identifier, x?.Identifier))).ToList();
            // The started message carries the number of leftover files; the counter messages from
            // both passes follow.
            Messenger?.Send(MessageTypeDefines.TraceFilesLoadingFromDataSetsStarted, new DataMessageArgs<int>(traceDataFiles.Count, LoggingLevel.Debugging, "TraceFilesLoadingFromDataSetsStarted"));
            var index = 0;


            // index is passed by reference, so the counter messages continue across both passes
            // instead of restarting.
            HandleTraceCsv(logic, traceDataFiles, parsableFiles, exceptionParsableFiles, ref index);

            HandleTraceFmd(logic, traceDataFiles, parsableFiles, exceptionParsableFiles, ref index);
            
            Messenger?.Send(MessageTypeDefines.TraceFilesLoadingFromDataSetsFinished, new MessageArgs(LoggingLevel.Debugging, "TraceFilesLoadingFromDataSetsFinished"));
        }

        private void HandleTraceCsv(ILogic logic,
                                            IEnumerable<IDataSet> dataFiles, 
                                            ICollection<FileDataSetParsedResult> parsableFiles,
                                            ICollection<KeyValuePair<IDataSet, string>> exceptionParsableFiles,
                                            ref int index)
        {

            // Same read-and-parse scheme as the project CSV loop in LoadAsync, but with only the
            // trace CSV handler, taken from a freshly created trace data file handler.
            var traceHandlers = new List<ICsvStringHandler>
                    {
                        CreateTraceDataFileHandler(Messenger, logic).CsvFileHandler
                    };

            foreach (var file in dataFiles)
            {
                var parsed = false;
                IEnumerable<string> errorLines = null;
                var pluginVersion = string.Empty;
                var pluginType = string.Empty;

                try
                {
                    if (file.Identifier.ToLower().EndsWith(".csv"))
                    {
                        string text;
                        using (var textStreamReader = new StreamReader(file.CreateDataStream(), Encoding.UTF8))
                        {
                            text = textStreamReader.ReadToEnd();
                        }

                        foreach (var handler in traceHandlers)
                        {
                            if (handler.CheckDataSetForCompatibility(file))
                            {
                                parsed = handler.ParseFileAndSetValues(Messenger, text, file?.Identifier?.Split('.')?.FirstOrDefault(), file?.Identifier) == CsvStringHandlerError.NoError;
                                errorLines = handler.ParseLineErrors;
                                pluginVersion = handler.ParsedPluginVersion;
                                pluginType = handler.ParsedPluginType;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception, including one thrown by the compatibility check or the parse,
                    // is recorded with this fixed reason.
                    var error = "File is blocked by an other process!";
                    exceptionParsableFiles.Add(new KeyValuePair<IDataSet, string>(file, error));
                }


                if (parsed)
                {
                    parsableFiles.Add(new FileDataSetParsedResult(file, pluginVersion, pluginType, errorLines));
                }

                // Sent for every file, parsed or not; the pre-increment makes the first file
                // report 1.
                Messenger?.Send(MessageTypeDefines.TraceFilesLoadingFromDataSetsCounter, 
                    new DataMessageArgs<int>(++index, LoggingLevel.Debugging, "TraceFilesLoadingFromDataSetsCounter"));
            }
        }

        private void HandleTraceFmd(ILogic logic,
                                                IEnumerable<IDataSet> dataFiles,
                                                ICollection<FileDataSetParsedResult> parsableFiles,
                                                ICollection<KeyValuePair<IDataSet, string>> exceptionParsableFiles,
                                                ref int index)
        {
            // Files whose identifier ends in fmd are read into a byte array and deserialised into
            // trace results that are added to the logic.
            var traceDataFileHandler = CreateTraceDataFileHandler(Messenger, logic);
            var pluginVersion = string.Empty;

            foreach (var item in dataFiles)
            {
                var parsed = false;
                IEnumerable<string> errorLines = null;
                var pluginType = string.Empty;

                try
                {
                    if (item.Identifier.ToLower().EndsWith("fmd"))
                    {
                        // The stream is copied in 16 * 1024 = 16384-byte chunks until Read returns
                        // 0. The copy does not depend on a known stream length, and ToArray yields
                        // exactly the bytes read.
                        var buffer = new byte[16 * 1024];
                        byte[] fmdCompleted;
                        ITraceResult fmdParsedResults;

                        using (Stream s = item.CreateDataStream())
                        {
                            using (MemoryStream ms = new MemoryStream())
                            {
                                int read;
                                while ((read = s.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    ms.Write(buffer, 0, read);
                                }
                                fmdCompleted = ms.ToArray();
                            }
                        }

                        // A null result is not treated as an error: the file stays unparsed and is
                        // later reported without a reason.
                        fmdParsedResults = traceDataFileHandler.Deserialise(fmdCompleted);

                        if (fmdParsedResults != null)
                        {
                            // file could parsed
                            parsed = true;
                            // The result goes to logic fetched again from the delegate, not to the
                            // logic argument; nothing is added if either is null.
                            LogicRequestDelegate?.Invoke()?.TraceResults?.AddTraceResult(fmdParsedResults);
                        }
                    }
                }
                catch (TraceResultParseException)
                {
                    // Deserialisation failures of this exception type get a parse reason; every
                    // other exception gets the fixed 'blocked' reason.
                    string error = "File could not be parsed!";
                    exceptionParsableFiles.Add(new KeyValuePair<IDataSet, string>(item, error));
                }
                catch (Exception)
                {
                    string error = "File is blocked by an other process!";
                    exceptionParsableFiles.Add(new KeyValuePair<IDataSet, string>(item, error));
                }

                if (parsed)
                {
                    parsableFiles.Add(new FileDataSetParsedResult(item, pluginType, pluginVersion, errorLines));
                }

                Messenger?.Send(MessageTypeDefines.TraceFilesLoadingFromDataSetsCounter, new DataMessageArgs<int>(++index, LoggingLevel.Debugging, "TraceFilesLoadingFromDataSetsCounter"));
            }
        }

        private KeyValuePair<List<IDataSet>, List<IDataSet>> InitialLoad(List<IDataSet> projectData)
        {

            // Each of the two device XML names is matched case-insensitively by exact identifier,
            // read fully and passed to the logic for the next load. Every other identifier goes to
            // the normal list.
            var initialList = new List<IDataSet>();
            var normalList = new List<IDataSet>();

            foreach (var file in projectData)
            {
                if (string.Equals(file.Identifier.ToLower(), "FirmwareDeviceFile.xml".ToLower(), StringComparison.Ordinal))
                {
                    byte[] internalFiledata = null;
                    using (var reader = new BinaryReader(file.CreateDataStream()))
                    {
                        // Streams longer than Int32.MaxValue are read in Int32.MaxValue blocks
                        // plus a remainder. For example, a length of 2 * Int32.MaxValue + 5 gives
                        // countReads 2 and availableSize 5.
                        if (reader.BaseStream.Length > Int32.MaxValue) // incase we supporting x64 stream size 
                        {
                            long countReads = reader.BaseStream.Length / Int32.MaxValue;
                            long availableSize = reader.BaseStream.Length % Int32.MaxValue;
                            List<byte> newBytes = new List<byte>();
                            // shorter and possible faster way
                            for (int i = 0; i < countReads; i++)
                            {
                                newBytes.AddRange(reader.ReadBytes(Int32.MaxValue));
                            }
                            newBytes.AddRange(reader.ReadBytes((int)availableSize));
                            internalFiledata = newBytes.ToArray();
                        }
                        else
                        {
                            // Otherwise a single ReadBytes call of the whole length reads the
                            // file.
                            internalFiledata = reader.ReadBytes((Int32)reader.BaseStream.Length);
                        }
                    }
                    if (internalFiledata != null)
                    {
                        LogicRequestDelegate?.Invoke()?.SetFirmwareDeviceXmlFileForNextLoad(new KeyValuePair<string, byte[]>(file.Identifier, internalFiledata));
                    }
                    // The set is listed as initial even when no logic is there to take the bytes.
                    initialList.Add(file);
                }
                else if (string.Equals(file.Identifier.ToLower(), "OptionalDeviceFile.xml".ToLower(), StringComparison.Ordinal))
                {
                    byte[] internalFiledata = null;
                    using (var reader = new BinaryReader(file.CreateDataStream()))
                    {
                        // Same reading scheme as the firmware branch, ending in the optional
                        // device file setter.
                        if (reader.BaseStream.Length > Int32.MaxValue) // incase we supporting x64 stream size 
                        {
                            long countReads = reader.BaseStream.Length / Int32.MaxValue;
                            long availableSize = reader.BaseStream.Length % Int32.MaxValue;
                            List<byte> newBytes = new List<byte>();
                            // shorter and possible faster way
                            for (int i = 0; i < countReads; i++)
                            {
                                newBytes.AddRange(reader.ReadBytes(Int32.MaxValue));
                            }
                            newBytes.AddRange(reader.ReadBytes((int)availableSize));
                            internalFiledata = newBytes.ToArray();
                        }
                        else
                        {
                            internalFiledata = reader.ReadBytes((Int32)reader.BaseStream.Length);
                        }
                    }
                    if (internalFiledata != null)
                    {
                        LogicRequestDelegate?.Invoke()?.SetOptionalDeviceXmlFileForNextLoad(new KeyValuePair<string, byte[]>(file.Identifier, internalFiledata));
                    }
                    initialList.Add(file);
                }
                else
                {
                    normalList.Add(file);
                }
            }
            // Finding at least one device XML file resets the logic's data model parameters;
            // LoadAsync calls PrepareLoad only after this returns.
            if (initialList.Count > 0)// Minimum 1
            {
                LogicRequestDelegate?.Invoke()?.ResetDataModelParameters();
            }

            return new KeyValuePair<List<IDataSet>, List<IDataSet>>(initialList, normalList);
        }

        /// <summary>
        /// Simple method for converting stream to string.
        /// </summary>
        /// <param name="createDataStream">The input stream.</param>
        /// <returns>The string from the stream.</returns>
        private string GetStringFromStream(Stream createDataStream)
        {
            // Rewinds to position 0, which requires a seekable stream, then reads UTF-8 text.
            // Disposing the reader also closes the stream.
            createDataStream.Position = 0;
            using (var stirngStreamReader = new StreamReader(createDataStream, Encoding.UTF8))
            {
                return stirngStreamReader.ReadToEnd();
            }
        }

        public Task<IEnumerable<IDataSet>> CopyToAsync()
        {
            return Task.Run<IEnumerable<IDataSet>>(() =>
            {
                // The flag and start/finish messages bracket the task body, so state requests see
                // the copy as running.
                _copyToAsyncState = true;
                Messenger?.Send(MessageTypeDefines.CopyToAsyncStarted, new MessageArgs(LoggingLevel.Standard, "CopyToAsyncStarted"), nameof(CopyToAsync));


                // PrepareCopy is called through a separate delegate call, before the logic used to
                // build the data set is fetched.
                LogicRequestDelegate?.Invoke()?.PrepareCopy();

                var sets = new List<IDataSet>();

                var logic = LogicRequestDelegate?.Invoke();
                if (logic != null)
                {
                    // Exactly one component-scoped CSV set is returned when logic exists;
                    // otherwise the returned list is empty.
                    var dataSet = CreateCsvCopyPasteToolData(ParametersContext, logic.DataTreeState,
                        logic.ReadOnlyParameterAddressesNeededInProjectDataModel, DataScope.Component);
                    sets.Add(dataSet);
                }
                else
                {
                    SendLogicNotAvailableMessage();
                }


                Messenger?.Send(MessageTypeDefines.CopyToAsyncFinished, new MessageArgs(LoggingLevel.Standard, "CopyToAsyncFinished"), nameof(CopyToAsync));

                _copyToAsyncState = false;
                return sets;
            });
        }

        public Task PasteFromAsync(IEnumerable<IDataSet> copiedDataSets)
        {
            return Task.Run(() =>
            {
                // The outer finally sends the finish message and resets the flag even when parsing
                // throws; the exception still faults the returned task.
                _pasteFromAsyncState = true;
                try
                {
                    Messenger?.Send(MessageTypeDefines.PasteFromAsyncStarted, new MessageArgs(LoggingLevel.Standard, "PasteFromAsyncStarted"), nameof(PasteFromAsync));

                    var logic = LogicRequestDelegate?.Invoke();
                    if (logic != null)
                    {
                        logic.PreparePaste();

                        // Same token pairing as LoadAsync; the inner finally below re-enables
                        // everything.
                        var deviceStateToken = new DisableStateToken();
                        var internalStateToken = new DisableStateToken();
                        var ioDeviceStateToken = new DisableStateToken();

                        logic.DriveComponents?.DisableUpdates(deviceStateToken);
                        logic.DataIssueManager?.DisableIssueReporting(internalStateToken);
                        logic.FormulasManager?.DisableFormulas(ioDeviceStateToken);
                        logic.DontUpdateUnits = true;

                        try
                        {
                            foreach (var item in copiedDataSets)
                            {
                                // Each copied set is read with the default StreamReader encoding,
                                // UTF-8 with byte-order-mark detection, and gets new controller
                                // and internal handlers.
                                using (var textStreamReader = new StreamReader(item.CreateDataStream()))
                                {
                                    var readHandler = CreateControllerCopyPasteCsvHandler(logic.ReadOnlyParameterAddressesNeededInProjectDataModel);
                                    var internalReadHandler = CreateInternalCopyPasteCsvHandler();

                                    // The device-name callback switches the default device XML
                                    // with reason PasteProject and returns its success to the
                                    // parser. The parameter lists are passed as method groups
                                    // rather than as precomputed lists.
                                    CsvCopyPasteToolData.ParseAndSetDataSetValues(Messenger, logic.DataTreeState, textStreamReader, readHandler, deviceName =>
                                    {
                                        var updateSuccess = logic.SetDefaultDeviceXmlFile(deviceName,DeviceFileChangeReason.PasteProject);
                                        return updateSuccess;
                                    }, GetDeviceParametersList, internalReadHandler, GetInternalParametersList);
                                }
                            }
                        }
                        finally
                        {
                            // Restores the logic in the same order as LoadAsync, even if a copied
                            // set fails to parse.
                            logic.DontUpdateUnits = false;
                            logic.PostparePaste();
                            logic.FormulasManager?.EnableFormulas(ioDeviceStateToken);
                            logic.DataIssueManager?.EnableIssueReporting(internalStateToken);
                            logic.DriveComponents?.EnableUpdates(deviceStateToken);
                        }
                    }
                    else
                    {
                        SendLogicNotAvailableMessage();
                    }
                }
                finally
                {
                    Messenger?.Send(MessageTypeDefines.PasteFromAsyncFinished, new MessageArgs(LoggingLevel.Standard, "PasteFromAsyncFinished"), nameof(PasteFromAsync));

                    _pasteFromAsyncState = false;
                }
            });
        }

        public Task ResetAsync()
        {
            return Task.Run(() =>
           {
               // Cleans up the logic and then the user interface on a background task; a null
               // logic or UI result is skipped.
               LogicRequestDelegate.Invoke()?.CleanUp();
               UserInterfaceRequestDelegate?.Invoke()?.CleanUp();
           });
        }
        public void Dispose()
        {
            // Assigning null runs the Messenger setter, which deregisters every handler from the
            // current messenger.
            Messenger = null;
        }
        #endregion

        private void SendNotDirtyAnimore()
        {
            // Marks the data model as clean; sent after a save or load that found logic.
            Messenger?.Send(MessageTypeDefines.DataModelDirty, new BoolMessageArgs(false, LoggingLevel.Debugging, "DataModel saved"), nameof(SendNotDirtyAnimore));
        }

        private void SendLogicNotAvailableMessage([CallerMemberName] string callerName = "")
        {
            // CallerMemberName supplies the calling member, and calls from the task lambdas report
            // the enclosing method. Example: 'ERROR: Problem at LoadAsync in <runtime type name>:
            // Logic not available!', where GetType gives the derived type's name.
            var log = @"ERROR: Problem at " + callerName + @" in " + GetType().Name + @": Logic not available!";
            Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(log, LoggingLevel.Error, log), nameof(SendLogicNotAvailableMessage));
        }

        private void DataModelDirtyMethod(BoolMessageArgs boolMessageArgs)
        {
            // Repeated values are ignored, so the event fires only on a transition; true followed
            // by true raises it once. While a load runs, every message is ignored and the cached
            // flag stays as it was.
            if (_isSaveRequired == boolMessageArgs.Value || _loadAsyncState)
            {
                return;
            }
            _isSaveRequired = boolMessageArgs.Value;
            IsSaveRequiredChanged?.Invoke(this, new SaveRequiredEventArgs() { IsSaveRequired = boolMessageArgs.Value });
        }

        protected IEnumerable<IToolValue> GetInternalParametersList()
        {
            // Supplies internal tool values to the paste parser; the null-conditional returns null
            // when the logic delegate itself is unset.
            return LogicRequestDelegate?.Invoke().GetToolValueList();
        }

        protected IEnumerable<IToolParameter> GetDeviceParametersList()
        {
            // Supplies device parameters to the paste parser, with the same null result when the
            // delegate is unset.
            return LogicRequestDelegate?.Invoke().GetDataList(false);
        }

        /// <summary>
        /// Sets from the most recent save that generated data. Together with _loadedDataSets they
        /// decide which sets the next transaction removes.
        /// </summary>
        private readonly List<IDataSet> _lastSavedDataSets = new List<IDataSet>();

    }
}
