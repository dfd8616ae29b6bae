using System;
using System.Collections;
using ToolsCommSvcDotNet;
using Evvario.Communication;
using Evvario.Communication.Sdr;
using System.Runtime.InteropServices;
using System.Threading;
using System.Net.Sockets;
using System.Diagnostics;

namespace ControlInterface.Internal
{
    #region Connection				[2012.08.07]
    /// <summary>Class to hold a TCS connection.</summary>
    public class Connection : IConnection, ISdrConnection
    {
		#region Variables				[2012.11.15]
        // Memo: int is 32-bit
        /// <summary>Error: insufficient buffer.</summary>
        private const int ERROR_INSUFFICIENT_BUFFER = 122;
        /// <summary>Error: invalid data.</summary>
        private const int ERROR_INVALID_DATA = 13;
        /// <summary>Error: the handle is invalid.</summary>
        private const int ERROR_INVALID_HANDLE = 6;
        /// <summary>Error: Call not implemented.</summary>
        private const int ERROR_CALL_NOT_IMPLEMENTED = 120;
        /// <summary>Error: Object not found in object pool.</summary>
        private const int ERROR_NOT_FOUND = 1168;
        /// <summary>Error: Insufficient permissions.</summary>
        private const int ERROR_ACCESS_DENIED = 5;
        /// <summary>Error: Unknown (new) logon principal.</summary>
        private const int ERROR_ACCOUNT_RESTRICTION = 1327;
		#endregion
		#region ServiceNumbers			[2012.10.04]
        /// <summary>The list of available service numbers.</summary>
        private int[] mServiceNumbers = null;
		#endregion
		#region TcsReleased				[2012.08.10]
        /// <summary>The TCS released event handler.</summary>
        /// <param name="connection">The connection.</param>
        /// <param name="tcs">The communication provider.</param>
		internal delegate void TcsReleasedHandler(Connection connection, ICommunicationProvider tcs);
        /// <summary>Event fired in case the TCS has been released.</summary>
		internal event TcsReleasedHandler			 TcsReleased;
		#endregion
		#region Variables
        /// <summary>
        /// Communication provider (TCS). This object can be null in case the connection is closed.
        /// </summary>
        protected ICommunicationProvider		mTCS		= null;
        /// <summary>Connection ID. Value of -1 being invalid/not connected.</summary>
        protected int							mConnectionId	= -1;
        /// <summary>The logically station number of the device.</summary>
        protected int							mStation		= 0;
        /// <summary>Value to indicate that requests never timeout (0).</summary>
        protected int							mTimeout		= 0;
        /// <summary>The list of services, initialised as empty.</summary>
		protected Hashtable						mServices		= new Hashtable();
        /// <summary>The keep-alive thread.</summary>
		protected Thread						mKeepAliveThread		= null;
		/// <summary>Milliseconds to keep the connection alive (2s).</summary>
        protected int							mKeepAliveMillis		= 2000;
        /// <summary>The most-recent successful operation time.</summary>
        protected DateTime						mRecentAliveTime		= DateTime.Now;
		/// <summary>The keep-alive event.</summary>
        protected ManualResetEvent				mKeepAliveEvent			= new ManualResetEvent(false);
		#endregion
        #region Constructor
        /// <summary>
        /// Create a new connection from a connection Id on a station's device. 
		/// <para></para>
		/// <para>You should create instances through the IStationInfo.Connect(..) 
		/// method. Or in other words, don't create a connection directly.</para>
		/// 
        /// </summary>
        /// <param name="tcs">The communication provider.</param>
        /// <param name="connId">The connection Id.</param>
        /// <param name="station">The logical station number.</param>
        /// <param name="timeout">Timeout value in ms.</param>
		internal Connection( ICommunicationProvider		tcs
							 , int						connId
							 , int						station
							 , int						timeout
							)
		{
            // The connection takes over an already opened connection Id; the keep-alive thread
            // starts at once, so the object is live before the constructor returns.
            mTCS = tcs;
            mConnectionId = connId;
			mStation = station;
			mTimeout = timeout;
			
			StartKeepAlive();
		}
		#endregion
        #region Disconnect
        /// <summary>Occurs on connection events.</summary>
        public event ConnectionEventHandler ConnectionEvent;

        /// <summary>Closes the connection in case its open.</summary>
        public void Disconnect()
        {
			Disconnect(null);
        }

        /// <summary>Closes the connection in case its open.</summary>
		/// <param name="reason">The reason for disconnecting.</param>
		private void Disconnect(Exception reason)
        {
			// Clearing the thread reference under the lock makes Disconnect run only once: a
			// second call, from any thread, gets null and returns here.
			Thread keepAliveThread = StopKeepAlive();
			// If there was no thread: stopped already.
			if(keepAliveThread == null) return;

			// Each step has its own try so a failing listener or provider call cannot stop the
			// later steps, and mTCS is always cleared at the end.
			try
			{
				// Inform everybody that we're going down.
				OnConnectionChanged(false, reason);
			}
			catch(Exception e)
			{
				Debug.WriteLine("Exception in Connection.Disconnect.OnConnectionChanged: " + e.Message);
			}

			try
			{
				// Disconnect from TCS...
				mTCS.Disconnect(mConnectionId);
			}
			catch (Exception e)
			{
				Debug.WriteLine("Exception in Connection.Disconnect.mTCS.Disconnect: " + e.Message);
			}

			// Disconnect may run on the keep-alive thread itself (from CheckHResult or its catch),
			// so joining it there would wait on itself for the full second.
			try
			{
				// Finally wait for the keep-alive thread to close (1s).
				if(keepAliveThread != Thread.CurrentThread && keepAliveThread.Join(1000) == false)
					keepAliveThread.Abort();
			}
			catch (Exception e)
			{
				Debug.WriteLine("Exception in Connection.Disconnect.keepAliveThread.Join: " + e.Message);
			}

			// TcsReleased fires after mTCS.Disconnect but before mTCS is cleared, so listeners
			// still receive the provider instance.
			try
			{
				// Do we have any listener?
				if(TcsReleased != null)
					// Yes: Fire event.
					TcsReleased(this, mTCS);
			}
			catch (Exception e)
			{
				Debug.WriteLine("Exception in Connection.Disconnect.TcsReleased: " + e.Message);
			}

			// Prevent us from being used with NO connection:
			mTCS = null;
        }
		// Memo: Any operation based on mTCS will throw an NullReferenceException.
        //       (Compared to previously an NotConnectedException explicitly.)
        #endregion
        #region Events
        /// <summary>Open or closed the connection.</summary>
        /// <param name="connected">Indicates if the connection is open or closed.</param>
        /// <param name="disconnectReason">The reason for disconnecting.</param>
        protected virtual void OnConnectionChanged(bool connected, Exception disconnectReason)
		{
            // Listeners run on the calling thread, which may be the keep-alive thread when a fatal
            // error closes the link.
            if (ConnectionEvent != null) 
				ConnectionEvent(	this, 
									new ConnectionEventArgs(connected, disconnectReason)
						);
		}

        #endregion
        #region Methods
        /// <summary>Registers a service under a specified identifier.</summary>
        /// <param name="ident">The service identifier.</param>
        /// <param name="service">The actual service instance.</param>
        public void RegisterService(string ident, IService service)
        {
            // Registering an existing identifier replaces the earlier service; an unknown
            // identifier in GetService returns null.
            mServices[ident]   = service;
        }

        /// <summary>Gets a service by its identifier.</summary>
        /// <param name="ident">The service identifier.</param>
        public IService GetService(string ident)
        {
            return (IService) mServices[ident];
		}
        #endregion
		#region Keep-Alive
		/// <summary>Starts the keep-alive thread.</summary>
		/// <returns>TRUE in case the thread was started; FALSE in case it was already running.</returns>
        protected bool StartKeepAlive()
		{
			lock(mKeepAliveEvent)
			{
				// Reset comes before the null check so a fresh thread waits its full interval
				// instead of waking from an earlier Set.
				mKeepAliveEvent.Reset();

				if(mKeepAliveThread == null)
				{
					mKeepAliveThread = new Thread(KeepAliveProc);
					mKeepAliveThread.Start();

					return true;
				}
			}

			return false;
		}
		
		/// <summary>Stop the keep-alive thread.</summary>
		/// <returns>NULL in case the thread was not running; Otherwise the thread instance.</returns>
        protected Thread StopKeepAlive()
		{
			Thread t;
			lock(mKeepAliveEvent)
			{
				t = mKeepAliveThread;
				mKeepAliveThread = null;
				// Set wakes the keep-alive thread out of WaitOne so it sees the null reference and
				// leaves its loop without waiting out the interval.
				mKeepAliveEvent.Set();
			}

			return t;
		}
        
        /// <summary>A very simple keep-alive thread. As soon as it gets aborted the connection gets closed.</summary>
        protected void KeepAliveProc()
        {
			//
			// The moment this thread is termninated the TCS-connection will automatically
			// close.
			//
			try
			{
				// The thread exits when mKeepAliveThread is null, checked under the same lock
				// StopKeepAlive uses.
				bool doTerminate = false;
				lock(mKeepAliveEvent)
					doTerminate = (mKeepAliveThread == null);

				while(doTerminate == false)
				{
					// If last successful transmitted operation was a long time ago 
					// (> keep-alive timeout) we will explicitly trigger a keep-alive
					// operation. On success we'll adjust the connection timeout.
					int alive = (int)((DateTime.Now.Ticks - mRecentAliveTime.Ticks) / TimeSpan.TicksPerMillisecond);
					// Example: with 2000 ms keep-alive and the last success 1500 ms ago, the
					// thread sleeps 500 ms; after 2500 ms it probes and then sleeps the full 2000
					// ms.
					int sleepTime = mKeepAliveMillis;

					if (alive > mKeepAliveMillis)
					{
						try
						{
							// A successful probe does not touch mRecentAliveTime, so the next
							// round probes again unless CheckHResult ran in between.
							CheckIsAlive();
						}
						catch (COMException ce)
						{
							// COM errors go through CheckHResult, which keeps the link open for
							// the listed format errors and closes it for all others.
							CheckHResult(ce.ErrorCode, this.Station);
						}
						catch (Exception e)
						{
							try
							{
								// Any non-COM failure, including NotConnectedException after mTCS
								// was cleared, closes the connection.
								Disconnect(e);
							}
							catch (Exception ex)
							{
								Debug.WriteLine("Exception in Keep-Alive: (select station) " + ex.Message);
							}
						}
					}
					else
					{
						// We don't need to sleep the whole keep-alive value:
						sleepTime = (mKeepAliveMillis - alive);
					} // (alive > mKeepAliveMillis)

					// A clock set backwards makes alive negative; the upper clamp keeps the wait
					// from exceeding one interval.
					if (sleepTime < 0)
						sleepTime = 0;

					// [2012.08.28]
					if(sleepTime > mKeepAliveMillis)
						sleepTime = mKeepAliveMillis;

					// Note: EXPLiCIT!
					mKeepAliveEvent.WaitOne(sleepTime, false);

					lock(mKeepAliveEvent)
						doTerminate = (mKeepAliveThread == null);
				} // while(...)
			}
			catch (Exception)
			{
				// Allow abort
				Thread.ResetAbort();
			}
		}
		#endregion
		#region Error Processing [2012.08.28]
		/// <summary>Retrieves the raw unmasked error code.</summary>
		/// <param name="hResult"></param>
		/// <returns></returns>
		private int HResultCode(int hResult)
		{
			// Decode: Get the lowest WORD.
			return hResult & 0xffff;
		}

        /// <summary>Verify the received error code.</summary>
		/// <param name="hResult"></param>
		/// <param name="station"></param>
		public void CheckHResult(int hResult, int station)
		{
			//
			// If this is THIS STATION'S Connection then do NOT terminate connection
			// if the message of the exception is format-conform.
			//
			if (station == this.Station)
			{
				// Only errors for this connection's own station can close it; other stations just
				// refresh the alive time.
				try
				{
					try
					{
						// Raise desired exception...
						Marshal.ThrowExceptionForHR(hResult);
					} // try(...)
					catch (System.Net.Sockets.SocketException e)
					{
						Disconnect(e);
					} 
					catch (Exception e)
					{
						// 
						// Format conform?
						//
						int raw = HResultCode(hResult);
						// The listed codes mean the request was malformed or refused, not that the
						// link failed, so only other codes close the connection.
						if
						(   (ERROR_INSUFFICIENT_BUFFER != raw)
						 && (ERROR_INVALID_DATA		   != raw)
						 && (ERROR_INVALID_HANDLE	   != raw)
						 && (ERROR_CALL_NOT_IMPLEMENTED != raw)
						 && (ERROR_NOT_FOUND		   != raw)
						 && (ERROR_ACCESS_DENIED	   != raw)
						 && (ERROR_ACCOUNT_RESTRICTION != raw)
						)
						{
							Disconnect(e);
						}
					} // catch(...)
				}
				catch (Exception ex)
				{
					// A failure while disconnecting is traced, and the alive time below is still
					// updated.
					Trace.WriteLine("Exception in Auto-Disconnect: " + ex.Message);
				}
			}
			// Update keep-alive...
			mRecentAliveTime = DateTime.Now;
		} // [2012.08.28]
		#endregion
		#region IsAlive
		/// <summary>Is the connection alive. If not its closed.</summary>
		protected void CheckIsAlive()
		{
            if (mTCS != null)
            {
                // Note: LogicalStation
                byte[] reqBuffer = new Byte[0];
                byte[] respBuffer = null;
                // An empty request to service 0 serves as the probe; failures come back as
                // exceptions.
                mTCS.SendRequestSync(mConnectionId, Station, 0, 0, ref reqBuffer, out respBuffer);
            } // (mTCS != null)
			else
			{
				throw new NotConnectedException();
			}
		}
		#endregion
		#region Properties
        /// <summary>Gets the communication service (TCS/MCC) provider. (read-only)</summary>
        /// <value>The provider; throws a NotConnectedException if the connection is closed.</value>
        public ICommunicationProvider CommSvc
        {
            get
            {
                if (mTCS == null)
                    throw new NotConnectedException();

                return mTCS;
            }
        }

        /// <summary>
        /// Gets the CommunicationID for this connection. (read-only)
        /// <para>Each station has a connection identifier, which is different 
        /// to the station number.</para>
        /// </summary>
        int ISdrConnection.Connection
		{
			get { return mConnectionId; }
		}

        /// <summary>
        /// A device station number (programmable) of the connection. (read-only)
        /// </summary>
        public int Station
		{
			get { return mStation; }
		}

        /// <summary>
        /// The connection timeout. (read-only)
        /// </summary>
        public int Timeout
		{
			get { return mTimeout; }
		}
		#endregion // Properties
		#region GetAvailableServices	[2012.10.04]
        /// <summary>Gets the available service numbers.</summary>
		public int[]												GetAvailableServices()
		{
			// The list is fetched once and cached for the lifetime of the object; priority
			// services come first, then the rest.
			if(mServiceNumbers == null)
			{
				int[] prioServices = GetAvailableServices(true);
				int[] otherServices = this.GetAvailableServices(false);
				int[] allServices = new int[prioServices.Length + otherServices.Length];
				prioServices.CopyTo(allServices, 0);
				otherServices.CopyTo(allServices, prioServices.Length);
				mServiceNumbers = allServices;
			}
			
			return mServiceNumbers;
		}

        /// <summary>Gets the available service numbers list of a specified priority.</summary>
		/// <param name="priority"></param>
		private int[] GetAvailableServices(bool priority)
		{
			SdrBase sdr = new SdrBase(this);

			// Request list of service numbers...
			TStdSvcServiceListResp resp;
			TStdSvcPrioRequ request = new TStdSvcPrioRequ();
			request.mPrio = priority;
			StdSvcInterface.StdSvcGetServiceList(request, out resp, sdr, 
				                                 mStation);
			
			// Valid answer with service number list?
			if (resp.mCount > 0)
			{
				// A zero or negative count yields an empty array, so the caller never sees null
				// from this method.
				return Array.ConvertAll((uint[])resp.mpServices, n => (int)n);
			}
			int [] result = new int[0];
			return result;
        }
		#endregion
    }
    #endregion
}
