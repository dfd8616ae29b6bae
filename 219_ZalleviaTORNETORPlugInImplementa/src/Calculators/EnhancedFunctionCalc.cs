using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators
{
    /// <summary>
    /// Serves as common base class for all function calcs.
    /// It provides the accesser members Params and ServiceProvider.
    /// </summary>
    internal abstract class EnhancedFunctionCalc : FunctionCalc
    {
        #region Properties

        /// <summary>
        /// All editor service providers given by editor sdk.
        /// </summary>
        protected IEditorServiceProvider ServiceProvider { get; private set; }

        /// <summary>
        /// Param accessor for easier access to global variables.
        /// </summary>
        protected ICMMPASVarsT Params
        {
            get
            {
                // The cast assumes the editor's global variables object implements ICMMPASVarsT;
                // any other type makes this getter throw InvalidCastException.
                return (ICMMPASVarsT)ServiceProvider.GlobalVariables;
            }
        }

        #endregion

        /// <summary>
        /// Constructor for an enhanced function calc.
        /// </summary>
        /// <param name="serviceProvider">All editor service providers given by editor sdk</param>
        protected EnhancedFunctionCalc(IEditorServiceProvider serviceProvider)
        {
            // Stored once here and used by every derived calc.
            this.ServiceProvider = serviceProvider;
        }
    }
}
