// The autotuning wizard, on the logic's autotuning operations (LogicBase, 066: ExecuteAutotuningAlgorithm,
// ExecuteAutotuningTestRun, AssignAutotuningParameters, RequestStopAsync; IElectricDriveLogic.CalculateClosedLoop for the
// start values). The autotuning wizard and its pages name them as their view models; CmmtAsAutotuningWizardViewModel and
// CmmtAsResultsAutotuningPageViewModel of 055 and the designer models derive from them and supply the drive's parameters,
// status enum entries and method addresses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.ViewModels
{
    /// <summary>Where an autotuning run stands.</summary>
    public enum AutotuningRunState
    {
        NotStarted,
        Running,
        Finished,
        Failed,
    }

    /// <summary>
    /// The autotuning wizard: choose the stiffness (start page; its start values are calculated from the drive
    /// train), choose whether the axis may move (constraint page), run the algorithm on the device (status page),
    /// look at and try out the result (results page) and apply it. The device reports its progress through the
    /// autotuning status parameter, which <see cref="EvaluateAutotuningStatus"/> reads.
    /// </summary>
    public abstract class AutotuningWizardViewModel : WizardBaseViewModel
    {
        private AutotuningRunState _runState;
        private ToolParameterWrapper _observedStatus;

        protected AutotuningWizardViewModel()
        {
            StartPage = new StartAutotuningPageViewModel
            {
                StartAutotuningAction = o => StartAutotuning(),
                PrepareStartValuesAction = o => PrepareStartValues(),
            };
            ConstraintPage = new ConstraintPageViewModel();
            StatusPage = new StatusAutotuningPageViewModel();
            ResultsPage = CreateResultsAutotuningPageViewModel();
            ToolContextMenuViewModel = CreateAutotuningToolContextMenuViewModel();

            var pages = new List<WizardBasePageViewModel> { StartPage, ConstraintPage, StatusPage };
            if (ResultsPage != null)
            {
                pages.Add(ResultsPage);
            }

            foreach (var page in pages)
            {
                page.WizardBaseViewModel = this;
            }

            Pages = pages;
            WizardHeaderViewModels = new ObservableCollection<WizardHeaderViewModel>
            {
                new WizardHeaderViewModel(Translation.StartAutotuningStiffnessText),
                new WizardHeaderViewModel(Translation.ResultsAutotuningConstraintsMovementsTestRunText),
                new WizardHeaderViewModel(Translation.StatusAutotuningPageHeaderText),
            };
            if (ResultsPage != null)
            {
                WizardHeaderViewModels.Add(new WizardHeaderViewModel(Translation.ParameterisationAutotuningPageResultsText));
            }

            PropertyChanged += OnWizardPropertyChanged;
        }

        #region supplied by the tool

        protected abstract ResultsAutotuningPageViewModel CreateResultsAutotuningPageViewModel();

        protected abstract AutotuningToolContextMenuViewModel CreateAutotuningToolContextMenuViewModel();

        /// <summary>Where the start values of the velocity filter, KIV, KPV and KPP go before the run.</summary>
        public abstract ParameterAddress VelocityActualValueFilterParameterAddress { get; }
        public abstract ParameterAddress KivStartParameterAddress { get; }
        public abstract ParameterAddress KpvStartParameterAddress { get; }
        public abstract ParameterAddress KppStartParameterAddress { get; }

        public abstract EnumEntry DiagnosisLevelStopCategory2EnumEntry { get; }

        public abstract ToolParameterWrapper AutotuningStatus { get; set; }
        public abstract ToolParameterWrapper DiagonsisStatus { get; set; }
        public abstract ToolParameterWrapper MovementAcceleration { get; set; }
        public abstract ToolParameterWrapper MovementAllowed { get; set; }
        public abstract ToolParameterWrapper MovementDeceleration { get; set; }
        public abstract ToolParameterWrapper TestRunMovementVelocity { get; set; }
        public abstract ToolParameterWrapper TestRunMovementAcceleration { get; set; }
        public abstract ToolParameterWrapper TestRunMovementDeceleration { get; set; }
        public abstract ToolParameterWrapper NumTestRuns { get; set; }
        public abstract ToolParameterWrapper MovementVelocity { get; set; }
        public abstract ToolParameterWrapper VelocityIntegralGain { get; set; }
        public abstract ToolParameterWrapper ResultAutotuningPositionProportionalGain { get; set; }
        public abstract ToolParameterWrapper TestRunMovementStroke { get; set; }
        public abstract ToolParameterWrapper ResultAutotuningVelocityIntegralGain { get; set; }
        public abstract ToolParameterWrapper VelocityTimeConstantFilter { get; set; }
        public abstract ToolParameterWrapper PositionProportionalGain { get; set; }
        public abstract ToolParameterWrapper VelocityProportionalGain { get; set; }
        public abstract ToolParameterWrapper ResultAutotuningVelocityProportionalGain { get; set; }
        public abstract ToolParameterWrapper MovementMeasurementCycles { get; set; }
        public abstract ToolParameterWrapper MovementStroke { get; set; }

        protected abstract EnumEntry WarningDiagnosisLevelEnumEntry { get; }

        protected abstract bool CheckErrorOccured(EnumEntry statusEnumEntry);

        protected abstract bool CheckAlgorithmFinished(EnumEntry statusEnumEntry);

        protected abstract bool CheckTestMode(EnumEntry statusEnumEntry);

        protected abstract bool CheckFFTActive(EnumEntry statusEnumEntry);

        #endregion

        #region pages and state

        public StartAutotuningPageViewModel StartPage { get; }

        public ConstraintPageViewModel ConstraintPage { get; }

        public StatusAutotuningPageViewModel StatusPage { get; }

        public ResultsAutotuningPageViewModel ResultsPage { get; }

        public AutotuningToolContextMenuViewModel ToolContextMenuViewModel { get; }

        public AutotuningRunState RunState
        {
            get => _runState;
            private set
            {
                _runState = value;
                StatusPage.IsCalculating = value == AutotuningRunState.Running;
                StatusPage.HasError = value == AutotuningRunState.Failed;
                OnPropertyChanged();
                OnPropertyChanged(nameof(StatusText));
            }
        }

        /// <summary>True while the device runs the frequency analysis (FFT) of the algorithm.</summary>
        public bool IsFftActive { get; private set; }

        /// <summary>True while the device is in its test mode (a test run of the result).</summary>
        public bool IsTestMode { get; private set; }

        /// <summary>True when the device reports a warning while autotuning.</summary>
        public bool HasDiagnosisWarning => DiagonsisStatus?.ObjectValue is EnumEntry level && Equals(level, WarningDiagnosisLevelEnumEntry);

        public string StatusText => RunState switch
        {
            AutotuningRunState.Running => Translation.StatusAutotuningPageExecutingText,
            AutotuningRunState.Finished => Translation.StatusAutotuningPageCompletedText,
            AutotuningRunState.Failed => Translation.StatusAutotuningPageErrorText,
            _ => string.Empty,
        };

        #endregion

        #region flow

        /// <summary>Shows the status page and starts the algorithm on the device.</summary>
        public void StartAutotuning()
        {
            var logic = LogicRequestDelegate?.Invoke();
            if (logic == null || RunState == AutotuningRunState.Running)
            {
                return;
            }

            RunState = AutotuningRunState.Running;
            NavigateTo(StatusPage);
            logic.ExecuteAutotuningAlgorithm(started =>
            {
                if (!started)
                {
                    RunState = AutotuningRunState.Failed;
                }
            });
        }

        /// <summary>
        /// Reads the autotuning status the device reports: an error ends the run as failed, the algorithm's end
        /// finishes it and shows the results page.
        /// </summary>
        public void EvaluateAutotuningStatus(EnumEntry status)
        {
            IsFftActive = CheckFFTActive(status);
            IsTestMode = CheckTestMode(status);
            OnPropertyChanged(nameof(IsFftActive));
            OnPropertyChanged(nameof(IsTestMode));
            if (RunState != AutotuningRunState.Running)
            {
                return;
            }

            if (CheckErrorOccured(status))
            {
                RunState = AutotuningRunState.Failed;
            }
            else if (CheckAlgorithmFinished(status))
            {
                RunState = AutotuningRunState.Finished;
                if (ResultsPage != null)
                {
                    NavigateTo(ResultsPage);
                }
            }
        }

        /// <summary>
        /// Calculates the controller's start values for the chosen stiffness and adjustment from the configured drive
        /// train and writes them to the start value parameters.
        /// </summary>
        public void PrepareStartValues()
        {
            if (!(LogicRequestDelegate?.Invoke() is IElectricDriveLogic logic))
            {
                return;
            }

            var axisMass = (logic.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer?.AxisMass ?? 0.0;
            var simulationArgs = logic.SimulationArgs ?? logic.GetDefaultSimulationArgs();
            logic.CalculateClosedLoop(simulationArgs, out _, out _, out _, out _, out var velocityKp, out var velocityKi, out var positionGain,
                axisMass, logic.DefaultFilterTime, out _, out _);
            SetValue(logic, KppStartParameterAddress, positionGain);
            SetValue(logic, KpvStartParameterAddress, velocityKp);
            SetValue(logic, KivStartParameterAddress, velocityKi);
            SetValue(logic, VelocityActualValueFilterParameterAddress, logic.DefaultFilterTime);
        }

        private static void SetValue(ILogic logic, ParameterAddress address, float value)
        {
            var parameter = address == null ? null : logic.GetToolParameter(address, true);
            if (parameter != null)
            {
                parameter.ObjectValue = value;
            }
        }

        /// <summary>Hands the found gains to the controller and closes the wizard.</summary>
        protected override void OnApplyCommand(object dataContext)
        {
            LogicRequestDelegate?.Invoke()?.AssignAutotuningParameters(assigned => { });
            RunState = AutotuningRunState.NotStarted;
            base.OnApplyCommand(dataContext);
        }

        /// <summary>Stops a running algorithm and closes the wizard.</summary>
        protected override void OnCancelCommand(object dataContext)
        {
            if (RunState == AutotuningRunState.Running)
            {
                LogicRequestDelegate?.Invoke()?.RequestStopAsync(stopped => { });
            }

            RunState = AutotuningRunState.NotStarted;
            base.OnCancelCommand(dataContext);
        }

        private void OnWizardPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(AutotuningStatus))
            {
                return;
            }

            if (_observedStatus != null)
            {
                _observedStatus.PropertyChanged -= OnStatusChanged;
            }

            _observedStatus = AutotuningStatus;
            if (_observedStatus != null)
            {
                _observedStatus.PropertyChanged += OnStatusChanged;
            }
        }

        private void OnStatusChanged(object sender, PropertyChangedEventArgs e)
        {
            if (AutotuningStatus?.ObjectValue is EnumEntry status)
            {
                EvaluateAutotuningStatus(status);
            }
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        #endregion
    }

    /// <summary>Whether the axis may move while the algorithm runs, and how far.</summary>
    public class ConstraintPageViewModel : WizardBasePageViewModel
    {
        private AutotuningWizardViewModel Wizard => WizardBaseViewModel as AutotuningWizardViewModel;

        public ToolParameterWrapper MovementAllowed => Wizard?.MovementAllowed;

        public ToolParameterWrapper MovementStroke => Wizard?.MovementStroke;

        /// <summary>Bound to the two radio buttons: the axis may move (true) or must stand still.</summary>
        public bool IsMovementAllowed
        {
            get => MovementAllowed?.ObjectValue is bool allowed ? allowed : Convert.ToBoolean(MovementAllowed?.ObjectValue ?? false);
            set
            {
                if (MovementAllowed != null)
                {
                    MovementAllowed.ObjectValue = value;
                }

                OnPropertyChanged();
                OnPropertyChanged(nameof(IsMovementForbidden));
            }
        }

        public bool IsMovementForbidden
        {
            get => !IsMovementAllowed;
            set => IsMovementAllowed = !value;
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses() => null;

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses() => null;
    }

    /// <summary>The gains the algorithm found next to the current ones; a test run tries them out on the axis.</summary>
    public abstract class ResultsAutotuningPageViewModel : WizardBasePageViewModel
    {
        private bool _isTestRunning;

        protected ResultsAutotuningPageViewModel()
        {
            ExecuteTestRunCommand = new RelayCommand(o => ExecuteTestRun(), () => !IsTestRunning);
            StopTestRunCommand = new RelayCommand(o => StopTestRun(), () => IsTestRunning);
        }

        protected abstract MethodAddress[] ExecuteTestRunCommandMethodAddresses { get; }

        protected abstract MethodAddress[] StopTestRunCommandMethodAddresses { get; }

        [RequiresMethods(RequiresMethodsAttributeType.DisabledControlsPermited, nameof(ExecuteTestRunCommandMethodAddresses))]
        public RelayCommand ExecuteTestRunCommand { get; }

        [RequiresMethods(RequiresMethodsAttributeType.DisabledControlsPermited, nameof(StopTestRunCommandMethodAddresses))]
        public RelayCommand StopTestRunCommand { get; }

        private AutotuningWizardViewModel Wizard => WizardBaseViewModel as AutotuningWizardViewModel;

        public ToolParameterWrapper CurrentPositionProportionalGain => Wizard?.PositionProportionalGain;
        public ToolParameterWrapper NewPositionProportionalGain => Wizard?.ResultAutotuningPositionProportionalGain;
        public ToolParameterWrapper CurrentVelocityProportionalGain => Wizard?.VelocityProportionalGain;
        public ToolParameterWrapper NewVelocityProportionalGain => Wizard?.ResultAutotuningVelocityProportionalGain;
        public ToolParameterWrapper CurrentVelocityIntegralGain => Wizard?.VelocityIntegralGain;
        public ToolParameterWrapper NewVelocityIntegralGain => Wizard?.ResultAutotuningVelocityIntegralGain;

        public bool IsTestRunning
        {
            get => _isTestRunning;
            private set
            {
                _isTestRunning = value;
                OnPropertyChanged();
            }
        }

        /// <summary>False when the device refused or broke off the last test run.</summary>
        public bool LastTestRunSucceeded { get; private set; } = true;

        public void ExecuteTestRun()
        {
            var logic = LogicRequestDelegate?.Invoke();
            if (logic == null || IsTestRunning)
            {
                return;
            }

            IsTestRunning = true;
            logic.ExecuteAutotuningTestRun(OnTestRunAnswered);
        }

        public void StopTestRun()
        {
            LogicRequestDelegate?.Invoke()?.RequestStopAsync(OnTestRunAnswered);
        }

        private void OnTestRunAnswered(bool succeeded)
        {
            LastTestRunSucceeded = succeeded;
            IsTestRunning = false;
            OnPropertyChanged(nameof(LastTestRunSucceeded));
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses() => null;

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses() => null;
    }
}
