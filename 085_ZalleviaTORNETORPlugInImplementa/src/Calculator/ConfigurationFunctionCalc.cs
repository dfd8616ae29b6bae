/*
 * Abstract base for editor function calculators that need the plug-in configuration: it passes the
 * service provider on to EnhancedFunctionCalc and keeps the configuration, set once in the
 * constructor, for subclasses to read.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
	
	public abstract class ConfigurationFunctionCalc : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		protected ConfigurationFunctionCalc(IEditorServiceProvider serviceProvider, CmmxPlugInConfiguration configuration) : 
				base(serviceProvider)
        {
            Configuration = configuration;
        }

        protected CmmxPlugInConfiguration Configuration { get; }
    }
}
