/*
 * Connects to and disconnects from a network share through the Windows WNet functions in mpr.dll,
 * passing back the native result code, where 0 means success.
 */
using System.Runtime.InteropServices;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication
{
    public static class NetConnectionProvider
	{
		[ DllImport( "mpr.dll" ) ]
		private static extern int WNetAddConnection2( ref NETRESOURCE netResource,
			string password, string username, int flags );

		[ DllImport( "mpr.dll" ) ]
		private static extern int WNetCancelConnection2( string lpName, int dwFlags, bool bForce );


        /// <summary>
        /// Mirrors the native NETRESOURCE layout; the fields must keep this order because the
        /// struct is marshaled sequentially.
        /// </summary>
        private struct NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            public string LocalName;
            public string RemoteName;
            public string Comment;
            public string Provider;
        }

		private const int RESOURCETYPE_ANY = 0;
		private const int CONNECT_INTERACTIVE = 0x00000008;
		private const int CONNECT_PROMPT = 0x00000010;
		private const int CONNECT_UPDATE_PROFILE = 0x00000001;

		/// <summary>
		/// LocalName is null, so no drive letter is mapped, and flags 0 asks for no prompt; the
		/// native call takes the password before the user name.
		/// </summary>
		public static int Logon( string networkResource, string userName, string password )
		{
			NETRESOURCE nr = new NETRESOURCE();
			nr.dwScope = 2;
			nr.dwType = 1;
			nr.dwDisplayType = 3;
			nr.dwUsage = 1;
			nr.LocalName = null;
			nr.RemoteName = networkResource;
			nr.Provider = null;

			return WNetAddConnection2( ref nr, password, userName, 0 );
		}

		public static int Logoff( string networkResource )
		{
			// bForce true drops the connection even while files on it are open.
			return WNetCancelConnection2( networkResource, 0, true );
		}

	}
}
