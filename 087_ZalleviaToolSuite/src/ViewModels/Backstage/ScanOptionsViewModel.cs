/*
 * Edits two options of the scan tool: the cyclic diagnosis mode, chosen from the option's
 * localized enum members, and the diagnosis period as text. The constructor loads both from the
 * tool option service. It stops early if the scan service or the option service is missing, which
 * leaves DiagnosisStates empty. Each accepted change is written to its ToolOption and then
 * persisted right away through StoreConfiguration. Construction itself writes and stores both
 * values, because it assigns them through their setters.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Connection.Contract.Scan;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.Core.Managers.Configuration;
using Zallevia.ToolSuite.Properties;
using Zallevia.DialogService;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    public class ScanOptionsViewModel : BackstageItemViewModel
    {
        /// <summary>
        /// The key used to look up the scan tool's option service in the ToolOptionManager.
        /// </summary>
        private static readonly Guid _scanToolGuid = new Guid("BB65B1EA-A5B7-470B-97C2-97C614D315AC");
        private readonly IDeviceScanService _scanService;
        private ToolOptionService _scanOptionsService;
        private ToolOptionEnumMember _selectedDiagnosisState;
        private bool _isTimelimitedDiagnosisActive;
        private string _limitedDiagnosisPeriod;
        private ToolOption _cyclicDiagnosisMode;
        private ToolOption _cyclicDiagnosisPeriod;
        private SystemInstances _systemInstances;

        public ScanOptionsViewModel(SystemInstances systemInstances)
        {
            Caption = Resources.Suite_ScanView;
            DiagnosisStates = new ObservableCollection<ToolOptionEnumMember>();

            _systemInstances = systemInstances;
            _scanService = _systemInstances.DeviceServicesManager.DeviceScanService;

            if (_scanService == null)
                return;

            // The out parameter is checked for null next, so the Boolean result is not needed.
            systemInstances.ToolOptionManager.TryGetToolOptionService(_scanToolGuid, out _scanOptionsService);

            if (_scanOptionsService == null)
                return;

            _cyclicDiagnosisMode = _scanOptionsService.GetOption("enableDisableCyclicDiagnose");
            // int.Parse throws if the stored mode is not an integer string.
            var initialValue = int.Parse(_cyclicDiagnosisMode.GetValue().ToString());

            foreach (var item in _cyclicDiagnosisMode.OptionType.ToolOptionEnumType.LocalizedMembers)
            {
                DiagnosisStates.Add( item );
            }

            // First throws if no enum member has the stored value. The assignment also writes the
            // value back and stores the configuration.
            SelectedDiagnosisState = DiagnosisStates.First(item => item.Value == initialValue);

            _cyclicDiagnosisPeriod = _scanOptionsService.GetOption("cyclicDiagnosisPeriod");

            // An unparsable value or one below 1 falls back to "60". For example, "0" becomes "60"
            // and "45" stays "45". Either value goes through the setter, so it is persisted too.
            if (!int.TryParse(_cyclicDiagnosisPeriod.GetValue().ToString(), out int period) || period < 1)
            {
                LimitedDiagnosisPeriod = "60";
            }
            else
            {
                LimitedDiagnosisPeriod = period.ToString();
            }
        }

        public ObservableCollection<ToolOptionEnumMember> DiagnosisStates { get; set; }

        public ToolOptionEnumMember SelectedDiagnosisState
        {
            get
            {
                return _selectedDiagnosisState;
            }

            set
            {
                // The comparison uses references, and the backing field starts as null, so the
                // first assignment always goes through.
                if (_selectedDiagnosisState == value)
                {
                    return;
                }

                _selectedDiagnosisState = value;
                _cyclicDiagnosisMode.SetValue(_selectedDiagnosisState.Value);
                _systemInstances.ToolOptionManager.StoreConfiguration();
                // Only mode value 1 turns on the time-limited period input. Every other value
                // turns it off.
                IsTimelimitedDiagnosisActive = _selectedDiagnosisState.Value == 1;

                OnPropertyChanged(nameof(SelectedDiagnosisState));
            }
        }

        public bool IsTimelimitedDiagnosisActive
        {
            get
            {
                return _isTimelimitedDiagnosisActive;
            }

            set
            {
                if (_isTimelimitedDiagnosisActive == value)
                {
                    return;
                }

                _isTimelimitedDiagnosisActive = value;
                OnPropertyChanged(nameof(IsTimelimitedDiagnosisActive));
            }
        }

        public string LimitedDiagnosisPeriod
        {
            get
            {
                return _limitedDiagnosisPeriod;
            }

            set
            {
                if (_limitedDiagnosisPeriod == value)
                {
                    return;
                }

                // Only positive integers are accepted. For example, "abc", "0" or "-5" show an
                // error dialog that is not awaited and keep the previous value.
                if (int.TryParse(value, out int period) && period > 0)
                {
                    _limitedDiagnosisPeriod = value;
                    _cyclicDiagnosisPeriod.SetValue(_limitedDiagnosisPeriod);
                    _systemInstances.ToolOptionManager.StoreConfiguration();
                }
                else
                {
                    _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(Properties.Resources.Suite_EnterValidInt, value),
                    Properties.Resources.Suite_EnterValidIntCaption,
                    DialogIcon.Critical,
                    DialogButtons.Ok);
                }

                // The property is announced in both branches, so after a rejected entry the
                // binding reads back and shows the retained value.
                OnPropertyChanged(nameof(LimitedDiagnosisPeriod));
            }
        }
    }
}
