using System;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ToolSuite.Core.Services
{
    /// <summary>
    /// Where and how a plug-in reaches the vendor's intelligent deployment web service (BootstrapperBase hands it to each
    /// plug-in).
    /// </summary>
    public class HostIntelligentDeploymentOptionsService : IIntelligentDeploymentOptionsService
    {
        public HostIntelligentDeploymentOptionsService(string apiToken, int timeoutInSeconds, Uri baseUri)
        {
            ApiToken = apiToken;
            TimeoutInSeconds = timeoutInSeconds;
            BaseUri = baseUri;
        }

        public Uri BaseUri { get; }

        public int TimeoutInSeconds { get; }

        public string ApiToken { get; }
    }
}
