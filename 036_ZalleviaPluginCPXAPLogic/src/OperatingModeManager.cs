/*
 * Decides whether this device runs as AP master or AP slave and publishes the result as Mode. The
 * mode is recomputed on Initialize and whenever the AP master engineering component changes, by
 * comparing the master's component Id with this component's Id. A change raises PropertyChanged
 * and an OperatingModeChanged message carrying the old and new values. Request messages are
 * answered with the current Mode without recomputing it, and disposal removes both registrations.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Plugin.CPX_AP.Logic
{
    public class OperatingModeManager : ObservableBase, IOperatingModeManager, INeedDeviceComponentConfigurationManager,
        INeedComponentManager, INeedApMasterComponentManager
    {
        #region Fields

        private bool _isInitialized;
        private OperatingMode _mode;

        #endregion

        #region Properties

        public OperatingMode Mode
        {
            get => _mode;
            protected set
            {
                // Equal values return early, so a refresh that keeps the mode produces no log,
                // property notification or message.
                if (value == _mode)
                {
                    return;
                }

                var oldMode = _mode;

                Messenger?.Logger?.Debug($"Operating mode set to: {value} (old: {oldMode})");

                _mode = value;

                OnPropertyChanged(nameof(Mode));

                // Sent after the field update and PropertyChanged, so receivers that read Mode see
                // the new value.
                Messenger?.Send(MessageTypes.OperatingModeChanged, this, new DataChangedMessageArgs<OperatingMode>(oldMode, _mode, LoggingLevel.Debug, $"{nameof(OperatingModeManager)} changed operating mode to: {_mode}"));
            }
        }

        #endregion

        #region Interface Implementations

        public void Initialize()
        {
            // A second call returns here, so the handlers are not registered twice.
            if (_isInitialized)
            {
                return;
            }

            // Messenger is dereferenced without a null check below, and the refresh reads both
            // lazy managers, so they must be assigned before Initialize.
            RefreshOperatingMode();

            Messenger.RegisterRequest<OperatingMode>(MessageTypes.OperatingModeRequest, OnOperatingModeRequest);
            Messenger.Register<DataChangedMessageArgs<IEngineeringComponent>>(MessageTypes.ApMasterEngineeringComponentChanged, OnApMasterChanged);

            _isInitialized = true;
        }

        private void OnApMasterChanged(object sender, DataChangedMessageArgs<IEngineeringComponent> dataChangedMessageArgs)
        {
            RefreshOperatingMode();
        }

        private void OnOperatingModeRequest(object sender, Commissioning.Common.Interfaces.Messenger.RequestMessageArgs<OperatingMode> args)
        {
            // Answers from the cached Mode; only Initialize and master-change messages recompute
            // it.
            args?.AnswerMethod?.Invoke(Mode);
        }

        private void RefreshOperatingMode()
        {
            var mode = ApMasterComponentManager.Value.ApMasterEngineeringComponent;
            // Master only when a master component exists and its Id equals this device's component
            // Id. No master at all, or a master with a different Id, both yield APSlave.
            if (mode?.Component != null && Equals(mode?.Component?.Id, ComponentManager.Value.ComponentDataService.Component.Id))
            {
                Mode = OperatingMode.APMaster;
            }
            else
            {
                Mode = OperatingMode.APSlave;
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            Messenger?.DeregisterRequest<OperatingMode>(MessageTypes.OperatingModeRequest, OnOperatingModeRequest);
            Messenger?.Deregister<DataChangedMessageArgs<IEngineeringComponent>>(MessageTypes.ApMasterEngineeringComponentChanged, OnApMasterChanged);
        }

        #endregion

        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }
        public ILazyRequest<IComponentManager> ComponentManager { get; set; }
        public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }
        public IMessenger Messenger { get; set; }
    }
}
