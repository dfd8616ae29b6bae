/*
 * Holds a communication method name and an interval as a pair fixed in the constructor; nothing
 * here checks the interval's unit or range, so zero or negative values pass through unchanged.
 */
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    /// <summary>
    /// Encapsulates the key data of a cyclic command.
    /// </summary>
    public class CyclicCommand
    {
        public CyclicCommand(string communicationMethod, int interval)
        {
            this.CommunicationMethod = communicationMethod;
            this.Interval = interval;
        }

        public string CommunicationMethod { get; private set; }

        public int Interval { get; private set; }
    }
}
