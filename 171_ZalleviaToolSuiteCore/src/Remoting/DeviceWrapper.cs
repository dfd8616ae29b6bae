/*
 * Wraps a device so that its name, type, additional information, connection strings and device
 * functions are read once through SafeInvoke and then served from fields. Each getter fills its
 * field only while that field is null, so a null result is asked for again on the next call.
 * Invalidate, from ICacheControl, drops every cached value so that the next reads go back to the
 * device.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class DeviceWrapper : LoggingWrapper<IDevice>, IDevice, ICacheControl
    {
        private string _name;
        private string _type;
        private KeyValuePair<string, string>[] _additionalInformation;
        private ConnectionString[] _connectionStrings;
        private IDeviceFunction[] _allDeviceFunctions;
        /// <summary>
        /// Keyed by the requested function interface, and guarded by its own lock, unlike the other
        /// cached fields.
        /// </summary>
        private readonly Dictionary<Type, IDeviceFunction> _deviceFunctions = new Dictionary<Type, IDeviceFunction>();

        public DeviceWrapper(IDevice device, WrapperContext context) 
            : base(device, context)
        {
        }
        public IDeviceFunction[] GetAllDeviceFunctions()
        {
            // A null list from the device becomes an empty array, which is cached, so a device
            // with no functions is not queried again until Invalidate.
            _allDeviceFunctions = _allDeviceFunctions ?? SafeInvoke(device => device.GetAllDeviceFunctions() ?? Array.Empty<IDeviceFunction>());
            return _allDeviceFunctions;
        }
        public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction
        {
            IDeviceFunction function;
            // The lookup and the fetch sit under one lock, so concurrent first requests for the
            // same type make a single device call. A null function is stored too and returned
            // until Invalidate.
            lock(_deviceFunctions)
            {
                if (!_deviceFunctions.TryGetValue(typeof (TFunction), out function))
                {
                    function = SafeInvoke<TFunction>(device => device.GetDeviceFunction<TFunction>());
                    _deviceFunctions.Add(typeof (TFunction), function);
                }
            }
            return (TFunction)function;
        }
        public string Name
        {
            get
            {
                // A null name from the device is not cached, so each read then calls the device
                // again.
                _name = _name ?? SafeInvoke<string>(device => device.Name);
                return _name;
            }
        }
        public string Type
        {
            get
            {
                _type = _type ?? SafeInvoke<string>(device => device.Type);
                return _type;
            }
        }
        public KeyValuePair<string, string>[] AdditionalInformation
        {
            get
            {
                // The same array instance is returned on every read until Invalidate clears it.
                _additionalInformation = _additionalInformation ?? SafeInvoke(device => device.AdditionalInformation ?? Array.Empty<KeyValuePair<string, string>>());
                return _additionalInformation;
            }
        }
        public ConnectionString[] ConnectionStrings
        {
            get
            {
                _connectionStrings = _connectionStrings ?? SafeInvoke(device => device.ConnectionStrings ?? Array.Empty<ConnectionString>());
                return _connectionStrings;
            }
        }

        /// <summary>
        /// Arrays already handed to callers keep their contents, and only reads made after this
        /// call refetch from the device.
        /// </summary>
        public void Invalidate()
        {
            // Invalidate any locally cached data
            _name = null;
            _type = null;
            _additionalInformation = null;
            _allDeviceFunctions = null;
            _connectionStrings = null;
            lock(_deviceFunctions)
            {
                _deviceFunctions.Clear();
            }
        }
    }
}
