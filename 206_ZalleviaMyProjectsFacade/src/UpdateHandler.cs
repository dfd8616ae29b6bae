/*
 * Runs server-side update jobs through the cloud client. A job is posted for a list of
 * configurations, polled at an interval until its status settles, and its content is fetched once
 * it is ready. Outcomes, including cancellation and exceptions, come back as an UpdateResult
 * rather than being thrown, except for the first fetch in GetRunningUpdateContentAsync. A paused
 * job ends the first call with CreatingPackage and the job id and is left on the server so
 * GetRunningUpdateContentAsync can resume it; other outcomes after a successful post delete the
 * job. CheckCloudAvailable also writes the static HandlerBase.IsRemoteHostReachable flag.
 */
using Zallevia.Cloud.Client;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Facade.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade
{
    public class UpdateHandler : HandlerBase, Interfaces.IUpdateHandler
    {
        /// <summary>
        /// timeOutSec sets how long either method keeps polling a job that stays waiting. With the
        /// default of 3600 and the default 2-second interval, that allows roughly 1800 polls before
        /// ClientTimeout.
        /// </summary>
        public UpdateHandler(ICloudClient client, int timeOutSec = 3600) : base(client, timeOutSec)
        {
        }

        public async Task<UpdateResult> GetUpdateContentAsync(List<Configuration> configurations, 
            CancellationToken cancellationToken = default, TimeSpan pollInterval = default)
        {
            // TimeSpan.Zero equals default, so passing a zero interval also gets 2 seconds rather
            // than a loop with no delay.
            if (pollInterval == default)
                pollInterval = new TimeSpan(0, 0, 2);

            // id and job are declared outside the try so that the polling loop and the finally
            // block below can use them.
            long id;
            Job job;
            try
            {
                // If posting fails, the method returns before the polling try block. Its finally
                // never runs, so no delete is attempted for a job that has no id.
                job = await Client.UpdateHandler.PostJobAsync(configurations, cancellationToken);
                id = job.Id;
            }
            catch (TaskCanceledException ct)
            {
                return new UpdateResult(UpdateResult.UpdateConclusion.Canceled, default, ct);
            }
            catch (Exception ex)
            {
                return new UpdateResult(UpdateResult.UpdateConclusion.Error, default, ex);
            }

            // result is set only by the switch branches, never by the catch blocks.
            UpdateResult result = default;
            // The deadline is fixed once, right after posting, on local wall-clock time. With
            // TimeOutSec 3600 it falls one hour after the post, and the delay before each poll
            // counts against it.
            DateTime time = DateTime.Now + new TimeSpan(0, 0, TimeOutSec);
            try
            {
                while (true)
                {
                    // A job already READY is not delayed or fetched again, so content is
                    // requested straight away.
                    if (job.Status != JobStatus.READY)
                    {
                        // When the token is cancelled, Task.Delay throws TaskCanceledException,
                        // which the catch below turns into a Canceled result.
                        await Task.Delay(pollInterval, cancellationToken);
                        job = await Client.UpdateHandler.GetJobAsync(id, cancellationToken);
                    }
                    switch (job.Status)
                    {
                        // A job timed out on the server is reported as a server timeout, not as an error.
                        case JobStatus.TIMEDOUT:
                            result = new UpdateResult(UpdateResult.UpdateConclusion.ServerTimeout, default,
                                new TimeoutException("Update job timed out on server"));
                            return result;
                        case JobStatus.READY:
                            // If fetching the content throws, the outer catch returns Error, and
                            // the job is still deleted in finally.
                            Content content = await Client.UpdateHandler.GetJobContentAsync(id, cancellationToken);
                            result = new UpdateResult(UpdateResult.UpdateConclusion.Success, content, null);
                            return result;

                        case JobStatus.ERROR:
                        case JobStatus.DELETED:
                            result = new UpdateResult(UpdateResult.UpdateConclusion.Error, default,
                                new InvalidDataException("Update job failed on server"));
                            return result;
                        case JobStatus.RECEIVED:
                        case JobStatus.PROCESSING:
                            // The timeout is checked only while the job is received or processing, so
                            // any other status ends the loop regardless of the deadline.
                            if (time < DateTime.Now)
                            {
                                result = new UpdateResult(UpdateResult.UpdateConclusion.ClientTimeout, default,
                                    new TimeoutException("Update job timed out on client"));
                                return result;
                            }
                            // break leaves only the switch, so the loop waits another interval and
                            // fetches the job again.
                            break;
                        // The job id is wrapped in a new Content so the caller can later pass it
                        // to GetRunningUpdateContentAsync; the finally check keeps this job on the
                        // server.
                        case JobStatus.PAUSED:
                            result = new UpdateResult(UpdateResult.UpdateConclusion.CreatingPackage,
                                new Content { Id = id }, null);
                            return result;

                        // Any status value not handled above ends polling as Error.
                        default:
                            result = new UpdateResult(UpdateResult.UpdateConclusion.Error, default,
                                new InvalidEnumArgumentException("Update job status invalid"));
                            return result;

                    }
                }
            }
            catch (TaskCanceledException ct)
            {
                return new UpdateResult(UpdateResult.UpdateConclusion.Canceled, default, ct);
            }
            catch (Exception ex)
            {
                return new UpdateResult(UpdateResult.UpdateConclusion.Error, default, ex);
            }
            finally
            {
                // Results returned from the catch blocks leave result at its default, whose
                // Conclusion is Success (0), so those paths delete the job as well.
                if (result.Conclusion != UpdateResult.UpdateConclusion.CreatingPackage)
                {
                    // Any exception from starting or awaiting the delete is swallowed, so cleanup
                    // never changes the result that is returned.
                    try
                    {
                        // After cancellation, the caller's token is swapped for a fresh one that
                        // is never cancelled, so the delete can still be sent. That task is not
                        // awaited, and its outcome is not observed. Otherwise the delete is
                        // awaited with the caller's token.
                        Task deleteTask = Client.UpdateHandler.DeleteJobAsync(id, cancellationToken.IsCancellationRequested == false ? cancellationToken : new CancellationToken());
                        if (cancellationToken.IsCancellationRequested == false)
                            await deleteTask;
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Resumes polling of an existing job, typically one left by a CreatingPackage result.
        /// A paused job counts here as still running.
        /// </summary>
        public async Task<UpdateResult> GetRunningUpdateContentAsync(long id, CancellationToken cancellationToken = default, TimeSpan pollInterval = default)
        {
            if (pollInterval == default)
                pollInterval = new TimeSpan(0, 0, 2);

            // This first fetch sits outside the try. Its exceptions, cancellation included, reach
            // the caller instead of becoming an UpdateResult, and no delete is attempted.
            var job = await Client.UpdateHandler.GetJobAsync(id, cancellationToken);
            
            // The deadline starts after the first fetch, so a resumed job gets a full TimeOutSec
            // again rather than what was left of the first call's deadline.
            DateTime time = DateTime.Now + new TimeSpan(0, 0, TimeOutSec);
            try
            {
                while (true)
                {
                    if (job.Status != JobStatus.READY)
                    {
                        await Task.Delay(pollInterval, cancellationToken);
                        job = await Client.UpdateHandler.GetJobAsync(id, cancellationToken);
                    }
                    switch (job.Status)
                    {
                        case JobStatus.TIMEDOUT:
                            return new UpdateResult(UpdateResult.UpdateConclusion.ServerTimeout, default,
                                new TimeoutException("Update job timed out on server"));
                        case JobStatus.READY:
                            Content content = await Client.UpdateHandler.GetJobContentAsync(id, cancellationToken);
                            return new UpdateResult(UpdateResult.UpdateConclusion.Success, content, null);

                        case JobStatus.ERROR:
                        case JobStatus.DELETED:
                            return new UpdateResult(UpdateResult.UpdateConclusion.Error, default,
                                new InvalidDataException("Update job failed on server"));
                        case JobStatus.RECEIVED:
                        // A job that stays paused therefore keeps polling until the client
                        // deadline and then returns ClientTimeout.
                        case JobStatus.PAUSED:
                        case JobStatus.PROCESSING:
                            if (time < DateTime.Now)
                                return new UpdateResult(UpdateResult.UpdateConclusion.ClientTimeout, default,
                                    new TimeoutException("Update job timed out on client"));
                            break;

                        default:
                            return new UpdateResult(UpdateResult.UpdateConclusion.Error, default,
                                new InvalidEnumArgumentException("Update job status invalid"));

                    }
                }
            }
            catch (TaskCanceledException ct)
            {
                return new UpdateResult(UpdateResult.UpdateConclusion.Canceled, default, ct);
            }
            catch (Exception ex)
            {
                return new UpdateResult(UpdateResult.UpdateConclusion.Error, default, ex);
            }
            finally
            {
                // Unlike GetUpdateContentAsync, this deletes the job on every outcome inside the
                // try, success and timeouts included. After cancellation it uses the same fresh,
                // unawaited token handling.
                try
                {
                    Task deleteTask = Client.UpdateHandler.DeleteJobAsync(id, cancellationToken.IsCancellationRequested == false ? cancellationToken : new CancellationToken());
                    if (cancellationToken.IsCancellationRequested == false)
                        await deleteTask;
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Only HttpRequestException is handled here; any other exception reaches the caller.
        /// </summary>
        public async Task<bool> CheckCloudAvailable()
        {
            try
            {
                Boolean cloudAvailable = await Client.UpdateHandler.CheckCloudAvailable();
                return cloudAvailable;
            }
            catch (HttpRequestException e)
            {
                // A name-resolution or connect failure clears the static
                // HandlerBase.IsRemoteHostReachable flag. This method only ever sets that flag to
                // false.
                if (e.InnerException is System.Net.WebException we)
                {
                    if (we.Status == System.Net.WebExceptionStatus.NameResolutionFailure ||
                        we.Status == System.Net.WebExceptionStatus.ConnectFailure)
                        HandlerBase.IsRemoteHostReachable = false;
                }
                
                // Every HttpRequestException yields true, so a failed check reads as cloud
                // available; only the flag above records a connection failure.
                return true;
            }
        }
    }

    /// <summary>
    /// Immutable outcome of an update call: a conclusion, the content on Success (or just the job
    /// id on CreatingPackage), and the exception behind a failure. Because it is a struct,
    /// default(UpdateResult) has Conclusion Success and null content and exception.
    /// </summary>
    public struct UpdateResult
    {
        public UpdateResult(UpdateConclusion conclusion, Content updateContent, Exception innerException = null)
        {
            Conclusion = conclusion;
            UpdateContent = updateContent;
            InnerException = innerException;
        }

        public enum UpdateConclusion
        {
            /// <summary>
            /// With Error at -1, the value 0, and so any default UpdateResult, reads as Success.
            /// </summary>
            Error = -1,
            Success = 0,
            ClientTimeout = 1,
            ServerTimeout = 2,
            Canceled = 3,
            CreatingPackage = 4,
            /// <summary>
            /// UpdateHandler's own methods produce none of the values from NoDiscSpace onward.
            /// </summary>
            NoDiscSpace = 5,
            AlreadyInstalled = 6,
            CloudUnderMaintanance = 7,
            // Values the suite core (171) uses; their numbers are chosen because no file names them.
            ConnectionLost = 8,
            ExportRequired = 9,
            FreeDiskSpaceNeeded = 10,
            LocalFunctionalityTooNew = 11,
            NoInternet = 12,
            PackageDirectory = 13,
            RunningUpdate = 14,
            UpToDate = 15,
            UpdateAvailable = 16,
            WorkInProgress = 17,
        }

        public Exception InnerException { get; }

        public Content UpdateContent { get; }

        public UpdateConclusion Conclusion { get; }
    }
}
