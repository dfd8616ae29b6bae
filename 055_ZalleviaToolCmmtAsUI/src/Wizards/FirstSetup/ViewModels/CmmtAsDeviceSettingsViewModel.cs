// The second page of the CMMT-AS first-setup wizard (CmmtAsFirstSetupWizardViewModel): the device settings, on the
// parameters the CMMT-AS device settings and EtherNet/IP pages (CmmtAsDeviceSettingsPageViewModel,
// CmmtAsEtherNetIpInterfacePageViewModel, CmmtAsEtherNetIpFieldbusPageViewModel) name.
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.CmmtAs.UI.Wizards.FirstSetup.ViewModels
{
    public class CmmtAsDeviceSettingsViewModel : DeviceSettingsViewModel
    {
        private ToolParameterWrapper _enableModeWrapper;
        private ToolValueWrapper _supplyVoltageToolValueWrapper;
        private ToolParameterWrapper _enableFastDischargeParameterWrapper;
        private ToolParameterWrapper _etherNetIpTelegramSelectionWrapper;
        private LockableToolParameterWrapper _ipaddressConfigWrapper;
        private LockableToolParameterWrapper _subnetmaskConfigWrapper;
        private LockableToolParameterWrapper _gatewayConfigWrapper;
        private LockableToolParameterWrapper _dhcpConfigWrapper;

        [RepresentsParameter("P1.10232.0.0")]
        public override ToolParameterWrapper EnableModeWrapper
        {
            get => _enableModeWrapper;
            set
            {
                _enableModeWrapper = value;
                OnPropertyChanged(nameof(EnableModeWrapper));
            }
        }

        /// <summary>
        /// As on the device settings page: only a configured servo drive with a load voltage below 360 needs it.
        /// </summary>
        public override bool IsSupplyVoltageRequired =>
            (LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.ServoDriveConfigurationContainer?.ServoDrive?.LoadVoltage < 360;

        /// <summary>
        /// The device settings page offers the fast discharge of the DC link for every CMMT-AS.
        /// </summary>
        public override bool IsEnableFastDischargeRequired => true;

        [RepresentsParameter("I57")]
        public override ToolValueWrapper SupplyVoltageToolValueWrapper
        {
            get => _supplyVoltageToolValueWrapper;
            set
            {
                _supplyVoltageToolValueWrapper = value;
                OnPropertyChanged(nameof(SupplyVoltageToolValueWrapper));
            }
        }

        [RepresentsParameter("P0.4816.0.0")]
        public override ToolParameterWrapper EnableFastDischargeParameterWrapper
        {
            get => _enableFastDischargeParameterWrapper;
            set
            {
                _enableFastDischargeParameterWrapper = value;
                OnPropertyChanged(nameof(EnableFastDischargeParameterWrapper));
            }
        }

        [RepresentsParameter("P0.3030101.0.0")]
        public override ToolParameterWrapper EtherNetIpTelegramSelectionWrapper
        {
            get => _etherNetIpTelegramSelectionWrapper;
            set
            {
                _etherNetIpTelegramSelectionWrapper = value;
                OnPropertyChanged(nameof(EtherNetIpTelegramSelectionWrapper));
            }
        }

        [RepresentsParameter("P0.12001.1.0")]
        public override LockableToolParameterWrapper IpaddressConfigWrapper
        {
            get => _ipaddressConfigWrapper;
            set
            {
                _ipaddressConfigWrapper = value;
                OnPropertyChanged(nameof(IpaddressConfigWrapper));
            }
        }

        [RepresentsParameter("P0.12002.1.0")]
        public override LockableToolParameterWrapper SubnetmaskConfigWrapper
        {
            get => _subnetmaskConfigWrapper;
            set
            {
                _subnetmaskConfigWrapper = value;
                OnPropertyChanged(nameof(SubnetmaskConfigWrapper));
            }
        }

        [RepresentsParameter("P0.12003.1.0")]
        public override LockableToolParameterWrapper GatewayConfigWrapper
        {
            get => _gatewayConfigWrapper;
            set
            {
                _gatewayConfigWrapper = value;
                OnPropertyChanged(nameof(GatewayConfigWrapper));
            }
        }

        [RepresentsParameter("P0.12000.1.0")]
        public override LockableToolParameterWrapper DHCPConfigWrapper
        {
            get => _dhcpConfigWrapper;
            set
            {
                _dhcpConfigWrapper = value;
                OnPropertyChanged(nameof(DHCPConfigWrapper));
            }
        }
    }
}
