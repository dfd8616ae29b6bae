using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Datastore;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.SDK.Data;

using log4net;

namespace Zallevia.MyProjects.Facade
{
  /// <summary>
  /// Implementation of the ISystemApiHandler interface.
  /// </summary>
  /// <seealso cref="HandlerBase"/>
  public sealed class SystemApiHandler : HandlerBase, ISystemApiHandler
  {
    private static readonly ILog Log = LogManager.GetLogger("SystemApiHandler");

    /// <summary>
    /// Initializes a new instance of the <see cref="SystemApiHandler"/> class.
    /// </summary>
    /// <param name="client">The client that implements the communication to the cloud API.</param>
    /// <param name="timeOutSec">The time out in seconds for Cloud API requests.</param>
    public SystemApiHandler(ICloudClient client, int timeOutSec = 20)
        : base(client, timeOutSec)
    {
      if (Log.IsDebugEnabled)
      {
        Log.Debug("SystemApiHandler(Uri) - Entered constructor.");
      }
      if (Log.IsDebugEnabled)
      {
        Log.Debug("SystemApiHandler(Uri) - Leaving constructor.");
      }
    }

    /// <summary>
    /// Posts an error report in JSON using the SAS token of a container.
    /// </summary>
    /// <param name="report">Error report to be posted.</param>
    /// <param name="progress">The progress callback, called after each progress step.</param>
    /// <param name="cancellationToken">A token for cancellation of the task.</param>
    /// <returns>The result of this operation.</returns>
    public async Task<PostReportResult> PostReportAsync(PostErrorReportInfo report, IProgress<int> progress, CancellationToken cancellationToken = default(CancellationToken))
    {
      if (Log.IsDebugEnabled)
      {
        Log.Debug("PostReportAsync(PostErrorReportInfo, EventHandler<ServiceResult<ResourceInfo>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler): void - Entered method.");
      }

      // The progress argument is dereferenced on every report without a null check, so callers
      // must pass a non-null progress.
      var response = await Client.ErrorReportsHandler.PostReportAsync(
          report,
          new Progress<HttpProgressEventArgs>(
              (HttpProgressEventArgs args) =>
              {
                // The percentage is truncated to an int, so for example 99.7 is reported as 99.
                progress.Report((int)args.Percentage);
              }
          ),
          cancellationToken
        );

      

      // Only a successful request with status 200 or 201 counts as success. A null response or
      // null ResponseInfo also ends up on the Error path.
      if (response?.ResponseInfo == null || response.ResponseInfo.RequestStatus != HttpRequestStatusType.Complete ||
          (response.ResponseInfo.ResponseStatus != 200 && response.ResponseInfo.ResponseStatus != 201))
      {
        HandlerCompletedLogHelper.LogServiceResult<ResourceInfo>("PostReportAsync(PostErrorReportInfo, EventHandler<ServiceResult<ResourceInfo>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler, CultureInfo): void", response, Log);
        return new PostReportResult(PostReportResult.PostReportConclusion.Error, null, null);
      }

      if (Log.IsDebugEnabled)
      {
        Log.Debug("PostReportAsync(PostErrorReportInfo, EventHandler<ServiceResult<ResourceInfo>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler): void - Leaving method.");
      }
      
      // Assumes Data is non-null whenever the status check passes.
      return new PostReportResult(PostReportResult.PostReportConclusion.Success, response.Data.ResourceUrl, null);
    }

    /// <summary>
    /// Gets the latest user info.
    /// </summary>
    /// <param name="getToken">A function that provides an identity token.</param>
    /// <param name="cancellationToken">A token for cancellation of the task.</param>
    /// <returns>The user info object.</returns>
    public async Task<UserInfo> GetUserInfoAsync(Func<bool, Task<string>> getToken, CancellationToken cancellationToken)
    {
      if (Log.IsDebugEnabled)
      {
        Log.Debug("GetUserInfoAsync(Func<bool, Task<string>>, CancellationToken): UserInfo - Entered method.");
      }
      var server = Client.UserInfoHandler;

      try
      {
        // HTTP failures give default(UserInfo), which is null if UserInfo is a class, so callers
        // must handle that case.
        return await server.GetInfoAsync(getToken, cancellationToken);
      }
      catch (HttpRequestException exception)
      {
        if (exception.InnerException is WebException webException)
        {
          if (webException.Status == WebExceptionStatus.NameResolutionFailure ||
            webException.Status == WebExceptionStatus.ConnectFailure)
          {
            IsRemoteHostReachable = false;
            return default(UserInfo);
          }
        }

        return default(UserInfo);
      }
      finally
      {
        if (Log.IsDebugEnabled)
        {
          Log.Debug("GetUserInfoAsync(Func<bool, Task<string>>, CancellationToken): UserInfo - Leaving method.");
        }
      }
    }
  }
}
