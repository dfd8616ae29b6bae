/*
 * Settable switches for allowing safety signals and flagging excess, plus an unsigned 16-bit
 * maximum count.
 */
using System;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfiguration
{
    public interface ISafetySignalsAllowed
    {
        bool AllowSafetySignals { get; set; }
        bool HasTooManySafetySignals { get; set; }
        UInt16 MaxAllowedSafetySignalCount { get; set; }
    }
}
