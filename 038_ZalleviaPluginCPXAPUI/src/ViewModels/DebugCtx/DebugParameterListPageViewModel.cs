/*
 * Parameter list page whose read-and-update step is empty, so parameters handed to it are neither
 * read nor updated here.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterListPage;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DebugCtx
{
    class DebugParameterListPageViewModel : ParameterListPageViewModel
    {
        protected override void ReadAndUpdateParameters(IEnumerable<IParameter> parameters)
        {
        }
    }
}
