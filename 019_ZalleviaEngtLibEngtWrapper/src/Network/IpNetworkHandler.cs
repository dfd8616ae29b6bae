using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engt.Contract.EngtTopology;
using Zallevia.Engt.LibEngtWrapper.libENGTDll.LibEngtDatatypes;
using Zallevia.Engt.LibEngtWrapper.Tcp;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Engt.LibEngtWrapper.Network
{
	/// <summary>
	/// Handles the IP network
	/// </summary>
	public class IpNetworkHandler : INetworkInterfaceProvider, IIpConnectionService
	{
		/// <summary>
		/// Time after which the communication is reported as broken without any answer received.
		/// </summary>
		private uint ConnectionLossToleranceTime_Millis { get; set; } = 2*1000;

		/// <summary>
		/// This is used to keep track at which address entry we are. Scanning is performed Round Robin.
		/// The caller calls this scanning function multiple times while increasing the
		/// value this pointer is pointing to.
		/// If we sent info for all available addresses, we reset the value to zero.
		/// </summary>
		private int _currentScanPosition;

		private readonly SynchronizedTaskRunner _connectRunner;
		internal int KeepAliveTime_Millis { get; set; } = 1*1000;

		private readonly System.Collections.Generic.List<IpNetworkConnection> _connections;
		private readonly FastReaderWriterLock _connectionsLock;
		private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(IpNetworkHandler));
		private Action<DataReceivedArgs> _dataReceiverCallback;
		INetworkConfiguration<IPEndPoint> _networkConfiguration;
		public IpNetworkHandler(INetworkConfiguration<IPEndPoint> networkConfiguration)
		{
			TechnologyType = TechnologyType.Socket;
			_connectRunner = new SynchronizedTaskRunner();
            _connections = new System.Collections.Generic.List<IpNetworkConnection>();
			_connectionsLock = new FastReaderWriterLock();

			// The check depends on TechnologyType being set first, because the configuration must
			// match this handler's TCP/IP type.
			_networkConfiguration = networkConfiguration ?? throw new NullReferenceException();

			if (_networkConfiguration.TechnologyType != TechnologyType)
			{
				var msg = "Incompatible Technology type: " + networkConfiguration.TechnologyType + ", expected: "
				          + TechnologyType;
				throw new ArgumentException(msg);
			}

			TechnologySpecificSender = TechSpecificSender;
			TechnologySpecificScanner = TechSpecificScanner;

			TcpConnectionClientFactory = new TcpConnectionClientFactory();
		}

		public ITcpConnectionClientFactory TcpConnectionClientFactory { get; set; }

		private void OnDataReceived(IpNetworkDataReceive receivedData)
		{
			try
			{
				var addressStruct = new EngtStructTechSpecificAddress();
				addressStruct.addr_type = (ushort)TechnologyType;
				addressStruct.engp_enabled = 1;

				if (receivedData.ReceiveSocket.RemoteEndPoint is IPEndPoint endPoint)
				{
					// The IPv4 value is built the same way as NetworkHelper.GetIpV4, so received
					// source addresses match the addresses reported by the scanner.
					addressStruct.socketAddress.ipv4 = BitConverter.ToUInt32(endPoint.Address.GetAddressBytes(), 0);
					addressStruct.socketAddress.port = (ushort)endPoint.Port;

					DataReceivedArgs dataReceivedArgs =
						new DataReceivedArgs
						{
							DataBytes = receivedData.DataBytes, DataLength = (ushort)receivedData.DataBytes.Length,
							SourceAddress = addressStruct
						};

					// forward call to ToolSuite
					_dataReceiverCallback?.Invoke(dataReceivedArgs);
				}
			}

			catch (Exception e)
			{
				_logger.Error($"{e}");
				return;
			}

		}

		/// <summary>
		/// Callback function to send the data to the external device.
		/// This function is called by the EngtLib (from within the Sender-Interface Thread!)
		/// </summary>
		/// <param name="localSid"></param>
		/// <param name="destination"></param>
		/// <param name="techSession"></param>
		/// <param name="engtMethodMappingType"></param>
		/// <param name="data"></param>
		/// <param name="dataLen"></param>
		/// <param name="context"></param>
		/// <returns>0==RET_VAL_NO_ERROR; below zero: error and error code; above zero:Ok, and state code</returns>
		private int TechSpecificSender(ushort localSid, ref EngtStructTechSpecificAddress destination,
									   IntPtr techSession, int engtMethodMappingType, IntPtr data, int dataLen,
									   IntPtr context)
		{
			var dest = destination;
			// The lookup runs under the read lock because the connect and disconnect paths change
			// the list from other threads while the library calls this from its sender thread.
			var connection = _connectionsLock.DoRead(() => _connections.FirstOrDefault(c =>  c.SocketId == dest.SocketId));
			if (connection == null)
			{
				// GET/SET addressed an invalid IP target
				return -28689;
			}

			// Without a registered data receiver, no reply could be passed on, so the send is
			// refused before anything goes onto the wire.
			if (_dataReceiverCallback == null)
			{
				// data received by ENGT but no ToolSuite callback registered. 
				return -28688; // NOK and not yet handled by anyone
			}

			// copy respective data call to managed array
			var dataBytes = new Byte[dataLen];
			// The native buffer is copied before sending so the managed send never holds a pointer
			// the library may reuse after this callback returns.
			Marshal.Copy(data, dataBytes, startIndex: 0, length: dataLen);

			try
			{
				connection.TcpConnectionClient.Send(dataBytes);
				return (int)EngtUserErrorCodes.EngtUserStatusOk;
			}
			catch (Exception e)
			{
				_logger.Error(() => $"{e}");
				// A send failure is reported as a negative error code.
				return -28688;
			}
		}

		public EngtCbSender TechnologySpecificSender { get; } // the technology specific sender callback function, that has to be registered in the libengt

		/// <summary>
		/// Returns an engt structure that matches given address.
		/// </summary>
		/// <param name="endPoint"></param>
		/// <returns></returns>
		private EngtStructTechSpecificAddress CreateEngtStructTechSpecificAddress(IPEndPoint endPoint)
		{
			EngtStructTechSpecificAddress addressStruct = new EngtStructTechSpecificAddress();
			addressStruct.addr_type = (ushort)TechnologyType;
			addressStruct.engp_enabled = 1;
			addressStruct.socketAddress.ipv4 = NetworkHelper.GetIpV4(endPoint.Address);
			addressStruct.socketAddress.port = (ushort)endPoint.Port;

			return addressStruct;
		}


		/// <summary>
		/// Callback function to generate discovery data. 
		/// This function IS strongly called multiple times in a for i to n-1 where n = number of connected interfaces. 
		/// This function is called by the EngtLib (from within the Sender-Interface Thread!)
		/// Please see: ENGT scanner callback function - signal definition
		/// </summary>
		/// <param name="myAddress"></param>
		/// <param name="overrideLogicAddress"></param>
		/// <param name="overriddenLogicAddress"></param>
		/// <param name="context"></param>
		/// <returns>0==RET_VAL_NO_ERROR(used differently in scanner); below zero: error and error code; above zero:Ok, and state code</returns>
		private int TechSpecificScanner(ref EngtStructTechSpecificAddress myAddress, ref byte overrideLogicAddress,
										ref ushort overriddenLogicAddress, IntPtr context)
		{
			// The endpoint list is snapshotted on every call, so registrations made during a scan
			// round shift which endpoint a given position refers to.
			var endPoints = _networkConfiguration.RegisteredEndPoints.ToArray();
			var nrEndPoints = endPoints.Length;
			// scan through all the network addresses
			if (_currentScanPosition >= 0 && _currentScanPosition < nrEndPoints)
			{
				var endPoint = endPoints[_currentScanPosition];
				_currentScanPosition++;

				myAddress = CreateEngtStructTechSpecificAddress(endPoint);

				// MYSELF_ADDRESS_FOUND = OK as well, with state code 49169=SE_TECH_SCANNER_MYSELF_ADDRESS_FOUND
				return (int)EngtUserErrorCodes.EngtUserStatusScanValidAddress;
			}

			// if no more addresses are reported, or scan pointer is out of bounds  
			_currentScanPosition = 0; // Reset the position;
			return 49170;
		}


		public EngtCbScanner TechnologySpecificScanner { get; } // the technology specific scanner callback function, that has to be registered in the libengt

		public TechnologyType TechnologyType { get; }

		public void RegisterDataReceivedHandler(Action<DataReceivedArgs> dataReceivedHandler)
		{
			// A null handler is ignored; use DeRegisterDataReceivedHandler to clear the callback.
			if (dataReceivedHandler == null)
			{
				return;
			}

			_dataReceiverCallback = dataReceivedHandler;
		}

		public void DeRegisterDataReceivedHandler()
		{
			_dataReceiverCallback = null;
		}

		readonly EventSource<IIpConnectionService, IpConnectionStateChangedEventArgs> _stateChanged = new EventSource<IIpConnectionService, IpConnectionStateChangedEventArgs>();
		public IEventSource<IIpConnectionService, IpConnectionStateChangedEventArgs> StateChanged => _stateChanged;

		public async Task<IResult<IIpConnection>> ConnectAsync(IPEndPoint endPoint, CancellationToken ct = default)
		{
			// ensure sequential processing of connection attempts as there must not be multiple clients attempting to
			// connect to the same controller simultaneously
			return await _connectRunner.Run<IResult<IIpConnection>>(async () =>
			{
				// switch to thread pool to prevent context switch overhead
				await TaskContext.ToThreadPool();

				// if we already have a connection, return it
				var existingConnection = _connections.FirstOrDefault(c => object.Equals(c.Address, endPoint));
				// A second caller for the same endpoint gets its own connection object with its
				// own Id, sharing the existing TCP client. Disconnecting one of them therefore
				// leaves the socket open for the others.
				if (existingConnection != null)
				{
					var connection = new IpNetworkConnection(endPoint, existingConnection.TcpConnectionClient);

					_connectionsLock.DoWrite(() => _connections.Add(connection));
					return new Result<IIpConnection>
					{
						Successful = true,
						Data = connection
					};
				}

				var connectResult = await ConnectSocketAsync(endPoint, ct);
				
				if (connectResult.Successful)
				{
					// An endpoint that connected but is not yet in the network configuration is
					// registered so the scanner reports it to the library.
					if (!_networkConfiguration.RegisteredEndPoints.Contains(endPoint))
						endPoint = _networkConfiguration.RegisterEndPoint(new[] { endPoint })?.FirstOrDefault();

					// If registration yields no endpoint, the new socket is torn down again so no
					// unregistered connection stays in the list.
					if(endPoint == null)
					{
						// This call runs inside the connect runner's own task, so it is queued and
						// not awaited; it runs once this task has finished.
						var disconnectResult = DisconnectAsync(connectResult.Data.Id);

						return new Result<IIpConnection>
						{
							Message = new LocalizedString(
								$"Unable to register IP network address '{endPoint}'",
								("de",
								 $"IP Netzwerkadresse {endPoint} konnte nicht registriert werden."
								)
							)
						};
					}
				}

				return connectResult;
			}, ct);
		}

		public async Task<IResult> DisconnectAsync(Guid connectionId)
		{
			return await _connectRunner.Run(async () =>
			{
				// switch to thread pool to prevent context switch overhead
				await TaskContext.ToThreadPool();
				// The list is walked without the read lock; only the removal itself takes the
				// write lock. Other writers are held off because they also go through the connect
				// runner, or they only remove entries.
				for (int i = 0; i < _connections.Count; i++)
				{
					{
						var connection = _connections[i];
						if(connection.Id == connectionId)
						{
							_connectionsLock.DoWrite(() => _connections.RemoveAt(i));	// Remove entry from _connections
							// This check runs after the removal, so it counts only the remaining
							// sharers of the TCP client.
							var otherConnectionsToSameEndpoint = _connections.Where(c => c.Address.Equals(connection.Address)).ToArray();
							if(otherConnectionsToSameEndpoint.Length==0)	// If there are no further connections to same endpoint, only then disconnect the primary connection
							{
								// The endpoint is unregistered and the socket closed only when the
								// last connection to that address goes away.
								_networkConfiguration.UnregisterEndPoint(new[] { connection.Address });
								await connection.TcpConnectionClient.DisconnectAsync();
							}
							// Each connection object is disposed even when its shared TCP client
							// stays open for other connections.
							connection.Dispose();	// Dispose the connection (even in case of errors)

							return new Result { Successful = true };
						}
					}
				}

				return new Result
				{
					Message = new LocalizedString(
						$"Unable to find connection with ID '{connectionId}'",
						("de",
						 $"Verbindung mit ID {connectionId} konnte nicht gefunden werden."
						)
					)
				};
			});
		}

		public ConnectionState GetState(IPEndPoint endPoint)
		{
			// When several connections share an endpoint, they share one TCP client, so the first
			// match reports the same state as the others.
			var existingConnection = _connectionsLock.DoRead(() => _connections.FirstOrDefault(c => c.Address.Equals(endPoint)));
			if (existingConnection == null)
				throw new ArgumentException($"No existing connection for given IP network address: {endPoint.Address}:{endPoint.Port}");
			return existingConnection.GetState();
		}

		/// <summary>
		/// Try to connect to a network endpoint and take care to handle occurring errors during the operation.
		/// </summary>
		/// <param name="endPoint"></param>
		/// <param name="ct"></param>
		/// <returns></returns>
		private async Task<Result<IpNetworkConnection>> ConnectSocketAsync(IPEndPoint endPoint, CancellationToken ct)
		{
			try
			{
				// create TCP connection client
				ITcpConnectionClient tcpConnectionClient = TcpConnectionClientFactory.CreateTcpConnectionClient();

				// set up its source address which equals a technology specific socket address in our system and so should be unique across all network interfaces
				tcpConnectionClient.ConnectionLossToleranceTime_Millis = ConnectionLossToleranceTime_Millis;
				tcpConnectionClient.KeepAliveTime_Millis = KeepAliveTime_Millis;

				// when the connection receives data, forward them to this class for further processing
				tcpConnectionClient.ReceiveHandler = OnDataReceived;


				// The connection is added to the list before connecting, so the sender callback
				// can already find it while the handshake is running.
				var connection = new IpNetworkConnection(endPoint, tcpConnectionClient);

				// ensure synchronous access to the connections
				_connectionsLock.DoWrite(() => _connections.Add(connection));

				// when the connection's state changed, forward the information via event
				EventHelper.AddHandler(connection.StateChanged, OnConnectionStateChanged);

				// start connection process
				await connection.TcpConnectionClient.ConnectAsync(endPoint, ct);

				_logger.Debug(() =>
					$"{nameof(IpNetworkHandler)}.{nameof(ConnectSocketAsync)} returned with state: {connection.TcpConnectionClient.ConnectionState}");

				return new Result<IpNetworkConnection>
				{
					Successful = true,
					Data = connection
				};
			}
			catch (OperationCanceledException)
			{
				throw;
			}
			catch (Exception e)
			{
				_logger.Error(() => ("Failed to connect.\n" + e.Message));
				return new Result<IpNetworkConnection> {Message = new LocalizedString(e.Message)};
			}
		}

		/// <summary>
		/// A TCP connection's state changed. Forward this information via event and remove the IP address if the
		/// connection is closed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
		{
			// get IP address that is associated with the connection whose state changed
			var connection = (IpNetworkConnection)sender;

			// invoke event
			_stateChanged.Invoke(this, () => new IpConnectionStateChangedEventArgs(connection.Address, e.Old, e.New));

			// remove IP address if connection is closed
			if (e.New == ConnectionState.Disconnected)
			{
				// The handler is detached first so a closed connection raises no further state
				// events into this class.
				EventHelper.RemoveHandler(connection.StateChanged, OnConnectionStateChanged);

				// ensure sequential processing of connection attempts as there must not be multiple clients attempting to
				// connect to the same controller simultaneously
				var address = connection.Address;
				// a connection is changed or closed in a task. 
				// Run() method of the expression is non re-entrant thus deadlocks when Connection is closed from a connection that is still in connect process.
				// therefore we use _connectRunner.Run and not the await semantics.
				var task = (
							   _connectRunner.Run(() => // Synchronized the close request with any pending scanning activity
								   _connectionsLock.DoWrite(() => _connections.RemoveAll(networkConnection =>
										networkConnection.Address.Equals(address))
								   )
							   )
						   );
			}
		}
	}

	static class NetworkHelper
	{
		/// <summary>
		/// The four address bytes are read in machine byte order, so on a little-endian host the
		/// first octet lands in the lowest byte. Only IPv4 addresses give exactly four bytes; for
		/// longer addresses only the first four are read.
		/// </summary>
		public static uint GetIpV4(IPAddress ip) => BitConverter.ToUInt32(ip.GetAddressBytes(), 0);
		public static UInt64 GetSocketId(IPEndPoint endPoint) => GetSocketId(endPoint.Address, endPoint.Port);
		public static UInt64 GetSocketId(IPAddress ip, int port)
		{
			UInt32 UInt32IpV4 = GetIpV4(ip);
			// Packs the IPv4 value into the low 32 bits and the port into the high 32 bits, so one
			// endpoint maps to one 64-bit id. Example: address value 0x0100007F with port 102
			// gives 0x000000660100007F.
			return UInt32IpV4 | (((UInt64)port) << 32);
		}
		public static UInt64 GetSocketId(uint ipV4, int port)
		{
			return ipV4 | (((UInt64)port) << 32);
		}
	}
}
