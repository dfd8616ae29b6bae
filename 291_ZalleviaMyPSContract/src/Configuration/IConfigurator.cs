using Zallevia.MyPS.Model.ResponseModels;
using System;

namespace Zallevia.MyPS.Contract.Configuration
{
    /// <summary>
    /// Interface IConfigurator for configuration of the Zallevia.MyPS.Service assembly.
    /// </summary>
    public interface IConfigurator
    {
        /// <summary>
        /// Sets the host address.
        /// </summary>
        /// <param name="hostAddress">The host address.</param>
        void SetHost(Uri hostAddress);

        /// <summary>
        /// Sets the temporary files folder path.
        /// </summary>
        /// <param name="tempFolderPath">The temporary files folder path.</param>
        void SetTempFolder(string tempFolderPath);

        /// <summary>
        /// Sets the access API key.
        /// </summary>
        /// <param name="apiToken">The access API key.</param>
        void SetAPIToken(Guid apiToken);

        /// <summary>
        /// Sets the configuration.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        void SetConfig(ServiceConfigurationInfo configuration);
    }
}
