using Arp.Base.Rsc.Commons.Services;
using System.Collections.Generic;

namespace Arp.Services.Testing.Services.Internal
{
    /// <summary>
    /// Provides discovery functionality for Test functions.
    /// </summary>
    [RscService("Arp")]
    public interface ITestDiscoveryService
    {
        /// <summary>
        /// Search for tests among all loaded test module libraries.
        /// </summary>
        /// <returns>Test discovery results.</returns>
        [RscMethod(1)]
        IEnumerator<TestDiscoveryResult> GetTests();

        /// <summary>
        /// Discovers and reloads test module libraries at a known path in the server filesystem.
        /// </summary>
        /// <returns>Reload status.</returns>
        [RscMethod(2)]
        bool ReloadTestModuleLibraries();
    }
}
