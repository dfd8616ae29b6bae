/*
 * Backs a debug page that loads an optional translation CSV into the logic object returned by
 * LogicRequestDelegate, resets it, and saves the optional or firmware translation CSV text to a
 * file the user picks. Every command runs its work on a thread-pool task, and a faulted task goes
 * to TaskExceptionHandler. Picking a file sets FilePath, which checks that the file exists and
 * enables the load command. Loading reads the text, hands it to the logic object and copies the
 * parse result into DataWasLoaded through CreateDifferParameters. The firmware and optional
 * CsvState values come from messenger change messages and from requests sent on resume.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.CommonUIComponents.Contract;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    public class OptionalTranslationCsvPageViewModel : BasePageViewModel
    {
        private string _filePath;
        private bool _isFilePathValid;
        private string _readErrorNotification;
        private bool _dataWasLoaded;
        private bool _isRunning;
        /// <summary>
        /// Locks only the check-and-set of IsRunning in LoadFileTask; the reset of IsRunning in the
        /// finally block happens outside it.
        /// </summary>
        private readonly object _isRunningLock = new object();
        /// <summary>
        /// Holds the result of the last parse or reset; CreateDifferParameters copies it into
        /// DataWasLoaded.
        /// </summary>
        private bool _optionalTranslationCsvParsedSuccessfully;
        private CsvState _optionalCsvState;
        private CsvState _firmwareCsvState;
        private bool _showFile;
        private string _fileContent;

        public OptionalTranslationCsvPageViewModel()
        {            
            // Task.Run keeps the work off the calling thread, so the blocking Wait calls on dialog
            // tasks inside the workers do not block the caller; OnlyOnFaulted means
            // TaskExceptionHandler runs only when the work throws.
            OpenFileCommand = new RelayCommand(obj => Task.Run(OpenFileTask).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted));
            // The can-execute check reads IsFilePathValid, and the FilePath setter calls
            // InvalidateCanExecute so the command's enabled state is queried again after each path
            // change.
            LoadFileCommand = new RelayCommand(obj => Task.Run(LoadFileTask).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted), () => IsFilePathValid);
            ResetOptionalCsvFileCommand = new RelayCommand(obj => Task.Run(ResetOptionalCsvFileTask).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted));

            ShowFirmwareCsvCommand = new RelayCommand(o => Task.Run(ShowFirmwareCsvTask).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted));
            ShowOptionalCsvCommand = new RelayCommand(o => Task.Run(ShowOptionalCsvTask).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted));

            UpdateTablesCommand = new RelayCommand(o => Task.Run(UpdateTablesTask).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted));
        }

        /// <summary>
        /// Clears DataWasLoaded first and then sets it again from the stored parse flag, so
        /// bindings see a change even when the flag is unchanged (false then true).
        /// </summary>
        private void UpdateTablesTask()
        {
            DataWasLoaded = false;
            CreateDifferParameters();
        }

        /// <summary>
        /// Returns without showing a dialog when there is no logic object or it returns null text;
        /// CheckFileExists is false so the user can type a new file name, and on Ok
        /// File.WriteAllText creates or overwrites that file.
        /// </summary>
        private void ShowOptionalCsvTask()
        {
            LocalFileDialog saveFileDialog = new LocalFileDialog();
            saveFileDialog.Multiselect = false;
            saveFileDialog.CheckFileExists = false;
            saveFileDialog.Filter = "CSV files (*.csv)|*.csv";

            var optionalCsvText = LogicRequestDelegate?.Invoke()?.GetOptionalTranslationCsvText();
            if (optionalCsvText != null)
            {
                var saveFileDialogTask = HostDialogService.ShowSaveFileDialogAsync(saveFileDialog);
                saveFileDialogTask.Wait();
                if (saveFileDialogTask.Result == DialogResult.Ok)
                {
                    File.WriteAllText(saveFileDialog.FileName, optionalCsvText);
                }
            }
        }

        /// <summary>
        /// Same flow as ShowOptionalCsvTask, but for the text from GetFirmwareTranslationCsvText.
        /// </summary>
        private void ShowFirmwareCsvTask()
        {
            LocalFileDialog saveFileDialog = new LocalFileDialog();
            saveFileDialog.Multiselect = false;
            saveFileDialog.CheckFileExists = false;
            saveFileDialog.Filter = "CSV files (*.csv)|*.csv";

            var firmwareCsvText = LogicRequestDelegate?.Invoke()?.GetFirmwareTranslationCsvText();
            if (firmwareCsvText != null)
            {
                var saveFileDialogTask = HostDialogService.ShowSaveFileDialogAsync(saveFileDialog);
                saveFileDialogTask.Wait();
                if (saveFileDialogTask.Result == DialogResult.Ok)
                {
                    File.WriteAllText(saveFileDialog.FileName, firmwareCsvText);
                }
            }
        }

        
        /// <summary>
        /// After this runs the stored flag is true, so a later UpdateTablesCommand sets
        /// DataWasLoaded to true; this method itself ends with DataWasLoaded false because that
        /// assignment comes after CreateDifferParameters.
        /// </summary>
        private void ResetOptionalCsvFileTask()
        {
            if (LogicRequestDelegate?.Invoke() != null)
            {
                LogicRequestDelegate.Invoke().ResetOptionalTranslationCsvText();
                _optionalTranslationCsvParsedSuccessfully = true;
                Messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("Text", LoggingLevel.Debug, "Optional translation csv removed."));
                CreateDifferParameters();
                DataWasLoaded = false;
            }
        }

        private void LoadFileTask()
        {
            // Guards against a second load starting while one is running; the check and the set
            // happen under one lock, so only one of two near-simultaneous calls can pass.
            lock (_isRunningLock)
            {
                if (IsRunning)
                {
                    return;
                }
                // Cleared while still inside the lock, so the result area is hidden before the new
                // load starts.
                DataWasLoaded = false;

                IsRunning = true;
            }
            try
            {
                // If the file has disappeared since it was chosen, nothing is parsed and
                // DataWasLoaded stays false.
                if (File.Exists(FilePath))
                {
                    var fileContent = File.ReadAllText(FilePath);
                    if (LogicRequestDelegate?.Invoke() != null)
                    {
                        // The return value of SetOptionalTranslationCsvText becomes the stored
                        // flag; without a logic object the flag is set to false.
                        _optionalTranslationCsvParsedSuccessfully = LogicRequestDelegate.Invoke().SetOptionalTranslationCsvText(fileContent);
                        Messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("Text", LoggingLevel.Debug, "Optional translation csv parsed successfully."));
                    }
                    else
                    {
                        _optionalTranslationCsvParsedSuccessfully = false;
                    }
                    // For example, a parse result of true with a valid path makes IsResultVisible
                    // true.
                    CreateDifferParameters();
                }
            }
            finally
            {
                // Also reached if reading or parsing throws, so later loads are not blocked.
                IsRunning = false;
            }
        }

        /// <summary>
        /// CheckFileExists is true, so only existing files can be confirmed. On cancel FilePath is
        /// left as it was, but DataWasLoaded is still cleared.
        /// </summary>
        private void OpenFileTask()
        {
            LocalFileDialog openFileDialog = new LocalFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = "CSV files (*.csv)|*.csv";

            var openFileDialogTask = HostDialogService.ShowOpenFileDialogAsync(openFileDialog);
            openFileDialogTask.Wait();
            if (openFileDialogTask.Result == DialogResult.Ok)
            {
                FilePath = openFileDialog.FileName;
            }

            DataWasLoaded = false;
        }

        /// <summary>
        /// Returns null while the path is valid, so a bound message shows only for a missing file;
        /// the IsFilePathValid setter raises its change notification.
        /// </summary>
        public string FileOpenNotification
        {
            get
            {
                if (!IsFilePathValid)
                {
                    return "File not found!";
                }

                return null;
            }
        }

        public string ReadErrorNotification
        {
            get => _readErrorNotification;
            set
            {
                _readErrorNotification = value;
                OnPropertyChanged(nameof(ReadErrorNotification));
            }
        }

        public bool IsFilePathValid
        {
            get => _isFilePathValid;
            // Raises FileOpenNotification and IsResultVisible as well, because both are computed
            // from this value and have no setters of their own.
            private set
            {
                _isFilePathValid = value;
                OnPropertyChanged(nameof(FileOpenNotification));
                OnPropertyChanged(nameof(IsResultVisible));
                OnPropertyChanged(nameof(IsFilePathValid));
            }
        }

        public bool DataReadValid => DataWasLoaded;

        /// <summary>
        /// True only when both the file exists and the last parse succeeded; for example, a valid
        /// path with a failed parse gives false.
        /// </summary>
        public bool IsResultVisible => IsFilePathValid && DataReadValid;

        public bool DataWasLoaded
        {
            get => _dataWasLoaded;
            // Raises the two computed properties that read this flag, so the result area follows
            // every change.
            set
            {
                _dataWasLoaded = value;
                OnPropertyChanged(nameof(DataReadValid));
                OnPropertyChanged(nameof(IsResultVisible));
                OnPropertyChanged(nameof(DataWasLoaded));
            }
        }

        public string FilePath
        {
            get => _filePath;
            // The field is assigned before File.Exists reads FilePath, so the check uses the new
            // value. File.Exists returns false for a null or empty path, which disables
            // LoadFileCommand.
            set
            {
                _filePath = value;
                DataWasLoaded = false;
                IsFilePathValid = File.Exists(FilePath);
                LoadFileCommand.InvalidateCanExecute();

                OnPropertyChanged(nameof(FilePath));
            }
        }

        public RelayCommand UpdateTablesCommand { get; }

        public RelayCommand ShowOptionalCsvCommand { get; }
        public RelayCommand ShowFirmwareCsvCommand { get; }

        public RelayCommand OpenFileCommand { get; }
        public RelayCommand LoadFileCommand { get; }
        public RelayCommand ResetOptionalCsvFileCommand { get; }

        /// <summary>
        /// Set true only inside the lock at the start of LoadFileTask and reset to false in its
        /// finally block.
        /// </summary>
        public bool IsRunning
        {
            get => _isRunning;
            private set
            {
                _isRunning = value;
                OnPropertyChanged(nameof(IsRunning));
            }
        }

        public CsvState OptionalCsvState
        {
            get => _optionalCsvState;
            set
            {
                _optionalCsvState = value;
                OnPropertyChanged(nameof(OptionalCsvState));
            }
        }

        public CsvState FirmwareCsvState
        {
            get => _firmwareCsvState;
            set
            {
                _firmwareCsvState = value;
                OnPropertyChanged(nameof(FirmwareCsvState));
            }
        }

        /// <summary>
        /// lock(this) serialises calls coming from different command tasks. The two debug messages
        /// bracket the copy of the stored parse flag into DataWasLoaded.
        /// </summary>
        private void CreateDifferParameters()
        {
            lock (this)
            {
                Messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("Text", LoggingLevel.Debug, "Enter CreateDifferParameters()."));
                DataWasLoaded = _optionalTranslationCsvParsedSuccessfully;
                Messenger.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("Text", LoggingLevel.Debug, "Leave CreateDifferParameters()."));
            }
        }

        /// <summary>
        /// Base registration runs first, then the handlers for the firmware and optional CSV state
        /// changes and for unit changes.
        /// </summary>
        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();
            Messenger?.Register<DataMessageArgs<CsvState>>(MessageTypeDefines.FirmwareCsvStateChanged, FirmwareCsvStateChangedMethod);
            Messenger?.Register<DataMessageArgs<CsvState>>(MessageTypeDefines.OptionalCsvStateChanged, OptionalCsvStateChangedMethod);
            Messenger?.Register<MessageArgs>(MessageTypeDefines.UnitsHaveChanged, UnitsHaveChangedMethod);
        }

        private void UnitsHaveChangedMethod(MessageArgs messageArgs)
        {
        }

        /// <summary>
        /// Answer callback for the optional state request sent in ResumeAsync; the firmware
        /// callback below works the same way.
        /// </summary>
        private void OptionalCsvStateRequestAnswerMethod(CsvState csvState)
        {
            OptionalCsvState = csvState;
        }

        private void FirmwareCsvStateRequestAnswerMethod(CsvState csvState)
        {
            FirmwareCsvState = csvState;
        }

        /// <summary>
        /// A null message is ignored and the previous state is kept; FirmwareCsvStateChangedMethod
        /// does the same for the firmware state.
        /// </summary>
        private void OptionalCsvStateChangedMethod(DataMessageArgs<CsvState> dataMessageArgs)
        {
            if (dataMessageArgs != null)
            {
                OptionalCsvState = dataMessageArgs.Data;
            }
        }

        private void FirmwareCsvStateChangedMethod(DataMessageArgs<CsvState> dataMessageArgs)
        {
            if (dataMessageArgs != null)
            {
                FirmwareCsvState = dataMessageArgs.Data;
            }
        }

        /// <summary>
        /// Removes the same three method groups that RegisterMessenger added, then calls the base
        /// last, in the reverse of the registration order.
        /// </summary>
        protected override void DeregisterMessenger()
        {
            Messenger?.Deregister<DataMessageArgs<CsvState>>(MessageTypeDefines.FirmwareCsvStateChanged, FirmwareCsvStateChangedMethod);
            Messenger?.Deregister<DataMessageArgs<CsvState>>(MessageTypeDefines.OptionalCsvStateChanged, OptionalCsvStateChangedMethod);
            Messenger?.Deregister<MessageArgs>(MessageTypeDefines.UnitsHaveChanged, UnitsHaveChangedMethod);
            base.DeregisterMessenger();
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void DeviceDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses() => null;

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses() => null;
        
        protected override void SuspendAsync()
        {
        }

        /// <summary>
        /// Asks for both current states so the page has values without waiting for a change
        /// message; the answers arrive through the two request-answer callbacks.
        /// </summary>
        protected override void ResumeAsync()
        {
            Messenger?.SendRequest(MessageTypeDefines.FirmwareCsvStateRequest, new RequestMessageArgs<CsvState>(FirmwareCsvStateRequestAnswerMethod, LoggingLevel.Verbose, nameof(MessageTypeDefines.FirmwareCsvStateRequest)));
            Messenger?.SendRequest(MessageTypeDefines.OptionalCsvStateRequest, new RequestMessageArgs<CsvState>(OptionalCsvStateRequestAnswerMethod, LoggingLevel.Verbose, nameof(MessageTypeDefines.OptionalCsvStateRequest)));
        }

        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
        }

        protected override void OnTranslationContainerChanged()
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        public override void PublishAction(System.Windows.Input.ModifierKeys modifierKeys, System.Windows.Input.Key dataKey)
        {
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        protected override void ConfigurationIsValidChanged()
        {
        }
    }
}
