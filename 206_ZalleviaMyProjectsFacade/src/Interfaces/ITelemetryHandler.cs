/*
 * Contract for configuration fetched on demand: telemetry details for an installation and
 * application version, feedback and installation URLs, login details and two sets of API details.
 */
using Zallevia.Cloud.Interfaces;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade.Interfaces
{
    public interface ITelemetryHandler
    {
        Task<TelemetryDetails> GetTelemetryDetailsAsync(string installationInstanceId, 
            string applicationVersion);
        Task<string> GetFeedbackUrlAsync();
        Task<string> GetCodesysInstallationUrlAsync();
        Task<LoginDetails> GetLoginDetailsAsync();
        Task<ApiDetails> GetWibuDetailsAsync();
        Task<ApiDetails> GetPimDetailsAsync();
    }
}
