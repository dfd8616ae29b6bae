/*
 * Minimal IDevice that reports a fixed name and type and holds the connection strings given at
 * construction.
 */
namespace Zallevia.Plugin.CPX_AP.Logic.DeviceConnection
{
    using System;
    using System.Collections.Generic;

    using Zallevia.Connection.Contract.Device;

    public class PluginDevice : IDevice
    {
        public PluginDevice(params ConnectionString[] connectionStrings)
        {
            // Calling with no arguments yields an empty array rather than null, so only an
            // explicitly passed null array throws.
            ConnectionStrings = connectionStrings ?? throw new ArgumentNullException(nameof(connectionStrings));
        }

        #region Implementation of IDevice

        /// <summary>
        /// Name and Type return the same constant, so neither tells one instance from another.
        /// </summary>
        public string Name
        {
            get
            {
                return "CPX_AP_Plugin";
            }
        }

        public string Type
        {
            get
            {
                return "CPX_AP_Plugin";
            }
        }

        public KeyValuePair<string, string>[] AdditionalInformation { get; }

        public ConnectionString[] ConnectionStrings
        {
            get; private set;
        }

        public IDeviceFunction[] GetAllDeviceFunctions()
        {
            throw new NotImplementedException();
        }

        public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
