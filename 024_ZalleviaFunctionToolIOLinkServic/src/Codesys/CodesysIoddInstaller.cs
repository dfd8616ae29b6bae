/*
 * Installs a device description's IODD file into CODESYS and writes the resulting CODESYS
 * identifications into the parameters of each of its IO-Link connectors. Installs run one after
 * another on _installRunner and share a lazily created session. After each install a cleanup waits
 * sessionCloseDelay, then on the same runner disposes the session only if no later install
 * replaced _lastInstallTask, so installs that follow each other closely reuse one session.
 * DisposeAsync stops new installs and waits for the most recent cleanup.
 */
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.CoDeSys.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;

namespace Zallevia.FunctionTool.IOLinkServices.Codesys;

internal class CodesysIoddInstaller
{
    private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(CodesysIoddInstaller));
    private readonly IIOLinkDeviceRepository _repository;
    private readonly SynchronizedTaskRunner _installRunner = new(null, null, TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);
    private readonly CodesysConnectionProvider _connectionProvider;
    private readonly object _syncRoot = new();

    /// <summary>
    /// Created by the first install after a close and disposed by a later cleanup; accessed only
    /// inside delegates passed to _installRunner.
    /// </summary>
    private ICdsDeviceInstallerSession _installSession;
    private Task<bool> _lastInstallTask;
    private Task _lastCleanupTask;
    private bool _disposed;

    public CodesysIoddInstaller(IIOLinkDeviceRepository repository, CodesysConnectionProvider connectionProvider)
    {
        _repository = repository;
        _connectionProvider = connectionProvider;
    }

    public async Task<bool> InstallIoddAsync(IDeviceDescription dd, CancellationToken ct, int sessionCloseDelay = 3000)
    {
        IGenericCoDeSys codesys = null;
        try
        {
            // A connection error is treated the same as no connection: the method returns false.
            codesys = await _connectionProvider.ConnectAsync(ct, 100);
        }
        catch
        {
            // Error is logged already
        }

        if (codesys is null)
        {
            return false;
        }

        Task<bool> installTask;
        lock (_syncRoot)
        {
            if (_disposed) return false;

            _lastInstallTask = _installRunner.Run(async () =>
            {
                try
                {
                    if (_installSession is null)
                    {
                        Logger.Info("Creating install session");
                        _installSession = codesys.GetInstance<ICdsDeviceInstaller>().CreateSession();
                    }

                    Logger.Info($"Installing device '{dd.Name.GetUIValue()}'");
                    var ok = await InstallIoddCoreAsync(_installSession, dd, ct);
                    if (!ok)
                    {
                        Logger.Info($"Installation of device '{dd.Name.GetUIValue()}' did not succeed");
                    }

                    return ok;
                }
                catch (OperationCanceledException)
                {
                    Logger.Info($"Installation of device '{dd.Name.GetUIValue()}' cancelled");
                    throw;
                }
                catch (Exception ex)
                {
                    Logger.Info($"Installation of device '{dd.Name.GetUIValue()}' failed: '{ex.Message}'");
                    // Errors other than cancellation become a false result, so the caller can go
                    // on with other items.
                    return false;
                }
            }, ct);

            // Example: install A ends and its cleanup waits; install B is queued within that delay
            // and replaces _lastInstallTask, so A's cleanup finds t different and keeps the
            // session, and B's cleanup closes it later.
            _lastCleanupTask = _lastInstallTask.ContinueWith(async t =>
            {
                try
                {
                    // Cancellation only shortens the wait; the session is still closed.
                    await Task.Delay(sessionCloseDelay, ct);
                }
                catch (OperationCanceledException)
                {
                }

                // Runs on the same runner with no token, so it cannot overlap an install and is
                // not skipped on cancellation.
                await _installRunner.Run(() =>
                {
                    if (t == _lastInstallTask)
                    {
                        if (_installSession is null)
                        {
                            return;
                        }

                        _installSession.Dispose();
                        _installSession = null;
                        Logger.Info("Disposed install session");
                    }
                }, CancellationToken.None);
            }, CancellationToken.None).Unwrap();

            installTask = _lastInstallTask;
        }

        return await installTask;
    }

    // Not thread safe
    private async Task<bool> InstallIoddCoreAsync(ICdsDeviceInstallerSession session, IDeviceDescription dd, CancellationToken ct)
    {
        // The file lookup and the install run under the repository's file system mutex.
        var installed = await _repository.FileSystemMutex.RunAsync(async () =>
        {
            // Takes the first file whose name ends in "1.0.1.xml" or "1.1.xml", ignoring case.
            var ifile = _repository.GetFiles(dd.DeviceIdentification).ToArray()
                .FirstOrDefault(f => f.Name.EndsWith("1.0.1.xml", StringComparison.InvariantCultureIgnoreCase) 
                                     || f.Name.EndsWith("1.1.xml", StringComparison.InvariantCultureIgnoreCase));
            if (ifile is null)
            {
                Logger.Error($"Unable to resolve IODD file for device '{dd.Name.GetUIValue()}'");
                return null;
            }

            var info = await session.InstallAsync(ifile, DeviceDescriptionConverterIds.Iodd, ct);
            return info?.Value;
        }, ct);

        // A null or empty install result leaves the connectors unchanged and reports false.
        if (installed is null || installed.Length == 0)
        {
            return false;
        }

        var iolconns = IOLinkConnectorHelper.GetIOLinkConnectors(dd);
        foreach (var iolconn in iolconns)
        {
            if (iolconn.ParameterSet is null)
            {
                iolconn.ParameterSet = new ParameterSetData();
            }
            var param = iolconn.ParameterSet.FirstOrDefault(p => p.Name == ParameterName.CodesysDeviceIdentifications) as ParameterData<string[]>;

            if (param is null)
            {
                param = new ParameterData<string[]>(ParameterName.CodesysDeviceIdentifications, null);
                iolconn.ParameterSet.Add(param);
            }

            // Every connector gets the same list as "Type;Id;Version" strings, replacing earlier
            // values; the synchronizer parses these back with DeviceIdentification.Parse.
            param.Value = installed.Select(di => $"{di.Type};{di.Id};{di.Version}").ToArray();
        }

        return true;
    }

    public async Task DisposeAsync()
    {
        Task task;
        lock (_syncRoot)
        {
            _disposed = true;
            // Read under the lock, so no newer cleanup can be created after this snapshot.
            task = _lastCleanupTask;
        }

        if (task is not null)
        {
            try
            {
                await task;
            }
            catch
            {
                // ignore
            }
        }
    }
}
