/*
 * Supplies the CMMT-AS specifics for the shared DeviceConnectionService base: a sender name, an
 * overview navigation key, a rule that turns an address into a connection string, and a small
 * device description. The protected overrides are hooks for that base class. The description built
 * from a connection string carries only fixed name and type text plus that one string.
 */
using System;
using System.Collections.Generic;
using System.Composition;

using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Tool.Drives.LogicBase.ContractServices.DeviceConnection;

namespace Zallevia.Tool.CmmtAs.Logic.ContractServices.DeviceConnection
{
    /// <summary>
    /// Used only to display the CMMT-AS in the DeviceConnectionService
    /// </summary>
    class CmmtAsDescription : IDevice
    {
        /// <summary>
        /// The connection string the description reports as its only entry.
        /// </summary>
        private readonly ConnectionString _connectionString;

        public CmmtAsDescription(ConnectionString connectionString)
        {
            _connectionString = connectionString;
        }

        public string Name => "CMMT-AS";

        public string Type => "CMMT-AS";

        /// <summary>
        /// No extra key/value details are offered; readers get null rather than an empty array.
        /// </summary>
        public KeyValuePair<string, string>[] AdditionalInformation => null;

        /// <summary>
        /// A new one-element array is built on every read, so writing into the returned array
        /// leaves the stored value as it was.
        /// </summary>
        public ConnectionString[] ConnectionStrings => new ConnectionString[] { _connectionString };

        public IDeviceFunction[] GetAllDeviceFunctions()
        {
            // Function lookups always throw NotSupportedException, so nothing may ask this
            // description for device functions.
            throw new NotSupportedException();
        }

        public TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Exported through System.Composition as IDeviceConnectionService and marked Shared, so the
    /// container hands out one instance.
    /// </summary>
    [Export(typeof(IDeviceConnectionService)), Shared]
    public class CmmtAsDeviceConnectionService : DeviceConnectionService
    {
        protected override string DeviceConnectionSenderName => "CmmtAsDeviceConnection";

        protected override string OverviewNavigationKey => "DeviceState";

        protected override ConnectionString GetConnectionString(string address, KeyValuePair<string, string>[] parameters)
        {
            // Interface and protocol are fixed to "Eth0" and "IPv4"; only the address and the
            // parameters come from the caller, passed on unchanged.
            return new ConnectionString("Eth0", "IPv4", address, parameters);
        }

        protected override IDevice CreateDeviceDescription(ConnectionString connectionString)
        {
            return new CmmtAsDescription(connectionString);
        }
    }
}
