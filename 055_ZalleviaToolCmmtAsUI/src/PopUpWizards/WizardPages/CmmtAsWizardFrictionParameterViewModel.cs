using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.PopUpWizards.WizardPages
{
    /// <inheritdoc />
    public class CmmtAsWizardFrictionParameterViewModel : WizardFrictionParameterViewModel
    {
        /// <inheritdoc />
        protected override ParameterAddress FrictionVelocityFirstEntryParameterAddress => ParameterAddresses.P1_976_0_0;

        /// <inheritdoc />
        protected override ParameterAddress FrictionTorqueFirstEntryParameterAddress => ParameterAddresses.P1_977_0_0;

        /// <inheritdoc />
        public override ParameterAddress IsDeviceConfiguredParameterAddress => ParameterAddresses.P1_1207_0_0;
    }
}
