using System.Threading.Tasks;

using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Facade.Interfaces;
using System.Net;
using System.Net.Http;

namespace Zallevia.MyProjects.Facade
{
  /// <summary>
  /// Implementation for the ITelemetryHandler interface.
  /// </summary>
  public class TelemetryHandler : HandlerBase, Interfaces.ITelemetryHandler
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="TelemetryHandler"/> class.
    /// </summary>
    /// <param name="client">The client that implements the communication to the cloud API.</param>
    /// <param name="timeOutSec">The time out in seconds for Cloud API requests.</param>
    public TelemetryHandler(ICloudClient client, int timeOutSec = 20)
      : base(client, timeOutSec)
    {
    }

    /// <summary>
    /// Gets all telemetry details of UnIDE from the cloud - according to the given params.
    /// The given params are provided anonymously by UnIDE. This information is based on the installation id, downloaded package name and the current package version.
    /// </summary>
    /// <param name="installationInstanceId">The installation instance identifier.</param>
    /// <param name="applicationVersion">The application version.</param>
    /// <returns>
    /// The UnIDE telemetry details depending on the passed params.
    /// </returns>
    public Task<TelemetryDetails> GetTelemetryDetailsAsync(string installationInstanceId, string applicationVersion)
    {
      // No exception handling here, so network failures reach the caller and the reachability flag
      // is left unchanged.
      return Client.TelemetryHandler.GetTelemetryDetailsAsync(installationInstanceId, applicationVersion);

    }

    /// <summary>
    /// Gets the URL to the UnIDE feedback dialog from the cloud.
    /// </summary>
    /// <returns>The URL to UnIDE feedback dialog - or an empty string.</returns>
    public async Task<string> GetFeedbackUrlAsync()
    {
      try
      {
        // An empty string is the failure value for every HttpRequestException. Only a DNS or
        // connect failure also marks the host unreachable.
        return await Client.TelemetryHandler.GetFeedbackUrlAsync();
      }
      catch (HttpRequestException exception)
      {
        if (exception.InnerException is WebException webException)
        {
          if (webException.Status == WebExceptionStatus.NameResolutionFailure ||
            webException.Status == WebExceptionStatus.ConnectFailure)
          {
            IsRemoteHostReachable = false;
          }
        }

        return string.Empty;
      }
    }

    /// <summary>
    /// Gets the URL to the CODESYS installation - depending on locale and operating system.
    /// </summary>
    /// <returns>The URL to the CODESYS installation - or an empty string.</returns>
    public async Task<string> GetCodesysInstallationUrlAsync()
    {
      try
      {
        // Same error handling as the feedback URL: an empty string on any HTTP failure, and the
        // flag cleared only for DNS or connect failures.
        return await Client.TelemetryHandler.GetCodesysInstallationUrlAsync();
      }
      catch (HttpRequestException exception)
      {
        if (exception.InnerException is WebException webException)
        {
          if (webException.Status == WebExceptionStatus.NameResolutionFailure ||
            webException.Status == WebExceptionStatus.ConnectFailure)
          {
            IsRemoteHostReachable = false;
          }
        }

        return string.Empty;
      }
    }

    /// <summary>
    /// Gets the login details of CPS from the cloud.
    /// </summary>
    /// <returns>The CPS login details.</returns>
    /// <exception cref="System.Net.Http.HttpRequestException">Thrown if an error occurred during the HTTP-request to the server.</exception>
    public Task<LoginDetails> GetLoginDetailsAsync()
    {
      // Unlike the URL getters, this does not catch HttpRequestException, so callers must handle
      // it.
      return Client.TelemetryHandler.GetLoginDetailsAsync();
    }

    /// <summary>
    /// Gets the wibu details of CPS from the cloud.
    /// </summary>
    /// <returns>The CPS wibu details.</returns>
    /// <exception cref="System.Net.Http.HttpRequestException">Thrown if an error occurred during the HTTP-request to the server.</exception>
    public Task<ApiDetails> GetWibuDetailsAsync()
    {
      return Client.TelemetryHandler.GetWibuDetailsAsync();
    }

    /// <summary>
    /// Gets the pim details of CPS from the cloud.
    /// </summary>
    /// <returns>The CPS pim details.</returns>
    /// <exception cref="System.Net.Http.HttpRequestException">Thrown if an error occurred during the HTTP-request to the server.</exception>
    public Task<ApiDetails> GetPimDetailsAsync()
    {
      return Client.TelemetryHandler.GetPimDetailsAsync();
    }
  }
}
