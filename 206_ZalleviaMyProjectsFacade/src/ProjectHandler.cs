using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.SDK.Data;

using log4net;

namespace Zallevia.MyProjects.Facade
{
  /// <summary>
  /// Implementation of the IProjectHandler interface.
  /// </summary>
  /// <seealso cref="HandlerBase"/>
  public sealed class ProjectHandler : HandlerBase, IProjectHandler
  {
    private static readonly ILog Log = LogManager.GetLogger("ProjectHandler");

    /// <summary>
    /// Initializes a new instance of the <see cref="ProjectHandler"/> class.
    /// </summary>
    /// <param name="client">The client that implements the communication to the cloud API.</param>
    /// <param name="timeOutSec">The time out in seconds for Cloud API requests.</param>
    public ProjectHandler(ICloudClient client, int timeOutSec = 20)
        : base(client, timeOutSec)
    {
      // Both debug messages are written back to back, with no work between them.
      if (Log.IsDebugEnabled)
      {
        Log.Debug("ProjectHandler(ICloudClient, int) - Entered constructor.");
      }
      if (Log.IsDebugEnabled)
      {
        Log.Debug("ProjectHandler(ICloudClient, int) - Leaving constructor.");
      }
    }

    /// <summary>
    /// Gets a list of projects.
    /// </summary>
    /// <param name="getToken">A function that provides an identity token.</param>
    /// <param name="cancellationToken">A token for cancellation of the task.</param>
    /// <returns>
    /// A list of projects, null in the case of an error.
    /// </returns>
    public async Task<List<Project>> GetProjectsAsync(Func<bool, Task<string>> getToken, CancellationToken cancellationToken)
    {
      if (Log.IsDebugEnabled)
      {
        Log.Debug("GetProjectsAsync(Func<bool, Task<string>>, CancellationToken): List<Project> - Entered method.");
      }

      var server = Client.ProjectsHandler;

      try
      {
        // Only HttpRequestException is handled. Cancellation and other exceptions reach the
        // caller, while HTTP failures become a null result.
        return await server.GetProjectsAsync(getToken, cancellationToken);
      }
      catch (HttpRequestException exception)
      {
        if (exception.InnerException is WebException webException)
        {
          // Unlike the search, KeepAliveFailure is not included, so it returns null without
          // marking the host unreachable.
          if (webException.Status == WebExceptionStatus.NameResolutionFailure ||
            webException.Status == WebExceptionStatus.ConnectFailure)
          {
            IsRemoteHostReachable = false;
            return null;
          }
        }

        // Both branches return null; they differ only in whether the reachability flag is cleared.
        return null;
      }
      finally
      {
        if (Log.IsDebugEnabled)
        {
          Log.Debug("GetProjectsAsync(Func<bool, Task<string>>, CancellationToken): List<Project> - Leaving method.");
        }
      }
    }

    /// <summary>
    /// Gets a file.
    /// </summary>
    /// <param name="visibility">File access visibility.</param>
    /// <param name="project">Project identifier.</param>
    /// <param name="result">Result identifier.</param>
    /// <param name="file">Name of the file to retrieve.</param>
    /// <param name="getToken">A function that provides an identity token.</param>
    /// <param name="cancellationToken">A token for cancellation of the task.</param>
    /// <returns>
    /// Retrieved file, null in the case of an error.
    /// </returns>
    public async Task<IBuffer> GetFileAsync(string visibility, string project, string result, string file, Func<bool, Task<string>> getToken, CancellationToken cancellationToken)
    {
      if (Log.IsDebugEnabled)
      {
        Log.Debug("GetFileAsync(string, string, string, string, Func<bool, Task<string>>,CancellationToken): IBuffer - Entered method.");
      }

      var server = Client.ProjectsHandler;

      try
      {
        var resourceInfo = await server.GetFileAsync(visibility, project, result, file, getToken, cancellationToken);

        if (resourceInfo == null)
        {
          return null;
        }

        // The URL is parsed as stored, so percent-encoded characters in the stored URL are kept
        // escaped for the content request.
        var fileUri = new Uri(resourceInfo.ResourceUrl.ToString());

        var response = await Client.ContentHandler.GetContentAsync(fileUri, null, cancellationToken);

        // Content failures other than HttpRequestException are not caught; a null response would
        // cause a NullReferenceException here.
        return response.Data;
      }
      catch (HttpRequestException exception)
      {
        if (exception.InnerException is WebException webException)
        {
          if (webException.Status == WebExceptionStatus.NameResolutionFailure ||
            webException.Status == WebExceptionStatus.ConnectFailure)
          {
            IsRemoteHostReachable = false;
            return null;
          }
        }

        return null;
      }
      finally
      {
        if (Log.IsDebugEnabled)
        {
          Log.Debug("GetFileAsync(string, string, string, string, Func<bool, Task<string>>,CancellationToken): IBuffer - Leaving method.");
        }
      }
    }
  }
}
