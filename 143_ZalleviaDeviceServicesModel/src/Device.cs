/*
 * Wraps a connection-service device and turns its connection string parameters and additional
 * information into typed properties such as DeviceType, SerialNumber, Protocols and Firmware,
 * which are read once in the constructor. Device functions, the identification and the sub-device
 * scan wrapper are fetched lazily from the inner device and cached until Invalidate clears them.
 * Instances form a parent/child tree in which setting Parent keeps the parent's sub-device list in
 * step, and a JobId change raises JobIdChanged. Comparison helpers match devices by MAC, by first
 * connection string value or by protocol list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Remoting;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.ToolSuite.SDK;
using Zallevia.DeviceServices.Model.Properties;

namespace Zallevia.DeviceServices.Model
{
    /// <summary>
    /// Gerät, dass im System über das <see cref="IConnectionService2"/> verfügbar ist.
    /// </summary>
    public abstract class Device : IDevice2, ICacheControl
    {
        /// <summary>
        /// Die Basis ist immer ein <see cref="IDevice"/>
        /// </summary>
        /// <param name="innerDevice">Gerät vom Service.</param>
        protected Device(Connection.Contract.Device.IDevice innerDevice)
        {
            // Any argument that is null or does not implement IDevice2 fails the cast and raises
            // ArgumentNullException, so every instance holds an IDevice2.
            InnerDevice = (innerDevice as IDevice2) ??
                          throw new ArgumentNullException(nameof(innerDevice));
            // Parameters from all connection strings are merged into one dictionary. A key present
            // in several connection strings keeps its first value, and null parameter arrays are
            // treated as empty.
            _connectionParameters = InnerDevice.ConnectionStrings
                .SelectMany(cs => (cs.Parameters ?? Array.Empty<KeyValuePair<string, string>>()))
                .GroupBy(kv => kv.Key)
                .ToDictionary(g => g.Key, g => g.First().Value);
            // The read-only wrapper is a live view of _connectionParameters, so the Address entry
            // added below and later SetConnectionParameter calls show through
            // ConnectionParameters.
            ConnectionParameters = new ReadOnlyDictionary<string, string>(_connectionParameters);

            // Without an explicit Address parameter, the first connection string's Value is stored
            // under "Address", so that key is present even for devices that carry the address only
            // in the string value.
            if (!_connectionParameters.ContainsKey("Address"))
            {
                _connectionParameters.Add("Address", ConnectionString.Value);
            }

            // Starts empty so Protocols is non-null when no ProtocolName parameter exists or a
            // RemotingException cuts the setup short.
            Protocols = Array.Empty<string>();
            var additionalInformation = InnerDevice.AdditionalInformation;

            // All property parsing sits in one try block: a RemotingException thrown by any step
            // leaves that property and every later one at its default, while other exceptions
            // leave the constructor.
            try
            {
                // Reading DeviceIdentifyFunction queries the inner device for ISayHelloDevice and
                // caches a non-null result, so identify counts as possible exactly when that
                // function exists at construction time.
                if (DeviceIdentifyFunction != null)
                {
                    IsIdentifyPossible = true;

                }

                // bool.Parse accepts only "True" or "False" in any case; other text throws
                // FormatException, which the RemotingException handler does not catch, unlike
                // IsHomepageSupported below, where unparsable text is ignored.
                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "IsIdentifyRunning",
                    s => IsIdentifyRunning = bool.Parse(s));

                // DeviceType is taken from NocCode first, then from DeviceTypeDisplayName, then
                // from DeviceType, each fallback used only while the value is still blank or
                // "unknown" in any case. Example: NocCode "Unknown" and DeviceTypeDisplayName
                // "X200" give "X200", and the DeviceType key is never read.
                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "NocCode",
                    s => DeviceType = s);

                if (string.IsNullOrWhiteSpace(DeviceType) ||
                    DeviceType.Equals("unknown", StringComparison.InvariantCultureIgnoreCase))
                {
                    DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "DeviceTypeDisplayName",
                        s => DeviceType = s);
                }

                if (string.IsNullOrWhiteSpace(DeviceType) ||
                    DeviceType.Equals("unknown", StringComparison.InvariantCultureIgnoreCase))
                {
                    // The last fallback is assigned as is, so DeviceType can still end up blank,
                    // "unknown" or null when no key holds a better value.
                    DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "DeviceType",
                        s => DeviceType = s);
                }


                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "SerialNumber",
                    s => SerialNumber = s);
                // A present but blank description is replaced by the localized no-device-info
                // text; a missing key leaves DeviceDescription null.
                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "DeviceDescription",
                    s =>
                        DeviceDescription = string.IsNullOrWhiteSpace(s)
                            ? Resources.DeviceServices_Model_TextNoDeviceInfos
                            : s);
                // The list is split on commas without trimming, so "A, B" gives "A" and " B", and
                // EqualProtocols compares those entries exactly.
                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "ProtocolName",
                    s => Protocols = s.Split(','));

                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "AppVersion",
                    s => Firmware = s);
                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "MessageBeforeDownload",
                    s => MessageBeforeDownload = s);
                DeviceParamHelper.InvokeIfValueExists(ConnectionParameters, "IsHomepageSupported",
                    s => DeviceParamHelper.TryParseBoolAndInvoke(s, b => IsHomepageSupported = b));

                // Additional information is a pair array, so the sequential overload runs and the
                // first pair with the key wins.
                DeviceParamHelper.InvokeIfValueExists(additionalInformation, "DeviceRepository",
                    s => DeviceRepositoryName = s);

                // A missing key yields the default pair, whose Value is null, and a null array
                // also gives null.
                PartNumber = additionalInformation?.FirstOrDefault(o => o.Key == "Partnumber").Value;

                // Only the exact, case-sensitive text "True" sets the flag; "true" or "1" leave it
                // false.
                DeviceParamHelper.InvokeIfValueExists(additionalInformation, "IsNoRealIDevice",
                    s => IsNoRealIDevice = s.Equals("True"));

            }
            catch (RemotingException)
            {
                // To detect remote devices better we catch a remoting exception here
                // its intended behaviour for some transport plugins (for example the RemoteDevice)
            }
        }

        protected Connection.Contract.Device.IDevice2 InnerDevice { get; }

        private readonly Dictionary<string, string> _connectionParameters;
        private ISayHelloDevice _deviceIdentifyFunction;
        private IChangeCommunicationSettings _updateNetworkSettingsFunction;
        private IRebootDevice _rebootDeviceFunction;
        private IFirmwareUpdate _updateFirmwareFunction;
        private IAppInstall _installAppFunction;
        private IFirmwareTopologyUpdate _firmwareTopologyUpdateFunction;
        private IFirmwareCheckFunction _checkFirmwareFunction;
        private IDeviceVersion _deviceVersionFunction;

        /// <summary>
        /// Clears the cached device functions and identification so that the next access queries
        /// the inner device again.
        /// </summary>
        public void Invalidate()
        {
            // Inner devices that keep their own cache are invalidated first, so the lazy getters
            // below fetch fresh functions from them.
            if (InnerDevice is ICacheControl update)
            {
                update.Invalidate();
            }

            // Values parsed in the constructor, such as DeviceType and SerialNumber, are not
            // re-read here; only the lazily fetched members are reset.
            _deviceIdentification = default(ComponentData.Contract.Device.DeviceIdentification);
            _deviceIdentifyFunction = null;
            _updateNetworkSettingsFunction = null;
            _rebootDeviceFunction = null;
            _updateFirmwareFunction = null;
            _installAppFunction = null;
            _deviceFilterFunction = null;
            _firmwareTopologyUpdateFunction = null;
            _checkFirmwareFunction = null;
            _deviceVersionFunction = null;
            _subDeviceScanWrapper = null;
        }

        /// <summary>
        /// If the device supports documents.
        /// </summary>
        public virtual bool SupportsDocuments { get; } = true;

        /// <summary>
        /// If the device supports the option add to project.
        /// </summary>
        public virtual bool SupportsAddToProject { get; } = true;
        /// <summary>
        /// Each subclass decides what makes two devices the same.
        /// </summary>
        public abstract bool IsSameDevice(Device otherDevice);
        /// <summary>
        /// Stays empty unless the MessageBeforeDownload connection parameter exists, in which case
        /// the constructor copies it.
        /// </summary>
        public string MessageBeforeDownload { get; private set; } = string.Empty;

        /// <summary>
        ///     Zuordnung für Wlan -> IP-Konfiguration nicht ändern.
        /// </summary>
        public bool IsNetworkChangePossible { get; protected set; } = true;

        #region JobId

        private Guid _jobId;

        /// <summary>
        /// Provides a unique identifier of the <see cref="Device"/> instance.
        /// </summary>
        public Guid JobId
        {
            get => _jobId;

            set
            {
                // Assigning the current value does nothing, so JobIdChanged fires only on a real
                // change, and only after the field already holds the new value.
                if (value == _jobId)
                {
                    return;
                }

                _jobId = value;
                _jobIdChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Backing store for JobIdChanged; handlers are added and removed only through
        /// WeakMulticastDelegate.Combine and Remove, and the JobId setter raises it with
        /// EventArgs.Empty.
        /// </summary>
        private WeakMulticastDelegate _jobIdChanged;

        /// <summary>
        /// Occurs when the <see cref="JobId"/> changed.
        /// </summary>
        public event EventHandler JobIdChanged
        {
            add => WeakMulticastDelegate.Combine(ref _jobIdChanged, value);
            remove => WeakMulticastDelegate.Remove(ref _jobIdChanged, value);
        }

        #endregion

        #region Hierarchy

        private Device _parent;

        /// <summary>
        /// Provides the device parent in the hierarchy.
        /// </summary>
        public Device Parent
        {
            get => _parent;
            set
            {
                // Changing the parent removes the device from the old parent's sub-device list.
                if (_parent == value)
                {
                    return;
                }

                // The device leaves the old parent's list before the field changes, so it is never
                // listed under two parents at once.
                if (_parent != null)
                {
                    _parent?._subDevices.Remove(this);
                }

                _parent = value;

                // The Contains check stops duplicates in the new parent's list; assigning null
                // simply detaches the device.
                if (_parent != null && !_parent._subDevices.Contains(this))
                {
                    _parent._subDevices.Add(this);
                }
            }
        }

        /// <summary>
        /// Changed only by the Parent setter of child devices, so the list mirrors which devices
        /// name this one as their parent.
        /// </summary>
        private readonly List<Device> _subDevices = new List<Device>();

        /// <summary>
        /// Enumerates the device's sub devices.
        /// </summary>
        public IEnumerable<Device> SubDevices
        {
            get
            {
                // A new read-only wrapper on each call; it is a live view, so children attached
                // later appear in it, and callers cannot modify the list.
                return new ReadOnlyCollection<Device>(_subDevices);
            }
        }

        /// <summary>
        /// Follows Parent links until one is null and returns that device, or this device when it
        /// has no parent; it ends only if the chain has no cycle.
        /// </summary>
        public Device GetRoot()
        {
            var cur = this;
            while (cur.Parent != null)
            {
                cur = cur.Parent;
            }

            return cur;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Provides the ConnectionParameters for this Device from <see cref="IDevice.ConnectionStrings"/>
        /// </summary>
        public IReadOnlyDictionary<string, string> ConnectionParameters { get; }

        /// <summary>
        /// Set a Connection parameter.
        /// </summary>
        /// <param name="key">key to set</param>
        /// <param name="value">value</param>
        protected void SetConnectionParameter(string key, string value)
        {
            // The indexer adds or overwrites, so an existing key is allowed here, and the change
            // shows through ConnectionParameters because that is a view of this dictionary.
            _connectionParameters[key] = value;
        }

        /// <summary>
        /// Gives you the value for a given parameterName. Returns null if not available.
        /// </summary>
        /// <param name="name">The parameter name</param>
        public string GetConnectionParameterOrDefault(string name)
        {
            if (ConnectionParameters == null)
            {
                return null;
            }
            // A missing key gives null rather than throwing, so callers cannot tell it apart from
            // a key stored with a null value.
            if (!ConnectionParameters.TryGetValue(name, out var value))
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Retrieves the <see cref="ConnectionString"/> of the device.
        /// </summary>
        public ConnectionString ConnectionString => InnerDevice.ConnectionStrings.FirstOrDefault();

        /// <summary>
        /// Retrieves the <see cref="Device"/>'s Type
        /// </summary>
        public string DeviceType { get; private set; }

        /// <summary>
        /// Retrieves the <see cref="Device"/>'s SerialNumber
        /// </summary>
        public string SerialNumber { get; private set; }

        /// <summary>
        /// Retrieves the <see cref="Device"/>'s Protocol
        /// </summary>
        public string[] Protocols { get; private set; }

        /// <summary>
        /// Retrieves the <see cref="Device"/>'s Firmware
        /// </summary>
        public string Firmware { get; private set; }

        /// <summary>
        /// Retrieves the name of the <see cref="Device"/> used by the device repository
        /// </summary>
        public string DeviceRepositoryName { get; private set; }

        /// <summary>
        /// Retrieves the Addressid for a <see cref="Device"/> for OPC UA
        /// </summary>
        public string AddressId { get; protected set; }

        /// <summary>
        /// Indicates whether a <see cref="Device"/> supports a Homepage Download
        /// </summary>
        public bool IsHomepageSupported { get; private set; }

        public bool IsNoRealIDevice { get; private set; }

        /// <summary>
        /// One-way subset test: true when every own protocol appears in otherProtocols. Example:
        /// {"A"} against {"A","B"} gives true, the reverse gives false, an empty Protocols gives
        /// true for any non-null array, and null on either side gives false.
        /// </summary>
        public bool EqualProtocols(string[] otherProtocols)
        {
            if ((Protocols != null) && (otherProtocols != null))
            {
                return Protocols.All(p => otherProtocols.Contains(p));
            }
            return false;
        }
        public string Productkey { get; }

        public string PartNumber { get; private set; }

        private ComponentData.Contract.Device.DeviceIdentification _deviceIdentification;

        [SuppressMessage("ReSharper", "RedundantPropertyName")]
        public ComponentData.Contract.Device.DeviceIdentification DeviceIdentification
        {
            get
            {
                // An empty identification counts as not cached, so a device without usable
                // identification data is parsed again on every read.
                if (!_deviceIdentification.IsEmpty)
                    return _deviceIdentification;

                // Reads the "DeviceIdentification" entry from AdditionalInformation through
                // DeviceParamHelper and stores the result for later reads.
                return _deviceIdentification = DeviceParamHelper.GetDeviceIdentification(this);
            }
        }

        #endregion


        #region MandatoryDeviceFunctions

        /// <summary>
        /// Both default to false and only subclasses can set them.
        /// </summary>
        public bool IsNameChangePossible { get; protected set; } = false;
        public bool IsFieldBusChangePossible { get; protected set; } = false;

        /// <summary>
        /// Possibility to Identify Device
        /// </summary>
        public bool IsIdentifyPossible { get; private set; } = false;

        /// <summary>
        /// Identification of Device runnning
        /// </summary>
        public bool IsIdentifyRunning { get; private set; }

        /// <summary>
        /// Retrieves the <see cref="Device"/>'s description
        /// </summary>
        public string DeviceDescription { get; private set; }

        #endregion

        /// <summary>
        /// Each device function getter asks the inner device once and caches the answer; a null
        /// answer is not cached, so the next read asks again, and Invalidate clears all these
        /// caches.
        /// </summary>
        public ISayHelloDevice DeviceIdentifyFunction
        {
            get { return _deviceIdentifyFunction ?? (_deviceIdentifyFunction = InnerDevice.GetDeviceFunction<ISayHelloDevice>()); }
        }

        public IChangeCommunicationSettings UpdateNetworkSettingsFunction
        {
            get
            {
                return _updateNetworkSettingsFunction ?? (_updateNetworkSettingsFunction = InnerDevice.GetDeviceFunction<IChangeCommunicationSettings>());
            }
        }

        public IRebootDevice RebootDeviceFunction
        {
            get { return _rebootDeviceFunction ?? (_rebootDeviceFunction = InnerDevice.GetDeviceFunction<IRebootDevice>()); }
        }

        public IFirmwareUpdate UpdateFirmwareFunction
        {
            get
            {
                return _updateFirmwareFunction ?? (_updateFirmwareFunction = InnerDevice.GetDeviceFunction<IFirmwareUpdate>());
            }
        }

        public IAppInstall InstallAppFunction
        {
            get
            {
                return _installAppFunction ?? (_installAppFunction = InnerDevice.GetDeviceFunction<IAppInstall>());
            }
        }

        public IFirmwareTopologyUpdate FirmwareTopologyUpdateFunction
        {
            get { return _firmwareTopologyUpdateFunction ?? (_firmwareTopologyUpdateFunction = InnerDevice.GetDeviceFunction<IFirmwareTopologyUpdate>()); }
        }

        public IFirmwareCheckFunction CheckFirmwareFunction
        {
            get { return _checkFirmwareFunction ?? (_checkFirmwareFunction = InnerDevice.GetDeviceFunction<IFirmwareCheckFunction>()); }
        }

        public IDeviceVersion DeviceVersionFunction
        {
            get { return _deviceVersionFunction ?? (_deviceVersionFunction = InnerDevice.GetDeviceFunction<IDeviceVersion>()); }
        }

        #region Filter
        private IDeviceFilterFunction _deviceFilterFunction;
        /// <summary>
        /// Also reset by Invalidate; IsAllowMultiple reads it to decide whether multiple firmware
        /// downloads are allowed.
        /// </summary>
        public IDeviceFilterFunction DeviceFilterFunction
        {
            get { return _deviceFilterFunction ?? (_deviceFilterFunction = InnerDevice.GetDeviceFunction<IDeviceFilterFunction>()); }
        }

        #endregion


        #region SubDeviceScan

        /// <summary>
        /// Created on first use and bound to this device; Invalidate drops it, so the next read
        /// builds a new wrapper.
        /// </summary>
        public SubDeviceScanWrapper SubDeviceScan => _subDeviceScanWrapper ?? (_subDeviceScanWrapper = new SubDeviceScanWrapper(this));
        private SubDeviceScanWrapper _subDeviceScanWrapper;

        #endregion


		#region InnnerDeviceDelegation

		public IDeviceFunction[] GetAllDeviceFunctions()
		{
			// A null result from the inner device becomes an empty array.
			return InnerDevice.GetAllDeviceFunctions() ?? Array.Empty<IDeviceFunction>();
		}

		public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction
		{
			// Unlike the cached function properties above, this passes every call straight to the
			// inner device.
			return InnerDevice.GetDeviceFunction<TFunction>();
		}

		public string Name => InnerDevice.Name;

		public string Type => InnerDevice.Type;

		#endregion
		/// <summary>
		/// Passed through unchanged, so it can be null; the constructor's lookups treat null as no
		/// entries.
		/// </summary>
		public KeyValuePair<string, string>[] AdditionalInformation => InnerDevice.AdditionalInformation;
        /// <summary>
        /// Unlike AdditionalInformation, a null array from the inner device is replaced by an empty
        /// one.
        /// </summary>
        public ConnectionString[] ConnectionStrings => InnerDevice.ConnectionStrings ?? Array.Empty<ConnectionString>();
        public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionAdded
        {
            // Handlers attach directly to the inner device's event, with no handling added by this
            // wrapper.
            add => InnerDevice.DeviceFunctionAdded += value;
            remove => InnerDevice.DeviceFunctionAdded -= value;
        }

        public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionRemoved
        {
            add => InnerDevice.DeviceFunctionRemoved += value;
            remove => InnerDevice.DeviceFunctionRemoved -= value;
        }

        public bool IsSameMac(Device otherDevice)
        {
            if (otherDevice == null)
            {
                return false;
            }
            // Null Parameters are treated as empty, as in the constructor. A missing MAC on
            // either side gives false; the comparison ignores case.
            var thisMac = ConnectionStrings.SelectMany(cs => cs.Parameters ?? Array.Empty<KeyValuePair<string, string>>())
                .FirstOrDefault(kv => kv.Key == "MAC").Value;
            var otherMac = otherDevice.ConnectionStrings.SelectMany(cs => cs.Parameters ?? Array.Empty<KeyValuePair<string, string>>())
                .FirstOrDefault(kv => kv.Key == "MAC").Value;

            if (thisMac == null || otherMac == null)
                return false;

            return string.Equals(thisMac, otherMac, StringComparison.InvariantCultureIgnoreCase);
        }

        public bool IsSameIp(Device otherDevice)
        {
            if (otherDevice == null)
            {
                return false;
            }
            // Compares only the Value of each device's first connection string, ignoring case;
            // other connection strings are not considered.
            var thisIp = ConnectionString.Value;
            var otherIp = otherDevice.ConnectionString.Value;

            if (thisIp == null || otherIp == null)
                return false;


            return string.Equals(thisIp, otherIp, StringComparison.InvariantCultureIgnoreCase);
        }

        private bool _isAllowMultiple;

        [SuppressMessage("ReSharper", "InvertIf")]
        public bool IsAllowMultiple
        {
            get
            {
                // The flag is cached only once it becomes true; while false, each read asks the
                // filter function again, provided DeviceType is non-blank and a filter function
                // exists. Example: if IsFirmwareDownloadAllowed returns false now and true later,
                // the property turns true on that later read and then stays true.
                if (!_isAllowMultiple &&
                    !string.IsNullOrWhiteSpace(DeviceType) &&
                    DeviceFilterFunction != null)
                {
                    _isAllowMultiple = DeviceFilterFunction.IsFirmwareDownloadAllowed(DeviceType);
                }

                return _isAllowMultiple;
            }
        }
    }
}
