/*
 * Backs the homing step of the first-setup wizard. It exposes the homing-method, go-to-zero and
 * torque-limit parameters and works out whether a torque limit applies to the chosen homing
 * method. Any value change of the device-configured, homing-method or torque-limit parameter
 * raises change notifications for the dependent properties and passes that torque-limit flag to
 * SetLocked on the torque-limit wrapper. While resumed, the page also follows the drive's axis
 * configuration and reads it again whenever the drive components report a configuration container
 * change.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels
{
    public abstract class HomingMethodViewModel : WizardBasePageViewModel
    {
        #region Fields

        private ConfigValueContainerWrapper _homingMethodContainerWrapper;
        private ConfigValueContainerWrapper _goToZeroAfterHomingContainerWrapper;
        private ConfigValueContainerWrapper _torqueLimitContainerWrapper;



        /// <summary>
        /// The attribute names ToolParameter_PropertyChanged as the change handler for this
        /// property, and the next two properties use the same handler.
        /// </summary>
        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper IsDeviceConfigured { get; set; }

        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper HomingMethodWrapper { get; set; }

        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract LockableToolParameterWrapper TorqueLimitWrapper { get; set; }

        public abstract ToolParameterWrapper GoToZeroAfterHomingWrapper { get; set; }

        #endregion Fields

        #region Methods

        private void ToolParameter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
            {
                OnPropertyChanged(nameof(GoToZeroAfterHomingWrapper));
                OnPropertyChanged(nameof(TorqueLimitWrapper));

                OnPropertyChanged(nameof(HomingTorqueLimitIsEnabled));
                OnPropertyChanged(nameof(IsValid));
                // Runs on each of these changes, so the lock follows the currently selected homing
                // method.
                TorqueLimitWrapper.SetLocked(HomingTorqueLimitIsEnabled);
            }
        }

        public string IdentCode => Translation.HomingMethodConfigurationPageViewModelSelectText;

        /// <summary>
        /// True only for four enum indexes of the selected homing method; for example, index -17
        /// gives true and index 1 gives false. HomingMethodWrapper and its value must be set before
        /// this is read.
        /// </summary>
        public bool HomingTorqueLimitIsEnabled =>
            ((IToolParameter<EnumEntry>) HomingMethodWrapper.ToolParameter).Value.Index == -18
            || ((IToolParameter<EnumEntry>) HomingMethodWrapper.ToolParameter).Value.Index == -17
            || ((IToolParameter<EnumEntry>) HomingMethodWrapper.ToolParameter).Value.Index == -2
            || ((IToolParameter<EnumEntry>) HomingMethodWrapper.ToolParameter).Value.Index == -1;

        public bool IsValid
        {
            get
            {
                // Valid when no torque limit applies, or when one applies and the torque-limit
                // value is valid; for example, index -1 with an invalid limit gives false.
                return !HomingTorqueLimitIsEnabled
                       || (HomingTorqueLimitIsEnabled && TorqueLimitWrapper.IsValid);
            }
        }

        /// <summary>
        /// False when the container or its axis is missing, and also when the axis is not linear.
        /// </summary>
        public bool IsAxisLinear => AxisConfigurationContainer?.Axis?.Linear == true;

        #endregion Methods

        protected IAxisConfigurationContainer AxisConfigurationContainer { get; set; }


        protected override void ResumeAsync()
        {
            base.ResumeAsync();

            // Null when the drive components are not IElectricDriveComponents.
            AxisConfigurationContainer =
                (LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer;
            // SuspendAsync removes this subscription again, so the container is followed only
            // while the page is resumed.
            if (LogicRequestDelegate?.Invoke()?.DriveComponents != null)
                LogicRequestDelegate()
                    .DriveComponents.ConfigurationContainerChanged += DriveComponentsOnConfigurationContainerChanged;

            UpdateBindings();
        }

        protected override void SuspendAsync()
        {
            base.SuspendAsync();
            // Asks the logic for the drive components again instead of keeping a reference, so it
            // unhooks from whatever the logic returns at this point.
            if (LogicRequestDelegate?.Invoke()?.DriveComponents != null)
                LogicRequestDelegate()
                    .DriveComponents.ConfigurationContainerChanged -= DriveComponentsOnConfigurationContainerChanged;
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        private void DriveComponentsOnConfigurationContainerChanged(object sender, System.EventArgs e)
        {
            // Read again because the drive may now hold a different configuration container;
            // UpdateBindings then refreshes everything that depends on it.
            AxisConfigurationContainer =
                (LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.AxisConfigurationContainer;
            UpdateBindings();
        }

        /// <summary>
        /// Shared by resume and container changes: it refreshes the axis and validity bindings and
        /// reapplies the torque-limit lock.
        /// </summary>
        private void UpdateBindings()
        {
            OnPropertyChanged(nameof(IsAxisLinear));
            OnPropertyChanged(nameof(IsValid));
            TorqueLimitWrapper.SetLocked(HomingTorqueLimitIsEnabled);
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            // This page adds no parameters beyond the base set for fast or urgent updates.
            return null;
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }
    }
}
