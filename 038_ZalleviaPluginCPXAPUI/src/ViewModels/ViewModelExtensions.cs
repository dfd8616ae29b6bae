/*
 * Normalizes page navigation keys: for six listed view model types or their subclasses, every
 * underscore followed by digits is stripped, so keys differing only in those numeric parts match;
 * other view models keep the key unchanged.
 */
using System.Text.RegularExpressions;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.Base;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DebugCtx;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.DeviceStatus;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx.ProcessData;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels;

public static class ViewModelExtensions
{
    public static string AdoptNavigationKey(this IPageViewModel viewModel, string navigationKey)
    {
        if (viewModel is DeviceParametersViewModelBase or DeviceStatesViewModel or ProcessDataViewModel or LinkListPageViewModel
            or DebugParameterListPageViewModel or DebugDeviceDescriptionPageViewModel)
        {
            // For example, "Page_2_10" becomes "Page".
            return Regex.Replace(navigationKey, @"_[\d]+", string.Empty);
        }
        return navigationKey;
    }
}
