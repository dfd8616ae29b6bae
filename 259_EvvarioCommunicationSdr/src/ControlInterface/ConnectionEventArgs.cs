using System;

namespace ControlInterface
{
    /// <summary>Connection event descriptor. Issued by connection events.</summary>
    public class ConnectionEventArgs : EventArgs
    {
        #region Variables				[2011.01.19]
        /// <summary>The connection status.</summary>
		bool							mIsConnected;
        /// <summary>The reason for a closed connection respectively null.</summary>
		System.Exception				mDisconnectReason;
        #endregion
        #region Constructors			[2011.01.19]
		/// <summary>FORBIDDEN: The explicit parameter-less constructor.</summary>
		private ConnectionEventArgs()
		{}

        /// <summary>Constructor</summary>
        /// <param name="connected">Indicates if the connection is open or closed.</param>
		/// <param name="disconnectReason">The reason for disconnecting; Such as an exception.</param>
		internal ConnectionEventArgs( bool						connected
									  , System.Exception		disconnectReason
									)
        {
            // disconnectReason is null when the link opened or was closed by a plain Disconnect
            // call.
            mIsConnected = connected;
			mDisconnectReason = disconnectReason;
        }
        #endregion
		#region Properties				[2011.01.19]
        /// <summary>
        /// Determines the connection status.
        /// <para>True if its open; False otherwise.</para>
        /// </summary>
        public bool IsConnected
		{
			get { return mIsConnected; }
		}

        /// <summary>Gets the reason for a closed connection.</summary>
		public System.Exception ReasonForDisconnect
		{
			get { return mDisconnectReason; }
		}
		#endregion
    }
}
