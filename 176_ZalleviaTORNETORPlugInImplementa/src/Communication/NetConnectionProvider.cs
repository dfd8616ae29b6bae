using System.Runtime.InteropServices;    // needed for the interop

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication
{
    /// <summary>
    /// Provides some functions to interact with the win32 API network functions.
    /// </summary>
    public sealed class NetConnectionProvider
    {
        // This class is not supposed to be instantiated.
        private NetConnectionProvider()
        {
        }

        #region Private/internal types

        // ReSharper disable InconsistentNaming
		// ReSharper disable FieldCanBeMadeReadOnly.Local
        private const int RESOURCETYPE_ANY       = 0x00;
        private const int CONNECT_INTERACTIVE    = 0x08;
        private const int CONNECT_PROMPT         = 0x10;
        private const int CONNECT_UPDATE_PROFILE = 0x01;
		// ReSharper restore FieldCanBeMadeReadOnly.Local

        [StructLayout(LayoutKind.Sequential)]
        private struct NETRESOURCE
        {
            public int    dwScope;
            public int    dwType;
            public int    dwDisplayType;
            public int    dwUsage;
            public string LocalName;
            public string RemoteName;
            public string Comment;
            public string Provider;
        }

        [DllImport("mpr.dll")]
        private static extern int WNetAddConnection2(ref NETRESOURCE netResource, string password, string username, int flags);
        [DllImport("mpr.dll")]
        private static extern int WNetCancelConnection2(string lpName, int dwFlags, bool bForce);
        // ReSharper restore InconsistentNaming
        #endregion Private/internal types

        #region Public static members

        /// <summary>
        /// Uses the WNetAddConnection2 function to make a network resource connection.
        /// </summary>
        /// <param name="networkResource">A string denoting the network resource.</param>
        /// <param name="userName">User name used for log on.</param>
        /// <param name="password">Password used for log on.</param>
        /// <returns>An integer value indicating the result of the function call. 0 means success.</returns>
        public static int Logon(string networkResource, string userName, string password)
        {
            NETRESOURCE netResource2;
            netResource2            = new NETRESOURCE();
            netResource2.dwScope    = 2;
            netResource2.dwType     = 1;
            netResource2.dwDisplayType = 0x03;
            netResource2.dwUsage    = 0x01;
            netResource2.LocalName  = null;
            netResource2.RemoteName = networkResource;
            netResource2.Provider   = null;

            return WNetAddConnection2(ref netResource2, password, userName, 0);
        }

        /// <summary>
        /// Uses the WNetCancelConnection2 function to cancel a network resource connection.
        /// </summary>
        /// <param name="networkResource">A string denoting the network resource.</param>
        /// <returns>An integer value indicating the result of the function call. 0 means success.</returns>
        public static int Logoff(string networkResource)
        {
            return WNetCancelConnection2(networkResource, 0, true);
        }
        #endregion Public static members
    }
}
