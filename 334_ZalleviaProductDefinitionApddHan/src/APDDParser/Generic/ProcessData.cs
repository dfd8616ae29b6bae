/*
 * Holds process data settings: a minimum cycle time, cross communication settings and
 * synchronization timing.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class ProcessData
    {
        #region Constructors and Destructors

        /// <summary>
        /// The CrossCommunication and Synchronization arguments are stored by reference, and either
        /// one may be null.
        /// </summary>
        public ProcessData(CrossCommunication crossCommunication, int minimumCycleTime, Synchronization synchronization)
        {
            MinimumCycleTime = minimumCycleTime;
            CrossCommunication = crossCommunication;
            Synchronization = synchronization;
        }

        #endregion

        #region Public Properties

        public int MinimumCycleTime { get; }
        public CrossCommunication CrossCommunication { get; }
        public Synchronization Synchronization { get; }

        #endregion
    }
}
