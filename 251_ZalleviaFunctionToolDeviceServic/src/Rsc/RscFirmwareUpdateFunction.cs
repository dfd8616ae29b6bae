/*
 * Reads, checks and updates the firmware of one device. Each public update or version read first
 * asks for credentials through the host password dialog. It then opens a fresh connection,
 * performs the operation and disconnects in a finally block, so no session stays open afterwards.
 * The overload that takes a file name first refuses packages whose version, taken from the name,
 * sorts below the SWVersion the device reports. CheckFirmwareAsync only reads the zip package with
 * a lazily built reader manager and never contacts the device.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Firmware.Adapter.PLCNext;
using Zallevia.FirmwareAdapter;
using Zallevia.FunctionTool.DeviceServices.Properties;
using Zallevia.FunctionTool.DeviceServices.ViewModels;
using Zallevia.PLCnext.Rsc;
using Zallevia.SuiteUI.Contract.Dialog;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices.Rsc
{
    /// <summary>
    /// Function implementation of <see cref="IFirmwareUpdate"/>.
    /// </summary>
    internal class RscFirmwareUpdateFunction : RscFunctionBase, IFirmwareUpdate3
    {
        /// <summary>
        /// Supplies the password dialog shown before every connect.
        /// </summary>
        private readonly IHostDialogService5 _dialogService;
        /// <summary>
        /// Backing field for Manager; null until the property is first read.
        /// </summary>
        private Manager _manager;

        /// <summary>
        /// Initializes a new instance of the <see cref="RscFirmwareUpdateFunction"/> class.
        /// </summary>
        /// <param name="connectionManager">The RSC connection manager instance.</param>
        /// <param name="dialogService">Host dialog service.</param>
        /// <param name="device">Device instance.</param>
        public RscFirmwareUpdateFunction(IConnectionManager connectionManager, IHostDialogService5 dialogService, IDevice device)
            : base(connectionManager, device)
        {
            _dialogService = dialogService;
            Name = "Update Firmware";
        }

        /// <summary>
        /// Creates and initializes the firmware reader manager on first access and reuses it
        /// afterwards; only GetFirmwareAdapterInfoAsync uses it.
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
        public async Task UpdateFirmwareAsync(Stream firmware, IProgress<int> progress)
        {
            // Credentials are requested on every call, even when a connection is already open,
            // because the internal method always connects anew.
            var credentials = await ShowPasswordDialog();
            await UpdateFirmwareInternalAsync(firmware, credentials.userName, credentials.password, progress);
        }

        /// <inheritdoc />
        public async Task<string> GetFirmwareVersionAsync()
        {
            var credentials = await ShowPasswordDialog();
            return await GetFirmwareVersionInternalAsync(credentials.userName, credentials.password);
        }

        private async Task<(string userName, string password)> ShowPasswordDialog()
        {
            var model = new SuiteExtendedPasswordDialogViewModel(Device);
            var (dialogResult, userName, password) = await _dialogService.ShowExtendedPasswordDialogAsync(model);

            if (dialogResult != DialogResult.Ok)
            {
                // A dialog closed without Ok ends the call before any connection is attempted.
                throw new OperationCanceledException();
            }

            return (userName, password);
        }

        private async Task UpdateFirmwareInternalAsync(Stream firmware, string userName, string password, IProgress<int> progress)
        {
            try
            {
                // A wrong password or a reached session limit arrives here as an exception from
                // the base class and is rewrapped below.
                await ConnectAsync(userName, password, CancellationToken.None);
                await Connection.UpdateFirmwareAsync(firmware, progress, CancellationToken.None);
            }
            catch (Exception e)
            {
                // Every failure, cancellation included, becomes InvalidOperationException carrying
                // only the original message.
                throw new InvalidOperationException(e.Message);
            }
            finally
            {
                // Runs after a failed connect as well; DisconnectAsync returns at once when no
                // connection was ever set.
                await DisconnectAsync(CancellationToken.None);
            }
        }

        /// <summary>
        /// Checks, if a Firmware can be applied to a Device.
        /// </summary>
        /// <param name="firmware">Firmware as Stream to check.</param>
        /// <param name="progress">A reporter that processes Firmware update progress.</param>
        /// <returns>true if the Firmware can be applied to a Device, otherwise false.</returns>
        public async Task<bool> CheckFirmwareAsync(Stream firmware, IProgress<int> progress)
        {
            // Reads the package without a name; a null result means no zip reader was found.
            var firmwareInfo = await GetFirmwareAdapterInfoAsync(firmware, "");

            // Passes only when a zip reader exists and reports Ok.
            if (firmwareInfo == null || firmwareInfo.Value.Item2 != Zallevia.Package.Adapter.Reader.ReaderResult.Ok)
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc />
        public string[] GetFileExtensions()
        {
            // Firmware packages are offered only as zip files.
            return new[]{"zip"};
        }

        /// <inheritdoc />
        public async Task UpdateFirmwareAsync(Stream firmware, string name, FirmwareUpdateFlags updateFlags, IProgress<int> progress)
        {
            // check firmware version compatibility to avoid updates to lower firmware version, which is not supported.
            var compatibility = await CheckFirmwareVersionCompatibilityAsync(name, CancellationToken.None);

            // The version check runs before any dialog is shown, so a rejected downgrade never
            // asks for a password; the message receives the device and package versions.
            if (!compatibility.isCompatible)
            {
                throw new InvalidOperationException(string.Format(Resources.DeviceServices_FirmwareDowngradeNotSupported, compatibility.deviceVersion, compatibility.firmwareVersion));
            }

            // Continues with the dialog, connect, update and disconnect sequence of the
            // stream-only overload.
            await UpdateFirmwareAsync(firmware, progress);
        }

        /// <summary>
        /// Reports compatible whenever the package version cannot be determined; otherwise
        /// compatible means the device version sorts at or below the package version, so
        /// reinstalling the same version is allowed.
        /// </summary>
        private Task<(bool isCompatible, string deviceVersion, string firmwareVersion)> CheckFirmwareVersionCompatibilityAsync(string name, CancellationToken ct)
        {
            if (string.IsNullOrEmpty(name))
            {
                // we don't know which firmware version will be installed
                return Task.FromResult((true, (string) null, (string) null));
            }

            var firmwareVersion = GetFirmwareVersion(name);

            if (string.IsNullOrEmpty(firmwareVersion))
            {
                // the firmware version could not be computed from the name
                return Task.FromResult((true, (string) null, (string) null));
            }

            // Device version is the SWVersion parameter of the first connection string; a device
            // without a connection string makes the indexer throw out of UpdateFirmwareAsync.
            var deviceVersion = Device.ConnectionStrings[0].GetParameterOrDefault("SWVersion");
            var comparer = new VersionStringComparer();

            return Task.FromResult((comparer.Compare(deviceVersion, firmwareVersion) <= 0, deviceVersion, firmwareVersion));
        }

        private static string GetFirmwareVersion(string firmwareName)
        {
            // Returns only the first part of the name that matches
            // VersionStringComparer.VersionPattern, not the whole name.
            var match = VersionStringComparer.VersionPattern.Match(firmwareName);
            if (!match.Success)
            {
                // no valid firmware version could be found in the file name
                return null;
            }

            return match.Value;
        }

        private async Task<string> GetFirmwareVersionInternalAsync(string userName, string password)
        {
            try
            {
                await ConnectAsync(userName, password, CancellationToken.None);
                // Returns the version reported by the device; the finally block still disconnects
                // after the value is produced.
                return await Connection.GetFirmwareVersionAsync(CancellationToken.None);
            }
            catch (Exception e)
            {
                throw new InvalidOperationException(e.Message);
            }
            finally
            {
                await DisconnectAsync(CancellationToken.None);
            }
        }

        /// <summary>
        /// Finds the PLCnext zip reader among the manager's firmware readers and reads the stream
        /// on a thread-pool thread; the result is null when no such reader exists.
        /// </summary>
        private Task<(Zallevia.Firmware.Adapter.Reader.AdapterFirmwareInfo, Zallevia.Package.Adapter.Reader.ReaderResult)?> GetFirmwareAdapterInfoAsync(Stream stream, string name)
        {
            var firmwareReaders = Manager.GetMatchingFirmwareReaders(null);
            var raucbReader =
                firmwareReaders.FirstOrDefault(r => r is Zallevia.Firmware.Adapter.PLCNext.ZipReader);

            return Task.Run(() => raucbReader?.Read(stream, name, true));
        }
    }
}
