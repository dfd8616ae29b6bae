using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization
{

    /// <summary>
    /// Wrapper class performing callbacks to unmanaged code.
    /// </summary>
    public partial class ClosedLoopOptimizationWrapper
    {
        #region Construction and Destruction and the corresponding locks/variables

        /// <summary>
        /// Shared lock for all instances; it is created once in the static constructor, so it is
        /// never null when an instance or static member runs.
        /// </summary>
        static object lockObject;

        /// <summary>
        /// Static constructor for initialising static hidden elements of this class.
        /// </summary>
        static ClosedLoopOptimizationWrapper()
        {
            // The runtime runs a static constructor only once per application domain, before first
            // use of the type.
            lockObject = new object();
            Console.WriteLine("Static constructor");
        }

        #endregion

        
    }
}
