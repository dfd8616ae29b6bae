// The diagnosis pages of the drives tool, on the logic's diagnosis operations (LogicBase, 066). The diagnosis list,
// diagnosis memory and device state pages name them as their view models; the CMMT-AS pages of 055 and the designer
// models derive from them and supply the method addresses of their commands.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.CommonUIComponents.Contract;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Controls.DiagnosisListControl;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis
{
    /// <summary>
    /// One diagnosis message the device reported: its id, name, level, state and time stamp.
    /// </summary>
    public class DiagnosisMessageRow
    {
        public DiagnosisMessageRow(DiagnosisMessage message, IDiagnosisDefinition definition)
        {
            Message = message;
            Definition = definition;
        }

        public DiagnosisMessage Message { get; }

        public IDiagnosisDefinition Definition { get; }

        public string Id => Message?.DiagnosisIdentifier?.ToString();

        public string Name => Definition?.NameTranslation ?? Definition?.XmlName;

        public string Level => Message?.DiagnosisData?.Level?.ToString();

        public string State => Message?.DiagnosisData?.State?.ToString();

        public ulong Timestamp => Message?.DiagnosisData?.Timestamp ?? 0;
    }

    /// <summary>
    /// Base of the pages that show diagnosis messages read from the device.
    /// </summary>
    public abstract class DiagnosisMessagesPageViewModelBase : BasePageViewModel
    {
        private ObservableCollection<DiagnosisMessageRow> _diagnosisMessages = new ObservableCollection<DiagnosisMessageRow>();
        private bool _isReading;

        protected DiagnosisMessagesPageViewModelBase()
        {
            RefreshDiagnosisMessagesCommand = new RelayCommand(o => RefreshDiagnosisMessages(), () => IsOnline);
        }

        protected abstract MethodAddress[] RefreshDiagnosisMessagesCommandMethodAddresses { get; }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(RefreshDiagnosisMessagesCommandMethodAddresses))]
        public RelayCommand RefreshDiagnosisMessagesCommand { get; }

        /// <summary>The messages of the last reading, newest first.</summary>
        public ObservableCollection<DiagnosisMessageRow> DiagnosisMessages
        {
            get => _diagnosisMessages;
            protected set
            {
                _diagnosisMessages = value;
                OnPropertyChanged();
            }
        }

        public bool IsReading
        {
            get => _isReading;
            private set
            {
                _isReading = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Reads the messages from the device; the list is replaced when the answer comes.</summary>
        public void RefreshDiagnosisMessages()
        {
            var logic = LogicRequestDelegate?.Invoke();
            if (logic == null)
            {
                return;
            }

            IsReading = true;
            ReadMessages(logic, messages =>
            {
                DiagnosisMessages = new ObservableCollection<DiagnosisMessageRow>(
                    (messages ?? new Dictionary<DiagnosisMessage, IDiagnosisDefinition>())
                    .Select(x => new DiagnosisMessageRow(x.Key, x.Value))
                    .OrderByDescending(x => x.Timestamp));
                IsReading = false;
            });
        }

        /// <summary>Reads the page's messages (current or history) from the device.</summary>
        protected abstract void ReadMessages(Zallevia.Tool.Drives.Interfaces.Logic.ILogic logic, Action<IDictionary<DiagnosisMessage, IDiagnosisDefinition>> callback);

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
            if (onlineState)
            {
                RefreshDiagnosisMessages();
            }
        }

        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
            if (dataKey == Key.F5 && modifierKeys == ModifierKeys.None && IsOnline)
            {
                RefreshDiagnosisMessages();
            }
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

    /// <summary>
    /// The diagnosis memory: the device's history of diagnosis messages, and its export as a CSV file.
    /// </summary>
    public abstract class DiagnosisMemoryPageViewModel : DiagnosisMessagesPageViewModelBase
    {
        protected DiagnosisMemoryPageViewModel()
        {
            CsvExportCommand = new RelayCommand(o => Task.Run(ExportWithDialog).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted),
                () => DiagnosisMessages?.Any() == true);
        }

        protected abstract MethodAddress[] CsvExportCommandMethodAddresses { get; }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(CsvExportCommandMethodAddresses))]
        public RelayCommand CsvExportCommand { get; }

        protected override void ReadMessages(Zallevia.Tool.Drives.Interfaces.Logic.ILogic logic, Action<IDictionary<DiagnosisMessage, IDiagnosisDefinition>> callback)
        {
            logic.GetHistoryDiagnosisMessagesAsync(callback);
        }

        /// <summary>
        /// The messages as CSV: a header line, then a line per message (id, name, level, state, time stamp; ';' between).
        /// </summary>
        public string CreateCsv()
        {
            var csv = new StringBuilder();
            csv.AppendLine(string.Join(";", Translation.DiagnosisMemoryPageIDColumnText, Translation.DiagnosisMemoryPageNameColumnText,
                Translation.DiagnosisMemoryPageLevelColumnText, Translation.DiagnosisMemoryPageStateColumnText, Translation.DiagnosisMemoryPageTimestampColumnText));
            foreach (var row in DiagnosisMessages ?? new ObservableCollection<DiagnosisMessageRow>())
            {
                csv.AppendLine(string.Join(";", row.Id, row.Name, row.Level, row.State, row.Timestamp.ToString(CultureInfo.InvariantCulture)));
            }

            return csv.ToString();
        }

        private void ExportWithDialog()
        {
            var dialog = new LocalFileDialog
            {
                Filter = Translation.DiagnosisMemoryCSVFileFilterText,
                FileName = Translation.DiagnosisMemoryProposedExportFileNameText,
                CheckFileExists = false,
                Title = Translation.DiagnosisMemoryExportTitleText
            };
            var answer = HostDialogService?.ShowSaveFileDialogAsync(dialog);
            if (answer == null)
            {
                return;
            }

            answer.Wait();
            if (answer.Result == DialogResult.Ok && !string.IsNullOrEmpty(dialog.FileName))
            {
                File.WriteAllText(dialog.FileName, CreateCsv(), Encoding.UTF8);
            }
        }
    }

    /// <summary>
    /// The device state: the diagnosis messages that are active now, acknowledged per axis, for the controller or all.
    /// </summary>
    public abstract class DiagnosisDeviceStatePageViewModel : DiagnosisMessagesPageViewModelBase
    {
        protected DiagnosisDeviceStatePageViewModel()
        {
            AcknowledgeAxis1DiagnosisMessagesCommand = new RelayCommand(o => Acknowledge(l => l.AcknowledgeAxisDiagnosisMessagesAsync(1, AfterAcknowledge)), () => IsOnline);
            AcknowledgeControllerDiagnosisMessagesCommand = new RelayCommand(o => Acknowledge(l => l.AcknowledgeAxisDiagnosisMessagesAsync(0, AfterAcknowledge)), () => IsOnline);
            AcknowledgeAllDiagnosisMessagesCommand = new RelayCommand(o => Acknowledge(l => l.AcknowledgeAllDiagnosisMessagesAsync(AfterAcknowledge)), () => IsOnline);
        }

        protected abstract MethodAddress[] AcknowledgeAxis1DiagnosisMessagesCommandMethodAddresses { get; }

        protected abstract MethodAddress[] AcknowledgeControllerDiagnosisMessagesCommandMethodAddresses { get; }

        protected abstract MethodAddress[] AcknowledgeAllDiagnosisMessagesCommandMethodAddresses { get; }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(AcknowledgeAxis1DiagnosisMessagesCommandMethodAddresses))]
        public RelayCommand AcknowledgeAxis1DiagnosisMessagesCommand { get; }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(AcknowledgeControllerDiagnosisMessagesCommandMethodAddresses))]
        public RelayCommand AcknowledgeControllerDiagnosisMessagesCommand { get; }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(AcknowledgeAllDiagnosisMessagesCommandMethodAddresses))]
        public RelayCommand AcknowledgeAllDiagnosisMessagesCommand { get; }

        protected override void ReadMessages(Zallevia.Tool.Drives.Interfaces.Logic.ILogic logic, Action<IDictionary<DiagnosisMessage, IDiagnosisDefinition>> callback)
        {
            logic.GetCurrentDiagnosisMessagesAsync(callback);
        }

        private void Acknowledge(Action<Zallevia.Tool.Drives.Interfaces.Logic.ILogic> acknowledge)
        {
            var logic = LogicRequestDelegate?.Invoke();
            if (logic != null)
            {
                acknowledge(logic);
            }
        }

        /// <summary>An acknowledgement changes the active messages, so they are read again.</summary>
        private void AfterAcknowledge(bool acknowledged)
        {
            RefreshDiagnosisMessages();
        }
    }

    /// <summary>
    /// The list of all diagnosis messages the device knows, searchable by id and name.
    /// </summary>
    public abstract class DiagnosisListPageViewModel : BasePageViewModel
    {
        private List<DiagnosisListElementWrapper> _allItems = new List<DiagnosisListElementWrapper>();
        private string _searchText;

        public string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(Items));
            }
        }

        /// <summary>The messages whose id or name contains the search text.</summary>
        public IEnumerable<DiagnosisListElementWrapper> Items => string.IsNullOrWhiteSpace(SearchText)
            ? _allItems
            : _allItems.Where(x => (x.Name?.IndexOf(SearchText, StringComparison.CurrentCultureIgnoreCase) ?? -1) >= 0
                                   || (x.DiagnosisDefinition?.DiagnosisIdentifier?.ToString().IndexOf(SearchText, StringComparison.OrdinalIgnoreCase) ?? -1) >= 0).ToList();

        private void LoadItems()
        {
            foreach (var item in _allItems)
            {
                item.Dispose();
            }

            _allItems = LogicRequestDelegate?.Invoke()?.GetDiagnosisList()?.Select(x => new DiagnosisListElementWrapper(x, null, null)).ToList()
                        ?? new List<DiagnosisListElementWrapper>();
            OnPropertyChanged(nameof(Items));
        }

        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
            LoadItems();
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
            LoadItems();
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
