/*
 * Exposes a settable options object, a view reference and a plugin page for parameter settings,
 * plus HasOptions as a yes-or-no check for options.
 */
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.Rockwell;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    public interface IRockwellParamManager
	{
        IRockwellOptions RockwellOptions { get; set; }
        ViewReference GetRockWellParamViewReference();
        IPluginPage GetRockwellParamPage();
        bool HasOptions();
    }
}
