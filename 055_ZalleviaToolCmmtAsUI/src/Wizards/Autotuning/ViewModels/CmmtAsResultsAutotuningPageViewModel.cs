/*
 * Gives the generic results page the CmmtAs method addresses for starting and stopping a test run.
 * The stop entry reuses M1_10107_0, the same address as the context menu's stop command.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.Wizards.Autotuning.ViewModels
{
    public class CmmtAsResultsAutotuningPageViewModel : ResultsAutotuningPageViewModel
	{
         protected override MethodAddress[] ExecuteTestRunCommandMethodAddresses { get; } =
            { MethodAddresses.M1_10121_0 };

        protected override MethodAddress[] StopTestRunCommandMethodAddresses { get; } =
            { MethodAddresses.M1_10107_0 };
    }
}
