// The page of the position, velocity and current controllers, on the logic it drives (IElectricDriveLogic.
// CalculateClosedLoop, the closed loop table of LogicBase, 066). The closed loop page names it as its view model;
// CmmtAsClosedLoopPageViewModel of 055 and the designer model derive from it and supply the controller parameters, the
// links of the diagram and the closed loop set rows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.ClosedLoopDiagrams;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    /// <summary>
    /// The controllers of the drive: their parameters (supplied by the tool), the controller shown (position,
    /// velocity or current; the other blocks of the diagram lead to their pages), the closed loop sets of the closed
    /// loop table and the calculation of the controller gains from the configured drive train.
    /// </summary>
    public abstract class ClosedLoopPageViewModel : ParameterisationPageViewModel
    {
        private Selection _currentlySelectedDiagram = Selection.PositionController;
        private ObservableCollection<ClosedLoopSetWrapper> _closedLoopSetWrappers = new ObservableCollection<ClosedLoopSetWrapper>();
        private IClosedLoopTable _observedClosedLoopTable;
        private bool _isCalculating;

        protected ClosedLoopPageViewModel()
        {
            NavigationCommand = new RelayCommand(o => Navigate(o as string));
            CalculateClosedLoopCommand = new RelayCommand(o => CalculateClosedLoopAsync(), () => !IsCalculating);
            PageStateDisplay = PageState.Parametrisation;
        }

        #region supplied by the tool

        /// <summary>The pages the blocks of the diagram lead to, by block name (PositionController, Motor, Encoder, ...).</summary>
        protected abstract Dictionary<string, LinkItem> LinkDictionary { get; }

        public abstract ToolParameterWrapper ApplicationMass { get; set; }
        public abstract ToolParameterWrapper DeadTime { get; set; }
        public abstract ToolParameterWrapper PositionGain { get; set; }
        public abstract ToolParameterWrapper VelocityActualValueFilter { get; set; }
        public abstract ReadableToolParameterWrapper VelocityKI { get; set; }
        public abstract ToolParameterWrapper VelocityKP { get; set; }
        public abstract ReadableToolParameterWrapper CurrentKIQ { get; set; }
        public abstract ToolParameterWrapper CurrentKID { get; set; }
        public abstract ToolParameterWrapper CurrentKPQ { get; set; }
        public abstract ToolParameterWrapper CurrentKPD { get; set; }
        public abstract ToolParameterWrapper OutputVelocityRef { get; set; }
        public abstract ToolParameterWrapper VRef { get; set; }
        public abstract ToolParameterWrapper FilteredVelocityLimitationActive { get; set; }
        public abstract ToolParameterWrapper VMax { get; set; }
        public abstract ToolParameterWrapper VDiff { get; set; }
        public abstract ToolParameterWrapper VMin { get; set; }
        public abstract ToolParameterWrapper OutputV0 { get; set; }
        public abstract ToolParameterWrapper OutputTorqueRef { get; set; }
        public abstract ToolParameterWrapper FilteredCurrentLimitationActive { get; set; }
        public abstract ToolParameterWrapper TorqueMax { get; set; }
        public abstract ToolParameterWrapper TorqueMin { get; set; }
        public abstract ToolParameterWrapper TorqueMaxSymUser { get; set; }
        public abstract ToolParameterWrapper TorqueRef { get; set; }
        public abstract ToolParameterWrapper IqRef { get; set; }
        public abstract ToolParameterWrapper IdActualValue { get; set; }
        public abstract ToolParameterWrapper IqDiff { get; set; }
        public abstract ToolValueWrapper InertiaRatio { get; set; }
        public abstract ToolParameterWrapper SetPontPositionToolParameterWrapper { get; set; }
        public abstract ToolParameterWrapper ActualPositionToolParameterWrapper { get; set; }
        public abstract ToolParameterWrapper DeadBandFilterToolParameterWrapper { get; set; }
        public abstract ToolParameterWrapper PositionGainToolParameterWrapper { get; set; }
        public abstract ToolParameterWrapper PcCorrectionVelocityMinParameterWrapper { get; set; }
        public abstract ToolParameterWrapper PcCorrectionVelocityMaxParameterWrapper { get; set; }
        public abstract ToolParameterWrapper XDiffToolParameterWrapper { get; set; }
        public abstract ToolValueWrapper VelocityIntegralTimeWrapper { get; set; }
        public abstract ToolValueWrapper CurrentIntegralTimeWrapper { get; set; }
        public abstract ReadableToolParameterWrapper TotalInertia { get; set; }
        public abstract ReadableToolValueWrapper CalculationStatus { get; set; }
        public abstract ToolParameterWrapper MotorCableLentghParameterWrapper { get; set; }
        public abstract ToolParameterWrapper MotorCableCrossSectionParameterWrapper { get; set; }

        /// <summary>True when the tool needs the motor cable's length and cross section for the calculation.</summary>
        public abstract bool IsMotorCableInformationRequired { get; }

        /// <summary>The row of one closed loop set of the closed loop table.</summary>
        protected abstract ClosedLoopSetWrapper CreateClosedLoopSetWrapper(ILogic logic, IMessenger messenger, IClosedLoopSet closedLoopSet,
            double axisMassValue, bool isAxisLinear, ITranslationContainer translationContainer);

        #endregion

        #region bound

        /// <summary>Goes to the page of the diagram block named by the parameter, or shows the controller of this page.</summary>
        public RelayCommand NavigationCommand { get; }

        /// <summary>Calculates the controller gains from the configured drive train (motor, axis, load).</summary>
        public RelayCommand CalculateClosedLoopCommand { get; }

        /// <summary>
        /// The controller shown. The position, velocity and current controllers are parts of this page; choosing the
        /// feed forward control, the motor or the encoder goes to their pages and keeps the controller shown.
        /// </summary>
        public Selection CurrentlySelectedDiagram
        {
            get => _currentlySelectedDiagram;
            set
            {
                if (!IsControllerOfThisPage(value))
                {
                    Navigate(value.ToString());
                    return;
                }

                _currentlySelectedDiagram = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(HeaderDiagramText));
            }
        }

        public string HeaderDiagramText => CurrentlySelectedDiagram switch
        {
            Selection.PositionController => Translation.ParameterisationClosedLoopPagePositionControlerHeaderText,
            Selection.VelocityController => Translation.ParameterisationClosedLoopPageVelocityControlerHeaderText,
            Selection.CurrentController => Translation.ParameterisationClosedLoopPageCurrentControlerHeaderText,
            _ => string.Empty,
        };

        public ObservableCollection<ClosedLoopSetWrapper> ClosedLoopSetWrappers
        {
            get => _closedLoopSetWrappers;
            private set
            {
                _closedLoopSetWrappers = value;
                OnPropertyChanged();
            }
        }

        public bool IsCalculating
        {
            get => _isCalculating;
            private set
            {
                _isCalculating = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(CalculatingText));
            }
        }

        public string CalculatingText => IsCalculating ? Translation.ClosedLoopPageViewModelCalculatingText : string.Empty;

        /// <summary>The axis moves linearly unless its configured axis is rotative.</summary>
        public bool IsAxisLinear => AxisConfiguration?.Axis?.Linear ?? true;

        /// <summary>The moved mass of the configured axis (kg), 0 without one.</summary>
        public double AxisMass => AxisConfiguration?.AxisMass ?? 0.0;

        #endregion

        #region logic

        private IAxisConfigurationContainer AxisConfiguration =>
            (LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer;

        private static bool IsControllerOfThisPage(Selection selection) =>
            selection == Selection.PositionController || selection == Selection.VelocityController || selection == Selection.CurrentController;

        private void Navigate(string target)
        {
            if (string.IsNullOrEmpty(target))
            {
                return;
            }

            if (Enum.TryParse(target, out Selection selection) && IsControllerOfThisPage(selection))
            {
                CurrentlySelectedDiagram = selection;
                return;
            }

            var links = LinkDictionary;
            if (links != null && links.TryGetValue(target, out var link))
            {
                link?.GoToPage?.Execute(null);
            }
        }

        /// <summary>Runs the logic's closed loop calculation off the calling thread; the results arrive as parameter changes.</summary>
        public Task CalculateClosedLoopAsync()
        {
            if (IsCalculating || !(LogicRequestDelegate?.Invoke() is IElectricDriveLogic logic))
            {
                return Task.CompletedTask;
            }

            IsCalculating = true;
            return Task.Run(() =>
            {
                try
                {
                    logic.CalculateClosedLoop(logic.SimulationArgs ?? logic.GetDefaultSimulationArgs());
                }
                finally
                {
                    IsCalculating = false;
                }
            });
        }

        private void CreateClosedLoopSetWrappers()
        {
            foreach (var wrapper in ClosedLoopSetWrappers)
            {
                wrapper.Dispose();
            }

            var logic = LogicRequestDelegate?.Invoke();
            var table = logic?.ClosedLoopTable;
            if (!ReferenceEquals(table, _observedClosedLoopTable))
            {
                if (_observedClosedLoopTable != null)
                {
                    _observedClosedLoopTable.ClosedLoopListChanged -= OnClosedLoopListChanged;
                }

                _observedClosedLoopTable = table;
                if (table != null)
                {
                    table.ClosedLoopListChanged += OnClosedLoopListChanged;
                }
            }

            var sets = table?.ClosedLoopSetList ?? new List<IClosedLoopSet>();
            var axisMass = AxisMass;
            var isAxisLinear = IsAxisLinear;
            ClosedLoopSetWrappers = new ObservableCollection<ClosedLoopSetWrapper>(
                sets.Select(set => CreateClosedLoopSetWrapper(logic, Messenger, set, axisMass, isAxisLinear, TranslationContainer)).Where(x => x != null));
        }

        private void OnClosedLoopListChanged(object sender, EventArgs e) => CreateClosedLoopSetWrappers();

        #endregion

        #region page hooks

        protected override void InitialiseViewModel()
        {
            base.InitialiseViewModel();
            CreateClosedLoopSetWrappers();
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        protected override void DeviceDataModelChanged()
        {
            CreateClosedLoopSetWrappers();
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override void ResumeAsync()
        {
        }

        protected override void SuspendAsync()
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

        #endregion
    }
}
