using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.CommonUIComponents.Contract;
using Zallevia.Tool.CommonUIComponents.Helpers;
using static Zallevia.Tool.Drives.UIBase.Helpers.CsvDebugReader;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    /// <summary>
    /// AutomaticParameterFileApply view model
    /// </summary>
    /// <seealso cref="BasePageViewModel" />
    public class AutomaticParameterFileApplyPageViewModel : BasePageViewModel
    {
        private RelayCommand _openFileCommand;
        private RelayCommand _loadFileCommand;
        private string _filePath;
        private bool _filePathValid;
        private RelayCommand _applyFileCommand;
        private List<CsvDebugReaderElement> _dictionary;
        private List<KeyValuePair<CsvDebugReaderErrors, string>> _readErrors;
        private string _readErrorNotification;
        private string _applyDataNotification;
        private List<KeyValuePair<string, string>> _applyErrors;

        /// <summary>
        /// Initializes a new instance of the <see cref="AutomaticParameterFileApplyPageViewModel" /> class.
        /// </summary>
        public AutomaticParameterFileApplyPageViewModel()
        {
#pragma warning disable S1181 // Throwable.SonarQube should be able to catch all Throwable subclasses except Error and its subclasses
            // Every command runs its work on a pool thread; the continuation fires only on a
            // faulted task, so successful runs are not observed.
            OpenFileCommand = new RelayCommand(obj => Task.Run(OpenFileTask).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted));
            // Loading is enabled only while the chosen path pointed to an existing file when it
            // was set.
            LoadFileCommand = new RelayCommand(obj => Task.Run(LoadFileTask).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted), () => FilePathValid);
            // Applying needs a valid path, a read without errors and a parsed list; ApplyFileTask
            // checks the list again because it can be cleared before the task runs.
            ApplyFileCommand = new RelayCommand(obj => Task.Run(ApplyFileTask).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted), () => FilePathValid && DataReadValid && Dictionary != null);

#pragma warning restore S1181 // Throwable.SonarQube should be able to catch all Throwable subclasses except Error and its subclasses
        }

        #region Tasks

        private void ApplyFileTask()
        {
            var dictionary = Dictionary;
            if (dictionary != null)
            {
                // The list is turned into a key to value dictionary, so duplicate keys in the file
                // make ToDictionary throw, which reaches the fault handler. A missing logic
                // delegate leaves ApplyErrors null, which counts as success.
                ApplyErrors = (LogicRequestDelegate?.Invoke()?.SaveKeyValueDictionaryToDataModel(dictionary.ToDictionary(key => key.KeyString, value => value.ValueString)));
            }
        }

        private void LoadFileTask()
        {
            // The file is checked again at load time because it may have been removed since the
            // path was chosen; if it is gone, nothing changes.
            if (File.Exists(FilePath))
            {
                // Read errors are set before the parsed list, so DataReadValid is already up to
                // date when the apply command state is refreshed.
                ReadErrors = CsvDebugReader.Read(FilePath, out var buffer);
                Dictionary = buffer;
                ApplyFileCommand.InvalidateCanExecute();
            }
        }

        /// <summary>
        /// Runs on a pool thread and blocks on the dialog task; only an OK result changes FilePath,
        /// which resets all loaded and applied state.
        /// </summary>
        private void OpenFileTask()
        {
            LocalFileDialog localFileDialog = new LocalFileDialog
            {
                Multiselect = false,
                CheckFileExists = true,
                Filter = "Tempdateien (*.csv)|*.csv"
            };
            var buffer = HostDialogService.ShowOpenFileDialogAsync(localFileDialog);
            buffer.Wait();
            if (buffer.Result == SuiteUI.Contract.Dialog.DialogResult.OK)
                FilePath = localFileDialog.FileName;
        }

        #endregion

        #region Methods

        #endregion //Methods

        #region ViewModel initialisation

        /// <summary>
        /// Pre initialise the view model (Called during start up, before page out activation)
        /// </summary>
        protected override void PreInitialiseViewModel()
        {
        }

        /// <summary>
        /// Initialise the view model (Called during start up, after page out activation)
        /// </summary>
        protected override void InitialiseViewModel()
        {
        }
        #endregion //ViewModel initialisation

        #region Localisation

        /// <summary>
        /// Occurs when the translation container changed.
        /// </summary>
        protected override void OnTranslationContainerChanged()
        {
        }
        #endregion //Localisation

        #region Internal changed events

        /// <summary>
        /// Internals the data model changed.
        /// </summary>
        protected override void InternalDataModelChanged()
        {
        }
        #endregion //Internal changed events

        #region Role

        /// <summary>
        /// Occurs when the active role changes.
        /// </summary>
        protected override void ActiveRoleChanged()
        {
        }
        #endregion //Role

        #region Parameter changed events

        /// <summary>
        /// Occurs when the corresponding DataModel changed.
        /// </summary>
        protected override void DeviceDataModelChanged()
        {
        }
        #endregion //Parameter changed events

        #region Suspend and Resume

        /// <summary>
        /// Suspends this this instance.
        /// </summary>
        protected override void SuspendAsync()
        {
        }

        /// <summary>
        /// Resumes this instance.
        /// </summary>
        protected override void ResumeAsync()
        {
        }
        #endregion //Suspend and Resume

        #region Essential Attributes support

        /// <summary>
        /// Reports the group essential attibute valid.
        /// </summary>
        /// <param name="groupIsAvailable">if set to <c>true</c> [group is available].</param>
        /// <param name="group">The group.</param>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// Reports the single essential attibute valid.
        /// </summary>
        /// <param name="propertyIsAvailable">if set to <c>true</c> the property is available.</param>
        /// <param name="propertyName">Name of the property.</param>
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }
        #endregion //Essential Attributes support

        #region Property change handling

        /// <summary>
        /// Handles the property changes.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }
        #endregion //Property change handling

        #region Properties
        /// <summary>
        /// Gets or sets the read errors.
        /// </summary>
        /// <value>
        /// The read errors.
        /// </value>
        public List<KeyValuePair<CsvDebugReaderErrors, string>> ReadErrors
        {
            get => _readErrors;
            set
            {
                _readErrors = value;
                // A null list and an empty list both clear the notification.
                if (_readErrors != null && _readErrors.Count > 0)
                    ReadErrorNotification = $"{_readErrors.Count} Error in File. As shown in List =>";
                else
                    ReadErrorNotification = null;
                OnPropertyChanged("ReadErrors");
                // DataReadValid and AllErrorsList are derived from this list, so their bindings
                // are raised here by name.
                OnPropertyChanged("DataReadValid");
                OnPropertyChanged("AllErrorsList");
            }
        }

        /// <summary>
        /// Gets or sets the apply errors.
        /// </summary>
        /// <value>
        /// The apply errors.
        /// </value>
        public List<KeyValuePair<string, string>> ApplyErrors
        {
            get => _applyErrors;
            set
            {
                _applyErrors = value;
                // As with read errors, a null or empty result means the apply succeeded and the
                // message is cleared.
                if (_applyErrors != null && _applyErrors.Count > 0)
                    ApplyDataNotification = $"{_applyErrors.Count} Error while applying. As shown in List =>";
                else
                    ApplyDataNotification = null;
                OnPropertyChanged("ApplyErrors");
                OnPropertyChanged("DataApplyValid");
                OnPropertyChanged("AllErrorsList");
            }
        }

        /// <summary>
        /// Gets or sets the read error notification.
        /// </summary>
        /// <value>
        /// The read error notification.
        /// </value>
        public string ReadErrorNotification
        {
            get => _readErrorNotification;
            set
            {
                _readErrorNotification = value;
                OnPropertyChanged("ReadErrorNotification");
            }
        }

        /// <summary>
        /// Gets the file open notification.
        /// </summary>
        /// <value>
        /// The file open notification.
        /// </value>
        public string FileOpenNotification => !FilePathValid ? "File not found!" : null;

        /// <summary>
        /// Gets or sets the apply data notification.
        /// </summary>
        /// <value>
        /// The apply data notification.
        /// </value>
        public string ApplyDataNotification
        {
            get => _applyDataNotification;
            set
            {
                _applyDataNotification = value;
                OnPropertyChanged("ApplyDataNotification");
            }
        }

        /// <summary>
        /// Gets whether the file path points to an existing file.
        /// </summary>
        /// <value>
        /// <c>true</c> if the file exists; otherwise, <c>false</c>.
        /// </value>
        public bool FilePathValid
        {
            get => _filePathValid;
            private set
            {
                _filePathValid = value;
                OnPropertyChanged("FileOpenNotification");
                OnPropertyChanged("FilePathValid");
            }
        }

        /// <summary>
        /// Gets whether data read without error. 
        /// </summary>
        /// <value>
        /// <c>true</c> if [data read valid]; otherwise, <c>false</c>.
        /// </value>
        public bool DataReadValid => !FilePathValid || (ReadErrors == null || ReadErrors.Count == 0);

        /// <summary>
        /// Gets wheter data apply had no errors. 
        /// </summary>
        /// <value>
        /// <c>true</c> if [data apply valid]; otherwise, <c>false</c>.
        /// </value>
        public bool DataApplyValid => !DataReadValid || (ApplyErrors == null || ApplyErrors.Count == 0);

        ///<summary>
        /// Gets or sets the dictionary. 
        /// </summary>
        /// <value>The dictionary.</value>
        public List<CsvDebugReaderElement> Dictionary
        {
            get => _dictionary;
            set
            {
                _dictionary = value;
                OnPropertyChanged("Dictionary");
            }
        }

        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        /// <value>
        /// The file path.
        /// </value>
        public string FilePath
        {
            get => _filePath;
            set
            {
                // Setting a new path drops the parsed data and both error lists before validity is
                // checked, so results from a previous file never remain attached to the new one.
                _filePath = value;
                Dictionary = null;
                ReadErrors = null;
                ApplyErrors = null;
                // Validity is taken once, here; the file is not watched, which is why LoadFileTask
                // checks it again.
                FilePathValid = File.Exists(value);
                OnPropertyChanged("FilePath");
                OnPropertyChanged("DataReadValid");
                OnPropertyChanged("DataApplyValid");
                // The commands are created in the constructor, so this setter must not run before
                // them, or these calls meet null.
                LoadFileCommand.InvalidateCanExecute();
                ApplyFileCommand.InvalidateCanExecute();
            }
        }

        /// <summary>
        /// Gets the open file command.
        /// </summary>
        /// <value>
        /// The open file command.
        /// </value>
        public RelayCommand OpenFileCommand
        {
            get => _openFileCommand;
            private set
            {
                _openFileCommand = value;
                OnPropertyChanged("OpenFileCommand");
            }
        }

        /// <summary>
        /// Gets the load file command.
        /// </summary>
        /// <value>
        /// The load file command.
        /// </value>
        public RelayCommand LoadFileCommand
        {
            get => _loadFileCommand;
            private set
            {
                _loadFileCommand = value;
                OnPropertyChanged("LoadFileCommand");
            }
        }

        /// <summary>
        /// Gets or sets the apply file command.
        /// </summary>
        /// <value>
        /// The apply file command.
        /// </value>
        public RelayCommand ApplyFileCommand
        {
            get => _applyFileCommand;
            set
            {
                _applyFileCommand = value;
                OnPropertyChanged("ApplyFileCommand");
            }
        }

        #endregion //Properties

        #region Online state handling

        /// <summary>
        /// Occurs when the online state changed.
        /// </summary>
        /// <param name="onlineState">if set to <c>true</c> [online state].</param>
        protected override void OnlineStateChanged(bool onlineState)
        {
        }
        #endregion //Online state handling

        #region Keyboard Handling

        /// <summary>
        /// Handles the key down event in view model.
        /// </summary>
        /// <param name="modifierKeys">The modifierKeys</param>
        /// <param name="dataKey">The dataKey</param>
        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
        }
        #endregion //Keyboard Handling

        #region Configuration change handling

        /// <summary>
        /// Occurs when the current parameter configuratios validity has changed.
        /// </summary>
        protected override void ConfigurationIsValidChanged()
        {
        }
        #endregion //Configuration change handling

        #region ActualValue changing

        /// <summary>
        /// Retrieves explicit defined parameters, that not directly related to the pages parameters but required to be updated urgently / frequently for specific pages.
        /// </summary>
        /// <returns>All page-own parameters to be read out frequently (periodic 0-10ms)</returns>
        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        /// <summary>
        /// Retrieves explicit defined parameters, that not directly related to the pages parameters but required to be updated urgently / frequently for specific pages.
        /// </summary>
        /// <returns>All page-own parameters to be read out cyclical (20-50ms)</returns>
        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }
        #endregion
        /// <summary>
        /// Gets all errors list.
        /// </summary>
        /// <value>
        /// The read and apply errors.
        /// </value>
        public IList AllErrorsList
        {
            get
            {
                // Read errors come before apply errors in the combined list; an empty result
                // returns null instead of an empty list.
                List<object> buffer = new List<object>();
                if (_readErrors != null)
                    buffer.AddRange(_readErrors.Cast<object>());
                if (_applyErrors != null)
                    buffer.AddRange(_applyErrors.Cast<object>());
                return (buffer.Count != 0) ? buffer : null;
            }
        }
    }
}
