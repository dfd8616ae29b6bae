using System;
using System.Collections.Generic;
using Zallevia.Common.Contract.Log;
using Zallevia.Connection.Contract.Device;
using Zallevia.FunctionTool.DeviceServices.Properties;
using Zallevia.PLCnext.Rsc;
using Zallevia.ToolSuite.SDK.Threading;
using System.Net;
using System.Security;
using System.Threading.Tasks;
using System.Threading;

namespace Zallevia.FunctionTool.DeviceServices.Rsc
{
    /// <summary>
    /// Implements a basic behavior for a device function.
    /// </summary>
    public abstract class RscFunctionBase : IDeviceFunction, IDisposable
    {
        /// <summary>
        /// One logger shared by every function that derives from this base.
        /// </summary>
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger("RscFunctionBase");

        /// <summary>
        /// Gets or sets the connection manager instance.
        /// </summary>
        protected IConnectionManager ConnectionManager { get; set; }

        /// <summary>
        /// Gets or sets the connection instance.
        /// </summary>
        protected IConnection Connection { get; set; }

        /// <summary>
        /// The name of the scan setting that gives the port of every RSC connection.
        /// </summary>
        public const string RscPortSetting = "Rsc.Port";

        /// <summary>
        /// Port used for every RSC connection: the scan setting "Rsc.Port", 41100 when it is not set.
        /// </summary>
        private int _rscPort => ExtensionMethods.GetIntSetting(RscPortSetting, 41100);

        /// <summary>
        /// Initializes a new instance of the <see cref="RscFunctionBase"/> class.
        /// </summary>
        /// <param name="connectionManager">The RSC connection manager instance.</param>
        /// <param name="device">Device instance.</param>
        protected RscFunctionBase(IConnectionManager connectionManager, IDevice device)
        {
            ConnectionManager = connectionManager;
            Device = device;
        }

        /// <inheritdoc />
        public IDevice Device { get; }

        /// <inheritdoc />
        public KeyValuePair<string, string>[] Headers { get; set; }

        /// <inheritdoc />
        public virtual bool CanExecute => true;

        /// <inheritdoc />
        public string Name { get; protected set; }

        /// <inheritdoc />
        public async Task ConnectAsync(string username, string password, CancellationToken ct)
        {
            // The first connection string must hold a literal IP address; host names are rejected
            // before any network call.
            if (!IPAddress.TryParse(Device.ConnectionStrings[0].Value, out var ipAddress))
            {
                var message = string.Format(Resources.DeviceServices_InvalidGateway, Device.ConnectionStrings[0].Value);

                Logger.Error(message);
                throw new InvalidOperationException(message);
            }

            try
            {
                using (var securePassword = new SecureString())
                {
                    // A null password is sent as an empty secure string.
                    var toCreateSecureString = password ?? "";
                    foreach (var c in toCreateSecureString)
                    {
                        securePassword.AppendChar(c);
                    }

                    // The secure copy is disposed when the using block ends, after the connect
                    // call has finished.
                    Connection = await ConnectionManager.ConnectAsync(username, securePassword, ipAddress, _rscPort, ct);
                }
            }
            catch (InvalidOperationException)
            {
                // Keeps the invalid-address error and any InvalidOperationException from the
                // connection manager unchanged.
                throw;
            }
            catch (Exception e)
            {
                string text;

                // Failures are sorted by their exception message text, so a change in that text
                // makes the code fall back to the generic not-connected message.
                if (e.Message?.Equals("Authentication failed while connecting to target with error 'InvalidCredentials'", StringComparison.InvariantCultureIgnoreCase) == true)
                {
                    text = Resources.DeviceServices_WrongPassword;
                }
                else if(e.Message?.Contains("SessionLimitReached") == true)
                {
                    text = Resources.DeviceServices_Rsc_SessionLimitReached;
                }
                else
                {
                    text = Resources.DeviceServices_Rsc_NotConnected;
                }

                Logger.Error($"{text}\nException: {e}");
                throw new Exception(text);
            }
        }

        /// <inheritdoc />
        public async Task<bool> IsConnectedAsync(CancellationToken ct)
        {
            // A missing connection counts as not connected.
            return await Task.Run(() => Connection?.IsConnected ?? false, ct);
        }

        /// <inheritdoc />
        public async Task DisconnectAsync(CancellationToken ct)
        {
            // Connection is not cleared after disconnecting, so a later call disconnects the same
            // instance again.
            if (Connection == null)
            {
                return;
            }

            await ConnectionManager.DisconnectAsync(Connection, ct);
        }

        /// <inheritdoc />
        public event EventHandler CanExecuteChanged;

        /// <inheritdoc />
        public void Dispose()
        {
            try
            {
                // Blocks until the disconnect finishes; failures are swallowed so Dispose never
                // throws.
                DisconnectAsync(CancellationToken.None).WaitEx();
            }
            catch
            {
                // Ignored
            }
        }
    }
}
