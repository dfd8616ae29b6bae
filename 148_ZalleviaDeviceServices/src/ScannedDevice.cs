/*
 * Wraps one scan result as a Device. The constructor copies the name, product family, a single
 * connection string and a few identifiers from the scan record. The override of
 * RefreshDeviceFunctions fills in device functions on demand. DeviceCommon.GetAllDeviceFunctions
 * calls that override under its SyncRoot lock every time functions are read, so each block first
 * skips a function type already in the list and only then asks the attached device type whether
 * the capability exists. The license function differs: it is looked up on a background task and
 * added later through AddDeviceFunction.
 */
using Zallevia.ToolSuite.SDK.Workflows;
using log4net;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.DeviceFunctions;
using Zallevia.Scan;
using Zallevia.Scan.Services.LicenseService;

namespace Zallevia.DeviceServices
{
    /// <summary>
    /// A discovered device which was found behind a connection string.
    /// </summary>
    public class ScannedDevice : Device
    {
        /// <summary>
        /// The logger instance
        /// </summary>
        private readonly ILog _logger;

        /// <summary>
        /// Searching for license service
        /// </summary>
        private bool _isSearchingForLicenseService;

        /// <summary>
        /// The message handler to be used
        /// </summary>
        private readonly IMessageHandler _messageHandler;

        /// <summary>
        /// Current device info.
        /// </summary>
        public ScanInformationVar Device { get; }

        /// <summary>
        /// Container to access all instantiated ScanHandler.
        /// </summary>
        public ScanHandlerContainer Container { get; }

        /// <summary>
        /// Contains only a single connection string at construction time.
        /// </summary>
        public ScannedDevice(ScanInformationVar device, ScanHandlerContainer container, IMessageHandler messageHandler)
        {
            _logger = LogManager.GetLogger("ScannedDevice");
            _messageHandler = messageHandler;

            // Device and Container must be assigned before the lines below, which read both;
            // DeviceTypeAttached is dereferenced with no null check, so a record without it throws
            // during construction.
            Device = device;
            Container = container;

            Name = Device.DeviceName;
            Type = Device.DeviceTypeAttached.GetProductFamilyName(Device);
            // CommunicationSettingsHelper throws ArgumentException for a scan record whose type it
            // does not handle, which makes construction fail here.
            ConnectionStrings = new[] { CommunicationSettingsHelper.CommunicationSettings(Device, Container) };

            // Stored as additional information so callers can read them by key; setting an
            // existing key overwrites its value.
            SetAdditionalInformation("DeviceType", Device.DeviceType);
            SetAdditionalInformation("Partnumber", Device.DeviceTypeAttached.GetPartNumber(Device));
            SetAdditionalInformation("ProductKey", Device.DeviceTypeAttached.GetProductKey(Device));
        }

        protected override void RefreshDeviceFunctions(System.Collections.Generic.List<IDeviceFunction> deviceFunctions)
        {
            // An exception from any capability check skips the remaining blocks for this call and
            // is caught below; functions already added stay, and the skipped ones are tried again
            // on the next read.
            try
            {
                #region IdentifyDeviceFunction

                // Checking by type first means repeated refreshes never add a second instance,
                // which would make GetDeviceFunction throw for that type.
                if (!deviceFunctions.OfType<IdentifyDeviceFunction>().Any())
                {
                    if (Device.DeviceTypeAttached.IsIdentificationPossible(Device))
                    {
                        var identifyDeviceFunction = new IdentifyDeviceFunction(this, Container.ServiceProvider);
                        deviceFunctions.Add(identifyDeviceFunction);
                    }
                }

                #endregion

                #region RebootDeviceFunction

                if (!deviceFunctions.OfType<RebootDeviceFunction>().Any())
                {
                    if (Device.DeviceTypeAttached.IsRebootPossible(Device))
                    {
                        var rebootDeviceFunction = new RebootDeviceFunction(this, Container.ServiceProvider);
                        deviceFunctions.Add(rebootDeviceFunction);
                    }
                }

                #endregion

                #region FirmwareUpdateTask

                // The test is on the interface, so any function implementing IFirmwareUpdate
                // counts as present; update and check are both gated by
                // IsFirmwareDownloadPossible.
                if (!deviceFunctions.OfType<IFirmwareUpdate>().Any())
                {
                    if (Device.DeviceTypeAttached.IsFirmwareDownloadPossible(Device))
                    {
                        var firmwareUpdateDeviceFunction = new FirmwareUpdateDeviceFunction(this, _messageHandler, Container.ServiceProvider);
                        deviceFunctions.Add(firmwareUpdateDeviceFunction);
                    }
                }

                #endregion
                
                #region FirmwareCheckTask

                if (!deviceFunctions.OfType<IFirmwareCheckFunction>().Any())
                {
                    if (Device.DeviceTypeAttached.IsFirmwareDownloadPossible(Device))
                    {
                        var firmwareCheckDeviceFunction = new FirmwareCheckDeviceFunction(this, Container.ServiceProvider);
                        deviceFunctions.Add(firmwareCheckDeviceFunction);
                    }
                }

                #endregion

                #region ChangeCommunicationSettingsDeviceFunction

                if (!deviceFunctions.OfType<ChangeCommunicationSettingsDeviceFunction>().Any())
                {
                    if (Device.DeviceTypeAttached.IsIPAddressSettingPossible(Device))
                    {
                        var changeCommunicationSettingsDeviceFunction = new ChangeCommunicationSettingsDeviceFunction(this, Container.ServiceProvider, "Network Settings");
                        deviceFunctions.Add(changeCommunicationSettingsDeviceFunction);
                    }
                }

                #endregion

                #region BackupRestoreDeviceFunction

                if (!deviceFunctions.OfType<BackupRestoreDeviceFunction>().Any())
                {
                    if (Device.DeviceTypeAttached.IsBackupPossible(Device))
                    {
                        var backupRestoreDeviceFunction = new BackupRestoreDeviceFunction(this, Container.ServiceProvider, "Backup/Restore Device");
                        deviceFunctions.Add(backupRestoreDeviceFunction);
                    }
                }

                #endregion

                #region DiagnosisTask

                if (!deviceFunctions.OfType<DiagnosisDeviceFunction>().Any())
                {
                    if (Device.DeviceTypeAttached.IsDiagnosePossible(Device))
                    {
                        var diagnosisDeviceFunction = new DiagnosisDeviceFunction(this, Container.ServiceProvider);
                        deviceFunctions.Add(diagnosisDeviceFunction);
                    }
                }

                #endregion

                #region WibuLicenseTask

                // The lookup runs off the calling thread so the refresh does not wait for it; the
                // flag stops later refreshes from starting a second lookup while one is pending.
                if (!deviceFunctions.OfType<WibuLicenseDeviceFunction>().Any() && !_isSearchingForLicenseService)
                {
                    _isSearchingForLicenseService = true;
                    Task.Run(() =>
                    {
                        try
                        {
                            var licenseService = Device.DeviceTypeAttached.WibuLicenseService(Device);
                            // A null service means no license function is added; the flag is still
                            // cleared in finally, so the next refresh asks again.
                            if (licenseService == null)
                                return;

                            var wibuLicenseDeviceFunction = new WibuLicenseDeviceFunction(this, Container.ServiceProvider, licenseService);
                            // The task can still be running after the refresh has returned and the
                            // list is no longer held, so the function goes through
                            // AddDeviceFunction, which takes SyncRoot itself and raises
                            // DeviceFunctionAdded to tell subscribers about the late addition.
                            AddDeviceFunction(wibuLicenseDeviceFunction);

                        }
                        catch
                        {
                            // do nothing
                        }
                        finally
                        {
                            // Cleared on every exit, including after an exception, so a later
                            // refresh can retry the lookup.
                            _isSearchingForLicenseService = false;
                        }

                    });
                }

                #endregion

                #region VersionsTask
                // Checked in the same pass after the license task is started, so the version
                // function can already be in the returned list while the license lookup is still
                // pending.
                if (!deviceFunctions.OfType<VersionDeviceFunction>().Any())
                {
                    if (Device.DeviceTypeAttached.IsGetVersionsPossible(Device))
                    {
                        var versionDeviceFunction = new VersionDeviceFunction(this, Container.ServiceProvider, "Device Version");
                        deviceFunctions.Add(versionDeviceFunction);
                    }
                }

                #endregion

            }
            catch
            {
            }
        }
    }
}
