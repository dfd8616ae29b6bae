/*
 * Base for device functions that talk to an engineering-tools gateway through the LibEngpEngt
 * connection service. Subclasses call ConnectAsync, which reads the gateway's IP address from its
 * first connection string and stores the new connection in Connection. They then use that
 * connection and call DisconnectAsync when done. Connection is the shared state: DisconnectAsync
 * clears it, and so does a state-change handler attached at connect time when the link drops, so
 * IsConnected follows both paths.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Connection.Contract.Device;
using Zallevia.Engp.Engt;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.FunctionTool.DeviceServices
{
    /// <summary>
    /// Engineering Tools Interface based on @libEngtConnectAPI.
    /// </summary>
    public abstract class EngtFunction : IDeviceFunction
    {
        /// <summary>
        /// Stores the gateway device and library instance that ConnectAsync and subclasses use;
        /// neither is checked for null here.
        /// </summary>
        protected EngtFunction(IDevice engtGateway, LibEngpEngt libEngpEngt)
        {
            EngtGateway = engtGateway;
            LibEngpEngt = libEngpEngt;
        }

        protected SynchronizedTaskRunner TaskRunner = new SynchronizedTaskRunner((Action<Exception>)null, (TaskScheduler)null,
            TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);

        public IDevice EngtGateway { get; }

        public LibEngpEngt LibEngpEngt { get; }

        public KeyValuePair<string, string>[] Headers { get; set; }

        public virtual bool CanExecute { get; } = true;

        public string Name { get; protected set; }

        /// <summary>
        /// The active connection, if any.
        /// </summary>
        public IIpConnection Connection { get; internal set; }

        /// <summary>
        /// True only while a connection is stored; cleared by DisconnectAsync or when the
        /// connection reports Disconnected.
        /// </summary>
        public bool IsConnected => Connection != null;

        /// <summary>
        /// Use this method to ensure that the client is connected.
        /// </summary>
        /// <returns></returns>
        protected async Task<IResult<IIpConnection>> ConnectAsync()
        {
            // ReSharper disable once AssignNullToNotNullAttribute
            if (IPAddress.TryParse(EngtGateway.ConnectionStrings[0].Value, out var ipAddress))
            {
                // Port 0x1D84 is 7508 in decimal, the number shown in the error message.
                var connResult = await LibEngpEngt.ConnectionService.ConnectAsync(
                    new IPEndPoint(ipAddress, 0x1D84));

                // A failed connect throws instead of returning the failed result, so callers only
                // get a non-throwing result without a connection when the address does not parse.
                if (!connResult.Successful)
                {
                    throw new Exception(
                        $"Unable to connect to '{ipAddress}:{7508}': {connResult.Message}");
                }

                Connection = connResult.Data;

                // Lets OnConnectionStateChanged clear Connection if the link drops outside
                // DisconnectAsync.
                EventHelper.AddHandler(Connection.StateChanged, OnConnectionStateChanged);

                return connResult;
            }

            // Reached when the first connection string is not an IP address; Connection is left as
            // it was.
            return new Result<IIpConnection>
            {
                Message = "IP address not found!"
            };
        }

        /// <summary>
        /// Use this one to close the connection.
        /// </summary>
        protected async Task<IResult> DisconnectAsync()
        {
            if (Connection != null)
            {
                var disconnectResult = await LibEngpEngt.ConnectionService
                    .DisconnectAsync(Connection.Id);
                Connection = null;
                return disconnectResult;
            }
            return new Result()
            {
                Message = "Could not disconnected (was not connected before)!"
            };
        }


        private void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            if (e.New == ConnectionState.Disconnected)
            {
                // Read once into a local so the null check and the handler removal use the same
                // instance.
                var connection = Connection;
                if (connection != null)
                {
                    EventHelper.RemoveHandler(connection.StateChanged,
                        OnConnectionStateChanged);
                }
                Connection = null;
            }
        }

        #region ICanExecute

        /// <summary>
        /// Notifies when the state of can execute changes.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
