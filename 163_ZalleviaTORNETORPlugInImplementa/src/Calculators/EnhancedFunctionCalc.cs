using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;



namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// Base class for calculators that need access to a service provider
    /// </summary>
    public abstract class EnhancedFunctionCalc : FunctionCalc
    {
        /// <summary>
        /// Constructor that keeps track of the service provider
        /// </summary>
        /// <param name="serviceProvider">current gloabl service provider</param>
        protected EnhancedFunctionCalc(IEditorServiceProvider serviceProvider)
        {
            // Derived calculators depend on this provider being set; the factory passes its own
            // provider in.
            ServiceProvider = serviceProvider;
        }

        /// <summary>
        /// This gets the service provider
        /// </summary>
        protected IEditorServiceProvider ServiceProvider
        {
            get;
            private set;
        }

        /// <summary>
        /// This exposes the embedded parameter tree for the cmmo base
        /// </summary>
        protected ICMMOBaseVarsT Params
        {
            get
            {
                // The cast assumes the provider's global variables are the ICMMOBaseVarsT
                // parameter tree.
                return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables;
            }
        }
    }
}
