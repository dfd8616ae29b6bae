/*
 * Holds synchronization timing: the input and output processing times and a module latency.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class Synchronization
    {
        #region Constructors and Destructors

        /// <summary>
        /// The two processing times are int, while the latency is a ushort and so cannot hold
        /// values above 65535.
        /// </summary>
        public Synchronization(int inputProcessingTime, ushort moduleLatency, int outputProcessingTime)
        {
            InputProcessingTime = inputProcessingTime;
            OutputProcessingTime = outputProcessingTime;
            ModuleLatency = moduleLatency;
        }

        #endregion

        #region Public Properties

        public int InputProcessingTime { get; }
        public int OutputProcessingTime { get; }
        public ushort ModuleLatency { get; }

        #endregion
    }
}
