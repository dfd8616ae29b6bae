/*
 * Holds a device's name, type, connection strings, extra key/value information and its device
 * functions, and guards all three collections with one lock object. Property getters hand out
 * fresh arrays copied under the lock, so callers can walk them while other threads add or remove
 * entries. Device functions are added and removed through methods that raise DeviceFunctionAdded
 * or DeviceFunctionRemoved after the lock is released. Before each lookup, a derived class may
 * update the function list through RefreshDeviceFunctions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Zallevia.Connection.Contract.Device;
using Zallevia.Scan;

namespace Zallevia.DeviceServices
{
    public class DeviceBase : ServiceBase, IDevice2
    {
        /// <summary>
        /// One lock for all three collections; every read and write of them in this class takes it.
        /// </summary>
        readonly object _syncRoot = new object();
        readonly List<IDeviceFunction> _deviceFunctions = new List<IDeviceFunction>();
        /// <summary>
        /// Both fields stay null until first set or first Add/Set call, and until then the getters
        /// return null rather than an empty array.
        /// </summary>
        Dictionary<string, string> _additionalInformation;
        List<ConnectionString> _connectionStrings;

        public string Name { get; set; }
        public string Type { get; set; }

        public ConnectionString[] ConnectionStrings
        {
            get
            {
                lock (_syncRoot)
                    return _connectionStrings?.ToArray();
            }
            set
            {
                lock (_syncRoot)
                    _connectionStrings = value != null ? value.ToList() : null;
            }
        }

        public KeyValuePair<string, string>[] AdditionalInformation
        {
            get
            {
                lock (_syncRoot)
                    return _additionalInformation?.ToArray();
            }
            protected set
            {
                lock (_syncRoot)
                    _additionalInformation = value?.ToDictionary(kv => kv.Key, kv => kv.Value);
            }
        }

        public IDeviceFunction[] GetAllDeviceFunctions()
        {
            lock (_syncRoot)
            {
                // The override runs while the lock is still held, so it may edit the live list in
                // place without racing AddDeviceFunction or RemoveDeviceFunction.
                this.RefreshDeviceFunctions(this._deviceFunctions);
                return this._deviceFunctions.ToArray();
            }
        }

        public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction
        {
            var all = this.GetAllDeviceFunctions().OfType<TFunction>().ToList();
            // No match returns default, which is null for reference types; two or more matches
            // throw instead of picking one.
            if (all.Count > 1) throw new Exception("There exists more than one Devicefunction of the same type!");
            return all.FirstOrDefault();
        }

        /// <summary>
        /// Hook for derived classes to add or drop entries in the live list just before it is
        /// copied; the base does nothing.
        /// </summary>
        protected virtual void RefreshDeviceFunctions(List<IDeviceFunction> deviceFunctions) {}

        public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionAdded;
        public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionRemoved;

        public void AddDeviceFunction(IDeviceFunction deviceFunction)
        {
            lock (_syncRoot)
                _deviceFunctions.Add(deviceFunction);

            // Raised outside the lock so handlers can call back into this object; the same
            // function is not rejected if added twice.
            DeviceFunctionAdded?.Invoke(this, new DeviceFunctionEventArgs(deviceFunction));
        }

        public bool RemoveDeviceFunction(IDeviceFunction deviceFunction)
        {
            bool removed;
            lock (_syncRoot)
            {
                // Only the first matching entry is removed, and the event below fires only when
                // something was actually removed.
                removed = _deviceFunctions.Remove(deviceFunction);
            }

            if (removed)
            {
                DeviceFunctionRemoved?.Invoke(this, new DeviceFunctionEventArgs(deviceFunction));
            }

            return removed;
        }

        public void SetAdditionalInformation(string key, string value)
        {
            lock (_syncRoot)
            {
                if (_additionalInformation == null)
                {
                    _additionalInformation = new Dictionary<string, string>();
                }

                // Overwrites an existing key instead of throwing.
                _additionalInformation[key] = value;
            }
        }

        public bool RemoveAdditionalInformation(string key)
        {
            lock (_syncRoot)
            {
                if (_additionalInformation == null)
                {
                    return false;
                }

                return _additionalInformation.Remove(key);
            }
        }

        public void AddConnectionString(ConnectionString connectionString)
        {
            lock (_syncRoot)
            {
                if (_connectionStrings == null)
                {
                    _connectionStrings = new List<ConnectionString>();
                }

                _connectionStrings.Add(connectionString);
            }
        }

        public bool RemoveConnectionString(ConnectionString connectionString)
        {
            lock (_syncRoot)
            {
                if (_connectionStrings == null)
                {
                    return false;
                }

                return _connectionStrings.Remove(connectionString);
            }
        }
    }
}
