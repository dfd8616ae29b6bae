using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.Cloud.Client
{
    /// <summary>
    /// Settings the ID service hands to the suite: telemetry, feedback and CODESYS links, sign-in and API details.
    /// </summary>
    public class TelemetryHandler : HandlerBase, ITelemetryHandler
    {
        public Task<TelemetryDetails> GetTelemetryDetailsAsync(string installationInstanceId, string applicationVersion)
        {
            return GetOrThrowAsync<TelemetryDetails>("details" + Query(("installationInstanceId", installationInstanceId), ("applicationVersion", applicationVersion)), CancellationToken.None);
        }

        public Task<string> GetFeedbackUrlAsync()
        {
            return GetOrThrowAsync<string>("feedbackurl", CancellationToken.None);
        }

        public Task<string> GetCodesysInstallationUrlAsync()
        {
            return GetOrThrowAsync<string>("codesysinstallationurl", CancellationToken.None);
        }

        public Task<LoginDetails> GetLoginDetailsAsync()
        {
            return GetOrThrowAsync<LoginDetails>("login", CancellationToken.None);
        }

        public Task<ApiDetails> GetWibuDetailsAsync()
        {
            return GetOrThrowAsync<ApiDetails>("wibu", CancellationToken.None);
        }

        public Task<ApiDetails> GetPimDetailsAsync()
        {
            return GetOrThrowAsync<ApiDetails>("pim", CancellationToken.None);
        }
    }
}
