/*
 * Wraps an ICoDeSysControl so that component-manager initialisation, engine start and shutdown,
 * and the State and LastError reads are each forwarded through SafeInvoke, returning the wrapped
 * control's ControlResult or value.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting.CodeSys
{
    /// <summary>
    /// The attribute keeps this class out of code coverage results.
    /// </summary>
    [ExcludeFromCodeCoverage]

    internal class CoDeSysControlWrapper : LoggingWrapper<ICoDeSysControl>, ICoDeSysControl
    {
        public CoDeSysControlWrapper(ICoDeSysControl wrappedObject, WrapperContext context)
            : base(wrappedObject, context)
        {
        }

        public ControlResult InitComponentManager(ICdsWinFormWrapper winFormWrapper,
            InitParameterSet[] initParameterSets, bool hideSplash = false)
        {
            return SafeInvoke(cds => cds.InitComponentManager(winFormWrapper, initParameterSets, hideSplash));
        }

        public ControlResult InitEngine()
        {
            return SafeInvoke(cds => cds.InitEngine());
        }

        public ControlResult ShutdownEngine()
        {
            return SafeInvoke(cds => cds.ShutdownEngine());
        }

        /// <summary>
        /// State and LastError are read from the wrapped control on every access and never stored.
        /// </summary>
        public CoDeSysState State => SafeInvoke(cds => cds.State);
        public string LastError => SafeInvoke(cds => cds.LastError);
    }
}
