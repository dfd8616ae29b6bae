/*
 * Base class for handlers that hold a cloud client and a timeout. It probes the Projects or
 * Intelligent Deployment host by opening a TCP connection on port 80 from a thread-pool thread.
 * Each probe's outcome updates one static reachability flag that all handler instances share and
 * that derived handlers can read.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;

namespace Zallevia.MyProjects.Facade
{
    /// <summary>
    /// Base class for portal request handlers.
    /// </summary>
    public class HandlerBase
    {
        
        private readonly ILog _log = LogManager.GetLogger(typeof(HandlerBase));
        /// <summary>
        /// Static, so one handler's probe changes what every other handler sees; it starts as true
        /// until a probe fails with HostNotFound.
        /// </summary>
        private static bool _isRemoteHostReachable = true;

        /// <summary>
        /// Client for actual cloud communication.
        /// </summary>
        protected ICloudClient Client { get; }
        /// <summary>
        /// Remote firmware content server is available.
        /// </summary>
        protected static bool IsRemoteHostReachable { get => _isRemoteHostReachable; set => _isRemoteHostReachable = value; }
        /// <summary>
        /// Constructor for initialization by heirs.
        /// </summary>
        public HandlerBase(ICloudClient client, int timeOutSec)
        {
            TimeOutSec = timeOutSec;
            Client = client;
        }

        /// <summary>
        /// Returns true and sets the flag when the connection opens. A HostNotFound error clears
        /// the flag and is logged; any other socket error is only logged, returns false and leaves
        /// the flag as it was. Exceptions other than SocketException pass to the caller.
        /// </summary>
        protected async Task<bool> ProjectsHostReachableAsync()
        {
            await TaskContext.ToThreadPool();
            try
            {
                // The client is disposed even when ConnectAsync throws.
                using (var tcpClient = new TcpClient())
                {
                    await tcpClient.ConnectAsync(Client.ProjectsBaseUri.Host, 80);
                    tcpClient.Close();
                }
            }
            catch (SocketException e)
            {
                if (e.SocketErrorCode == SocketError.HostNotFound)
                {
                    IsRemoteHostReachable = false;
                    _log.Warn("Could not reach Projects host " + Client.ProjectsBaseUri.Host, e);
                }

                else
                    _log.Warn($"SocketException occurred: SocketError {e.SocketErrorCode}", e);
                return false;
            }
            return IsRemoteHostReachable = true;
        }

        /// <summary>
        /// Same probe against the ID host, except that socket errors other than HostNotFound are
        /// rethrown after logging instead of returning false.
        /// </summary>
        protected async Task<bool> IntelligentDeploymentHostReachableAsync()
        {
            await TaskContext.ToThreadPool();
            try
            {
                using (var tcpClient = new TcpClient())
                {
                    await tcpClient.ConnectAsync(Client.IdBaseUri.Host, 80);
                    tcpClient.Close();
                }
            }
            catch (SocketException e)
            {
                if (e.SocketErrorCode == SocketError.HostNotFound)
                {
                    IsRemoteHostReachable = false;
                    _log.Warn("Could not reach ID host " + Client.IdBaseUri.Host, e);
                }
                else
                {
                    _log.Warn($"SocketException occurred: SocketError {e.SocketErrorCode}", e);
                    throw;
                }
                return false;
            }
            return IsRemoteHostReachable = true;
        }

        public int TimeOutSec { get; set; }

    }
}
