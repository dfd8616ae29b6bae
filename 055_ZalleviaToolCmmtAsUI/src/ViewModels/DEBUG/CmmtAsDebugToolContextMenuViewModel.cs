/*
 * Gives the debug tool context menu this device's method addresses, with one array per overridden
 * command, each built once per instance. The seven commands it shares with the control tool
 * context menu use identical addresses, so a change made in only one of the two files makes them
 * differ. It adds load-from-device and transfer-to-device commands and has no start trace command
 * or trace wrappers.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.DEBUG
{
    public class CmmtAsDebugToolContextMenuViewModel : DebugToolContextMenuViewModel
    {
        //Device Control: M1.10107.0.0
        protected override MethodAddress[] StopCommandMethodAddresses { get; } = {MethodAddresses.M1_10107_0};

        //Device Control: M1.10101.0.0 ; M1.10102.0.0
        protected override MethodAddress[] MasterControlCommandMethodAddresses { get; } =
        {
            MethodAddresses.M1_10101_0,
            MethodAddresses.M1_10102_0
        };

        //Device Control: M1.10105.0.0 ; M1.10106.0.0
        protected override MethodAddress[] PowerstageCommandMethodAddresses { get; } =
        {
            MethodAddresses.M1_10105_0,
            MethodAddresses.M1_10106_0
        };

        protected override MethodAddress[] ResetDeviceCommandMethodAddresses { get; } = {MethodAddresses.M0_31_0};

        protected override MethodAddress[] ReInitCommandMethodAddresses { get; } = {MethodAddresses.M0_10320_0};

        protected override MethodAddress[] StoreCommandMethodAddresses { get; } = {MethodAddresses.M0_570_0};

        protected override MethodAddress[] AcknowledgeAllCommandMethodAddresses { get; } = {MethodAddresses.M0_1121_0};

        /// <summary>
        /// Load uses M0.1.0 and then M0.2.0, and transfer uses M0.3.0 and then M0.4.0, in that
        /// array order.
        /// </summary>
        protected override MethodAddress[] LoadFromDeviceCommandMethodAddresses { get; } =
        {
            MethodAddresses.M0_1_0,
            MethodAddresses.M0_2_0
        };

        protected override MethodAddress[] TransferToDeviceCommandMethodAddresses { get; } =
        {
            MethodAddresses.M0_3_0,
            MethodAddresses.M0_4_0
        };
    }
}
