/*
 * Runs a command shell on a remote device over UDP multicast. Connect opens one socket per local
 * adapter. Datagrams pass through MulticastSocket_DataReceived, one at a time under
 * networkInputLock, into HandleNetworkInput, which dispatches on m_eState. A device 'BQ' is
 * answered with 'BY' and sets BOOT, and a matching 'BC' sets READY. SendData packs command text,
 * payload and CRC into a 'DI' packet and waits. HandleCommand_DO collects the 'DO' replies until
 * the prompt appears, and SendData then strips the echo and optionally checks a trailing CRC. The
 * caller thread and socket callbacks share the state, response buffer, responseExpected flag and
 * two reset events.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Diagnostics;
using Zallevia.Common;
using Zallevia.Common.Logging;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.SocketLayer;
using Zallevia.Scan.Net;
using Zallevia.Scan.Net.Data;
using Zallevia.Firmware;


namespace Zallevia.Firmware.Base.Shell
{
	public class EShell
	{
		private static readonly ILogger logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

		/// <summary>
		/// Text the device prints when it awaits input; HandleCommand_DO treats its appearance in
		/// collected 'DO' data as the end of a response and keeps only the bytes before it.
		/// </summary>
		protected static string		Prompt					= "RedBoot@Zallevia> ";
		/// <summary>
		/// Markers that frame debug text inside 'DO' data; FilterDebugMessages removes the framed
		/// text and logs it as a warning.
		/// </summary>
		protected static string		DebugStart				= "<!--";
		protected static string		DebugEnd				= "-->";
		/// <summary>
		/// Upper bound on a debug message that is carried across packets; once exceeded, the
		/// buffered part is logged and dropped.
		/// </summary>
		protected static int		MaxDebugMessageLength	= 42;

		public delegate void EShellEventHandler(object sender, FirmwareEventArgs e);
		public delegate void PacketEventHandler(object sender, Packet packet);

		/// <summary>
		/// IDLE after construction, disconnect or a device 'DC'; BOOT after a 'BQ' was answered
		/// with 'BY'; READY after the matching 'BC'. HandleNetworkInput picks the packet handler
		/// from this value.
		/// </summary>
		protected enum eState
		{
			IDLE,
			BOOT,
			READY
		}
		/// <summary>
		/// Raised with progress during Connect and Disconnect; a handler can set Cancel to end the
		/// connect wait early.
		/// </summary>
		public event EShellEventHandler ShellInformation;
		/// <summary>
		/// Raised for each accepted 'BQ' and for each 'DO' that arrives while a response is
		/// expected.
		/// </summary>
		public event PacketEventHandler PacketReveived;

		/// <summary>
		/// Sixteen-byte id of the target device, set through DeviceID or adopted from the first
		/// 'BQ'; used both to filter incoming packets and to address outgoing ones.
		/// </summary>
		protected byte[] deviceId = new byte[16];
		/// <summary>
		/// Set when 'BC' completes the boot handshake and cleared when a prompt ends a response;
		/// while set, unsolicited 'DO' data is logged as information instead of a warning.
		/// </summary>
		private bool    redBootStartUpSequence;
		protected eState m_eState = eState.IDLE;

		/// <summary>
		/// Set whenever the prompt is seen in 'DO' data, expected or not; Connect waits on it.
		/// </summary>
		private ManualResetEvent m_oPromptReceived_Event  = new ManualResetEvent(false);
		/// <summary>
		/// Set only when the prompt ends an expected response; SendData waits on it.
		/// </summary>
		private ManualResetEvent m_oResponseReceived_Event = new ManualResetEvent(false);

		protected MessageHandler		messageHandler              = null;
		/// <summary>
		/// One listening socket per local adapter; multicastSocket selects which of them is used
		/// for sending.
		/// </summary>
		protected MulticastSocket[]		connectorSockets			= null;
		/// <summary>
		/// Sending socket, and once set the only socket whose input is handled; it is the single
		/// adapter's socket or the one a 'BQ' arrived on, and while it is null input from every
		/// socket is handled.
		/// </summary>
		protected MulticastSocket		multicastSocket				= null;

		/// <summary>
		/// Starts signalled so the first callback proceeds, then serializes callbacks from all
		/// sockets so packets are handled one at a time.
		/// </summary>
		protected AutoResetEvent		networkInputLock			= new AutoResetEvent(true);
		protected IPAddress				multicastAddress;
		protected IPAddress[]			localAdapters;
		protected int					multicastPort;
		private   int					multicastTTL;

		/// <summary>
		/// True while SendData waits for a reply; decides whether HandleCommand_DO collects 'DO'
		/// data or only logs it.
		/// </summary>
		private bool					responseExpected            = false;
		/// <summary>
		/// Accumulates 'DO' data for the current request; cut back to the bytes before the prompt
		/// once the prompt arrives.
		/// </summary>
		private byte[]					m_baTransferData_Response   = new byte[0];


		private bool					trace;

		/// <summary>
		/// Start of a debug message whose end marker has not arrived yet, continued at the next
		/// packet; null when nothing is pending.
		/// </summary>
		private string                  debugDOMessage              = null;
		public bool Online
		{
			get { return m_eState != eState.IDLE; }
		}
		public byte[] DeviceID
		{
			get { return deviceId; }
			// Copies into the existing array, so a value longer than sixteen bytes throws and a
			// shorter one overwrites only the leading bytes; refused while not IDLE so the id
			// cannot change during a session.
			set
			{
				if (Online)
					throw new EShellException("EShell is online, therefore device id cannot be set!");
				value.CopyTo(deviceId, 0);
				logger.Info("Device id set to:" + Packet.GetDeviceId(deviceId));
			}
		}

		public bool Ready
		{
			get { return m_eState == eState.READY; }
		}

		public bool Trace
		{
			get { return trace; }
			set { trace = value; }
		}

		public EShell(IPAddress[] localAdapters, IPAddress multicastAddress, int multicastPort, int ttl, byte[] deviceId)
		{
			this.localAdapters = localAdapters;
			this.multicastAddress = multicastAddress;
			this.multicastPort = multicastPort;
			multicastTTL = ttl;
			if (deviceId != null)
			{
				// Goes through the DeviceID setter, which copies the bytes; the state is still
				// IDLE here, so the online check cannot throw.
				DeviceID = deviceId;
			}
			m_eState = eState.IDLE;
			trace = false;
			redBootStartUpSequence = false;
		}

		/// <summary>
		/// Adds a message handler that puts trace messages into the given queue, with console
		/// output turned off.
		/// </summary>
		public EShell(IPAddress[] localAdapters, IPAddress multicastAddress, int multicastPort, int ttl, byte[] deviceId, Queue messageQueue)
			: this(localAdapters, multicastAddress, multicastPort, ttl, deviceId)
		{
			messageHandler = new MessageHandler("EShell", messageQueue);
			messageHandler.EnableDebugConsoleOutput = false;
		}

		public EShell(IPAddress[] localAdapters, IPAddress multicastAddress, int multicastPort, int ttl, byte[] deviceId, bool trace)
			: this(localAdapters, multicastAddress, multicastPort, ttl, deviceId)
		{
			this.trace = trace;
		}

		/// <summary>
		/// Same as the trace variant, plus a message handler whose console output follows the trace
		/// flag.
		/// </summary>
		public EShell(IPAddress[] localAdapters, IPAddress multicastAddress, int multicastPort, int ttl, byte[] deviceId,
		 bool trace, Queue messageQueue) : this(localAdapters, multicastAddress, multicastPort, ttl, deviceId, trace)
		{
			messageHandler = new MessageHandler("EShell", messageQueue);
			messageHandler.EnableDebugConsoleOutput = trace;
		}


		/// <summary>
		/// Activities prior to the connection - create the necessary multicast sockets and wait for the first packet: EXPECTED 'BQ' BOOT REQUEST BY DEVICE
		/// </summary>
		public bool Connect(int connectionTimeout)
		{
			bool connected = false;
			string MessageStep = "Waiting for connection";

			try
			{
				// Reset the timeout event and ...
				m_oPromptReceived_Event.Reset();

				// Send status
				OnShellInformation(FirmwareInterfaces.ItemTypes.ActionStarted, MessageStep, "", 0.0, true);

				// Opens a socket on every local adapter; a creation failure throws into the catch
				// below, so Connect returns false.
				MulticastInit();

				// Splits connectionTimeout into 50 slices, and each pass reports progress, lets a
				// handler cancel, then waits one slice for a prompt; e.g. 5000 ms gives up to 50
				// waits of 100 ms with progress 0.0, 0.02 … 0.98.
				int progressWaitTimeout = 50;
				bool cancelPressed = false;
				// Wait for the timeout or connection established...
				while (progressWaitTimeout > 0 && !connected && !cancelPressed)
				{
					// Determine the progress based on the time
					double progress = (50 - progressWaitTimeout) / 50.0;
					progressWaitTimeout--;

					// Send status
					cancelPressed = OnShellInformation(FirmwareInterfaces.ItemTypes.ActionInProgress, MessageStep, "", progress, true);

					// Wait fo the prompt if ready or timeout
					if (m_oPromptReceived_Event.WaitOne(connectionTimeout / 50, false))
					{
						// A prompt alone does not count as connected; the state machine must also
						// have reached READY through 'BQ'/'BY'/'BC' or a reconnect 'BC'.
						if (m_eState == eState.READY)
						{
							// Send status
							OnShellInformation(FirmwareInterfaces.ItemTypes.ActionFinished, MessageStep, "Successfully connected to the device.", 1.0, true);

							connected = true;
						}
					}
				}

				// If not connected...
				if (!connected || cancelPressed) // if cancel pressed until the connection is ready...then dissconnect
				{
					connected = false;
					DisposeSockets();
				}
				if (!connected)
					// Send status
					OnShellInformation(FirmwareInterfaces.ItemTypes.ActionCanceled, MessageStep, "Not connected to any device.", 1.0, true);
				// Send status
				OnShellInformation(FirmwareInterfaces.ItemTypes.ActionEnded, MessageStep, "", 1.0, true);
			}
			catch (Exception e)
			{
				// Any exception, including a socket creation failure, is traced and turned into a
				// false result instead of propagating.
				TraceMessage(Zallevia.Scan.Net.Message.Types.Error, "Exception when trying to connect to a device", null, ProtocolDefinitions.Errors.ExceptionOccurred, e);
				connected = false;
				// Send status
				OnShellInformation(FirmwareInterfaces.ItemTypes.ActionCanceled, MessageStep, "Not connected to any device.", 1.0, true);
			}
			return connected;
		}

		/// <summary>
		/// Disconnect the connection and send disconnect command to the firmware...
		/// </summary>
		public void Disconnect()
		{
			TraceMessage(Zallevia.Scan.Net.Message.Types.Information, "Disconnecting called.", null, ProtocolDefinitions.Errors.ExceptionOccurred, null);

			// 'DC' goes out only when a device id is set and the shell is not IDLE; otherwise
			// disconnecting just closes the sockets and resets the state.
			if (!Packet.IsDeviceIdNull(deviceId) && Online)
			{ // Shell is online
				SendPacket(new Packet("DC", deviceId));
			}

			// Dispose the sockets for the discovery (BQ) and for the transfer data...
			DisposeSockets();

			// Set the state to Idle to discard all network entries...
			m_eState = eState.IDLE;

			// Send status
			OnShellInformation(FirmwareInterfaces.ItemTypes.ActionCanceled, "Disconnect", "Disconnected from the device.", 1.0, true);
		}

		/// <summary>
		/// Send 'DI' and receive the 'DO' for the user - copy the data (incl. echo) to the caller...
		/// </summary>
		public void SendData(string command, byte[] sendData, out byte[] receivedData, bool checkReceiveCRC, int timeout)
		{
			// The request is framed as command text plus CR, then the payload, then the payload's
			// 32-bit CRC in BitConverter (machine) byte order, all in one 'DI' packet; e.g.
			// command "go" with 10 payload bytes gives 3 + 10 + 4 = 17 bytes.
			byte[] baCommand = new byte[0];
			byte[] baUserdataCRC = new byte[0];
			receivedData = new byte[0];
			// READY state and a device id are both required; either check throws EShellException
			// before anything is sent.
			if (m_eState != eState.READY)
				throw new EShellException("EShell state != ready.");

			if (Packet.IsDeviceIdNull(deviceId))
				throw new EShellException("DeviceId must not be 0.");

			command = PrepareCommand(command);
			if (command.Length > 0)
				baCommand = Encoding.ASCII.GetBytes(command);

			if(sendData == null)
				sendData = new byte[0];

			// An empty payload gets no CRC, so only the command text is sent.
			if(sendData.Length>0)
			{
				uint userdataCRC = GarySBrownCRC.Get32BitCRC(sendData);
				baUserdataCRC = BitConverter.GetBytes(userdataCRC);
			}
			byte[] preparedSendData = PrepareSendData(baCommand, sendData, baUserdataCRC);

			m_baTransferData_Response = new byte[0];
			responseExpected = true;

			// Reset the receive event
			m_oResponseReceived_Event.Reset();

			// Allows up to three attempts. Each attempt clears the response buffer and event
			// before sending, so data from a failed attempt is not mixed into the next. The
			// placeholder exception only forces the first pass.
			int sendRetries = 3;
			// Add an exception to the exception to start the transmission retry loop
			Exception exception = new EShellException("");

			while (exception!=null && sendRetries > 0)
			{
				try
				{
					exception = null;
					m_baTransferData_Response = new byte[0];
					responseExpected = true;
					m_oResponseReceived_Event.Reset();
					TraceMessage(Zallevia.Scan.Net.Message.Types.Information, string.Format("Sending data via 'DI' to the deviceId={0} (command= {1}, timeout={2}, length={3})", Zallevia.Scan.Net.Data.Base.Convert(deviceId, "X2", " "), command, timeout, preparedSendData.Length), preparedSendData, 0, null);
					SendPacket(new Packet("DI", deviceId, preparedSendData));
				}
				catch (Exception e)
				{
					TraceMessage(Zallevia.Scan.Net.Message.Types.Error, "Exception when sending the data packet 'DI' to the deviceId=" + Packet.GetDeviceId(deviceId), null, ProtocolDefinitions.Errors.ExceptionOccurred, e);
					exception = e;
				}
				// If nothing wrong - waith for the response now up to the timeout specified...
				if (exception == null)
				{
					// HandleCommand_DO sets this event only after the prompt appears, so the
					// buffer then holds the whole reply without the prompt.
					if (m_oResponseReceived_Event.WaitOne(timeout, false))
					{
						// The raw data contains the whole echo and we must get it out...
						receivedData = GetResponseWithoutEcho(baCommand, m_baTransferData_Response);
						if (!checkReceiveCRC)
							exception = null;
						else
						{
							// With CRC checking on, a reply of four bytes or fewer is returned
							// unchecked; a longer one must end with a CRC over the bytes before
							// it, and those bytes are returned without the CRC.
							if(receivedData!=null && receivedData.Length> 4)
							{
								receivedData = GetCRCFreeData(receivedData);
								// A CRC mismatch counts as a failed attempt and causes a resend
								// while retries remain.
								if (receivedData == null)
								{
									exception = new EShellException("CRC check failed");
									TraceMessage(Zallevia.Scan.Net.Message.Types.Error, "Exception occured (CRC check failed - deviceId=" + Packet.GetDeviceId(deviceId) + ")", null, ProtocolDefinitions.Errors.ExceptionOccurred, exception);
								}
							}
						}
					}
					else
					{
						// Timeout!
						exception = new EShellException("SendPacket (wait replies) failed");
						TraceMessage(Zallevia.Scan.Net.Message.Types.Error, "Exception occured (wait replies failed - deviceId=" + Packet.GetDeviceId(deviceId) + ")", null, ProtocolDefinitions.Errors.ExceptionOccurred, exception);
					}
				}

				// Send errors, timeouts and CRC mismatches each use up one retry; after the third
				// failure the last exception is thrown to the caller.
				sendRetries--;
			}

			if(exception!=null)
			{
				throw exception;
			}
		
		}

		/// <summary>
		/// Send 'DI' and don't wait for a response...
		/// </summary>
		public void SendCommand(string command)
		{
			// Each char becomes one byte by truncation, and no CR is appended, unlike the framing
			// in SendData.
			byte[] baCommand = new byte[command.Length];
			for (int idx = 0; idx < command.Length; idx++)
				baCommand[idx] = (byte)command[idx];

			// A single byte 3 or the word EXIT in any case is sent as 'DC' carrying the command
			// bytes, not as 'DI'; outside READY nothing is sent at all.
			if (baCommand.Length == 1 && baCommand[0] == 3 || command.ToUpper(CultureInfo.InvariantCulture) == "EXIT")
			{
				if (m_eState == eState.READY)
					SendPacket(new Packet("DC", deviceId, baCommand));
			}
			else
				switch (m_eState)
				{
					case eState.READY: SendPacket(new Packet("DI", deviceId, baCommand)); break;
                    default: break;
				}
		}

		/// <summary>
		/// Closes the sending socket and every adapter socket, skipping the one already closed as
		/// multicastSocket; connectorSockets keeps its closed entries until MulticastInit replaces
		/// the array.
		/// </summary>
		private void DisposeSockets()
		{
			if (multicastSocket != null)
			{
				DisposeSocket(multicastSocket);
			}
			if (connectorSockets != null && connectorSockets.Length > 0)
			{
				foreach (MulticastSocket socket in connectorSockets)
				{
					if (socket != null && socket != multicastSocket)
						DisposeSocket(socket);
				}
			}
			multicastSocket = null;
		}

		/// <summary>
		/// Recreates one started socket per local adapter; if one fails, all sockets created so far
		/// are closed and the exception is rethrown. With exactly one adapter that socket sends at
		/// once; with several, multicastSocket stays null until a 'BQ' selects the adapter it came
		/// on.
		/// </summary>
		private void MulticastInit()
		{
			DisposeSockets();
			connectorSockets = new MulticastSocket[localAdapters.GetLength(0)];
			int sockNumber = 0;
			foreach (IPAddress adapter in localAdapters)
			{
				try
				{
					connectorSockets[sockNumber] = CreateSocket(adapter);
                    sockNumber++;
				}
				catch (Exception e)
				{
					DisposeSockets();
					TraceMessage(Zallevia.Scan.Net.Message.Types.Error, "MulticastSocket creation failed.", null, ProtocolDefinitions.Errors.ExceptionOccurred, e);
					throw;
				}
			}
			if (localAdapters.GetLength(0) == 1)
				multicastSocket = connectorSockets[0];
		}

		/// <summary>
		/// Create a multicast socket and start it...
		/// </summary>
		private MulticastSocket CreateSocket(IPAddress boundAddress)
		{
			MulticastSocket socket = new MulticastSocket(boundAddress, multicastAddress, multicastTTL, multicastPort, 8000, false);
			// Every socket reports to the same handler, so input from all adapters meets in
			// MulticastSocket_DataReceived.
			socket.DataReceived += new MulticastSocket.DataReceivedEventHandler(MulticastSocket_DataReceived);
			socket.EnableDebugConsoleOutput = false; // Put some output out onto the console - very useful for debugging...
			socket.Start();
			return socket;
		}

		/// <summary>
		/// Dispose the given socket - remove the data received event...
		/// </summary>
		private void DisposeSocket(MulticastSocket socket)
		{
			try
			{
				if (socket != null)
				{
					// A fresh delegate for the same method and target removes the one added in
					// CreateSocket, because delegate removal matches by method and target.
					socket.DataReceived -= new MulticastSocket.DataReceivedEventHandler(MulticastSocket_DataReceived);
					socket.Stop();
					socket.Close();
				}
			}
			catch (Exception e)
			{
				logger.Error("Error on disposing the socket",e);
			}
		}

		private void MulticastSend(byte[] data)
		{
			// Nothing is sent while no sending socket is chosen, so with several adapters any
			// packet before the first accepted 'BQ' is dropped without error.
			if (data == null || data.Length == 0)
				return;
			if (multicastSocket != null)
				multicastSocket.SendToMultiCastGroup(data);
		}

		#region Trace & Co.
		/// <summary>
		/// Each message can reach three sinks: the debug trace when trace is on, the message
		/// handler when one exists, and the logger by severity with a hex dump of data appended.
		/// Types other than Error, Warning and Information reach no logger call.
		/// </summary>
		private void TraceMessage(Zallevia.Scan.Net.Message.Types type, string message, byte[] data, ProtocolDefinitions.Errors error, Exception exception)
		{
			if (trace)
				System.Diagnostics.Trace.WriteLine(message);

			if (messageHandler != null)
				messageHandler.AddMessage(type, message, data, (int)error, exception);

			string logMessage = message;
			if (data != null && data.LongLength > 0)
				logMessage = message + "\r\n" + Zallevia.Scan.Net.Data.Base.HexDump(data);

			switch (type)
			{
				case Zallevia.Scan.Net.Message.Types.Error :
					logger.Error(logMessage);
					break;
				case Zallevia.Scan.Net.Message.Types.Warning :
					logger.Warn(logMessage);
					break;
                case Zallevia.Scan.Net.Message.Types.Information :
					logger.Info(logMessage);
					break;
			}
		}
		#endregion




		/// <summary>
		/// Removes every CR and LF, trims, and ends a non-empty command with one CR; e.g. "
		/// help\r\n" becomes "help\r", while null or blank input gives an empty string and so no
		/// command bytes.
		/// </summary>
		private string PrepareCommand(string command)
		{
			if (command == null)
				return "";
			command = command.Replace("\r", "");
			command = command.Replace("\n", "");
			command = command.Trim();
			if (command.Length > 0)
			{
				command += "\r";
			}
			return command;
		}

		/// <summary>
		/// Joins command, data and CRC in that order into one new array; none of the three may be
		/// null.
		/// </summary>
		private byte[] PrepareSendData(byte[] command, byte[] data, byte[] crc)
		{
			byte[] preparedSendData = new byte[command.Length + data.Length + crc.Length];
			command.CopyTo(preparedSendData, 0);
			data.CopyTo(preparedSendData, command.Length);
			crc.CopyTo(preparedSendData, command.Length + data.Length);
			return preparedSendData;
		}

		/// <summary>
		/// Counts the leading response bytes that repeat the command: the length of the matching
		/// prefix, plus one for an LF right after a full match. E.g. command "ver\r" and response
		/// "ver\r\nok" give 5; a response shorter than the command gives 0.
		/// </summary>
		private int GetCommandEchoLength(byte[] command, byte[] response)
		{
			int idx = 0;
			bool  cont = true;
			if (command.Length <= response.Length)
			{
				for (int i = 0; i < command.Length && cont; i++)
				{
					if (command[i] != response[i])
					{
						cont = false;
						continue;
					}
					idx = i + 1;
				}
			}
			else
				cont = false;

			// Else the command passed the echo
			if (cont && idx < response.Length && response[idx] == '\n')
				idx++;
			return idx;
		}

		/// <summary>
		/// Returns a copy of the response after the echo, or an empty array when the echo covers
		/// all of it.
		/// </summary>
		private byte[] GetResponseWithoutEcho(byte[] command, byte[] response)
		{
			byte[] result = new byte[0];
			int commandEchoLength = GetCommandEchoLength(command, response);
			if (response.Length - commandEchoLength > 0)
			{
				result = new byte[response.Length - commandEchoLength];
				for (int idx = 0; idx < result.Length; idx++)
					result[idx] = response[commandEchoLength + idx];
			}
			return result;
		}

		/// <summary>
		/// Treats the last four bytes as a CRC in BitConverter byte order over the bytes before
		/// them. Returns those bytes on a match and null on a mismatch. The caller must pass at
		/// least four bytes.
		/// </summary>
		private byte[] GetCRCFreeData(byte[] data)
		{
			byte[] crcFreeData = new byte[data.Length - 4];
			int idx = 0;
			for (; idx < data.Length-4; idx++)
				crcFreeData[idx] = data[idx];

			byte[] responseCRC = new byte[4];
			idx = 0;
			for (; idx < 4; idx++)
				responseCRC[idx] = data[data.Length - 4 + idx];

			uint responseUint = BitConverter.ToUInt32(responseCRC, 0);

			uint calcedResponseCRC = GarySBrownCRC.Get32BitCRC(crcFreeData);

			if (calcedResponseCRC == responseUint)
				return crcFreeData;

			TraceMessage(Zallevia.Scan.Net.Message.Types.Error, "CRC check failed.", null, ProtocolDefinitions.Errors.ExceptionOccurred, null);
			return null;
		}

		/// <summary>
		/// Helper function for sending a packet...
		/// </summary>
		private void SendPacket(Packet packet)
		{
			// The send is logged even when MulticastSend drops it for lack of a sending socket.
			Debug.Assert(packet!=null);
			if (packet != null)
			{
				// Send the packet data...
				MulticastSend(packet.GetData());
				TraceMessage(Zallevia.Scan.Net.Message.Types.Information, string.Format("Send '{0}' to deviceId={1}", packet.Command, Packet.GetDeviceId(packet.DeviceId)), packet.Data, 0, null);
			}
		}

		/// <summary>
		/// Distribute the receiced packet to the adequate action...
		/// </summary>
		private void HandleNetworkInput(MulticastSocket socket, byte[] receivedData)
		{
			// A packet is accepted when no own id is set yet, or when its id matches ours directly
			// or in swapped form; all others are logged and dropped.
			Packet packet = new Packet();
			packet.SetData(receivedData);
			bool relevantPacket = Packet.IsDeviceIdNull(this.deviceId) || packet.IsSameDeviceId(this.deviceId) || packet.IsSameDeviceIdSwapped(this.deviceId);
			if (!relevantPacket)
			{
				// Inform about the unknown device id
				TraceMessage(Zallevia.Scan.Net.Message.Types.Warning, string.Format("Network input from unknown deviceId={0}, therefore packet discarded.", packet.GetDeviceId()), null, 0, null);
				return;
			}
			else
				TraceMessage(Zallevia.Scan.Net.Message.Types.Information, string.Format("Network input from deviceId={0} received.", packet.GetDeviceId()), null, 0, null);

			switch (m_eState)
			{
				case eState.IDLE:
					HandleStateIdle(socket, packet);
					return;
				case eState.BOOT:
					HandleStateBoot(socket, packet);
					return;
                case eState.READY:
					HandleStateReady(socket, packet);
                    return;
                default: break;
			}
		}

		/// <summary>
		/// State IDLE treatment...
		/// </summary>
		private void HandleStateIdle(MulticastSocket socket, Packet packet)
		{
			logger.Info("State IDLE");
			// In IDLE a 'BQ' starts the handshake, while a 'BC' moves straight to READY without
			// sending 'BY'.
			if (packet.Command == "BQ")
			{
				TraceMessage(Zallevia.Scan.Net.Message.Types.Information, string.Format("EShell in state IDLE received 'BQ' (boot request) from deviceId={0}.", packet.GetDeviceId()), null, 0, null);
				HandleCommand_BQ(socket, packet);
			}
			else if (packet.Command == "BC") // recconect after the standby mode or a little delay of the device...
			{
				TraceMessage(Zallevia.Scan.Net.Message.Types.Information, string.Format("EShell in state IDLE received 'BC', therefore reconnect successful of {0} and state set to READY", packet.GetDeviceId()), null, 0, null);
				packet.SetDeviceId(deviceId);
				m_eState = eState.READY;
			}
		}

		/// <summary>
		/// State BOOT treatment...
		/// </summary>
		private void HandleStateBoot(MulticastSocket socket, Packet packet)
		{
			logger.Info("State BOOT");
			// In BOOT a repeated 'BQ' is answered again; only a 'BC' whose id matches directly,
			// not swapped, completes the handshake.
			if (packet.Command == "BQ")
			{
				TraceMessage(Zallevia.Scan.Net.Message.Types.Information, string.Format("EShell in state BOOT received 'BQ' (boot request) from deviceId={0}.", packet.GetDeviceId()), null, 0, null);
				HandleCommand_BQ(socket, packet);
			}
			else if (packet.Command == "BC" && packet.IsSameDeviceId(deviceId))
			{
				redBootStartUpSequence = true;
				TraceMessage(Zallevia.Scan.Net.Message.Types.Information, string.Format("EShell in state BOOT received 'BC' (therefore the acknowledge) from deviceId={0}", packet.GetDeviceId()), null, 0, null);

				// Sucessfully finished...if the expected packet received...
				m_eState = eState.READY;
				return;
			}
			else
			{
				TraceMessage(Zallevia.Scan.Net.Message.Types.Information, string.Format("EShell in state BOOT received '{0}' from an unknown deviceId={1}, therefore packet discarded.", packet.Command, packet.GetDeviceId()), null, ProtocolDefinitions.Errors.ExceptionOccurred, null);
			}
		}

		/// <summary>
		/// State READY treatment...
		/// </summary>
		private void HandleStateReady(MulticastSocket socket, Packet packet)
		{
            logger.Info("State READY");
			// In READY only 'DO' and 'DC' with a directly matching id are acted on; any other
			// packet passes through without effect.
			if (packet.Command == "DO" && packet.IsSameDeviceId(deviceId))
			{
				TraceMessage(Zallevia.Scan.Net.Message.Types.Information, string.Format("EShell in state READY received 'DO' (device sends data) from deviceId={0}.", packet.GetDeviceId()), null, 0, null);
				HandleCommand_DO(packet);
			}
			else if (packet.Command == "DC" && packet.IsSameDeviceId(deviceId))
			{
				TraceMessage(Zallevia.Scan.Net.Message.Types.Information, string.Format("EShell in state READY received 'DC' (disconnect) from deviceId={0}, therefore set state to IDLE.", packet.GetDeviceId()), null, 0, null);
				m_eState = eState.IDLE;
			}
		}

		/// <summary>
		/// Handle the 'BQ' - Boot request. Target of the command sent from the device...
		/// </summary>
		private void HandleCommand_BQ(MulticastSocket socket, Packet packet)
		{
			TraceMessage(Zallevia.Scan.Net.Message.Types.Information, string.Format("Received BQ Boot request from deviceId={0}", packet.GetDeviceId()), null, 0, null);
			// Distribute the incoming packet...
			OnPacketReveived(packet);

			// With no id set, the first 'BQ' supplies it, so acceptRequest below is then true.
			if (Packet.IsDeviceIdNull(deviceId))
			{
				DeviceID = packet.DeviceId;
				TraceMessage(Zallevia.Scan.Net.Message.Types.Information, string.Format("Setting the EShell deviceId to {0}", packet.GetDeviceId()), null, 0, null);
			}

			// A swapped-order match is accepted too, and the stored id is replaced with the
			// packet's form so later direct comparisons succeed.
			bool acceptRequest = packet.IsSameDeviceId(deviceId);
			if (!acceptRequest)
			{
				acceptRequest = packet.IsSameDeviceIdSwapped(deviceId);
				if (acceptRequest)
					DeviceID = packet.DeviceId;
			}

			// The socket this 'BQ' came on becomes the sending socket; from then on
			// MulticastSocket_DataReceived ignores input from the other adapters.
			if (acceptRequest)
			{
				// Set the multicast socket used for the data transmission...
				multicastSocket = socket;
				// Send the response...
				SendPacket(new Packet("BY", deviceId));

				// Each transmission can be different...
				m_eState = eState.BOOT;

				TraceMessage(Zallevia.Scan.Net.Message.Types.Information, string.Format("BQ Boot request from deviceId={0} accepted.", packet.GetDeviceId()), null, 0, null);
			}
			else // unknown deviceId - dump it...
			{
				TraceMessage(Zallevia.Scan.Net.Message.Types.Warning, string.Format("BQ Boot request received from an unkown deviceId={0}, therefore discarded.", packet.GetDeviceId()), null, ProtocolDefinitions.Errors.ExceptionOccurred, null);
			}
		}

		/// <summary>
		/// Filter out the debug messages in the data field - cannot be received really seperate, but can be for DO messages...
		/// </summary>
		private string FilterDebugMessages(Packet packet)
		{
			// Walks the ASCII text, removing each span between DebugStart and DebugEnd and logging
			// its content. A span that opens but does not close is kept in debugDOMessage and
			// continued at the start of the next call, where the next end marker closes it.
			// Returns the text that is left.
			string dataResult = Encoding.ASCII.GetString(packet.Data);
			bool contDebugProc = !(debugDOMessage == null);
			while (true)
			{
				// When continuing a carried message, its span starts at index 0 of this packet.
				int isDebug = contDebugProc ? 0 : dataResult.IndexOf(DebugStart);
				if (isDebug < 0)
				{
					break;
				}

				int isDebugEnd = dataResult.IndexOf(DebugEnd);
				// A missing end marker gives -1, which is below the start. Outside continuation,
				// an end marker that precedes the start marker also lands here.
				if (isDebugEnd < isDebug)
				{// Begin but no end found
					if (contDebugProc)
					{// A debug begin has occcured befor
						// A carried message that still fits under MaxDebugMessageLength takes the
						// whole packet. Otherwise it is filled up to the limit, logged and
						// dropped; e.g. 30 buffered chars and a 20-char packet take 12 more and
						// return the remaining 8 as normal text.
						if (debugDOMessage.Length + dataResult.Length <= MaxDebugMessageLength)
						{
							// Only one debug part - and the end is not written...
							debugDOMessage += dataResult;
							dataResult = "";
							break;
						}
						else
						{
							int len = MaxDebugMessageLength - debugDOMessage.Length;
							if (len > 0)
							{
								debugDOMessage += dataResult.Substring(0, len);
								dataResult = dataResult.Substring(len);
							}
							logger.Warn(debugDOMessage);
							debugDOMessage = null;
						}
					}
					else
					{ // Begin but no end, prepare next one...
						// Text after the start marker is carried into the next call, and only the
						// text before it is returned.
						debugDOMessage = dataResult.Substring(isDebug + DebugStart.Length); // DebugStartLen = 4
						dataResult = dataResult.Substring(0, isDebug);
					}
					break;
				}
				else
				{
					// An end marker closes either the carried message, which runs from index 0, or
					// a span found in this packet; the span and its markers are removed and the
					// loop searches for further spans.
					if (contDebugProc)
					{
						debugDOMessage += dataResult.Substring(0, isDebugEnd);
						dataResult = dataResult.Remove(0, isDebugEnd + DebugEnd.Length);
					}
					else
					{
						// The content length is the distance between the two markers minus four,
						// the start marker's length.
						debugDOMessage = dataResult.Substring(isDebug + DebugStart.Length, isDebugEnd - isDebug - 4);
						dataResult = dataResult.Remove(isDebug, isDebugEnd - isDebug + DebugEnd.Length);
					}
					logger.Warn(debugDOMessage);
					debugDOMessage = null;
					contDebugProc = false;
					continue;
				}
			}
            return dataResult;
		}


		/// <summary>
		/// Handle the 'DO' - Data output. Target of the command sent from the device...
		/// </summary>
		private void HandleCommand_DO(Packet packet)
		{
			// While SendData waits, each packet's data is appended unchanged to the response
			// buffer.
			if (responseExpected)
			{
				TraceMessage(Zallevia.Scan.Net.Message.Types.Information, string.Format("Received DO Data from deviceId={0} with size = {1}", packet.GetDeviceId(), packet.Data.Length), packet.Data, ProtocolDefinitions.Errors.ExceptionOccurred, null);
				// Distribute the incoming packet...
				OnPacketReveived(packet);

				FilterDebugMessages(packet);
                bool endOccured = false;
				int dataResultLen = packet.Data.Length;
				int promptLen = Prompt.Length;
                if (dataResultLen > 0)
				{
					byte[] resultData = new byte[m_baTransferData_Response.Length + dataResultLen];
					m_baTransferData_Response.CopyTo(resultData, 0);
					packet.Data.CopyTo(resultData, m_baTransferData_Response.Length);
					m_baTransferData_Response = resultData;

					if (m_baTransferData_Response.Length >= promptLen)
					{
						// The prompt can be in more than one message arrived, so checking with the prevoisly received data - check only some bytes from the tail...
						const int maxFollingBytes = 50;
						// The prompt can be split across packets, so it is searched in the last 50
						// bytes of the whole buffer, not just the new packet; e.g. a 200-byte
						// buffer with the prompt at tail index 30 keeps the first 200 - 50 + 30 =
						// 180 bytes.
						int dataTailLength = maxFollingBytes > m_baTransferData_Response.Length ? m_baTransferData_Response.Length : maxFollingBytes;
						string dataTail = Encoding.ASCII.GetString(m_baTransferData_Response, m_baTransferData_Response.Length - dataTailLength, dataTailLength);
						int promptIndex = dataTail.IndexOf(Prompt);
						if (promptIndex >= 0)
						{
                            // Finding the prompt ends collection; with responseExpected off, later
                            // 'DO' packets are only logged until the next SendData.
                            endOccured = true;
						    responseExpected = false;
						    redBootStartUpSequence = false;
							int prefixLenght = m_baTransferData_Response.Length - dataTailLength + promptIndex;
							byte[] prefix = new byte[prefixLenght];
							for (int dataIndex = 0; dataIndex < prefixLenght; dataIndex++)
								prefix[dataIndex] = m_baTransferData_Response[dataIndex];
							m_baTransferData_Response = prefix;
						}
					}
				}
			    // Both events fire, because Connect waits on the prompt event and SendData on the
			    // response event.
			    if (endOccured)
			    {
					// Signal that the response arrived...
					m_oPromptReceived_Event.Set();
					m_oResponseReceived_Event.Set();
					return;
				}

			}
			else
			{
				// Outside a request, a prompt in the filtered text still signals Connect. The data
				// is logged as a warning, or as information during the startup sequence that
				// follows 'BC'.
				string dataResult = FilterDebugMessages(packet);
				if (dataResult.Length > 0)
				{
					if (dataResult.IndexOf(Prompt) >= 0)
						// Hmm...that should be none error...but the ready...
						m_oPromptReceived_Event.Set();

					// Not expected 'DO' message - something wrong - perhaps a startup sequence!?
					Zallevia.Scan.Net.Message.Types messageType;

					string reason;
					if (redBootStartUpSequence)
					{
						messageType = Zallevia.Scan.Net.Message.Types.Information;
						reason = string.Format("Received data from device that is in startup sequence (deviceId={0})", packet.GetDeviceId());
					}
					else
					{
						messageType = Zallevia.Scan.Net.Message.Types.Warning;
						reason = string.Format("Unexpected 'DO' Data from deviceId={0}", packet.GetDeviceId());
					}

					TraceMessage(messageType, reason, packet.Data, ProtocolDefinitions.Errors.Reply, null);
				}
			}
		}

		/// <summary>
		/// Multicast handler for the data received from the network...
		/// </summary>
		private void MulticastSocket_DataReceived(Object sender, MulticastSocketEventArgs e)
		{
			// Empty datagrams are skipped. The lock runs callbacks from several sockets one at a
			// time, and once a sending socket is chosen, input from other sockets is dropped.
			// Exceptions go only to the message handler, so they do not propagate back to the
			// socket.
			if (e.SocketData.Length > 0)
			{
				try
				{
					networkInputLock.WaitOne();
					if (multicastSocket == null || sender == multicastSocket) // if single socket and removed...
						HandleNetworkInput((MulticastSocket)sender, e.SocketData.Data);
				}
				catch (Exception eI)
				{
					if (messageHandler != null)
						messageHandler.AddMessage(Zallevia.Scan.Net.Message.Types.Error, "Handling the network input caused an exception.", (int)ProtocolDefinitions.Errors.ExceptionOccurred, eI);
				}
				finally
				{
					networkInputLock.Set();
				}
			}
		}

		
		/// <summary>
		/// Distribute the status of the shell...
		/// </summary>
		/// <param name="type">ref. FirmwareInterfaces</param>
		/// <returns>Show if a cancel pressed</returns>
		private bool OnShellInformation(FirmwareInterfaces.ItemTypes type, string stepName, string addOnInfo, Double step, bool canceling)
		{
			// Returns the handler's Cancel flag so Connect can stop early, or false when there is
			// no subscriber. If a handler throws, the error goes to the message handler and the
			// flag is still read.
			if (ShellInformation != null)
			{
				FirmwareEventArgs e = new FirmwareEventArgs(type, stepName, addOnInfo, step, 0.0, canceling);
				try
				{
					ShellInformation(this, e);
				}
				catch (Exception eI)
				{
					if (messageHandler != null)
						messageHandler.AddMessage(Zallevia.Scan.Net.Message.Types.Warning, "The event delegation 'ShellInformation' caused an error", (int)ProtocolDefinitions.Errors.ExceptionOccurred, eI);
				}
				return e.Cancel;
			}

			return false;
		}

		/// <summary>
		/// Distribute the received packet to the ones who register...
		/// </summary>
		private void OnPacketReveived(Packet packet)
		{
			// Handler exceptions are reported to the message handler and not rethrown, so a faulty
			// subscriber does not interrupt packet handling.
			if (PacketReveived != null)
			{
				try
				{
					PacketReveived(this, packet);
				}
				catch (Exception e)
				{
					if (messageHandler != null)
						messageHandler.AddMessage(Zallevia.Scan.Net.Message.Types.Warning, "The event delegation 'OnPacketReveived' caused an error", (int)ProtocolDefinitions.Errors.ExceptionOccurred, e);
				}
			}
		}


	}


	/// <summary>
	/// Exception class for 'EShell'.
	/// </summary>
	[Serializable]
	public class EShellException : Exception
	{
		/// <summary>
		/// Constructor standard exception.
		/// </summary>
		public EShellException() : base("EShellException exception")
		{
		}
		/// <summary>
		/// Constructor standard exception for message parsing.
		/// </summary>
		/// <param name="message">Message describing the exception.</param>
		public EShellException(string message) : base(message)
		{
		}
		/// <summary>
		/// Constructor standard exception for message and inner exception.
		/// </summary>
		/// <param name="message">Message describing the exception.</param>
		/// <param name="innerException">Contained exception.</param>
		public EShellException(string message, Exception innerException) : base(message, innerException)
		{
		}
		/// <summary>
		/// Constructor standard exception for serialization/deserialization.
		/// </summary>
		/// <param name="info">Serialization/Deserialization information about the exception.</param>
		/// <param name="context">Serialization/Deserialization context.</param>
		protected EShellException(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
