// The software limits page of the first setup, its last page: the wizard tells it whether the drive was configured at
// the start; the CMMT-AS tool (055) and the designer data name its parameters. The limits can be written only while the
// software limits are enabled.
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels
{
    /// <summary>The page marking the hardware switches of the first setup (limit and home switches).</summary>
    public interface IHardwareSwitchesViewModel
    {
        ToolParameterWrapper IsDeviceConfigured { get; set; }
    }

    public abstract class SoftwareLimitsViewModel : WizardBasePageViewModel
    {
        private bool _isInitiallyConfigured;

        /// <summary>The unit the stroke and limits are shown in for a linear axis.</summary>
        protected abstract PhysicalUnitDefinition MeterPhysicalUnitDefinition { get; }

        public abstract ToolParameterWrapper IsDeviceConfigured { get; set; }

        [PropertyChangedEventHandler(nameof(SoftwareLimitsEnabled_PropertyChanged))]
        public abstract ToolParameterWrapper SoftwareLimitsEnabledWrapper { get; set; }

        public abstract ToolParameterWrapper NegativeSoftwareLimit { get; set; }

        public abstract ToolParameterWrapper PositiveSoftwareLimit { get; set; }

        public abstract ToolParameterWrapper AxisWorkingStrokeWrapper { get; set; }

        public abstract ToolParameterWrapper AxisZeroPoint { get; set; }

        public abstract ToolParameterWrapper GoToZeroPointAfterHomingWrapper { get; set; }

        public abstract ToolParameterWrapper HomingMethodWrapper { get; set; }

        public abstract ToolParameterWrapper AxisUnlimited { get; set; }

        /// <summary>Whether the drive was configured when the first setup started.</summary>
        public bool IsInitiallyConfigured
        {
            get => _isInitiallyConfigured;
            set
            {
                _isInitiallyConfigured = value;
                OnPropertyChanged(nameof(IsInitiallyConfigured));
            }
        }

        private void SoftwareLimitsEnabled_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != string.Empty && e.PropertyName != "ObjectValue")
            {
                return;
            }

            var enabled = SoftwareLimitsEnabledWrapper?.GetAs<bool>() == true && ParametersWritable;
            if (NegativeSoftwareLimit != null)
            {
                NegativeSoftwareLimit.IsConfiguredWriteable = enabled;
            }

            if (PositiveSoftwareLimit != null)
            {
                PositiveSoftwareLimit.IsConfiguredWriteable = enabled;
            }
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
