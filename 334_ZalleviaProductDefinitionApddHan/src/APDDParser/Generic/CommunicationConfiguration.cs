/*
 * Collects a module's communication settings into one immutable object: ports, process data,
 * watchdog, optional features, a hot-plug flag and a startup delay.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class CommunicationConfiguration
    {
        #region Constructors and Destructors

        /// <summary>
        /// The APDDPorts instance is stored by reference and its lists stay mutable. Changes made
        /// later through ApPorts therefore show up here, even though this class has only getters.
        /// </summary>
        public CommunicationConfiguration(APDDPorts apPorts, bool hotplug, OptionalFeatures optionalFeatures,
            ProcessData processData, int startupDelay, Watchdog watchdog)
        {
            ApPorts = apPorts;
            ProcessData = processData;
            Hotplug = hotplug;
            Watchdog = watchdog;
            StartupDelay = startupDelay;
            OptionalFeatures = optionalFeatures;
        }

        #endregion

        #region Public Properties

        public APDDPorts ApPorts { get; }
        public ProcessData ProcessData { get; }
        public bool Hotplug { get; }
        public Watchdog Watchdog { get; }
        public int StartupDelay { get; }
        public OptionalFeatures OptionalFeatures { get; }

        #endregion
    }
}
