// The device settings page: the first-setup device settings page of the drive configurator (063) shows it; the CMMT-AS
// tool (055) names the device's parameters and firmware download method in it.
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    public abstract class DeviceSettingsPageViewModel : ParameterisationPageViewModel
    {
        /// <summary>The device's methods that download a firmware.</summary>
        protected abstract MethodAddress[] FirmwareDownloadCommandMethodAddresses { get; }

        /// <summary>The supply voltage the device is set up for.</summary>
        public abstract ToolValueWrapper SupplyVoltageToolValueWrapper { get; set; }

        /// <summary>How the device's power stage is enabled.</summary>
        public abstract ToolParameterWrapper EnableModeWrapper { get; set; }

        /// <summary>Whether the configured drive needs the supply voltage to be set.</summary>
        public abstract bool IsSupplyVoltageRequired { get; }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        protected override void DeviceDataModelChanged()
        {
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
    }
}
