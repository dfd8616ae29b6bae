/*
 * Supplies the CmmtAs parameter addresses that the shared ReInitHandler base class reads: one for
 * the re-init-in-progress flag, and one each for the requested and finished re-init counters.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Composition;

namespace Zallevia.Tool.CmmtAs.Logic.ReInitHandler
{
    /// <summary>
    /// These strings are the dotted forms of the three addresses returned below, so adding or
    /// changing an override means updating this list as well.
    /// </summary>
    [EssentialForLogicModuleAddressStrings(new string[] {
        "P0.10323.0.0",
        "P0.10329.0.0",
        "P0.10330.0.0"})]
    public class CmmtAsReInitHandler : Drives.LogicBase.ReInitHandler.ReInitHandler
    {
        protected override ParameterAddress ReInitInProgressToolParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_10323_0_0;
            }
        }

        protected override ParameterAddress ReInitRequestedCounterToolParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_10329_0_0;
            }
        }

        protected override ParameterAddress ReInitFinishedCounterToolParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_10330_0_0;
            }
        }
    }
}
