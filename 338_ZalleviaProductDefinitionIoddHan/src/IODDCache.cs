using System;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;

// TraceSource

namespace Zallevia.ProductDefinition.IoddHandling
{
    /// <summary>
    /// Enum containing the possible IODD-states
    /// </summary>
    public enum IoddState
    {
        /// <summary>
        /// No IODD loaded
        /// </summary>
        Unloaded,
        /// <summary>
        /// IODD has been loaded but contains structures that are not accepted by the IODD-library or local resources are missing
        /// </summary>
        Invalid,
        /// <summary>
        /// IODD was loaded correctly and is in accordance with IODD-library and local resources are present
        /// </summary>
        Valid,
        /// <summary>
        /// Holds a CRC failure as its own state, kept apart from Invalid and InvalidProfile.
        /// </summary>
        CrcError,
        /// <summary>
        /// Requirements according to the definition of the profiles are not fulfilled.
        /// </summary>
        InvalidProfile
    }

    /// <summary>
    /// User access roles in declared order, so their underlying values are Operator 0, Maintenance
    /// 1 and Specialist 2, and any ordering comparison follows that.
    /// </summary>
    public enum IoddRole
    {
        Operator,
        Maintenance,
        Specialist,
    }
}
