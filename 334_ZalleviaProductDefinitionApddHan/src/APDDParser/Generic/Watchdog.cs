/*
 * Three minimum timeouts kept as plain ints: non-real-time watchdog, process data watchdog and
 * state transition. The code sets no unit, range or check.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;

internal class Watchdog
{
    /// <summary>
    /// All three parameters are int and come in a different order from the properties. Swapping
    /// positional arguments compiles unnoticed, so pass them by name.
    /// </summary>
    public Watchdog(int nrtWatchdogMinimumTimeout, int processDataWatchdogMinimumTimeout, int stateTransitionMinimumTimeout)
    {
        this.ProcessDataWatchdogMinimumTimeout = processDataWatchdogMinimumTimeout;
        this.NrtWatchdogMinimumTimeout = nrtWatchdogMinimumTimeout;
        this.StateTransitionMinimumTimeout = stateTransitionMinimumTimeout;
    }

    public int ProcessDataWatchdogMinimumTimeout { get; }

    public int NrtWatchdogMinimumTimeout { get; }

    public int StateTransitionMinimumTimeout { get; }
}
