/*
 * Plain settable implementation of the closed-loop simulation contract ICustomAbtrieb, holding a
 * double FI and a stiffness Czr.
 */
using ClosedLoopSimulationInterfaces = Zallevia.ClosedLoopSimulation.Contracts;

namespace Zallevia.Tool.Drives.LogicBase.Helpers
{
    public class CustomAbtrieb : ClosedLoopSimulationInterfaces.ICustomAbtrieb
    {
        #region Properties

        public double FI { get; set; }
        
        public ClosedLoopSimulationInterfaces.Stiffness Czr { get; set; }
        #endregion Properties
    }
}
