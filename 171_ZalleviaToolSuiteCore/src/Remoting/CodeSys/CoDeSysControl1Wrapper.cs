/*
 * Adds ICoDeSysControl1's four-argument InitComponentManager, which also takes a silent flag, to
 * the CoDeSys control wrapper.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting.CodeSys
{
    [ExcludeFromCodeCoverage]

    internal class CoDeSysControl1Wrapper : CoDeSysControlWrapper, ICoDeSysControl1
    {
        public CoDeSysControl1Wrapper(ICoDeSysControl1 wrappedObject, WrapperContext context)
            : base(wrappedObject, context)
        {
        }

        public ControlResult InitComponentManager(ICdsWinFormWrapper winFormWrapper,
            InitParameterSet[] initParameterSets, bool hideSplash, bool silent)
        {
            // Unlike the base overload, this one has no default for hideSplash, so callers give
            // both flags.
            return SafeInvoke((ICoDeSysControl1 cds) =>
                cds.InitComponentManager(winFormWrapper, initParameterSets, hideSplash, silent));
        }
    }
}
