/*
 * Concrete DeviceSettingsViewModel made only of auto-properties. All the wrappers start as null,
 * so CheckDHCPActive treats DHCP as off and skips every lock call. The two get-only flags are
 * always false, which makes the inherited TelegramSelectionPosition resolve to (0, 1).
 */
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.Views
{
    internal class DesignerDeviceSettingsViewModel : DeviceSettingsViewModel
    {
        #region variables

        private bool _isEnableFastDischargeRequired;

        #endregion

        #region properties

        public override ToolParameterWrapper EnableModeWrapper { get; set; }
        /// <summary>
        /// Get-only with no initializer, so this flag and the next one are permanently false.
        /// </summary>
        public override bool IsSupplyVoltageRequired { get; }
        public override bool IsEnableFastDischargeRequired { get; }
        public override ToolValueWrapper SupplyVoltageToolValueWrapper { get; set; }
        public override ToolParameterWrapper EnableFastDischargeParameterWrapper { get; set; }
        public override ToolParameterWrapper EtherNetIpTelegramSelectionWrapper { get; set; }
        public override LockableToolParameterWrapper IpaddressConfigWrapper { get; set; }
        public override LockableToolParameterWrapper SubnetmaskConfigWrapper { get; set; }
        public override LockableToolParameterWrapper GatewayConfigWrapper { get; set; }
        public override LockableToolParameterWrapper DHCPConfigWrapper { get; set; }

        #endregion
    }
}
