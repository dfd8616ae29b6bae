/*
 * Declares asynchronous lookups of telemetry details for an installation id and application
 * version, plus feedback and installation URLs and login and API details. None of these calls
 * takes a cancellation token.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System.Threading.Tasks;

    public interface ITelemetryHandler
    {
        Task<TelemetryDetails> GetTelemetryDetailsAsync(string installationInstanceId, string applicationVersion);

        Task<string> GetFeedbackUrlAsync();

        Task<string> GetCodesysInstallationUrlAsync();

        Task<LoginDetails> GetLoginDetailsAsync();

        Task<ApiDetails> GetWibuDetailsAsync();

        Task<ApiDetails> GetPimDetailsAsync();
    }
}
