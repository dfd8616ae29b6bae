/*
 * Queues host-to-device multicast commands and sends them from one foreground worker thread.
 * SendTo only stores a SendToData record; the worker dequeues each one, gets or creates a
 * ClientSegmentHandler per local address, sends the header Retry times and, when Steps is not -1,
 * waits in slices between sends while raising Progress. The overridden check and WorkUp methods
 * handle incoming responses: they parse and log the payload and set commandFinished, which ends
 * the worker's waiting early. ProgressEventArgs hands the current header, error and timeout state
 * to Progress subscribers and derives success from them.
 */
using System;
using System.Collections;
using System.Net;
using System.Threading;
using Zallevia.Scan.Net;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.SegmentLayer;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Data;
using Message = Zallevia.Data.Message;

namespace Zallevia.Scan.Protocol.Multicast.CommandLayer
{
	#region Event args

	/// <summary>
	/// Gets the event arguments for the progress-event.
	/// </summary>
	public class ProgressEventArgs : EventArgs
	{
		#region private calculations
		private readonly IHeader header;
		private readonly int maxValue;
		private readonly double currentProgress;
		private readonly bool timeoutOccured;
		/// <summary>
		/// Error stored by WorkUpErrorPacket for the command in progress; null when no error packet
		/// arrived.
		/// </summary>
		private readonly Error error;
		private readonly bool commandFinished;
		#endregion

		#region Properties

		/// <summary>
		/// Gets the header.
		/// </summary>
		/// <value>The header.</value>
		public IHeader Header
		{
			get { return header; }
		}

		/// <summary>
		/// Gets the max value.
		/// </summary>
		/// <value>The max value.</value>
		public int MaxValue
		{
			get { return maxValue; }
		}

		/// <summary>
		/// Gets the current progress.
		/// </summary>
		/// <value>The current progress.</value>
		public double CurrentProgress
		{
			get { return currentProgress; }
		}

		/// <summary>
		/// Gets a value indicating whether the command is finished by now.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if the command is finished by now; otherwise, <c>false</c>.
		/// </value>
		public bool CommandFinished
		{
			get
			{
				return commandFinished;
			}
		}

		/// <summary>
		/// Gets a value indicating whether a timeout occured.
		/// </summary>
		/// <value><c>true</c> if time out occured; otherwise, <c>false</c>.</value>
		public bool TimeOutOccured
		{
			get { return timeoutOccured; }
		}

		/// <summary>
		/// Gets a value indicating whether the command succeded [only valid when the command is finished].
		/// </summary>
		/// <value><c>true</c> if command succeded; otherwise, <c>false</c>.</value>
		public bool CommandSucceded
        {
            get
            {
                // The header's command byte picks the rule; an error packet or a timeout counts as
                // failure only for the two commands that check them.
                switch (header.Command)
                {
                    // Discovery is reported as successful whatever error and timeoutOccured hold.
                    case (byte)ProtocolDefinitions.Command.Discovery:
                        return true;

                    // Falls through, so DiagnoseOverview uses the same error and timeout test as
                    // UploadDeviceInformation.
                    case (byte) ProtocolDefinitions.Command.DiagnoseOverview:
                     
                    case (byte) ProtocolDefinitions.Command.UploadDeviceInformation:
                        if (error == null && timeoutOccured == false)
                            return true;

                        return false;

                    // Any other command throws, so subscribers must read this property only for
                    // the three commands listed above.
                    default:
                        throw new ArgumentException(
                            "The header.Command is unknown, therefore don't know whether the command was successful or not!");
                }
            }
        }

        #endregion
        /// <summary>
		/// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
		/// </summary>
		public ProgressEventArgs(IHeader header, int maxValue, double currentProgress, Error error, bool commandFinished, bool timeoutOccured)
        {
			this.header = header;
			this.maxValue = maxValue;
			this.currentProgress = currentProgress;
			this.commandFinished = commandFinished;
			this.error = error;
			this.timeoutOccured = timeoutOccured;
        }
    }
    #endregion

    /// <summary>
    /// Handling multicast commands which are send from Host to Device.
    /// </summary>
    public class ClientCommandHandler : CommandHandler
	{

		#region construction

		/// <summary>
		/// Cached ClientSegmentHandler per local address, keyed by the address's ToString(); filled
		/// lazily by the worker and emptied by RemoveSegmentHandlers.
		/// </summary>
		private Hashtable segmentHandlers = new Hashtable();

		private IPAddress ipAddressMulticastGroup;
		private int port;

		private Thread workerThread = null;
		/// <summary>
		/// True while the worker has queued items to work on; set in the worker's loop condition
		/// and read by IsRunning and BeforeDataArrived from other threads.
		/// </summary>
		private volatile bool running;
		/// <summary>
		/// Cleared for each new item, set by the response handlers and Stop on other threads; true
		/// stops the worker's wait between sends.
		/// </summary>
		private volatile bool commandFinished;
		/// <summary>
		/// Set by Dispose and read by the worker, both while holding the sendToQueue lock.
		/// </summary>
		private bool disposing = false;

		/// <summary>
		/// Only waited on with a timeout, serving as the pause between progress steps.
		/// </summary>
		private AutoResetEvent stopWorker = new AutoResetEvent(false);
		/// <summary>
		/// Also the monitor for Wait and Pulse between SendTo, Dispose and the worker.
		/// </summary>
		private readonly Queue<SendToData> sendToQueue = new Queue<SendToData>();

        /// <summary>
        /// Gets/sets the enable / disable the debug console output. If enabled, the debug messages are written to the console.
        /// </summary>
        public override bool EnableDebugConsoleOutput
        {
            get
            {
                return base.EnableDebugConsoleOutput;
            }
            set
            {
                // Existing handlers take the new value here; handlers created later copy it in
                // CreateSegmentHandler.
                base.EnableDebugConsoleOutput = value;

                foreach (SegmentHandler segmentHandler in segmentHandlers.Values)
                    segmentHandler.EnableDebugConsoleOutput = value;
            }
        }


        /// <summary>
		/// Initializes a new instance of the <see cref="T:ClientCommandHandler"/> class.
		/// </summary>
		public ClientCommandHandler(IPAddress ipAddressMulticastGroup, int port)
        {
            this.ipAddressMulticastGroup = ipAddressMulticastGroup;
            this.port = port;
			running = false;
			disposing = false;

			// -1 makes the worker skip its wait between sends; each queued item replaces it with
			// its own Timeout.
			this.timeout = -1;

			workerThread = new Thread(WorkerFunction);
            // A foreground thread keeps the process alive, so Dispose must run to let it end.
            workerThread.IsBackground = false;
			workerThread.Start();
        }

		#endregion

		#region SendTo

		/// <summary>
		/// Initiates to send a packet to all devices.
		/// </summary>
		/// <param name="ipAddresses">The ip addresses to use for sending (see Zallevia.Scan.Net.IPAdapter -> GetIPAddresses). If null, then all local ip adatpers are used.</param>
		/// <param name="header">The header to send.</param>
		/// <param name="data">The data to send.</param>
		/// <param name="ttl">The ttl to reach.</param>
		public void SendTo(IPAddress[] ipAddresses, IHeader header, object data, int ttl)
		{
			// One send with Steps -1, which disables waiting and Progress, so the worker moves to
			// the next item right after sending.
			SendTo(ipAddresses, header, data, ttl, 1, 0, -1, -1);
		}

		/// <summary>
		/// Initiates to send a packet to all devices.
		/// </summary>
		/// <param name="ipAddresses">The ip addresses to use for sending (see Zallevia.Scan.Net.IPAdapter -> GetIPAddresses). If null, then all local ip adatpers are used.</param>
		/// <param name="header">The header to send.</param>
		/// <param name="data">The data to send.</param>
		/// <param name="ttl">The ttl to reach.</param>
		/// <param name="retry">How often the package must be sent.</param>
		/// <param name="timeout">The timeout.</param>
		/// <param name="steps">The steps.</param>
		/// <param name="progressMaxValue">Max progress value.</param>
		public void SendTo(IPAddress[] ipAddresses, IHeader header, object data, int ttl, int retry, int timeout, int steps, int progressMaxValue)
        {
			// The worker holds this lock while it processes items and releases it only inside
			// Monitor.Wait, so a call from another thread blocks while the worker is working
			// through the queue; handlers of BeforeSend and Progress run on the worker thread and
			// can enqueue, as the lock is reentrant.
			lock (sendToQueue)
			{
				SendToData completeData = new SendToData();
			    completeData.IpAddresses = ipAddresses;
			    completeData.Header = header;
				completeData.Data = data;
				completeData.TTL = ttl;
				completeData.Retry = retry;
				completeData.Timeout = timeout;
				completeData.Steps = steps;
				completeData.ProgressMaxValue = progressMaxValue;
				sendToQueue.Enqueue(completeData);
				// A Pulse sent while the worker is not inside Monitor.Wait is lost; the worker
				// finds the item queued before it waits again.
				Monitor.Pulse(sendToQueue);
			}
        }

        /// <summary>
        /// Parameters of one SendTo call, kept until the worker dequeues them; IpAddresses is
        /// filled in there when null.
        /// </summary>
        private class SendToData
		{
            public IPAddress[] IpAddresses;
			public IHeader Header;
			public object Data;
			public int TTL;
			public int Retry;
			public int Timeout;
			public int Steps;
			public int ProgressMaxValue;
		}

		#endregion

		#region eventhandling

		/// <summary>
		/// CallBack routine for the Progress event (see <see cref="Zallevia.Scan.Protocol.Multicast.CommandLayer.ClientCommandHandler.Progress"/>).
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Zallevia.Scan.Protocol.Multicast.CommandLayer.ProgressEventArgs"/> instance containing the event data.</param>
		public delegate void ProgressDelegate(object sender, ProgressEventArgs e);

		/// <summary>
		/// Occurs when a progress must be shown.
		/// </summary>
		public event ProgressDelegate Progress;

		#region BeforeSend

		/// <summary>
		/// CallBack routine for the BeforeSend event (see <see cref="Zallevia.Scan.Protocol.Multicast.CommandLayer.ClientCommandHandler.BeforeSend"/>).
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Zallevia.Scan.Protocol.Multicast.CommandLayer.CommandHandlerEventArgs"/> instance containing the event data.</param>
		public delegate void BeforeSendEventHandler(object sender, CommandHandlerEventArgs e);

		/// <summary>
		/// Occurs before a packet is sent. See <see cref="CommandHandlerEventArgs"/> for further information.
		/// </summary>
		public event BeforeSendEventHandler BeforeSend;

		#endregion

		#endregion

		/// <summary>
		/// Gets a value indicating whether worker is processing.
		/// </summary>
		/// <value><c>true</c> if this instance is running; otherwise, <c>false</c>.</value>
		public bool IsRunning
		{
			// Stays true while the last dequeued item is processed and turns false once the worker
			// finds the queue empty.
			get { return running; }
		}


		/// <summary>
		/// Releases all resources used by this instance.
		/// </summary>
		public override void Dispose()
		{
			// Taking the lock waits while the worker is processing; the Pulse then wakes a worker
			// waiting in Monitor.Wait, which leaves its loop because disposing is set.
			lock (sendToQueue)
			{
				disposing = true;
				Monitor.Pulse(sendToQueue);
			}
			// Joining first ensures no send uses a segment handler while RemoveSegmentHandlers
			// stops and disposes them.
			workerThread.Join();
			workerThread = null;

            RemoveSegmentHandlers();

			base.Dispose();
		}

		/// <summary>
		/// Cancels the processing.
		/// </summary>
		public override void Stop()
		{
			base.Stop();

			if (this.segmentHandlers != null)
			{
                foreach (SegmentHandler segmentHandler in this.segmentHandlers.Values)
                    segmentHandler.Stop();
			}
			// Zero retries end the worker's send loop and commandFinished ends its current wait,
			// so the item finishes early; remaining queued items are still processed.
			this.retry = 0;
			this.commandFinished = true;
		}

		#region virtual member

		protected override bool BeforeDataArrived(CommandData commandData, object data)
		{
			// Responses arriving while the worker has nothing queued are refused.
			if (running == false)
				return false;

			return true;
		}


		/// <summary>
		/// Checks the magic, version, source port destnation port of the response.
		/// </summary>
		/// <param name="segmentHandler">The segment handler.</param>
		/// <param name="segmentData">The segment data.</param>
		/// <returns></returns>
		protected override ProtocolDefinitions.Error CheckCommandResponse(SegmentHandler segmentHandler, SegmentData segmentData)
        {
			// The base checks run first; only a response that passes them gets the length test.
			ProtocolDefinitions.Error error = base.CheckCommandResponse(segmentHandler, segmentData); 
			if (error != ProtocolDefinitions.Error.Ok)
				return error;

			// A response without payload counts as length 0.
			uint packetLengthWithoutHeader = (uint)(segmentData.Data != null ? segmentData.Data.Length : 0);

            // Validity is decided by the sent header, given the received header and payload
            // length.
            if (sentHeader.IsCommandResponseValid(segmentData.Header, packetLengthWithoutHeader) == false)
			{
			    var message =
			        string.Format(
			            "The received data length {0} does not fit with the expected one, therefore does not correspond to the sent command {1} ...  packet discarded.",
			            packetLengthWithoutHeader, sentHeader.Command);
                messageHandler.AddMessage(MessageType.Error, message, (int)ProtocolDefinitions.Error.DataPacketLengthIncorrect, null);

                return ProtocolDefinitions.Error.DataPacketLengthIncorrect;
            }

			return ProtocolDefinitions.Error.Ok;
        }

		#region WorkUpResponse

		protected override ProtocolDefinitions.Error WorkUpDiagnoseOverview(SegmentHandler segmentHandler, CommandData commandData, out object diagnoseOverview)
        {
            // A null result means the payload did not parse, which is logged as a size error.
            diagnoseOverview = commandData.Header.GetDiagnoseOverview(commandData.Data);

            if (diagnoseOverview != null)
            {
                // IsDirected() true ends the worker's wait on the first good response; false keeps
                // it waiting for further responses until the steps run out. The other WorkUp
                // methods set it the same way.
                commandFinished = sentHeader.IsDirected(); 

                string logMessage = String.Format("Received a diagnose overview from {0}.", commandData.RemoteEndPoint);
                messageHandler.AddMessage(MessageType.Debug, logMessage, (int)ProtocolDefinitions.Error.Ok, null);

                return ProtocolDefinitions.Error.Ok;
            }

            string logMessageError =
                String.Format("Received the diagnose overview from {0}, but the data packet is wrong (size).",
                    commandData.RemoteEndPoint);
            messageHandler.AddMessage(MessageType.Error, logMessageError, (int) ProtocolDefinitions.Error.GetDiagnoseOverviewPacketIsWrong, null);

            return ProtocolDefinitions.Error.GetDiagnoseOverviewPacketIsWrong;
        }

        protected override ProtocolDefinitions.Error WorkUpUploadNetInformation(SegmentHandler segmentHandler, CommandData commandData, out object netInformation)
        {
            // Same pattern as the diagnose overview: a null parse result is reported as a wrong
            // net information packet and leaves commandFinished untouched.
            netInformation = commandData.Header.GetUploadNetInformation(commandData.Data);

            if (netInformation != null)
            {
                commandFinished = sentHeader.IsDirected(); 

                string logMessage = String.Format("Received a netinformation from {0} (command was upload).", commandData.RemoteEndPoint);
                messageHandler.AddMessage(MessageType.Debug, logMessage, (int)ProtocolDefinitions.Error.Ok, null);

                return ProtocolDefinitions.Error.Ok;
            }
            string logMessageError =
                String.Format("Received the netinformation from {0} (command was upload, but the netInformation data packet is wrong (size).).",
                    commandData.RemoteEndPoint); 
            messageHandler.AddMessage(MessageType.Error, logMessageError,
                (int)ProtocolDefinitions.Error.NetInformationPacketIsWrong, null);

            return ProtocolDefinitions.Error.NetInformationPacketIsWrong;
        }

        protected override ProtocolDefinitions.Error WorkUpGetVersion(SegmentHandler segmentHandler, CommandData commandData, ModuleVersions moduleVersions)
        {
            // The parser fills the passed collection; success means it holds at least one entry
            // afterwards, and the same holds for the command list and diagnosis detail list below.
            commandData.Header.GetModuleVersion(commandData.Data, moduleVersions);

            if (moduleVersions.Count > 0)
            {
                commandFinished = sentHeader.IsDirected(); 

                string logMessage = String.Format("Received the modules version information from {0}.", commandData.RemoteEndPoint);
                messageHandler.AddMessage(MessageType.Debug, logMessage, (int) ProtocolDefinitions.Error.Ok, null);

                return ProtocolDefinitions.Error.Ok;
            }
            string logMessageError =
                String.Format(
                    "Received the modules version from {0}, but the data packet is wrong (e.g. size).).",
                        commandData.RemoteEndPoint);
            messageHandler.AddMessage(MessageType.Error, logMessageError,
                (int) ProtocolDefinitions.Error.GetVersionPacketIsWrong, null);

            return ProtocolDefinitions.Error.GetVersionPacketIsWrong;
        }

        protected override ProtocolDefinitions.Error WorkUpGetSupportedCommands(SegmentHandler segmentHandler, CommandData commandData, CommandList commandList)
        {
            commandData.Header.GetSupportedCommands(commandData.Data, commandList);

            if (commandList.Count > 0)
            {
                commandFinished = sentHeader.IsDirected(); 

                string logMessage = String.Format("Received the supported commands from {0}.", commandData.RemoteEndPoint);
                messageHandler.AddMessage(MessageType.Debug, logMessage, (int)ProtocolDefinitions.Error.Ok, null);

                return ProtocolDefinitions.Error.Ok;
            }
            string logMessageError =
                String.Format("Received the supported commands from {0}, but the data packet is wrong (e.g. size).).",
                    commandData.RemoteEndPoint);
            messageHandler.AddMessage(MessageType.Error, logMessageError,
                (int) ProtocolDefinitions.Error.GetSupportedCommandsIsWrong, null);

            return ProtocolDefinitions.Error.GetSupportedCommandsIsWrong;
        }
        protected override ProtocolDefinitions.Error WorkUpGetDiagnosisDetail(SegmentHandler segmentHandler, CommandData commandData, DiagnosisDetailList diagnosisDetailList)
        {
            commandData.Header.GetDiagnosisDetail(commandData.Data, diagnosisDetailList);

            if (diagnosisDetailList.Count > 0)
            {
                commandFinished = sentHeader.IsDirected(); 

                string logMessage = String.Format("Received the diagnose detail from {0}.", commandData.RemoteEndPoint);
                messageHandler.AddMessage(MessageType.Debug, logMessage, (int)ProtocolDefinitions.Error.Ok, null);

                return ProtocolDefinitions.Error.Ok;
            }

            string logMessageError =
                String.Format("Received the diagnose detail from {0}, but the data packet is wrong (e.g. size).).",
                    commandData.RemoteEndPoint);
            messageHandler.AddMessage(MessageType.Error, logMessageError,
                (int)ProtocolDefinitions.Error.GetDiagnoseDetailPacketIsWrong, null);

            return ProtocolDefinitions.Error.GetDiagnoseDetailPacketIsWrong;
        }
        protected override ProtocolDefinitions.Error WorkUpGetFirmwareVersion(SegmentHandler segmentHandler, CommandData commandData, out string firmwareVersion)
        {
            // A null firmware version string means the payload was rejected; commandFinished then
            // keeps its value.
            firmwareVersion = commandData.Header.GetFirmwareVersion(commandData.Data);

            if (firmwareVersion != null)
            {
                commandFinished = sentHeader.IsDirected(); 

                string logMessage = String.Format("Received a firmwareVersion from {0}.", commandData.RemoteEndPoint);
                messageHandler.AddMessage(MessageType.Debug, logMessage, (int)ProtocolDefinitions.Error.Ok, null);

                return ProtocolDefinitions.Error.Ok;
            }

            string logMessageError =
                String.Format("Received the firmwareVersion from {0}, but the data packet is wrong (size).",
                    commandData.RemoteEndPoint);
            messageHandler.AddMessage(MessageType.Error, logMessageError,
                (int) ProtocolDefinitions.Error.GetFirmwareVersionPacketIsWrong, null);

            return ProtocolDefinitions.Error.GetFirmwareVersionPacketIsWrong;
        }

        protected override ProtocolDefinitions.Error WorkUpReadFile(SegmentHandler segmentHandler, CommandData commandData, out byte[] readFile)
        {
            // Null from the parser marks a wrong read file packet; any non-null array, even an
            // empty one, counts as success.
            readFile = commandData.Header.GetReadFileData(commandData.Data);

            if (readFile != null)
            {
                commandFinished = sentHeader.IsDirected(); 

                string logMessage = String.Format("Received the readfile response from {0}.", commandData.RemoteEndPoint);
                messageHandler.AddMessage(MessageType.Debug, logMessage, (int)ProtocolDefinitions.Error.Ok, null);

                return ProtocolDefinitions.Error.Ok;
            }
            string logMessageError =
                String.Format("Received the readfile response from {0}, but the data packet is wrong (size).).",
                    commandData.RemoteEndPoint);
            messageHandler.AddMessage(MessageType.Error, logMessageError,
                (int) ProtocolDefinitions.Error.ReadFilePacketIsWrong, null);

            return ProtocolDefinitions.Error.ReadFilePacketIsWrong;
        }

        protected override ProtocolDefinitions.Error WorkUpDownloadNetInformation(SegmentHandler segmentHandler, CommandData commandData, out object netInformation)
        {
            // Any response counts as the download acknowledgment; the payload is not checked and
            // no value is returned.
            commandFinished = sentHeader.IsDirected(); 

            netInformation = null;

            string logMessage = String.Format("Received the ack package from '{0}' (command was download).", commandData.RemoteEndPoint);
            messageHandler.AddMessage(MessageType.Debug, logMessage, (int)ProtocolDefinitions.Error.Ok, null);
            
            return ProtocolDefinitions.Error.Ok;
        }

        protected override ProtocolDefinitions.Error WorkUpCommandWithoutData(SegmentHandler segmentHandler, CommandData commandData)
        {
            // A payload here is an error, and commandFinished is left as it is, so the worker
            // keeps waiting.
            if (commandData.Data != null && commandData.Data.Length > 0)
            {
                string logMessage =
                    String.Format(@"Received data from the command '{0}' which does not expect some (endpoint:'{1}').",
                    commandData.Header.Command, commandData.RemoteEndPoint);
                messageHandler.AddMessage(MessageType.Debug, logMessage,
                    (int) ProtocolDefinitions.Error.DataPacketLengthIncorrect, null); 

                return ProtocolDefinitions.Error.DataPacketLengthIncorrect; 
            }

            // Only an empty or missing payload reaches here, which counts as the plain
            // acknowledgment.
            string logMessageAck =String.Format("Received ack from the command '{0}' (endpoint:'{1}').",
                        commandData.Header.Command, commandData.RemoteEndPoint);
            messageHandler.AddMessage(MessageType.Debug, logMessageAck,
                (int)ProtocolDefinitions.Error.DataPacketLengthIncorrect, null);

            commandFinished = sentHeader.IsDirected(); 
            return ProtocolDefinitions.Error.Ok; 
        }

		protected override Error WorkUpErrorPacket(CommandData commandData)
		{
			// An error response still ends the wait for a directed command.
			commandFinished = sentHeader.IsDirected();
		    // Kept in the field so the Progress reports for this command carry it, which makes
		    // CommandSucceded false for the commands that check it.
		    this.error = base.WorkUpErrorPacket(commandData);

            string logMessage = String.Format("Received an error from '{0}', therefore the command was not successfull.", commandData.RemoteEndPoint);
            messageHandler.AddMessage(MessageType.Debug, logMessage,
                (int)ProtocolDefinitions.Error.CommandCausedAnError, null);

		    return this.error;
		}

		#endregion

		#endregion

		private void RemoveSegmentHandlers()
		{
            foreach (ClientSegmentHandler segmentHandler in this.segmentHandlers.Values)
			{
                // Unsubscribing first stops responses from reaching this handler while the segment
                // handler shuts down.
                segmentHandler.DataReceived -= SegmentDataReceived;
				segmentHandler.Stop();
				segmentHandler.Dispose();
			}
			this.segmentHandlers.Clear();
		}

		private void CreateSegmentHandler(IPAddress localIPAddress, int ttl) 
		{
			// Each handler is built for one local address and sends to the shared multicast group
			// and port with the given TTL.
			ClientSegmentHandler segmentHandler = new ClientSegmentHandler(localIPAddress, ipAddressMulticastGroup, ttl, port);
			segmentHandler.EnableDebugConsoleOutput = EnableDebugConsoleOutput;

			segmentHandler.DataReceived += SegmentDataReceived;
			segmentHandler.Start();
			segmentHandler.MessageQueue = messages;

			// Added last, so a handler whose construction or start throws is never cached; the
			// worker's catch logs the failure.
			segmentHandlers.Add(localIPAddress.ToString(), segmentHandler);
		}

		private void OnProgress(double currentProgress, bool commandFinished, bool timeoutOccured)
		{
			// Reads sentHeader, progressMaxValue and error at call time, so the arguments describe
			// the item being processed.
			if (Progress != null)
			  Progress(this, new ProgressEventArgs(sentHeader, progressMaxValue, currentProgress, error, commandFinished, timeoutOccured));
		}

	    private void OnBeforeSend(IHeader sentHeader, SendToData sendToData)
	    {
	        if (BeforeSend != null)
	            BeforeSend(this,
	                new CommandHandlerEventArgs(sentHeader, null, null, sendToData.TTL, timeout, retry, sendToData.Data, null));
	    }

		#region workerfunction

		private void WorkerFunction()
		{
			lock (sendToQueue)
			{
				while (disposing == false)
				{
					// Items queued before the worker got here are handled without waiting for
					// a pulse.
					if (sendToQueue.Count == 0)
						Monitor.Wait(sendToQueue);

					// running is assigned in the condition, so it turns false exactly when the
					// queue is found empty.
					while ((running = sendToQueue.Count > 0) && !disposing)
					{
						SendToData sendToData = sendToQueue.Dequeue();
                        commandFinished = false;
						// State from the previous item is cleared before the new one starts.
						error = null;

						// sentHeader is what CheckCommandResponse and the WorkUp methods compare
						// responses against.
						sentHeader = sendToData.Header;

						this.progressMaxValue = sendToData.ProgressMaxValue;
                        
						this.timeout = sendToData.Timeout;
						// Steps -1 disables both the waits between sends and every Progress report
						// for this item.
						bool dontTrackProgress = sendToData.Steps == -1;
						this.retry = sendToData.Retry;

						// Example: Timeout 1000, Retry 3, Steps 30 gives timeLeft 3000,
						// stepsWaittime 100 ms and timeoutAdvanceSteps 10, so each send is
						// followed by up to ten 100 ms waits. Steps and Retry must be nonzero, as
						// both are divisors.
						int timeLeft = timeout * retry;
						int stepsWaittime = timeLeft / sendToData.Steps;
						// With Steps below Retry, e.g. Steps 2, Retry 3 and Timeout 1000, this is
						// 0 and stepsWaittime is 1500, so all sends go out back to back and only
						// the final 1500 ms wait remains.
						int timeoutAdvanceSteps = sendToData.Steps / retry;

                        //Refresh of SegmentHandlers

                        if (sendToData.IpAddresses == null)
                            sendToData.IpAddresses = NetworkManager.GetInstance().GetActiveIPAddresses().ToArray();

                        // A null address list has just been replaced by the currently active local
                        // addresses. Each address gets its cached handler restarted with this
                        // item's TTL, or a new one.
                        foreach (IPAddress localIpAddress in sendToData.IpAddresses)
                        {

                            try
                            {
                                ClientSegmentHandler segmentHandler = (ClientSegmentHandler)segmentHandlers[localIpAddress.ToString()];
                                if (segmentHandler == null)
                                    CreateSegmentHandler(localIpAddress, sendToData.TTL);
                                else
                                {
                                    // Restarting each time lets a handler stopped by Stop send
                                    // again.
                                    segmentHandler.Start();
                                    segmentHandler.TTL = sendToData.TTL;
                                }
                            }
                            catch (Exception exception)
                            {
                                // A failure is logged and the item goes on; an address with no
                                // cached handler is skipped by the Contains check below.
                                messageHandler.AddMessage(MessageType.Error,
                                    String.Format("ClientSegmentHandler creation failed for {0}",
                                        localIpAddress), (int) ProtocolDefinitions.Error.Other, exception);
                            }
                        }

						// Counts steps over all retries, so progress keeps rising from one send to
						// the next.
						int currentStep = 0;
                        // Stop ends this loop after the current send by setting retry to 0.
                        while (retry > 0 && !disposing && running == true)
						{
                            try
                            {
                                // A throwing BeforeSend handler is logged as a warning and does
                                // not stop the send.
                                OnBeforeSend(sentHeader, sendToData);
                            }
                            catch (Exception exception)
                            {
                                string message = String.Format("Exception occured by calling 'OnBeforeSend': {0}", exception);
                                messageHandler.AddMessage(MessageType.Warning, message, (int)ProtocolDefinitions.Error.Ok, exception);
                            }

                            //Send data
                            foreach (IPAddress localIpAddress in sendToData.IpAddresses)
                            {
                                // Addresses whose handler could not be created are skipped.
                                if (segmentHandlers.Contains(localIpAddress.ToString()) == false)
                                    continue;

                                ClientSegmentHandler segmentHandler = (ClientSegmentHandler)segmentHandlers[localIpAddress.ToString()];

                                // The same header and data go out through every local address.
                                segmentHandler.SendToMultiCastGroup(sentHeader, new MarshalingDataReader(sendToData.Data), false, timeout);
                                string logMessageSendCommand = String.Format("Sent command {0} over {1}", sentHeader.Command, segmentHandler.IPAddressBounded);
                                messageHandler.AddMessage(MessageType.Debug, logMessageSendCommand,
                                    (int)ProtocolDefinitions.Error.Ok, null);
                            }

							//wait an respond
							if (timeout != -1 && commandFinished == false && dontTrackProgress == false)
							{
								// The wait stops early once commandFinished turns true;
								// commandFinished does not stop the retry loop, so any remaining
								// retries are then sent without waiting.
								for (int s = 0; s < timeoutAdvanceSteps && commandFinished == false; s++, currentStep++)
								{
									timeLeft -= stepsWaittime;
									// timeLeft only feeds the debug line after the loop; the
									// actual pause is stepsWaittime per step.
									stopWorker.WaitOne(stepsWaittime, false);
								  // Computed from currentStep before the loop increments it, so
								  // the first report is 0 and with Steps 30 and Retry 3 the last
								  // one is 29/30; the clamp keeps it at most 1.
								  double progress = (double)currentStep / (double)sendToData.Steps;
                                  try
                                  {
                                      OnProgress(progress < 1 ? progress : 1, commandFinished, false);
                                  }
                                  catch (Exception exception)
								  {
                                      string message = String.Format("Exception occured by calling 'OnProgress': {0}", exception);
                                      messageHandler.AddMessage(MessageType.Warning, message, (int)ProtocolDefinitions.Error.Ok, exception);
								  }
								}
							}
							
							retry--;
						}

                        try
                        {
                            // Only an unfinished, tracked command gets here: the worker waits one
                            // more step and reports progress 1 with timeoutOccured true.
                            if (commandFinished == false && dontTrackProgress == false)
                            {
                                System.Diagnostics.Debug.WriteLine(String.Format("Progress time: {0}", timeLeft));

                                //wait last step and then report
                                stopWorker.WaitOne(stepsWaittime, false);
                                // For a header that is not directed, no response sets
                                // commandFinished to true, so unless Stop is called a tracked
                                // broadcast always ends with this timeout report.
                                OnProgress(1, commandFinished, true);
                            }
                        }catch(Exception exception)
                        {
                            string message = String.Format("Exception occured by calling 'OnProgress': {0}", exception);
                            messageHandler.AddMessage(MessageType.Warning, message, (int)ProtocolDefinitions.Error.Ok, exception);
                        }
                    }
					// The inner loop ends with items left only when disposing is set, so this
					// drops requests that were never sent.
					sendToQueue.Clear();
				}
			}

		}

		#endregion
	}
}
