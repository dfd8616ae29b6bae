/*
 * Supplies the CmmtAs method addresses for each command of the generic autotuning tool context
 * menu, as arrays the base class reads through these overrides. Each property is set once per
 * instance to a fixed array. Master control and power stage get two addresses each, and every
 * other command gets one. The stop address M1_10107_0 is reused as the stop test run address in
 * CmmtAsResultsAutotuningPageViewModel.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.Wizards.Autotuning.ViewModels
{
	public class CmmtAsAutotuningToolContextMenuViewModel : AutotuningToolContextMenuViewModel
	{
        protected override MethodAddress[] StopCommandMethodAddresses { get; } =
            { MethodAddresses.M1_10107_0 };

        protected override MethodAddress[] MasterControlCommandMethodAddresses { get; } =
            { MethodAddresses.M1_10101_0, MethodAddresses.M1_10102_0 };

        protected override MethodAddress[] PowerstageCommandMethodAddresses { get; } =
            { MethodAddresses.M1_10105_0, MethodAddresses.M1_10106_0 };

        protected override MethodAddress[] ResetDeviceCommandMethodAddresses { get; } =
            { MethodAddresses.M0_31_0 };

        protected override MethodAddress[] ReInitCommandMethodAddresses { get; } =
            { MethodAddresses.M0_10320_0 };

        protected override MethodAddress[] StoreCommandMethodAddresses { get; } =
            { MethodAddresses.M0_570_0 };

        protected override MethodAddress[] AcknowledgeAllCommandMethodAddresses { get; } =
            { MethodAddresses.M0_1121_0 };
    }
}
