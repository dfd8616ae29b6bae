// Debug pages of the drives tool, like the optional translation CSV page (OptionalTranslationCsvPageViewModel). The
// optional device XML and communication debug pages name them as their view models; the CMMT-AS pages of 055 and the
// designer models derive from them, the communication page's supplying the parameters it reads.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.CommonUIComponents.Contract;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    /// <summary>
    /// Loads an optional device description (XML) that the data model uses on its next load, shows the one in use and
    /// removes it again.
    /// </summary>
    public abstract class OptionalDeviceXmlPageViewModel : DebugPageViewModelBase
    {
        private string _filePath;
        private string _fileContent;
        private bool? _fileAccepted;

        protected OptionalDeviceXmlPageViewModel()
        {
            OpenFileCommand = new RelayCommand(o => Task.Run(OpenFile).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted));
            LoadFileCommand = new RelayCommand(o => LoadFile(), () => IsFilePathValid);
            ResetOptionalDeviceXmlCommand = new RelayCommand(o => ResetOptionalDeviceXml());
            ShowOptionalDeviceXmlCommand = new RelayCommand(o => FileContent = LogicRequestDelegate?.Invoke()?.GetOptionalDeviceXmlText());
        }

        public RelayCommand OpenFileCommand { get; }

        public RelayCommand LoadFileCommand { get; }

        public RelayCommand ResetOptionalDeviceXmlCommand { get; }

        public RelayCommand ShowOptionalDeviceXmlCommand { get; }

        public string FilePath
        {
            get => _filePath;
            set
            {
                _filePath = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsFilePathValid));
            }
        }

        public bool IsFilePathValid => !string.IsNullOrEmpty(FilePath) && File.Exists(FilePath);

        /// <summary>The optional device description in use (after "show").</summary>
        public string FileContent
        {
            get => _fileContent;
            private set
            {
                _fileContent = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Whether the data model took the file (null before the first load).</summary>
        public bool? FileAccepted
        {
            get => _fileAccepted;
            private set
            {
                _fileAccepted = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Hands the file (name and content) to the logic for its next load of the data model.</summary>
        public void LoadFile()
        {
            var logic = LogicRequestDelegate?.Invoke();
            if (logic == null || !IsFilePathValid)
            {
                FileAccepted = false;
                return;
            }

            logic.SetOptionalDeviceXmlFileForNextLoad(new KeyValuePair<string, byte[]>(Path.GetFileName(FilePath), File.ReadAllBytes(FilePath)));
            FileAccepted = true;
        }

        public void ResetOptionalDeviceXml()
        {
            LogicRequestDelegate?.Invoke()?.ResetOptionalDeviceXmlText();
            FileContent = null;
            FileAccepted = null;
        }

        private void OpenFile()
        {
            var dialog = new LocalFileDialog { Multiselect = false, CheckFileExists = true, Filter = "XML files (*.xml)|*.xml" };
            var answer = HostDialogService?.ShowOpenFileDialogAsync(dialog);
            if (answer == null)
            {
                return;
            }

            answer.Wait();
            if (answer.Result == DialogResult.Ok)
            {
                FilePath = dialog.FileName;
            }
        }
    }

    /// <summary>
    /// Checks the communication with the device: reads two parameters (the velocity actual value filter and the
    /// "configuration valid" flag) from the device and keeps how long each reading took and whether it succeeded.
    /// </summary>
    public abstract class CommunicationDebugPageViewModel : DebugPageViewModelBase
    {
        private ObservableCollection<string> _readings = new ObservableCollection<string>();

        protected CommunicationDebugPageViewModel()
        {
            ReadFromDeviceCommand = new RelayCommand(o => ReadFromDevice(), () => IsOnline);
        }

        public abstract ParameterAddress VelocityActualValueFilterParameterAddress { get; }

        public abstract ParameterAddress IsValidParameterAddress { get; }

        public RelayCommand ReadFromDeviceCommand { get; }

        public ToolParameterWrapper VelocityActualValueFilterWrapper { get; private set; }

        public ToolParameterWrapper IsValidWrapper { get; private set; }

        /// <summary>One line per reading: the parameter, whether it succeeded and how long it took.</summary>
        public ObservableCollection<string> Readings
        {
            get => _readings;
            private set
            {
                _readings = value;
                OnPropertyChanged();
            }
        }

        public void ReadFromDevice()
        {
            var logic = LogicRequestDelegate?.Invoke();
            if (logic == null)
            {
                return;
            }

            foreach (var parameter in new[] { VelocityActualValueFilterWrapper?.ToolParameter, IsValidWrapper?.ToolParameter }.Where(x => x != null))
            {
                var stopwatch = Stopwatch.StartNew();
                logic.ReadParameterFromDeviceAsync(parameter, result =>
                {
                    stopwatch.Stop();
                    var line = $"{parameter.ParameterIdentifier}: {(result != null ? "ok" : "failed")} ({stopwatch.ElapsedMilliseconds} ms)";
                    ApplicationDispatcher.Current?.InvokeAsync(() => Readings.Add(line));
                    if (ApplicationDispatcher.Current == null)
                    {
                        Readings.Add(line);
                    }
                });
            }
        }

        protected override void InitialiseViewModel()
        {
            VelocityActualValueFilterWrapper = new ReadableToolParameterWrapper(LogicRequestDelegate, VelocityActualValueFilterParameterAddress, TranslationContainer) { Messenger = Messenger };
            IsValidWrapper = new ReadableToolParameterWrapper(LogicRequestDelegate, IsValidParameterAddress, TranslationContainer) { Messenger = Messenger };
            OnPropertyChanged(nameof(VelocityActualValueFilterWrapper));
            OnPropertyChanged(nameof(IsValidWrapper));
        }
    }

    /// <summary>
    /// A debug page without page-specific hooks.
    /// </summary>
    public abstract class DebugPageViewModelBase : BasePageViewModel
    {
        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
        }

        protected override void OnTranslationContainerChanged()
        {
        }

        protected override void ConfigurationIsValidChanged()
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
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

        protected override void SuspendAsync()
        {
        }

        protected override void ResumeAsync()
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

        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }
    }
}
