/*
 * Holds the application name and local TCP port returned by the IPC service-info commands; both
 * can be set after construction.
 */
namespace Syritia.CommonRemoting.Internal.Commands
{
    internal class IpcServiceInfo
    {
        #region Private Members

        private string applicationName;
        private int localTcpPort;

        #endregion // Private Members

        #region Construction

        internal IpcServiceInfo(string applicationName = "", int localTcpPort = 0)
        {
            this.applicationName = applicationName;
            this.localTcpPort = localTcpPort;
        }

        #endregion // Construction

        #region Public Filter

        internal string ApplicationName
        {
            get { return applicationName; }
            set { this.applicationName = value; }
        }

        internal int LocalTcpPort
        {
            get { return localTcpPort; }
            set { this.localTcpPort = value; }
        }

        /// <summary>
        /// This is empty only when both parts are unset, so a default-constructed instance is empty
        /// but a name with port 0 is not.
        /// </summary>
        internal bool IsEmpty
        {
            get { return (string.IsNullOrEmpty(this.applicationName) && this.localTcpPort == 0) ? true : false; }
        }

        #endregion // Public Filter 

    } // class IpcServiceInfo

} // namespace Syritia.CommonRemoting.Internal.Commands
