/*
 * Runs a vacuum device page. On initialize and on each online-state change, Rebuild wraps channels
 * 0 to 2 in child view models, keeps channel 3 as the command channel and fetches four device
 * parameters. Each command sends an operation through VacuumDeviceOperations with the current
 * suction and ejection state, then re-reads the device's force data. Three event handlers keep the
 * page state current. The command channel's output sets IsSucking and IsEjecting, the valve status
 * teach-in bit drives IsTeaching, and the pressure unit parameter rescales the pressure factor.
 * SetOnlineDevice and SetForceModeManager must be called before any command runs, because the
 * operations read both fields.
 */
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.Base;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx.ProcessData;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Channel = Zallevia.Plugin.CPX_AP.Interfaces.Data.IProcessDataChannel;
using Zallevia.Commissioning.Common;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx.Vacuum
{
    internal class VacuumViewModel : DevicePageViewModelBase
    {
        /// <summary>
        /// These device parameter identifiers are passed unchanged to GetDeviceParameter in
        /// Rebuild.
        /// </summary>
        private const int PressureUnitParameter = 20251;
        private const int AirSaveParameter = 20244;
        private const int SwitchPointLogicParameter = 20253;
        private const int SwitchPointModeParameter = 20254;

        /// <summary>
        /// Set by SetOnlineDevice. Every device operation and ReadAndApplyProcessData read it.
        /// </summary>
        private TrackableOnlineDeviceWrapper _trackableOnlineDevice;
        /// <summary>
        /// Read only by ReadAndApplyProcessData, which refreshes forced data after each command.
        /// </summary>
        private IForceModeManager _forceModeManager;

        private bool _isTeaching;
        private bool _isSucking;
        private bool _isEjecting;
        private bool _IsTP1;
        private bool _IsTP2;

        private ProcessDataEntryViewModel _actualPressure;
        private IParameter _actualPressureUnit;
        private IParameter _airSave;
        private IParameter _switchPointLogic;
        private IParameter _switchPointMode;
        private ProcessDataEntryViewModel _processQuality;
        private VacuumValveStatusViewModel _valveStatus;

        /// <summary>
        /// Each command starts an async void method and returns once that method reaches its first
        /// await, not when the device operation completes.
        /// </summary>
        public VacuumViewModel()
        {
            TeachCommand = new RelayCommand(async o => { StartTeach(); });
            FinishTeachCommand = new RelayCommand(async o => { StopTeach(); });
            SavePermanentlySwitchCommand = new RelayCommand(async o => { SavePermanentlySwitch(); });
            SuctionCommand = new RelayCommand(async o => { StartSuction(); });
            StopSuctionCommand = new RelayCommand(async o => { StopSuction(); });
            EjectionCommand = new RelayCommand(async o => { StartEjection(); });
            StopEjectionCommand = new RelayCommand(async o => { StopEjection(); });
            TeachPoint1Command = new RelayCommand(async o => { TeachPoint1(); });
            TeachPoint2Command = new RelayCommand(async o => { TeachPoint2(); });
            ResetTeachPoint1Command = new RelayCommand(async o => { ResetTeachPoint1(); });
            ResetTeachPoint2Command = new RelayCommand(async o => { ResetTeachPoint2(); });
        }

        public void SetOnlineDevice(TrackableOnlineDeviceWrapper ioDevice)
        {
            _trackableOnlineDevice = ioDevice ?? throw new ArgumentNullException(nameof(ioDevice));
        }

        public void SetForceModeManager(IForceModeManager forceModeManager)
        {
            _forceModeManager = forceModeManager;
        }

        /// <summary>
        /// The page is populated and its events wired before this view model is registered with the
        /// messenger.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            Rebuild();
            this.RegisterMessenger(Messenger);
        }

        /// <summary>
        /// Detaches from the messenger and from the three event sources before disposing the child
        /// view models that Rebuild created.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            this.DeregisterMessenger(Messenger);
            DeregisterEvents();
            _actualPressure?.Dispose();
            _processQuality?.Dispose();
            _valveStatus?.Dispose();
        }

        /// <summary>
        /// Handlers are detached first, because the property setters below dispose and replace the
        /// previous instances. Channel positions are fixed: 0 is actual pressure, 1 is valve
        /// status, 2 is process quality and 3 is commands. RegisterEvents then attaches handlers to
        /// the new instances.
        /// </summary>
        private void Rebuild()
        {
            DeregisterEvents();
            var channels = ApDevice.Value.Channels.ToList();

            ProcessQuality = new ProcessDataEntryViewModel(
                channels.GetChannel(2));
            ValveStatus = new VacuumValveStatusViewModel(
                channels.GetChannel(1));
            ActualPressure = new ProcessDataEntryViewModel(
                channels.GetChannel(0));
            // The command channel gets no wrapper view model, and its setter disposes nothing when
            // it is replaced.
            CommandChannel = channels.GetChannel(3);
            ActualPressureUnit = ApDevice.Value.GetDeviceParameter(PressureUnitParameter);
            // This call must come after ActualPressure and ActualPressureUnit are both assigned,
            // because it reads the unit and writes the pressure factor.
            SetActualPressureUnitFactor();
            AirSave = ApDevice.Value.GetDeviceParameter(AirSaveParameter);
            SwitchPointLogic = ApDevice.Value.GetDeviceParameter(SwitchPointLogicParameter);
            SwitchPointMode = ApDevice.Value.GetDeviceParameter(SwitchPointModeParameter);

            RegisterEvents();
        }

        /// <summary>
        /// Maps the unit's enum index to a factor: 0 gives 100, 1 gives 10, 2 gives 1000 and 3
        /// gives 1. Any other index leaves the factor unchanged. For example, index 2 sets
        /// ActualPressure.Factor to 1000, which writes 1000 to the pressure channel's Factor.
        /// </summary>
        private void SetActualPressureUnitFactor()
        {
            if (((EnumEntry)_actualPressureUnit.ObjectValue).Index == 0)
            {
                ActualPressure.Factor = 100;
            }
            if (((EnumEntry)_actualPressureUnit.ObjectValue).Index == 1)
            {
                ActualPressure.Factor = 10;
            }
            if (((EnumEntry)_actualPressureUnit.ObjectValue).Index == 2)
            {
                ActualPressure.Factor = 1000;
            }
            if (((EnumEntry)_actualPressureUnit.ObjectValue).Index == 3)
            {
                ActualPressure.Factor = 1;
            }
        }

        /// <summary>
        /// Any property change on the unit parameter re-applies the factor, whichever property
        /// changed.
        /// </summary>
        private void ActualPressureUnitOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SetActualPressureUnitFactor();
        }

        /// <summary>
        /// Only StatusTeachIn changes are handled. When the bit is set, ResetTeach is sent with the
        /// current suction and ejection state and awaited, and only then is IsTeaching updated.
        /// </summary>
        private async void OnValveStatusChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(nameof(VacuumValveStatusViewModel.StatusTeachIn)))
            {
                if (((VacuumValveStatusViewModel)sender).StatusTeachIn)
                {
                    await VacuumDeviceOperations.ResetTeach(_trackableOnlineDevice, CommandChannel.ChannelDefinition,
                        IsSucking, IsEjecting,
                        this.ApDevice.Value.DefaultName);
                }
                // IsTeaching follows the bit in both directions, so it becomes false when the
                // device clears the bit.
                IsTeaching = ValveStatus.StatusTeachIn;
            }
        }

        private void OnCommandChannelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts to ValueIn, ValueOut and ForcedValue only, and then reads the effective output value
            // rather than the input.
            if (e.PropertyName != nameof(Channel.ValueIn) && e.PropertyName != nameof(Channel.ValueOut) &&
                e.PropertyName != nameof(Channel.ForcedValue))
            {
                return;
            }
            // The effective output value, not the input, sets the suction and ejection flags.
            UpdateStateFromChannelData(CommandChannel.GetEffectiveValueOut());
        }

        /// <summary>
        /// Only an array of exactly two bytes is converted to VacuumValue. A null array or one of
        /// any other length, such as one or three bytes, leaves IsSucking and IsEjecting unchanged.
        /// </summary>
        private void UpdateStateFromChannelData(byte[] channelData)
        {
            if (channelData == null || channelData.Length != 2)
            {
                return;
            }

            var status = (VacuumValue)channelData;

            IsSucking = status.IsSucking;
            IsEjecting = status.IsEjecting;
        }

        /// <summary>
        /// Each change of online state, whether going online or offline, rebuilds every child and
        /// parameter from the device.
        /// </summary>
        protected override void OnlineStateChanged(bool onlineState)
        {
            base.OnlineStateChanged(onlineState);
            Rebuild();
        }

        /// <summary>
        /// The null checks cover the first Rebuild, before anything has been assigned. Skipping
        /// this step before a rebuild would leave handlers on the old instances still firing.
        /// </summary>
        private void DeregisterEvents()
        {
            if (ValveStatus != null)
            {
                ValveStatus.PropertyChanged -= OnValveStatusChanged;
            }

            if (ActualPressureUnit != null)
            {
                ActualPressureUnit.PropertyChanged -= ActualPressureUnitOnPropertyChanged;
            }

            if (CommandChannel != null)
            {
                CommandChannel.PropertyChanged -= OnCommandChannelPropertyChanged;
            }
        }

        /// <summary>
        /// Attaches the same three handlers that DeregisterEvents removes, on whatever instances
        /// are currently assigned.
        /// </summary>
        private void RegisterEvents()
        {
            if (ValveStatus != null)
            {
                ValveStatus.PropertyChanged += OnValveStatusChanged;
            }

            if (ActualPressureUnit != null)
            {
                ActualPressureUnit.PropertyChanged += ActualPressureUnitOnPropertyChanged;
            }

            if (CommandChannel != null)
            {
                CommandChannel.PropertyChanged += OnCommandChannelPropertyChanged;
            }
        }

        /// <summary>
        /// Passes the three bound option values and the current suction and ejection state to the
        /// device. The outcome of the call is not checked before the force data is re-read.
        /// </summary>
        private async void StartTeach()
        {
            await VacuumDeviceOperations.StartTeach(_trackableOnlineDevice, CommandChannel.ChannelDefinition,
                        SelectChannelOption,
                        TeachInModeStaticDynamicOption,
                        OutAOutBOption,
                        IsSucking, IsEjecting,
                        this.ApDevice.Value.DisplayName);

            await ReadAndApplyProcessData();
        }

        /// <summary>
        /// The teach point flags are cleared only when StopTeach reports success, and the force
        /// data is re-read in both cases.
        /// </summary>
        private async void StopTeach()
        {
            if (await VacuumDeviceOperations.StopTeach(_trackableOnlineDevice, CommandChannel.ChannelDefinition,
                        IsSucking, IsEjecting,
                        this.ApDevice.Value.DisplayName))
            {
                IsTP1 = false;
                IsTP2 = false;
            }

            await ReadAndApplyProcessData();
        }

        /// <summary>
        /// Sends the command, then re-reads the force data. The result of the operation is not
        /// checked.
        /// </summary>
        private async void SavePermanentlySwitch()
        {
            await VacuumDeviceOperations.SavePermanently(_trackableOnlineDevice, CommandChannel.ChannelDefinition,
                        IsSucking, IsEjecting,
                        this.ApDevice.Value.DisplayName);

            await ReadAndApplyProcessData();
        }

        private async void StartSuction()
        {
            await VacuumDeviceOperations.StartSuction(_trackableOnlineDevice, CommandChannel.ChannelDefinition,
                        IsSucking, IsEjecting,
                        this.ApDevice.Value.DisplayName);

            await ReadAndApplyProcessData();
        }

        private async void StopSuction()
        {
            await VacuumDeviceOperations.StopSuction(_trackableOnlineDevice, CommandChannel.ChannelDefinition,
                        IsSucking, IsEjecting,
                        this.ApDevice.Value.DisplayName);

            await ReadAndApplyProcessData();
        }

        private async void StartEjection()
        {
            await VacuumDeviceOperations.StartEjection(_trackableOnlineDevice, CommandChannel.ChannelDefinition,
                        IsSucking, IsEjecting,
                        this.ApDevice.Value.DisplayName);

            await ReadAndApplyProcessData();
        }

        private async void StopEjection()
        {
            await VacuumDeviceOperations.StopEjection(_trackableOnlineDevice, CommandChannel.ChannelDefinition,
                        IsSucking, IsEjecting,
                        this.ApDevice.Value.DisplayName);

            await ReadAndApplyProcessData();
        }

        /// <summary>
        /// IsTP1 is set before the operation is sent and stays set whatever the operation's
        /// outcome.
        /// </summary>
        private async void TeachPoint1()
        {
            IsTP1 = true;
            await VacuumDeviceOperations.TeachPoint1(_trackableOnlineDevice, CommandChannel.ChannelDefinition,
                        IsSucking, IsEjecting,
                        this.ApDevice.Value.DisplayName);

            await ReadAndApplyProcessData();
        }

        private async void TeachPoint2()
        {
            IsTP2 = true;
            await VacuumDeviceOperations.TeachPoint2(_trackableOnlineDevice, CommandChannel.ChannelDefinition,
                        IsSucking, IsEjecting,
                        this.ApDevice.Value.DisplayName);

            await ReadAndApplyProcessData();
        }

        /// <summary>
        /// IsTP1 is cleared before the reset is sent, regardless of its outcome.
        /// </summary>
        private async void ResetTeachPoint1()
        {
            IsTP1 = false;
            await VacuumDeviceOperations.ResetTeachPoint1(_trackableOnlineDevice, CommandChannel.ChannelDefinition,
                        IsSucking, IsEjecting,
                        this.ApDevice.Value.DisplayName);

            await ReadAndApplyProcessData();
        }

        private async void ResetTeachPoint2()
        {
            IsTP2 = false;
            await VacuumDeviceOperations.ResetTeachPoint2(_trackableOnlineDevice, CommandChannel.ChannelDefinition,
                        IsSucking, IsEjecting,
                        this.ApDevice.Value.DisplayName);

            await ReadAndApplyProcessData();
        }

        /// <summary>
        /// Refreshes the forced data of this device only. The channel change events that follow
        /// update the child view models and the suction and ejection flags.
        /// </summary>
        private async Task ReadAndApplyProcessData()
        {
            await _forceModeManager.ReadAndUpdateSingleDeviceForceDataAsync(_trackableOnlineDevice.GetApDevice());
        }

        /// <summary>
        /// Written by OnValveStatusChanged. Like the other flags here, the setter raises its
        /// notification even when the value is unchanged.
        /// </summary>
        public bool IsTeaching
        {
            get { return _isTeaching; }
            set
            {
                _isTeaching = value;
                OnPropertyChanged(nameof(IsTeaching));
            }
        }

        /// <summary>
        /// IsSucking and IsEjecting are set from the command channel's output and are passed to
        /// every device operation as the current state.
        /// </summary>
        public bool IsSucking
        {
            get { return _isSucking; }
            set
            {
                _isSucking = value;
                OnPropertyChanged(nameof(IsSucking));
            }
        }

        public bool IsEjecting
        {
            get { return _isEjecting; }
            set
            {
                _isEjecting = value;
                OnPropertyChanged(nameof(IsEjecting));
            }
        }

        /// <summary>
        /// The teach point commands set IsTP1 and IsTP2. The reset commands clear them, and a
        /// successful StopTeach clears both.
        /// </summary>
        public bool IsTP1
        {
            get { return _IsTP1; }
            set
            {
                _IsTP1 = value;
                OnPropertyChanged(nameof(IsTP1));
            }
        }

        public bool IsTP2
        {
            get { return _IsTP2; }
            set
            {
                _IsTP2 = value;
                OnPropertyChanged(nameof(IsTP2));
            }
        }

        /// <summary>
        /// These three option values are read only by StartTeach.
        /// </summary>
        public int SelectChannelOption { get; set; }

        public int TeachInModeStaticDynamicOption { get; set; }

        public int OutAOutBOption { get; set; }

        /// <summary>
        /// Reassigned on each Rebuild; it is detached through DeregisterEvents rather than
        /// disposed.
        /// </summary>
        private Channel CommandChannel { get; set; }

        /// <summary>
        /// Each child and parameter setter disposes the instance it replaces. An identical
        /// reference is ignored so that a live instance is never disposed. For a
        /// ProcessDataEntryViewModel, disposal also detaches it from its channel.
        /// </summary>
        public ProcessDataEntryViewModel ActualPressure
        {
            get { return _actualPressure; }
            private set
            {
                if (ReferenceEquals(_actualPressure, value))
                {
                    return;
                }
                _actualPressure?.Dispose();
                _actualPressure = value;
                OnPropertyChanged(nameof(ActualPressure));
            }
        }

        /// <summary>
        /// The parameter setters dispose the previous parameter object in the same way as the child
        /// view model setters.
        /// </summary>
        public IParameter ActualPressureUnit
        {
            get { return _actualPressureUnit; }
            private set
            {
                if (ReferenceEquals(_actualPressureUnit, value))
                {
                    return;
                }
                _actualPressureUnit?.Dispose();
                _actualPressureUnit = value;
                OnPropertyChanged(nameof(ActualPressureUnit));
            }
        }

        public IParameter AirSave
        {
            get { return _airSave; }
            private set
            {
                if (ReferenceEquals(_airSave, value))
                {
                    return;
                }
                _airSave?.Dispose();
                _airSave = value;
                OnPropertyChanged(nameof(AirSave));
            }
        }

        public IParameter SwitchPointLogic
        {
            get { return _switchPointLogic; }
            private set
            {
                if (ReferenceEquals(_switchPointLogic, value))
                {
                    return;
                }
                _switchPointLogic?.Dispose();
                _switchPointLogic = value;
                OnPropertyChanged(nameof(SwitchPointLogic));
            }
        }

        public IParameter SwitchPointMode
        {
            get { return _switchPointMode; }
            private set
            {
                if (ReferenceEquals(_switchPointMode, value))
                {
                    return;
                }
                _switchPointMode?.Dispose();
                _switchPointMode = value;
                OnPropertyChanged(nameof(SwitchPointMode));
            }
        }

        public ProcessDataEntryViewModel ProcessQuality
        {
            get { return _processQuality; }
            private set
            {
                if (ReferenceEquals(_processQuality, value))
                {
                    return;
                }
                _processQuality?.Dispose();
                _processQuality = value;
                OnPropertyChanged(nameof(ProcessQuality));
            }
        }

        public VacuumValveStatusViewModel ValveStatus
        {
            get { return _valveStatus; }
            private set
            {
                if (ReferenceEquals(_valveStatus, value))
                {
                    return;
                }
                _valveStatus?.Dispose();
                _valveStatus = value;
                OnPropertyChanged(nameof(ValveStatus));
            }
        }

        /// <summary>
        /// The commands are created once in the constructor and survive every Rebuild.
        /// </summary>
        public RelayCommand TeachCommand { get; }

        public RelayCommand FinishTeachCommand { get; }

        public RelayCommand SavePermanentlySwitchCommand { get; }

        public RelayCommand SuctionCommand { get; }

        public RelayCommand StopSuctionCommand { get; }

        public RelayCommand EjectionCommand { get; }

        public RelayCommand StopEjectionCommand { get; }

        public RelayCommand TeachPoint1Command { get; }

        public RelayCommand TeachPoint2Command { get; }

        public RelayCommand ResetTeachPoint1Command { get; }

        public RelayCommand ResetTeachPoint2Command { get; }
    }
}
