/*
 * Waits for the CODESYS service to become ready and gives every caller the same in-flight
 * connection attempt. ConnectAsync starts ConnectCoreAsync under a lock only when no attempt is
 * running, then wraps the shared task with the caller's own timeout or cancellation.
 * ConnectCoreAsync polls the host every ten seconds until the engine reaches a ready state, or
 * gives up after a minute. DisposeAsync stops new attempts, cancels the running one through the
 * private token source and waits for it to end.
 */
using Zallevia.CoDeSys.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.IOLinkServices.Codesys
{
    class CodesysConnectionProvider
    {
        private readonly IHostServices _hostServices;
        private readonly object _syncRoot;
        /// <summary>
        /// Only DisposeAsync cancels this source; a caller's token never stops the shared polling
        /// loop.
        /// </summary>
        private readonly CancellationTokenSource _cts;
        private Task<IGenericCoDeSys> _connectTask;
        private bool _disposed;

        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(CodesysConnectionProvider));

        public CodesysConnectionProvider(IHostServices hostServices)
        {
            _hostServices = hostServices;
            _syncRoot = new object();
            _cts = new CancellationTokenSource();
            // A completed task holding null means the first ConnectAsync call starts a new
            // attempt.
            _connectTask = Task.FromResult<IGenericCoDeSys>(null);
        }

        public Task<IGenericCoDeSys> ConnectAsync(CancellationToken ct, int timeoutMs = 0)
        {
            lock (_syncRoot)
            {
                if (_disposed) throw new ObjectDisposedException($"{GetType().Name} is already disposed.");

                // A finished attempt is replaced even if it produced null, so a later call retries
                // after a failed search.
                if (_connectTask == null || _connectTask.IsCompleted)
                {
                    _connectTask = ConnectCoreAsync()
                        .ApplyExceptionHandler(ex =>
                        {
                            Logger.Error(ex.Message, ex);
                        });
                }

                // The caller's limit applies only to the returned wrapper; timeoutMs is turned
                // into seconds, so 2500 becomes 2.5, and zero or less means no limit.
                return timeoutMs > 0
                    ? _connectTask.ApplyTimeout(timeoutMs / (double)1000, ct)
                    : _connectTask.ApplyCancellation(ct);
            }
        }

        private async Task<IGenericCoDeSys> ConnectCoreAsync()
        {
            Stopwatch stp = Stopwatch.StartNew();
            int count = 0;
            CoDeSysState lastState = CoDeSysState.LoadingProjects;

            Logger.Info("Connecting to CODESYS service");
            CancellationToken ct = _cts.Token;

            while (true)
            {
                IGenericCoDeSys genericCodesys;
                CoDeSysState state;
                try
                {
                    // Each probe is limited to one second, the same seconds unit used in
                    // ConnectAsync; a timeout or failure lands in the catch and resets the state.
                    genericCodesys = await (_hostServices.GetGenericCodesysAsync().Safe().ApplyTimeout(1, ct));

                    state = genericCodesys?.State ?? CoDeSysState.LoadingProjects;
                    if (state != lastState)
                    {
                        Logger.Info($"CODESYS state: {state}");
                        lastState = state;

                        // The ready check runs only when the state changes, so the loop returns
                        // the instance as soon as it first enters the range from Idle up to, but
                        // not including, Starting.
                        if (state >= CoDeSysState.Idle && state < CoDeSysState.Starting)
                        {
                            Logger.Info($"CODESYS connected after {stp.Elapsed}");
                            return genericCodesys;
                        }
                    }
                }
                catch
                {
                    genericCodesys = null;
                    lastState = CoDeSysState.LoadingProjects;
                }

                // After 60 seconds the loop stops only if there is no instance or it has reached
                // Starting or later; an engine still below Idle keeps being waited on.
                if (stp.ElapsedMilliseconds > 60 * 1000 && (genericCodesys == null || genericCodesys.State >= CoDeSysState.Starting))
                {
                    Logger.Info("CODESYS service not found");
                    break;
                }

                await Task.Delay(10 * 1000, ct);

                // This runs about every 30 seconds (every third 10-second pause), and only while
                // an instance exists.
                if (++count % 3 == 0 && genericCodesys != null)
                {
                    Logger.Warn($"Still waiting for CODESYS engine initialization (elapsed: {stp.Elapsed})");
                }
            }

            return null;
        }

        public async Task DisposeAsync()
        {
            lock (_syncRoot)
            {
                if (_disposed) return;
                _disposed = true;
            }

            // The disposed flag is set before cancelling, so no new attempt can replace the task
            // being awaited below.
            _cts.Cancel();
            try
            {
                await _connectTask;
            }
            catch (OperationCanceledException)
            {
                Logger.Info("CODESYS connect canceled");
            }
            finally
            {
                _cts.Dispose();
            }
        }
    }
}
