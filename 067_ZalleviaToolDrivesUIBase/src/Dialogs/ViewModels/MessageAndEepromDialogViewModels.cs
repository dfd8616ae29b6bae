// The view models of the message box with additional text and of the two EEPROM comparison dialogs.
// DrivesUserInterface shows the EEPROM comparison dialogs through GenericDialogLazyLoadingWrapper and fills them with
// InitialiseValues, then reads the answer from Finished; AdditionalInformationMessageBoxOneTimeDialogLazyLoadingWrapper
// fills its dialog with InitialiseData.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.Interfaces.Messenger;

namespace Zallevia.Tool.Drives.UIBase.Dialogs.ViewModels
{
    /// <summary>
    /// Base of the tool's plain dialogs: they read no parameters and do nothing when the connection changes.
    /// </summary>
    public abstract class SimpleDialogViewModel : BaseDialogViewModel
    {
        protected override void DisposeAsync()
        {
        }

        protected override void InitialiseAsync()
        {
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }
    }

    /// <summary>
    /// A message with a header and an icon whose additional text the user can show and hide; OK ends it.
    /// </summary>
    public class AdditionalInformationMessageBoxDialogPageViewModel : SimpleDialogViewModel
    {
        private bool _isAdditionalTextVisible;

        public AdditionalInformationMessageBoxDialogPageViewModel()
        {
            OkCommand = new RelayCommand(o => OnFinished(new ObjectEventArgs(ButtonState.Yes)));
            ToggleAdditionalTextCommand = new RelayCommand(o => IsAdditionalTextVisible = !IsAdditionalTextVisible, () => HasAdditionalText);
        }

        public string Message { get; private set; }

        public string Header { get; private set; }

        public DialogIcon Icon { get; private set; }

        public string AdditionalText { get; private set; }

        public bool HasAdditionalText => !string.IsNullOrEmpty(AdditionalText);

        public bool IsAdditionalTextVisible
        {
            get => _isAdditionalTextVisible;
            set
            {
                _isAdditionalTextVisible = value;
                OnPropertyChanged();
            }
        }

        public RelayCommand OkCommand { get; }

        public RelayCommand ToggleAdditionalTextCommand { get; }

        public void InitialiseData(string message, string header, DialogIcon icon, string additionalText)
        {
            Message = message;
            Header = header;
            Icon = icon;
            AdditionalText = additionalText;
            IsAdditionalTextVisible = false;
            OnPropertyChanged(nameof(Message));
            OnPropertyChanged(nameof(Header));
            OnPropertyChanged(nameof(Icon));
            OnPropertyChanged(nameof(AdditionalText));
            OnPropertyChanged(nameof(HasAdditionalText));
        }
    }

    /// <summary>One device of an EEPROM comparison: order code (NOC), part number, picture and the texts shown with it.</summary>
    public class EepromDeviceData
    {
        public EepromDeviceData(string nocCode, string partNumber, byte[] image, string fallbackText = null, string displayName = null)
        {
            NocCode = nocCode;
            PartNumber = partNumber;
            Image = image;
            FallbackText = fallbackText;
            DisplayName = displayName;
        }

        public string NocCode { get; }

        public string PartNumber { get; }

        public byte[] Image { get; }

        /// <summary>Shown when there is no picture.</summary>
        public string FallbackText { get; }

        public string DisplayName { get; }

        public bool HasImage => Image != null && Image.Length > 0;
    }

    /// <summary>
    /// The controller of the project next to the one the device's memory chip names. The user reads the device into
    /// the project (<see cref="ButtonState.DeviceToProject"/>), writes the project to it
    /// (<see cref="ButtonState.ProjectToDevice"/>) or cancels.
    /// </summary>
    public class EepromMainDeviceCompareDialogPageViewModel : SimpleDialogViewModel
    {
        public EepromMainDeviceCompareDialogPageViewModel()
        {
            DeviceToProjectCommand = new RelayCommand(o => OnFinished(new ObjectEventArgs(ButtonState.DeviceToProject)));
            ProjectToDeviceCommand = new RelayCommand(o => OnFinished(new ObjectEventArgs(ButtonState.ProjectToDevice)));
            CancelCommand = new RelayCommand(o => OnFinished(new ObjectEventArgs(ButtonState.Cancel)));
        }

        public EepromDeviceData Online { get; private set; }

        public EepromDeviceData Eeprom { get; private set; }

        /// <summary>True when the two sides name different controllers.</summary>
        public bool Differs => !string.Equals(Online?.NocCode, Eeprom?.NocCode, StringComparison.Ordinal)
                               || !string.Equals(Online?.PartNumber, Eeprom?.PartNumber, StringComparison.Ordinal);

        public RelayCommand DeviceToProjectCommand { get; }

        public RelayCommand ProjectToDeviceCommand { get; }

        public RelayCommand CancelCommand { get; }

        public void InitialiseValues(string nocCodeOnline, string partNumberOnline, byte[] imageOnline,
                                     string nocCodeEeprom, string partNumberEeprom, byte[] imageEeprom)
        {
            Online = new EepromDeviceData(nocCodeOnline, partNumberOnline, imageOnline);
            Eeprom = new EepromDeviceData(nocCodeEeprom, partNumberEeprom, imageEeprom);
            OnPropertyChanged(nameof(Online));
            OnPropertyChanged(nameof(Eeprom));
            OnPropertyChanged(nameof(Differs));
        }
    }

    /// <summary>One sub device (e.g. the motor) of the project next to the one in the device's memory chip.</summary>
    public class EepromSubDeviceComparisonRow
    {
        public EepromSubDeviceComparisonRow(EepromDeviceData userProject, EepromDeviceData eeprom)
        {
            UserProject = userProject;
            Eeprom = eeprom;
        }

        public EepromDeviceData UserProject { get; }

        public EepromDeviceData Eeprom { get; }

        public bool Differs => !string.Equals(UserProject?.NocCode, Eeprom?.NocCode, StringComparison.Ordinal);
    }

    /// <summary>
    /// The sub devices of the project next to those the device's memory chips name, with a warning. The settings
    /// decide which answers are offered; each answer ends the dialog with its
    /// <see cref="SubDevicesEepromComparisonButtons"/>.
    /// </summary>
    public class EepromSubDevicesCompareDialogPageViewModel : SimpleDialogViewModel
    {
        private ComparisonSettings _settings;

        public EepromSubDevicesCompareDialogPageViewModel()
        {
            WriteToDeviceCommand = new RelayCommand(o => OnFinished(new ObjectEventArgs(SubDevicesEepromComparisonButtons.WriteToDevice)), () => IsWriteToDeviceAllowed);
            OfflineCommand = new RelayCommand(o => OnFinished(new ObjectEventArgs(SubDevicesEepromComparisonButtons.Offline)), () => IsOfflineAllowed);
            ReadFromDeviceCommand = new RelayCommand(o => OnFinished(new ObjectEventArgs(SubDevicesEepromComparisonButtons.ReadFromDevice)));
        }

        public ObservableCollection<EepromSubDeviceComparisonRow> Rows { get; } = new ObservableCollection<EepromSubDeviceComparisonRow>();

        public string WarningMessage { get; private set; }

        public bool HasWarning => !string.IsNullOrEmpty(WarningMessage);

        /// <summary>Writing the project is offered when the settings allow it (WriteToDeviceButtonEnabled or Yes).</summary>
        public bool IsWriteToDeviceAllowed => _settings.HasFlag(ComparisonSettings.WriteToDeviceButtonEnabled) || _settings.HasFlag(ComparisonSettings.Yes);

        /// <summary>Staying offline is offered unless the settings name only Yes.</summary>
        public bool IsOfflineAllowed => _settings == ComparisonSettings.None || _settings.HasFlag(ComparisonSettings.No) || _settings == ComparisonSettings.WriteToDeviceButtonEnabled;

        public RelayCommand WriteToDeviceCommand { get; }

        public RelayCommand OfflineCommand { get; }

        public RelayCommand ReadFromDeviceCommand { get; }

        public void InitialiseValues(List<Tuple<Tuple<string, string, byte[], string, string>, Tuple<string, string, byte[], string, string>>> comparisons,
                                     ComparisonSettings settings, string warningMessage)
        {
            _settings = settings;
            WarningMessage = warningMessage;
            Rows.Clear();
            foreach (var comparison in comparisons ?? Enumerable.Empty<Tuple<Tuple<string, string, byte[], string, string>, Tuple<string, string, byte[], string, string>>>())
            {
                Rows.Add(new EepromSubDeviceComparisonRow(ToData(comparison.Item1), ToData(comparison.Item2)));
            }

            OnPropertyChanged(nameof(WarningMessage));
            OnPropertyChanged(nameof(HasWarning));
            OnPropertyChanged(nameof(IsWriteToDeviceAllowed));
            OnPropertyChanged(nameof(IsOfflineAllowed));
        }

        private static EepromDeviceData ToData(Tuple<string, string, byte[], string, string> side)
        {
            return side == null ? null : new EepromDeviceData(side.Item1, side.Item2, side.Item3, side.Item4, side.Item5);
        }
    }
}
