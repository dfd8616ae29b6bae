/*
 * Fills in the CMMT-AS addresses that the shared parameterisation context menu uses for its
 * commands. Each command property returns a fixed array of MethodAddress values. Load default,
 * master control and power stage list two addresses each, and the other commands list one. The
 * parameter set slot count is read from P0_571_0_0.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    public class CmmtAsParameterisationToolContextMenuViewModel :
        ParameterisationToolContextMenuViewModel
    {
        public override ParameterAddress NumberOfParameterSetSlotsParameterAddress => ParameterAddresses.P0_571_0_0;

        /// <summary>
        /// The initialiser builds each array once per instance, and every read returns that same
        /// array.
        /// </summary>
        protected override MethodAddress[] LoadDefaultParameterSetCommandMethodAddresses { get; } =
            { MethodAddresses.M0_571_0, MethodAddresses.M0_103311_0 };

        protected override MethodAddress[] StopCommandMethodAddresses { get; } = { MethodAddresses.M1_10107_0 };
        /// <summary>
        /// The two addresses are kept in this order; the base class decides how it uses the first
        /// and second entry.
        /// </summary>
        protected override MethodAddress[] MasterControlCommandMethodAddresses { get; } =
            { MethodAddresses.M1_10101_0, MethodAddresses.M1_10102_0 };

        protected override MethodAddress[] PowerstageCommandMethodAddresses { get; } =
            { MethodAddresses.M1_10105_0, MethodAddresses.M1_10106_0 };

        protected override MethodAddress[] ResetDeviceCommandMethodAddresses { get; } = { MethodAddresses.M0_31_0 };
        protected override MethodAddress[] ReInitCommandMethodAddresses { get; } = { MethodAddresses.M0_10320_0 };

        protected override MethodAddress[] StoreCommandMethodAddresses { get; } = { MethodAddresses.M0_570_0 };

        protected override MethodAddress[] AcknowledgeAllCommandMethodAddresses { get; } =
            { MethodAddresses.M0_1121_0 };
    }
}
