using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver
{
    /// <summary>
    ///     External source resolver interface.
    /// </summary>
    public interface IExternalSourcesResolver
    {
        /// <summary>
        ///     Resolves a list of external sources and returns true if it contains Profinet, otherwise false.
        /// </summary>
        /// <param name="externalSources">
        /// The external sources, which should be checked if it contains Profinet.
        /// </param>
        /// <returns>
        ///     True if given external sources contains Profinet, otherwise false.
        /// </returns>
        bool ResolveExternalSourceContainsProfinet(IEnumerable<string> externalSources);

        /// <summary>
        ///     Resolves a list of external sources and returns true if it contains EtherCAT, otherwise false.
        /// </summary>
        /// <param name="externalSources">
        ///     The external sources, which should be checked if it contains EtherCAT.
        /// </param>
        /// <returns>
        ///     True if given external sources contains EtherCAT, otherwise false.
        /// </returns>
        bool ResolveExternalSourceContainsEtherCat(IEnumerable<string> externalSources);

        /// <summary>
        ///     Resolves a list of external sources and returns true if it contains EthernetIP, otherwise false.
        /// </summary>
        /// <param name="externalSources">
        ///     The external sources, which should be checked if it contains EthernetIP.
        /// </param>
        /// <returns>
        ///     True if given external sources contains EthernetIP, otherwise false.
        /// </returns>
        bool ResolveExternalSourceContainsEthernetIp(IEnumerable<string> externalSources);
    }
}
