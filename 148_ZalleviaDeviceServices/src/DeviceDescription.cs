/*
 * Describes one scanned device and the operations it supports. The constructor copies the name,
 * product family, part number, product key and connection settings from the scan record. Each read
 * of DeviceFunctions first adds any missing function whose capability check on the attached device
 * type passes, then returns a copy of the list. A license function is looked up on a background
 * task and announced through DeviceFunctionAdded once it is added. GetDeviceFunction and
 * GetAllDeviceFunctions both go through that same read.
 */
namespace Zallevia.DeviceServices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Connection.Contract.Device;
    using DeviceFunctions;
    using Scan;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Scan.Interfaces;

    class DeviceDescription : IDevice2
    {
        /// <summary>
        /// Lets only one caller at a time check capabilities and add functions inside the
        /// DeviceFunctions getter.
        /// </summary>
        readonly SemaphoreSlim _mutex = new SemaphoreSlim(1,1);
        List<IDeviceFunction> _deviceFunctions;
        /// <summary>
        /// Held only by the background license task while it adds its function to _deviceFunctions.
        /// </summary>
        private SemaphoreSlim _mutex1 = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Stops a second license lookup from starting while one is running; it is cleared in the
        /// task's finally block.
        /// </summary>
        bool _isSearchingForLicenseService;

        public DeviceDescription(ScanInformationVar device, ScanHandlerContainer container)
        {
            Device = device ;
            Container = container;
            Name = device.DeviceName;
            Type = device.DeviceTypeAttached.GetProductFamilyName(device);
            // Always three pairs, in this order, each filled from the attached device type.
            AdditionalInformation = new KeyValuePair<string, string>[]
            {
                new KeyValuePair<string, string>("DeviceType", device.DeviceType),
                new KeyValuePair<string, string>("Partnumber", device.DeviceTypeAttached.GetPartNumber(device)),
                new KeyValuePair<string, string>("ProductKey", device.DeviceTypeAttached.GetProductKey(device))
            };
            // Holds exactly one entry, built from the device's communication settings.
            ConnectionStrings = new []{  CommunicationSettingsHelper.CommunicationSettings(device) };
            _deviceFunctions = new List<IDeviceFunction>();
        }
        public event EventHandler< DeviceFunctionEventArgs> DeviceFunctionAdded;
        public event EventHandler < DeviceFunctionEventArgs> DeviceFunctionRemoved;

        List<IDeviceFunction> DeviceFunctions
        {
            get
            {
                try
                {
                    _mutex.Wait();
                    // A check runs only while no function of that type is in the list, so repeated
                    // reads add at most one of each. If a check returns false, it is asked again
                    // on every later read.
                    if (!_deviceFunctions.OfType<IdentifyDeviceFunction>().Any())
                    {
                        if (Device.DeviceTypeAttached.IsIdentificationPossible(Device))
                        {
                            _deviceFunctions.Add(new IdentifyDeviceFunction(this, () => true));
                        }
                    }
                    if (!_deviceFunctions.OfType<RebootDeviceFunction>().Any())
                    {
                        if (Device.DeviceTypeAttached.IsRebootPossible(Device))
                        {
                            _deviceFunctions.Add(new RebootDeviceFunction(this, () => true));
                        }
                    }
                    if (!_deviceFunctions.OfType<FirmwareUpdateDeviceFunction>().Any())
                    {
                        if (Device.DeviceTypeAttached.IsFirmwareDownloadPossible(Device))
                        {
                            _deviceFunctions.Add(new FirmwareUpdateDeviceFunction(this, () => true));
                        }
                    }
                    if (!_deviceFunctions.OfType<ChangeCommunicationSettingsFunction>().Any())
                    {
                        if (Device.DeviceTypeAttached.IsIPAddressSettingPossible(Device))
                        {
                            _deviceFunctions.Add(new ChangeCommunicationSettingsFunction(this, () => true, "Network Settings"));
                        }
                    }
                    if (!_deviceFunctions.OfType<BackupRestoreDeviceFunction>().Any())
                    {
                        if (Device.DeviceTypeAttached.IsBackupPossible(Device))
                        {
                            _deviceFunctions.Add(new BackupRestoreDeviceFunction(this, () => true, "Backup/Restore Device"));
                        }
                    }
                    if (!_deviceFunctions.OfType<DeviceDiagnosisFunction>().Any())
                    {
                        if (Device.DeviceTypeAttached.IsDiagnosePossible(Device))
                        {
                            _deviceFunctions.Add(new DeviceDiagnosisFunction(this, () => true, "Diagnose State"));
                        }
                    }
                    // The lookup runs in the background, so this read returns without the license
                    // function. A later read includes it once the task has added it.
                    if (!_deviceFunctions.OfType<WibuLicenseFunction>().Any() && !_isSearchingForLicenseService)
                    {
                        _isSearchingForLicenseService = true;
                        Task.Run(() =>
                        {
                            try
                            {
                                IWibuLicenseService wibuLicenseService = Device.DeviceTypeAttached.WibuLicenseService(Device);
                                // With no service, nothing is added and the flag is still cleared,
                                // so the next read starts a new lookup.
                                if (wibuLicenseService == null) return;

                                WibuLicenseFunction wibuLicenseFunction = new WibuLicenseFunction(this, () => true, "WibuLicenseServiceFunction");
                                // Takes _mutex1 only, not _mutex, so the add does not wait for a
                                // getter call that is in progress.
                                _mutex1.Wait();
                                _deviceFunctions.Add(wibuLicenseFunction);
                                _mutex1.Release();
                                DeviceFunctionAdded?.Invoke(this, new DeviceFunctionEventArgs(wibuLicenseFunction));
                            }
                            finally
                            {
                                _isSearchingForLicenseService = false;
                            }
                        });
                    }
                    // Returns a copy, so callers can enumerate it while the background task
                    // changes _deviceFunctions.
                    return new List<IDeviceFunction>(_deviceFunctions);
                }
                catch
                {
                    // If a capability check throws, the functions added before it are still
                    // returned.
                    return new List<IDeviceFunction>(_deviceFunctions);
                }
                finally
                {
                    _mutex.Release();
                }
            }
        }

        /// <summary>
        /// Returns the single function of the requested type, or default (null for class types) if
        /// there is none. For example, if IsRebootPossible is false,
        /// GetDeviceFunction&lt;RebootDeviceFunction&gt;() returns null. It throws if two functions
        /// match.
        /// </summary>
        public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction
        {           
                List<TFunction> functions = this.DeviceFunctions.OfType<TFunction>().ToList();
                if (functions.Count > 1) throw new Exception("There exists more than one Devicefunction of the same type!");
              
                return functions.Any() ? functions.First() : default(TFunction);
           
        }

        public string Name  { get; }

        public string Type { get;  }

        public KeyValuePair<string, string>[] AdditionalInformation { get; }

        public ConnectionString[] ConnectionStrings { get; }

        /// <summary>
        /// Runs the same capability pass as DeviceFunctions and returns the result as an array.
        /// </summary>
        public IDeviceFunction[] GetAllDeviceFunctions()
        {
            return DeviceFunctions.ToArray();
        }

        /// <summary>
        /// The scan record that every capability check and the license lookup query through
        /// DeviceTypeAttached.
        /// </summary>
        public ScanInformationVar Device { get; }

        public ScanHandlerContainer Container { get; }
    }
}
