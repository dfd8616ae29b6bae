using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator {
    /// <summary>
    /// This class is a base class for all calculator classes in the CMMP-AS plug-in.
    /// It provides convenient access to commonly needed properties.
    /// </summary>
    public abstract class EnhancedFunctionCalc : FunctionCalc {
        /// <summary>
        /// Set once by the constructor; the private setter keeps derived calculators from replacing
        /// the provider afterwards.
        /// </summary>
        private IEditorServiceProvider mServiceProvider;

        protected EnhancedFunctionCalc(IEditorServiceProvider serviceProvider) {
            ServiceProvider = serviceProvider;
        }

        protected IEditorServiceProvider ServiceProvider {
            get { return mServiceProvider; }
            private set { mServiceProvider = value; }
        }

        /// <summary>
        /// Provides access to the plug-in global parameter set.
        /// </summary>
        protected ICMMPASVarsT Params {
            // The cast assumes the provider's global variables hold the CMMP-AS parameter set; any
            // other type throws InvalidCastException on access.
            get { return (ICMMPASVarsT) ServiceProvider.GlobalVariables; }
        }
    }
}
