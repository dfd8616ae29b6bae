// The fourth page of the CMMT-AS first-setup wizard (CmmtAsFirstSetupWizardViewModel): the hardware switches, on the
// homing switch parameter (P1.101200) and the limit switch configuration (I38) the CMMT-AS logic's switch formulas (053)
// compute.
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.Wizards.FirstSetup.ViewModels
{
    public class CmmtAsHardwareSwitchesViewModel : HardwareSwitchesViewModel
    {
        private ToolParameterWrapper _isDeviceConfigured;
        private ToolParameterWrapper _homingSwitchWrapper;
        private ToolValueWrapper _limitSwitchesWrapper;

        [RepresentsParameter("P1.1207.0.0")]
        public override ToolParameterWrapper IsDeviceConfigured
        {
            get => _isDeviceConfigured;
            set
            {
                _isDeviceConfigured = value;
                OnPropertyChanged(nameof(IsDeviceConfigured));
            }
        }

        [RepresentsParameter("P1.101200.0.0")]
        public override ToolParameterWrapper HomingSwitchWrapper
        {
            get => _homingSwitchWrapper;
            set
            {
                _homingSwitchWrapper = value;
                OnPropertyChanged(nameof(HomingSwitchWrapper));
            }
        }

        [RepresentsParameter("I38")]
        public override ToolValueWrapper LimitSwitchesWrapper
        {
            get => _limitSwitchesWrapper;
            set
            {
                _limitSwitchesWrapper = value;
                OnPropertyChanged(nameof(LimitSwitchesWrapper));
            }
        }

        public override EnumEntry LimitSwitchConfigurationInvalidEnumEntry => InternalEnumerations.LimitSwitchesConfiguration.Invalid;
    }
}
