// The page that moves the axis by hand, on the logic's movement operations (LogicBase, 066). The manual movements page
// names it as its view model; the CMMT-AS page of 055 and the designer model derive from it and supply the drive's
// parameters, enum entries and method addresses, the brake state rules and the closed loop set rows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Control
{
    /// <summary>
    /// Manual movements: jog left and right, single steps, moving to a target position, stopping, homing, saving the
    /// position offset to the encoder, the holding brake and the active closed loop set. Each command runs the logic's
    /// movement operation with the values of the page; the device answers through the callback.
    /// </summary>
    public abstract class ManualMovementsPageViewModel : BasePageViewModel
    {
        private long _singleStepDistance;
        private bool _isMoving;
        private bool? _lastCommandSucceeded;
        private ObservableCollection<ClosedLoopSetWrapper> _closedLoopSetWrappers = new ObservableCollection<ClosedLoopSetWrapper>();
        private ClosedLoopSetWrapper _selectedClosedLoopSetWrapper;

        protected ManualMovementsPageViewModel()
        {
            JogLeftCommand = new RelayCommand(o => Run(logic => logic.JogLeft(OnMovementAnswered)), () => IsOnline);
            JogRightCommand = new RelayCommand(o => Run(logic => logic.JogRight(OnMovementAnswered)), () => IsOnline);
            JogStopCommand = new RelayCommand(o => Run(logic => logic.JogStop(OnMovementAnswered)), () => IsOnline);
            SingleStepLeftCommand = new RelayCommand(o => Run(logic => logic.SingleStepLeft(SingleStepDistance, Velocity, OnMovementAnswered)), () => IsOnline);
            SingleStepRightCommand = new RelayCommand(o => Run(logic => logic.SingleStepRight(SingleStepDistance, Velocity, OnMovementAnswered)), () => IsOnline);
            TargetPositionExecuteCommand = new RelayCommand(o => Run(logic => logic.MoveToTargetPosition(TargetPosition, Velocity, OnMovementAnswered)), () => IsOnline);
            StopMovementCommand = new RelayCommand(o => Run(logic => logic.RequestStopAsync(OnMovementAnswered)), () => IsOnline);
            StartHomingCommand = new RelayCommand(o => Run(logic => logic.StartHoming(HomingMethod?.GetAs<EnumEntry>(), OnMovementAnswered)), () => IsOnline);
            SaveToEncoderCommand = new RelayCommand(o => Run(logic => logic.SaveOffsetToEncoder(result => OnMovementAnswered(result != null))), () => IsOnline);
            HoldingBrakeCommand = new RelayCommand(o => Run(ToggleHoldingBrake), () => IsOnline);
        }

        #region supplied by the tool

        protected abstract EnumEntry BrakeManagerStatusBrakeClosedEnumEntry { get; }

        protected abstract EnumEntry HomingStatusReferenced { get; }

        protected abstract MethodAddress PositionMethodAddress { get; }

        public abstract MethodAddress SetActiveClosedLoopSetMethodAddress { get; }

        public abstract ToolParameterWrapper ActualPositionWrapper { get; set; }

        /// <summary>The default target position of a positioning move.</summary>
        protected abstract IToolParameter DefaultTargetX { get; set; }

        /// <summary>The velocity limit of the moves.</summary>
        protected abstract IToolParameter DefaultLimitV { get; set; }

        public abstract ToolParameterWrapper HomingMethod { get; set; }

        public abstract ToolParameterWrapper HomingStatus { get; set; }

        public abstract ToolParameterWrapper BrakeOneStatus { get; set; }

        public abstract ToolParameterWrapper BrakeStatus { get; set; }

        /// <summary>The brake the holding brake command acts on.</summary>
        public abstract ToolParameterWrapper BrakeSelection { get; set; }

        protected abstract EnumEntry MultiTurnEncoderTypeEnumEntry { get; }

        protected abstract EnumEntry NoneEncoderTypeEnumEntry { get; }

        protected abstract MethodAddress[] StartHomingCommandMethodAddresses { get; }

        protected abstract MethodAddress[] SaveToEncoderCommandMethodAddresses { get; }

        protected abstract MethodAddress[] JogLeftCommandMethodAddresses { get; }

        protected abstract MethodAddress[] JogRightCommandMethodAddresses { get; }

        protected abstract MethodAddress[] JogStopCommandMethodAddresses { get; }

        protected abstract MethodAddress[] SingleStepLeftCommandMethodAddresses { get; }

        protected abstract MethodAddress[] SingleStepRightCommandMethodAddresses { get; }

        protected abstract MethodAddress[] TargetPositionExecuteCommandMethodAddresses { get; }

        protected abstract MethodAddress[] StopMovementCommandMethodAddresses { get; }

        protected abstract MethodAddress[] HoldingBrakeCommandMethodAddresses { get; }

        /// <summary>The text shown for the second brake.</summary>
        protected abstract string DetermineBrakeTwoInfoText();

        /// <summary>Whether the holding brake is closed.</summary>
        protected abstract bool DetermineIsBrakeEngaged();

        /// <summary>Creates the row of one closed loop set.</summary>
        protected abstract ClosedLoopSetWrapper CreateClosedLoopSetWrapper(ILogic logic, IMessenger messenger, IClosedLoopSet closedLoopSet,
            double axisMassValue, bool isAxisLinear, ITranslationContainer translationContainer);

        #endregion

        #region commands

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(JogLeftCommandMethodAddresses))]
        public RelayCommand JogLeftCommand { get; }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(JogRightCommandMethodAddresses))]
        public RelayCommand JogRightCommand { get; }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(JogStopCommandMethodAddresses))]
        public RelayCommand JogStopCommand { get; }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(SingleStepLeftCommandMethodAddresses))]
        public RelayCommand SingleStepLeftCommand { get; }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(SingleStepRightCommandMethodAddresses))]
        public RelayCommand SingleStepRightCommand { get; }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(TargetPositionExecuteCommandMethodAddresses))]
        public RelayCommand TargetPositionExecuteCommand { get; }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(StopMovementCommandMethodAddresses))]
        public RelayCommand StopMovementCommand { get; }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(StartHomingCommandMethodAddresses))]
        public RelayCommand StartHomingCommand { get; }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(SaveToEncoderCommandMethodAddresses))]
        public RelayCommand SaveToEncoderCommand { get; }

        [RequiresMethods(RequiresMethodsAttributeType.EnabledVisible, nameof(HoldingBrakeCommandMethodAddresses))]
        public RelayCommand HoldingBrakeCommand { get; }

        #endregion

        #region page state

        /// <summary>The distance of a single step (in the position's user unit).</summary>
        public long SingleStepDistance
        {
            get => _singleStepDistance;
            set
            {
                _singleStepDistance = value;
                OnPropertyChanged();
            }
        }

        /// <summary>The target of a positioning move: the drive's default target position.</summary>
        public long TargetPosition => DefaultTargetX?.GetAs<long>() ?? 0;

        /// <summary>The velocity of the moves: the drive's velocity limit.</summary>
        public float Velocity => DefaultLimitV?.GetAs<float>() ?? 0;

        /// <summary>True while a command waits for the device's answer.</summary>
        public bool IsMoving
        {
            get => _isMoving;
            private set
            {
                _isMoving = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Whether the device accepted the last command (null before the first).</summary>
        public bool? LastCommandSucceeded
        {
            get => _lastCommandSucceeded;
            private set
            {
                _lastCommandSucceeded = value;
                OnPropertyChanged();
            }
        }

        public bool IsReferenced => HomingStatus != null && Equals(HomingStatus.ObjectValue, HomingStatusReferenced);

        public bool IsBrakeEngaged => DetermineIsBrakeEngaged();

        public string BrakeTwoInfoText => DetermineBrakeTwoInfoText();

        /// <summary>The axis moves linearly unless its configured axis is rotative.</summary>
        public bool IsAxisLinear => ((LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer?.Axis?.Linear) ?? true;

        public ObservableCollection<ClosedLoopSetWrapper> ClosedLoopSetWrappers
        {
            get => _closedLoopSetWrappers;
            private set
            {
                _closedLoopSetWrappers = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Choosing a closed loop set makes the device use it.</summary>
        public ClosedLoopSetWrapper SelectedClosedLoopSetWrapper
        {
            get => _selectedClosedLoopSetWrapper;
            set
            {
                _selectedClosedLoopSetWrapper = value;
                OnPropertyChanged();
                if (value != null)
                {
                    Run(logic => logic.SetClosedLoopSetByDevice(OnMovementAnswered, (uint)value.SortIndex));
                }
            }
        }

        #endregion

        #region logic

        private void Run(Action<ILogic> operation)
        {
            var logic = LogicRequestDelegate?.Invoke();
            if (logic == null)
            {
                LastCommandSucceeded = false;
                return;
            }

            IsMoving = true;
            operation(logic);
        }

        private void OnMovementAnswered(bool succeeded)
        {
            IsMoving = false;
            LastCommandSucceeded = succeeded;
        }

        private void ToggleHoldingBrake(ILogic logic)
        {
            var brake = BrakeSelection?.GetAs<EnumEntry>();
            if (IsBrakeEngaged)
            {
                logic.DisengageHoldingBrake(brake, OnMovementAnswered);
            }
            else
            {
                logic.EngageHoldingBrake(brake, OnMovementAnswered);
            }
        }

        private void CreateClosedLoopSetWrappers()
        {
            foreach (var wrapper in ClosedLoopSetWrappers)
            {
                wrapper.Dispose();
            }

            var logic = LogicRequestDelegate?.Invoke();
            var sets = (logic as IElectricDriveLogic)?.ClosedLoopTable?.ClosedLoopSetList ?? new List<IClosedLoopSet>();
            ClosedLoopSetWrappers = new ObservableCollection<ClosedLoopSetWrapper>(
                sets.Select(x => CreateClosedLoopSetWrapper(logic, Messenger, x, 0.0, IsAxisLinear, TranslationContainer)).Where(x => x != null));
        }

        private void RefreshStates()
        {
            OnPropertyChanged(nameof(IsReferenced));
            OnPropertyChanged(nameof(IsBrakeEngaged));
            OnPropertyChanged(nameof(BrakeTwoInfoText));
        }

        #endregion

        #region page hooks

        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
            CreateClosedLoopSetWrappers();
        }

        protected override void OnTranslationContainerChanged()
        {
        }

        protected override void ConfigurationIsValidChanged()
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
            RefreshStates();
        }

        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void DeviceDataModelChanged()
        {
            CreateClosedLoopSetWrappers();
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override void SuspendAsync()
        {
        }

        protected override void ResumeAsync()
        {
            RefreshStates();
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
            if (propertyName == nameof(HomingStatus) || propertyName == nameof(BrakeOneStatus) || propertyName == nameof(BrakeStatus))
            {
                RefreshStates();
            }
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return new[] { ActualPositionWrapper?.ToolParameter?.ParameterIdentifier?.ParameterAddress }.Where(x => x != null);
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }

        #endregion
    }
}
