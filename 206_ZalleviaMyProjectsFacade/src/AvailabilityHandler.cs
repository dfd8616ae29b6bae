/*
 * Asks the cloud service which updates are available for a set of configurations. It posts a job,
 * polls it until it finishes or a local deadline passes, and reads its content once it is ready.
 * Failures are turned into AvailabilityResult values instead of exceptions, except cancellation,
 * which is rethrown. Name-resolution and connect failures also clear the IsRemoteHostReachable
 * flag from HandlerBase, which is checked before the next post. Once a job is posted, a finally
 * block tries to delete it whatever the polling outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Facade;
using Zallevia.MyProjects.Facade.Interfaces;

namespace Zallevia.MyProjects.Facade
{
    /// <summary>
    /// Immutable outcome of an availability query. AvailableItems is set only for Success, and
    /// InnerException is set only when an exception caused the conclusion.
    /// </summary>
    public struct AvailabilityResult
    {
        public AvailabilityResult(AvailabilityConclusion conclusion, List<UpdateInfo> availableItems, System.Exception innerException)
        {
            Conclusion = conclusion;
            AvailableItems = availableItems;
            InnerException = innerException;
        }

        public System.Exception InnerException { get; }

        public List<UpdateInfo> AvailableItems { get; }

        public AvailabilityConclusion Conclusion { get; }
        public enum AvailabilityConclusion
        {
            /// <summary>
            /// Negative values mean the request failed or never reached the service, and zero is
            /// success. Positive values separate the local deadline from a timeout reported by the
            /// server.
            /// </summary>
            NotReachable = -2, Error = -1, Success = 0, ClientTimeout = 1, ServerTimeout = 2
        }
    }

    public class AvailabilityHandler : HandlerBase, Interfaces.IAvailabilityHandler
    {
        public AvailabilityHandler(ICloudClient client, int timeOutSec = 30) : base(client, timeOutSec)
        {
        }





        public async Task<AvailabilityResult> GetAvailableItemsAsync(List<Configuration> configurations, CancellationToken cancellationToken, TimeSpan pollInterval)
        {

            // A zero interval is treated as unset and replaced by two seconds, so polling always
            // waits between requests.
            if (pollInterval == default)
            {
                pollInterval = new TimeSpan(0, 0, 2);
            }

            long id;
            Job job;
            try
            {
                // The probe runs only while the flag says the host is unreachable. If the probe
                // also fails, no job is posted and no exception is attached.
                if (!IsRemoteHostReachable && !(await IntelligentDeploymentHostReachableAsync()))
                {
                    return new AvailabilityResult(AvailabilityResult.AvailabilityConclusion.NotReachable, null, null);
                }
                job = await Client.AvailabilityHandler.PostJobAsync(configurations, cancellationToken);
                id = job.Id;
            }
            catch (TaskCanceledException)
            {
                // Cancellation propagates to the caller. Other exceptions, including an
                // OperationCanceledException that is not a TaskCanceledException, become an Error
                // result.
                throw;
            }
            catch (HttpRequestException ex)
            {
                if (ex.InnerException is WebException webException)
                {
                    // Only DNS and connection failures count as an unreachable host. Any other
                    // HTTP failure is reported as Error.
                    if (webException.Status == WebExceptionStatus.NameResolutionFailure || webException.Status == WebExceptionStatus.ConnectFailure)
                    {
                        IsRemoteHostReachable = false;
                        return new AvailabilityResult(AvailabilityResult.AvailabilityConclusion.NotReachable, null, ex);
                    }
                }
                return new AvailabilityResult(AvailabilityResult.AvailabilityConclusion.Error, null, ex);
            }
            catch (System.Exception ex)
            {
                return new AvailabilityResult(AvailabilityResult.AvailabilityConclusion.Error, null, ex);
            }

            // The deadline uses local wall-clock time and starts after the post. With the default
            // 30 seconds and a 2-second interval, about 15 polls happen before ClientTimeout.
            var deadline = System.DateTime.Now + new TimeSpan(0, 0, TimeOutSec);
            try
            {
                while (true)
                {
                    // A job that is already READY when posted goes straight to its content
                    // without waiting.
                    if (job.Status != JobStatus.READY)
                    {
                        // Task.Delay throws TaskCanceledException when the token fires, and the
                        // catch below rethrows it.
                        await Task.Delay(pollInterval, cancellationToken);
                        job = await Client.AvailabilityHandler.GetJobAsync(id, cancellationToken);
                    }

                    switch (job.Status)
                    {
                        case JobStatus.TIMEDOUT:
                            return new AvailabilityResult(AvailabilityResult.AvailabilityConclusion.ServerTimeout, null, null);
                        case JobStatus.READY:
                            {
                                List<UpdateInfo> availableItems = await Client.AvailabilityHandler.GetJobContentAsync(id, cancellationToken);
                                return new AvailabilityResult(AvailabilityResult.AvailabilityConclusion.Success, availableItems, null);
                            }
                        case JobStatus.DELETED:
                        case JobStatus.ERROR:
                            return new AvailabilityResult(AvailabilityResult.AvailabilityConclusion.Error, null, null);
                        // Pending statuses loop again. The deadline is checked only here, after a
                        // poll, so a job that turns READY just after the deadline still succeeds.
                        case JobStatus.PROCESSING:
                        case JobStatus.RECEIVED:
                        case JobStatus.PAUSED:
                            if (deadline < System.DateTime.Now)
                            {
                                return new AvailabilityResult(AvailabilityResult.AvailabilityConclusion.ClientTimeout, null, null);
                            }
                            break;
                        default:
                            // A status outside the handled values yields Error with an
                            // InvalidEnumArgumentException attached.
                            return new AvailabilityResult(AvailabilityResult.AvailabilityConclusion.Error, null, new InvalidEnumArgumentException("Availibility job status invalid"));
                    }
                }
            }
            catch (TaskCanceledException)
            {
                throw;
            }
            catch (HttpRequestException ex)
            {
                if (ex.InnerException is WebException webException)
                {
                    if (webException.Status == WebExceptionStatus.NameResolutionFailure || webException.Status == WebExceptionStatus.ConnectFailure)
                    {
                        IsRemoteHostReachable = false;
                        return new AvailabilityResult(AvailabilityResult.AvailabilityConclusion.NotReachable, null, ex);
                    }
                }
                return new AvailabilityResult(AvailabilityResult.AvailabilityConclusion.Error, null, ex);
            }
            catch (System.Exception ex)
            {
                return new AvailabilityResult(AvailabilityResult.AvailabilityConclusion.Error, null, ex);
            }
            finally
            {
                try
                {
                    // Without cancellation, the delete is awaited with the caller's token, which
                    // delays the return until it completes. Any exception it raises is swallowed
                    // by the empty catch.
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        await Client.AvailabilityHandler.DeleteJobAsync(id, cancellationToken.IsCancellationRequested ? CancellationToken.None : cancellationToken);
                    }
                    else
                    {
                        // After cancellation, the delete is started with CancellationToken.None
                        // and not awaited. The cancelled method returns at once, and the delete's
                        // outcome is never observed.
                        _ = Client.AvailabilityHandler.DeleteJobAsync(id, cancellationToken.IsCancellationRequested ? CancellationToken.None : cancellationToken);
                    }
                }
                catch { }
            }
        }

        public async Task<string> GetReleaseDateAsync(string versionString, string elementName)
        {
            try
            {
                return await Client.AvailabilityHandler.GetReleaseDateAsync(versionString, elementName);
            }
            catch (HttpRequestException ex)
            {
                // Every HTTP failure yields null, and DNS and connection failures also mark the
                // host unreachable for later calls. Other exception types are not caught and reach
                // the caller.
                if (ex.InnerException is WebException webException)
                {
                    if (webException.Status == WebExceptionStatus.NameResolutionFailure || webException.Status == WebExceptionStatus.ConnectFailure)
                    {
                        IsRemoteHostReachable = false;
                        return null;
                    }
                }
                return null;
            }
        }
    }
}
