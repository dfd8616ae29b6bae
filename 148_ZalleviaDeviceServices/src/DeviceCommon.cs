using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.Properties;

namespace Zallevia.DeviceServices
{
    /// <summary>
    /// Base class for Device and DeviceType.
    /// </summary>
    public abstract class DeviceCommon
    {
        private readonly List<IDeviceFunction> _deviceFunctions = new List<IDeviceFunction>();
        private Dictionary<string, string> _additionalInformation;
        /// <summary>
        /// One lock guards functions, additional information and, in Device, the connection
        /// strings.
        /// </summary>
        protected readonly object SyncRoot = new object();

        /// <summary>
        /// The devices name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The devices additional information.<br />
        /// A device may contain arbitrary key/value information, which might be useful for external code. Just don't mix up these information with device functions or connection info!
        /// Returns null, if there is nothing to return.
        /// </summary>
        public KeyValuePair<string, string>[] AdditionalInformation {
            get
            {
                lock (SyncRoot)
                {
                    // Returns a copy as an array, or null if nothing was ever stored.
                    return _additionalInformation?.ToArray();
                }
            }
            protected set
            {
                lock (SyncRoot)
                {
                    // ToDictionary throws on duplicate keys, so the given pairs must have distinct
                    // keys.
                    _additionalInformation = value?.ToDictionary(kv => kv.Key, kv => kv.Value);
                }
            }
        }

        /// <summary>
        /// Gets all possible device functions that can be applied to the <see cref="DeviceCommon"/>.
        /// </summary>
        public IDeviceFunction[] GetAllDeviceFunctions()
        {
            lock (SyncRoot)
            {
                // Subclasses fill the list lazily under the lock, so the snapshot returned
                // includes any functions they add.
                RefreshDeviceFunctions(_deviceFunctions);
                return _deviceFunctions.ToArray();
            }
        }

        /// <summary>
        /// Gets the specified device function.<br />
        /// Throws if more than one matching device function exists.
        /// </summary>
        public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction
        {
            // Matching uses OfType, so a function implementing TFunction through a base type or
            // interface also counts.
            var functions = GetAllDeviceFunctions().OfType<TFunction>().ToList();
            if (functions.Count > 1)
                throw new Exception(Resources.DeviceServices_MoreThanOneDevicefunctionExists);
            return functions.FirstOrDefault();
        }

        /// <summary>
        /// Refreshes the device functions.
        /// </summary>
        /// <param name="deviceFunctions">All device functions.</param>
        protected virtual void RefreshDeviceFunctions(List<IDeviceFunction> deviceFunctions)
        {

        }

        /// <summary>
        /// Signaled when the device function has been added.
        /// </summary>
        public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionAdded;

        /// <summary>
        /// Signaled when the device function has been removed.
        /// </summary>
        public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionRemoved;

        /// <summary>
        /// Adds an device function to the <see cref="DeviceCommon"/>.
        /// </summary>
        /// <param name="deviceFunction">The new function.</param>
        public void AddDeviceFunction(IDeviceFunction deviceFunction)
        {
            lock (SyncRoot)
            {
                _deviceFunctions.Add(deviceFunction);
            }
            // The event is raised outside the lock so handlers can call back into the device
            // without holding SyncRoot.
            DeviceFunctionAdded?.Invoke(this, new DeviceFunctionEventArgs(deviceFunction));
        }

        /// <summary>
        /// Removes an device function from the <see cref="DeviceCommon"/>.<br />
        /// Returns false, if device function has not been added.<br />
        /// Returns true, if the device function was removed successfully.<br />
        /// Sends the <see cref="DeviceFunctionRemoved"/> message.
        /// </summary>
        /// <param name="deviceFunction">The function to remove.</param>
        public bool RemoveDeviceFunction(IDeviceFunction deviceFunction)
        {
            bool result;
            lock (SyncRoot)
            {
                result = _deviceFunctions.Remove(deviceFunction);
            }
            // No event is raised when the function was not present.
            if (result)
            {
                DeviceFunctionRemoved?.Invoke(this, new DeviceFunctionEventArgs(deviceFunction));
            }
            return result;
        }

        /// <summary>
        /// Assigns the specified key-value pair as hidden information of this device.
        /// </summary>
        /// <param name="key">Key of the information.</param>
        /// <param name="value">Value of the information.</param>
        public void SetAdditionalInformation(string key, string value)
        {
            lock (SyncRoot)
            {
                if (_additionalInformation == null)
                {
                    _additionalInformation = new Dictionary<string, string>();
                }
                // Overwrites an existing value for the same key; a null key throws.
                _additionalInformation[key] = value;
            }
        }

        /// <summary>
        /// Returns the value of the additional device information for the specified key, or null if the key is not found.
        /// (This method does not distinguish between the key not found and the key found with a value of null.)
        /// </summary>
        /// <param name="key">The key whose value to get.</param>
        public string GetAdditionalInformationOrDefault(string key)
        {
            TryGetAdditionalInformation(key, out var value);
            return value;
        }

        /// <summary>
        /// Attempts to get the value stored under the specified key.
        /// </summary>
        /// <param name="key">Key for which to return the value.</param>
        /// <param name="value">When the method returns, contains the value for the specified key, or null if the key was not found.</param>
        public bool TryGetAdditionalInformation(string key, out string value)
        {
            lock (SyncRoot)
            {
                // A null key is treated as not found instead of throwing.
                if (_additionalInformation != null && key != null)
                {
                    return _additionalInformation.TryGetValue(key, out value);
                }
            }
            value = null;
            return false;
        }

        /// <summary>
        /// Removes the known additional information from the given device.<br />
        /// Returns false, if the key is not known.<br />
        /// Returns true, if the remove operation was successful.<br />
        /// </summary>
        /// <param name="key">Key of the information.</param>
        public bool RemoveAdditionalInformation(string key)
        {
            lock (SyncRoot)
            {
                if (_additionalInformation == null)
                {
                    // Nothing stored yet means the key cannot exist.
                    return false;
                }
                return _additionalInformation.Remove(key);
            }
        }
    }
}
