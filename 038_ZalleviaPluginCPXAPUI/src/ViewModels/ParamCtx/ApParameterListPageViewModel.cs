/*
 * Supplies a parameter list page view model whose read-and-update step is overridden with an empty
 * body, so reading given parameters does nothing here.
 */
namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx;

using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterListPage;
using System.Collections.Generic;

internal class ApParameterListPageViewModel : ParameterListPageViewModel
{
    protected override void ReadAndUpdateParameters(IEnumerable<IParameter> parameters)
    {
    }
}
