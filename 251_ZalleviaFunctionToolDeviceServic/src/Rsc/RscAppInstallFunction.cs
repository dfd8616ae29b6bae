/*
 * Lets a caller check, install and uninstall app packages on one device and list the apps
 * installed on it. Install, uninstall and list follow one pattern: if the inherited connection is
 * not open, they ask for credentials through the host password dialog and connect. They then call
 * the matching operation on the connection and leave it open afterwards. A cancelled dialog
 * surfaces as OperationCanceledException, which passes through unchanged, while other failures are
 * rethrown as InvalidOperationException carrying only the original message. Checking does not
 * contact the device: it reads the package with a lazily built reader manager and compares its
 * hash and minimum firmware version.
 */
using Zallevia.AppAdapter;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.FunctionTool.DeviceServices.ViewModels;
using Zallevia.PLCnext.Rsc;
using Zallevia.SuiteUI.Contract.Dialog;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.App.Adapter.Reader;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.FunctionTool.DeviceServices.Rsc
{
    /// <summary>
    /// Checks, installs, or uninstalls apps on a device over RSC.
    /// </summary>
    internal class RscAppInstallFunction : RscFunctionBase, IAppInstall2
    {
        /// <summary>
        /// Used by ShowPasswordDialog to ask for credentials whenever a connection has to be
        /// opened.
        /// </summary>
        private readonly IHostDialogService5 _dialogService;
        /// <summary>
        /// Backing field for Manager; stays null until the property is first read.
        /// </summary>
        private Manager _manager;

        /// <summary>
        /// Initializes a new instance of the <see cref="RscAppInstallFunction"/> class.
        /// </summary>
        /// <param name="connectionManager">The RSC connection manager instance.</param>
        /// <param name="dialogService">The dialog service to show a password dialog.</param>
        /// <param name="device">Device instance.</param>
        public RscAppInstallFunction(IConnectionManager connectionManager, IHostDialogService5 dialogService, IDevice device)
            : base(connectionManager, device)
        {
            _dialogService = dialogService;
            // Display name of this function, exposed through the base class Name property.
            Name = "Install App";
        }

        /// <summary>
        /// Creates and initializes the reader manager on first access and returns the same instance
        /// afterwards; only CheckAppAsync reads it.
        /// </summary>
        private Manager Manager
        {
            get
            {
                if (_manager == null)
                {
                    _manager = new Manager(null);
                    _manager.Initialize(null);
                }

                return _manager;
            }
        }

        /// <inheritdoc />
        public async Task InstallAppAsync(Stream app, IProgress<int> progress, CancellationToken ct)
        {
            try
            {
                // Connects only when no open connection exists, so a session opened by an earlier
                // call is reused without showing the dialog again.
                if (!await IsConnectedAsync(ct))
                {
                    // Throws OperationCanceledException when the dialog is closed without
                    // confirming, which the first catch lets through.
                    var credentials = await ShowPasswordDialog();
                    await ConnectAsync(credentials.userName, credentials.password, CancellationToken.None);
                }

                // The install itself runs with CancellationToken.None, so ct is observed only by
                // the connection check above.
                await Connection.InstallAppAsync(app, progress, CancellationToken.None);
            }
            catch (OperationCanceledException)
            {
                // Rethrown unchanged so callers can tell a cancelled dialog or operation apart
                // from a failure.
                throw;
            }
            catch (Exception e)
            {
                // Wraps every other failure, including the connect errors raised by the base
                // class, keeping only the message; the original exception is not attached as inner
                // exception.
                throw new InvalidOperationException(e.Message);
            }
        }
        
        /// <inheritdoc />
        public Task<AppCheckResult> CheckAppAsync(Stream app, IProgress<int> progress, string sha512, CancellationToken ct)
        {
            try
            {
                // Picks the PLCnext app reader from the readers the manager offers; when none
                // matches, the check ends with UnknownError.
                var appReader = Manager.GetMatchingAppReaders(null)
                                       .FirstOrDefault(r => r is Zallevia.App.Adapter.PLCNext.AppReader);

                // Progress goes to 33 after the reader lookup and 66 after reading the package,
                // and the finally block reports 100 on every path, including early returns and
                // exceptions.
                progress?.Report(33);

                if (appReader == null)
                {
                    return Task.FromResult(AppCheckResult.UnknownError);
                }

                // Reads the package metadata, including its hash and minimum firmware version,
                // from the stream.
                var (appInfo, readerResult) = appReader.Read(app, string.Empty, true);

                progress?.Report(66);

                if (readerResult != ReaderResult.Ok)
                {
                    return Task.FromResult(AppCheckResult.UnknownError);
                }

                // A null sha512 skips the hash check, as in the overload without a hash; any other
                // value must equal the reader's hash exactly, since string inequality here is
                // ordinal and case-sensitive.
                if (sha512 != null && sha512 != appInfo.Hash)
                {
                    return Task.FromResult(AppCheckResult.AppFileIsCorrupted);
                }

                var usable = true;

                // A package without a minimum firmware version is accepted for any device
                // firmware.
                if (!string.IsNullOrEmpty(appInfo?.MinFirmwareVersion))
                {
                    // The device firmware version is the SWVersion parameter of the first
                    // connection string.
                    var firmwareVersion = Device.ConnectionStrings[0].GetParameterOrDefault("SWVersion");
                    var comparer = new VersionStringComparer();
                    // Usable when the device version sorts at or above the package minimum under
                    // the ordering VersionStringComparer defines.
                    usable = comparer.Compare(firmwareVersion, appInfo.MinFirmwareVersion) >= 0;
                }

                if (!usable)
                {
                    return Task.FromResult(AppCheckResult.IncompatibleFirmwareVersion);
                }

                return Task.FromResult(AppCheckResult.Ok);
            }
            catch (Exception)
            {
                // Any exception, including a missing connection string, is reported as UnknownError
                // rather than thrown to the caller.
                return Task.FromResult(AppCheckResult.UnknownError);
            }
            finally
            {
                progress?.Report(100);
            }
        }

        /// <inheritdoc />
        public string[] GetFileExtensions()
        {
            // Only files with the app extension are offered for this function; the extension is
            // given without a leading dot.
            return new[]{"app"};
        }

        /// <summary>
        /// Uninstalls an application from the device.
        /// </summary>
        /// <param name="identifier">Identifier of the application to uninstall.</param>
        /// <param name="ct">A token to cancel the operation.</param>
        public async Task UninstallAppAsync(string identifier, CancellationToken ct = default(CancellationToken))
        {
            try
            {
                // Same connect-on-demand step as InstallAppAsync, reusing an open session.
                if (!await IsConnectedAsync(ct))
                {
                    var credentials = await ShowPasswordDialog();
                    await ConnectAsync(credentials.userName, credentials.password, CancellationToken.None);
                }

                // Unlike the install, the uninstall passes ct to the connection, so it can be
                // cancelled while running.
                await Connection.UninstallAppAsync(identifier, ct);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException(e.Message);
            }
        }

        /// <summary>
        /// Gets all installed apps on the device.
        /// </summary>
        /// <param name="ct">A token to cancel the operation.</param>
        /// <returns>An array of installed apps information.</returns>
        public async Task<AppInfo[]> GetInstalledAppsAsync(CancellationToken ct = default(CancellationToken))
        {
            try
            {
                if (!await IsConnectedAsync(ct))
                {
                    var credentials = await ShowPasswordDialog();
                    await ConnectAsync(credentials.userName, credentials.password, CancellationToken.None);
                }

                // Copies each app from the connection into an AppInfo; AdditionalInfo becomes a
                // dictionary when present and null otherwise, and a duplicate key makes
                // ToDictionary throw, which surfaces as InvalidOperationException.
                return (await Connection.GetInstalledAppsAsync(ct))
                    .Select(app => new AppInfo(app.Name, app.Identifier, app.Version, app.Manufacturer,
                        app.AdditionalInfo?.ToDictionary(info => info.Key, info => info.Value)))
                    .ToArray();
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException(e.Message);
            }
        }

        /// <summary>
        /// Shows the extended password dialog for this device and returns the entered user name and
        /// password; any result other than Ok ends the call before a connection is attempted.
        /// </summary>
        private async Task<(string userName, string password)> ShowPasswordDialog()
        {
            var model = new SuiteExtendedPasswordDialogViewModel(Device);
            var (dialogResult, userName, password) = await _dialogService.ShowExtendedPasswordDialogAsync(model);

            if (dialogResult != DialogResult.Ok)
            {
                throw new OperationCanceledException();
            }

            return (userName, password);
        }

        /// <inheritdoc />
        public Task InstallAppAsync(Stream app, IProgress<int> progress)
        {
            // Overload without a token that delegates with the default token.
            return InstallAppAsync(app, progress, default(CancellationToken));
        }

        /// <inheritdoc />
        public Task<AppCheckResult> CheckAppAsync(Stream app, IProgress<int> progress)
        {
            // Passes a null hash, so this overload checks only readability and firmware
            // compatibility.
            return CheckAppAsync(app, progress, null, default(CancellationToken));
        }
    }
}
