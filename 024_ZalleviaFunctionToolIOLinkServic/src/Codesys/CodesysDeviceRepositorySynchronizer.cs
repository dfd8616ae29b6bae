/*
 * Scans every device description in the repository tree and reinstalls, through
 * CodesysIoddInstaller, each one that has no IO-Link connector or whose stored CODESYS device
 * identifications are missing or not found in CODESYS. At most one run exists at a time:
 * StartSynchronizationAsync hands out the running task, CancelSynchronizationAsync detaches and
 * cancels it, and DisposeAsync blocks new runs before cancelling and disposing the installer.
 * Installs set _update, and CommitAsync turns it into a refresh event plus a save, at least every
 * 30 seconds and once at the end of a run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.CoDeSys.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.FunctionTool.IOLinkServices.Codesys;

internal class CodesysDeviceRepositorySynchronizer
{
    private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(CodesysDeviceRepositorySynchronizer));
    private readonly IIOLinkDeviceRepository _repository;
    private readonly CodesysConnectionProvider _connectionProvider;
    private readonly CodesysIoddInstaller _installer;
    private readonly object _syncRoot = new();
    /// <summary>
    /// Time since the last commit; restarted by every CommitAsync call and at the start of each
    /// scan, and read by the install loop to decide on an intermediate commit.
    /// </summary>
    private readonly Stopwatch _commitStopwatch = Stopwatch.StartNew();

    /// <summary>
    /// True once any install in the current run reported a change; cleared only after a commit has
    /// saved.
    /// </summary>
    private bool _update;
    private Task<bool> _syncTask;
    private CancellationTokenSource _ctsSync;
    private bool _disposed;

    public CodesysDeviceRepositorySynchronizer(IIOLinkDeviceRepository repository, CodesysConnectionProvider connectionProvider)
    {
        _repository = repository;
        _connectionProvider = connectionProvider;
        _installer = new CodesysIoddInstaller(repository, connectionProvider);
    }

    public Task<bool> StartSynchronizationAsync()
    {
        lock (_syncRoot)
        {
            if (_disposed)
            {
                // After disposal no run starts; callers get a completed false result instead.
                return Task.FromResult(false);
            }

            var syncTask = _syncTask;

            if (syncTask is not null)
            {
                // Concurrent callers share the running task rather than starting a second scan.
                return syncTask;
            }

            _ctsSync = new();
            // Captured so the continuation can tell whether the fields still belong to this run.
            var ctsRun = _ctsSync;
            _syncTask = SynchronizeReposAsync(_ctsSync.Token);
            // Clears the fields once the run ends, unless a newer run owns them, so a later call
            // starts a fresh run; the lock keeps this from racing with a new start.
            _syncTask.ContinueWith(t =>
            {
                CancellationTokenSource cts = null;
                lock (_syncRoot)
                {
                    if (_ctsSync == ctsRun)
                    {
                        cts = _ctsSync;
                        _ctsSync = null;
                        _syncTask = null;
                    }
                }

                cts?.Dispose();
            }).ApplyExceptionHandler((Exception ex) =>
            {
                Logger.Error("Sync cleanup failed", ex);
            });
            return _syncTask;
        }
    }
    public async Task CancelSynchronizationAsync()
    {
        CancellationTokenSource cts;
        Task<bool> syncTask;

        // Detaching under the lock makes the continuation from StartSynchronizationAsync see a
        // different _ctsSync, so it leaves the token source to this method, and lets a new start
        // begin at once.
        lock (_syncRoot)
        {
            cts = _ctsSync;
            _ctsSync = null;
            syncTask = _syncTask;
            _syncTask = null;
        }

        cts?.Cancel();

        if (syncTask is not null)
        {
            try
            {
                await syncTask;
            }
            catch
            {
                // cancellation exception is expected
            }
        }
        // Disposed only after the task has finished, so the running scan never uses a disposed
        // token source.
        cts?.Dispose();
    }

    private async Task CommitAsync()
    {
        // Skips the refresh and save when nothing was installed, but the stopwatch still restarts
        // so a new 30-second window begins.
        if (_update)
        {
            Logger.Info("Commit changes (catalog refresh)");
            _repository.RaiseRefreshed();

            Logger.Info("Commit changes (save changes)");
            await _repository.SaveAsync();

            Logger.Info("Commit finished");
            // Left set if SaveAsync throws, so a later commit tries again.
            _update = false;
        }

        _commitStopwatch.Restart();
    }

    public async Task DisposeAsync()
    {
        Logger.Info("Start disposing");
        lock (_syncRoot)
        {
            // Set under the same lock StartSynchronizationAsync checks, so no run can start after
            // this point.
            _disposed = true;
        }

        try
        {
            // Cancelling first stops the loop from calling the installer before the installer is
            // disposed.
            await CancelSynchronizationAsync();
            await _installer.DisposeAsync();
        }
        catch
        {
            // error was logged already
        }
        Logger.Info("Finished disposing");
    }

    private async Task<bool> SynchronizeReposAsync(CancellationToken ct)
    {
        await TaskContext.Yield();

        var codesys = await _connectionProvider.ConnectAsync(ct);
        // Without a connection the run ends with false and installs nothing.
        if (codesys is null) return false;


        var stpSync = Stopwatch.StartNew();

        try
        {
            Logger.Info("Sync started");

            var installItems = new List<IDeviceDescription>();

            // Flattens the node tree into an array of all descriptions, so the loop works on a
            // fixed list while installs change connector parameters.
            var allFrDds = ((IDeviceRepository)_repository).DeviceDescriptionNodes.Items
                .Flatten(n => n.Children.Items)
                .SelectMany(n => n.DeviceDescriptions.Items)
                .ToArray();

            _commitStopwatch.Restart();

            foreach (var dd in allFrDds)
            {
                var ioLinkConnector = IOLinkConnectorHelper.GetIOLinkConnectors(dd).ToArray();
                if (ioLinkConnector.Length == 0)
                {
                    installItems.Add(dd);
                    continue;
                }

                var dorefresh = false;
                foreach (var connector in ioLinkConnector)
                {
                    var param = connector.ParameterSet?.FirstOrDefault(p => p.Name == ParameterName.CodesysDeviceIdentifications);
                    // A connector without the identifications parameter, or with it holding
                    // another value type, forces a reinstall; the break skips the remaining
                    // connectors.
                    if (param is ParameterData<string[]> ddids == false)
                    {
                        dorefresh = true;
                        break;
                    }

                    foreach (var ddid in ddids.Value)
                    {
                        ct.ThrowIfCancellationRequested();

                        // Each stored string is parsed and looked up in CODESYS; e.g. with stored
                        // ids ["a", "b"] where only "b" is unknown, the lookup for "b" returns
                        // null and the description is queued.
                        var lookup = codesys.GetInstance<ICdsDeviceRepository>().GetDeviceDescription(Zallevia.CoDeSys.Contract.DeviceIdentification.Parse(ddid));
                        if (lookup is null)
                        {
                            dorefresh = true;
                            break;
                        }
                    }
                }

                if (dorefresh)
                {
                    installItems.Add(dd);
                }
            }

            if (installItems.Count == 0)
            {
                return true; // nothing  todo
            }

            Logger.Info($"Start installation of {installItems.Count} items");

            foreach (var installItem in installItems)
            {
                ct.ThrowIfCancellationRequested();

                // A failing item leaves _update unchanged, because the assignment is skipped, and
                // the loop goes on with the next item.
                try
                {
                    var update = _update;
                    // With a 500 ms close delay, the installer keeps its session open when the
                    // next item starts within that time, so consecutive items reuse one session.
                    var req = await _installer.InstallIoddAsync(installItem, ct, 500);
                    _update = update || req;
                }
                catch
                {
                }

                // E.g. with 40 items taking one second each, a commit happens after about 31 items
                // and again after the loop.
                if (_commitStopwatch.ElapsedMilliseconds > 30 * 1000)
                {
                    await CommitAsync();
                }
            }

            await CommitAsync();

            Logger.Info($"Sync finished: {installItems.Count} items installed (duration: {stpSync.Elapsed})");

            return true;
        }
        catch (OperationCanceledException)
        {
            Logger.Info($"Sync cancelled (duration: {stpSync.Elapsed})");
            // Rethrown so the task ends cancelled or faulted; the continuation set up in
            // StartSynchronizationAsync still clears the fields.
            throw;
        }
        catch (Exception ex)
        {
            Logger.Info($"Sync aborted with error: {ex.Message}, (duration: {stpSync.Elapsed})");
            throw;
        }
    }
}
