using System;
using System.Collections;
using System.Collections.Generic;
using Zallevia.Scan.Net;
using Zallevia.Scan.Protocol.Multicast.SegmentLayer;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Net.Data;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Data;
using Message = Zallevia.Data.Message;
using MessageHandler = Zallevia.Data.MessageHandler;

namespace Zallevia.Scan.Protocol.Multicast.CommandLayer
{
    /// <summary>
    /// command handler.
    /// </summary>
    public abstract partial class CommandHandler : IDisposable
    {
		#region variables

		/// <summary>
		/// message queue which is read out by messageHandler.
		/// </summary>
        protected readonly Queue<Message> messages = new Queue<Message>();
		/// <summary>
		/// the timeout.
		/// </summary>
		protected int timeout;

		/// <summary>
		/// the maximum value of the progress.
		/// </summary>
		protected int progressMaxValue;

		/// <summary>
		/// the retry.
		/// </summary>
        protected int retry;

		/// <summary>
		/// saves the sent header.
		/// </summary>
        protected IHeader sentHeader;

		/// <summary>
		/// holds the message data.
		/// </summary>
        protected MessageHandler    messageHandler;

		/// <summary>
		/// the error.
		/// </summary>
        protected Error error;

		#endregion

		/// <summary>
		/// Creates the command handler.
		/// </summary>
		public CommandHandler()
		{
			// Debug console output starts disabled and can be switched on through
			// EnableDebugConsoleOutput.
			this.messageHandler = new MessageHandler("CommandHandler", messages) { EnableDebugConsoleOutput = false };
		}

		/// <summary>
		/// Enables or disables the debug output of the message handler.
		/// </summary>
		public virtual bool EnableDebugConsoleOutput
		{
			get
			{
				// Reports false when no message handler exists, instead of throwing.
				return this.messageHandler != null && this.messageHandler.EnableDebugConsoleOutput;
			}
			set
			{
				// A missing message handler makes the setter do nothing.
				if (this.messageHandler != null)
					this.messageHandler.EnableDebugConsoleOutput = value;
			}
		}

		#region handling data plus protocol level

		/// <summary>
		/// Checks the header and command.
		/// </summary>
		/// <param name="segmentHandler"></param>
		/// <param name="segmentData"></param>
		/// <returns>The answer of the error checking.</returns>
        protected virtual ProtocolDefinitions.Error CheckHeaderAndCommand(SegmentHandler segmentHandler, SegmentData segmentData)
		{
			// Cleared on every check so that a stale error from an earlier reply is not carried
			// over to this one.
			this.error = null;
			// check header
			if (segmentData.Header == null || segmentData.Header.Name != this.sentHeader.Name)
			{
				// An empty name stands in for a missing header so that the log message can still
				// be formatted.
				String receivedName = (segmentData.Header == null ? "" : segmentData.Header.Name);
				String msg = String.Format("The protocol headers name does not fit (expected '{0}', received '{1}' ... packet discarded.", this.sentHeader.Name, receivedName);
				// save message
				this.messageHandler.AddMessage(MessageType.Error, msg, 1);
				// Returning a non-Ok value makes SegmentDataReceived discard the packet before any
				// decoding.
				return ProtocolDefinitions.Error.WrongHeader;
			}
			return ProtocolDefinitions.Error.Ok;
		}

		/// <summary>
		/// Checks the command response.
		/// </summary>
		/// <param name="segmentHandler"></param>
		/// <param name="segmentData"></param>
		/// <returns>Returns the error of the commandresponse.</returns>
		protected virtual ProtocolDefinitions.Error CheckCommandResponse(SegmentHandler segmentHandler, SegmentData segmentData)
		{
			// check command
			if (sentHeader == null || !this.sentHeader.IsCommandCompatible(segmentData.Header.Command))
			{
				String msg = String.Format("The received protocol command {0} does not correspond to the sent command {1} ...  packet discarded.", 
												segmentData.Header.Command, 
												this.sentHeader != null ? this.sentHeader.Command.ToString() : "nothing sent yet");
				this.messageHandler.AddMessage(MessageType.Error, msg, 21);
				// A non-Ok result stops SegmentDataReceived before the header check and decoding.
				return ProtocolDefinitions.Error.CommandMismatch;
			}
			return ProtocolDefinitions.Error.Ok;
		}

		/// <summary>
		/// Arguments if an event has occured.
		/// </summary>
        public delegate void DataReceivedEventHandler(object sender, CommandHandlerEventArgs e);

		/// <summary>
		/// When an event has occured.
		/// </summary>
		public event DataReceivedEventHandler DataReceived;

		/// <summary>
		/// Triggers an event after receiving data.
		/// </summary>
		/// <param name="segmentHandler"></param>
		/// <param name="commandData"></param>
		/// <param name="data"></param>
        private void OnDataReceived(SegmentHandler segmentHandler, CommandData commandData, object data)
        {
            // With no subscribers, the decoded data is silently dropped. The event args take the
            // current values of sentHeader, timeout and retry at the moment of
            // raising, not the values from when the command was sent.
            if (this.DataReceived != null)
                this.DataReceived(this, new CommandHandlerEventArgs(this.sentHeader, commandData.Header, segmentHandler.IPAddressBounded, segmentHandler.TTL, this.timeout, this.retry, data, null));
        }

		/// <summary>
		/// The data received sorted by the command header.
		/// </summary>
		/// <param name="segmentHandler"></param>
		/// <param name="commandData"></param>
        private void CommandDataReceiver(SegmentHandler segmentHandler, CommandData commandData)
        {
			// A non-zero header error code takes precedence over the command switch. The decoded
			// Error object is raised as the event data instead of the command's payload, so
			// subscribers must check the type of the data they receive.
			if (commandData.Header.ErrorCode != 0)
			{
				Error error = this.WorkUpErrorPacket(commandData);
				String msg = String.Format("The server {0} reported an error (header error {1}): {2}", commandData.RemoteEndPoint, commandData.Header.ErrorCode.ToString(), error.ErrorDescription);
				this.messageHandler.AddMessage(MessageType.Error, msg, 2);
				this.OnDataReceived(segmentHandler, commandData, error);
				return;
			}

            // Declared once for all out-parameter branches. Each branch assigns it before use
            // through its own worker method.
            object data;
			
			// all SegmentDataReceiver
			switch((ProtocolDefinitions.Command)commandData.Header.Command)
			{
				// net configuration commands
				case ProtocolDefinitions.Command.UploadNetInformation:
					if (this.WorkUpUploadNetInformation(segmentHandler, commandData, out data) == ProtocolDefinitions.Error.Ok)
						this.OnDataReceived(segmentHandler, commandData, data);
					break;
				case ProtocolDefinitions.Command.DownloadNetInformation:
				// Both download variants share one decoder and both reach subscribers under their
				// own header command.
				case ProtocolDefinitions.Command.DownloadAndStoreNetInformation:
					if (this.WorkUpDownloadNetInformation(segmentHandler, commandData, out data) == ProtocolDefinitions.Error.Ok)
						this.OnDataReceived(segmentHandler, commandData, data);
					break;
				case ProtocolDefinitions.Command.MakeStartupConnection:
				case ProtocolDefinitions.Command.UndoStartupConnection:
				case ProtocolDefinitions.Command.ReDiscover:
					if (this.WorkUpCommandWithoutData(segmentHandler, commandData) == ProtocolDefinitions.Error.Ok)
						this.OnDataReceived(segmentHandler, commandData, null);
					break;
				// generic commands
				case ProtocolDefinitions.Command.Identify:
					if (this.WorkUpCommandWithoutData(segmentHandler, commandData) == ProtocolDefinitions.Error.Ok)
                    {
                        // Identify data is null when the payload is null or empty. The event is
                        // still raised in that case, so subscribers must accept a null Identify.
                        Identify identify = (commandData.Data == null ? null : commandData.Data.Length > 0 ? (Base.GetObject(commandData.Data, typeof(Identify)) as Identify) : null);
						this.OnDataReceived(segmentHandler, commandData, identify);
                    }
					break;
				// maintenance specific command
				case ProtocolDefinitions.Command.GetVersions:
					// The container is created before decoding and filled by the worker method. If
					// the result is not Ok, it is dropped and no event is raised.
					ModuleVersions moduleVersions = new ModuleVersions();
					if (this.WorkUpGetVersion(segmentHandler, commandData, moduleVersions) == ProtocolDefinitions.Error.Ok)
						this.OnDataReceived(segmentHandler, commandData, moduleVersions);
					break;
				case ProtocolDefinitions.Command.ReadFile:
					byte[] readFile;
					if (this.WorkUpReadFile(segmentHandler, commandData, out readFile) == ProtocolDefinitions.Error.Ok)
						this.OnDataReceived(segmentHandler, commandData, readFile);
					break;
				case ProtocolDefinitions.Command.GetFirmwareVersion:
					string firmwareVersion;
					if (this.WorkUpGetFirmwareVersion(segmentHandler, commandData, out firmwareVersion) == ProtocolDefinitions.Error.Ok)
						this.OnDataReceived(segmentHandler, commandData, firmwareVersion);
					break;
				case ProtocolDefinitions.Command.GetSupportedCommands:
					CommandList commandList = new CommandList();
					if (this.WorkUpGetSupportedCommands(segmentHandler, commandData, commandList) == ProtocolDefinitions.Error.Ok)
						this.OnDataReceived(segmentHandler, commandData, commandList);
					break;
				case ProtocolDefinitions.Command.DiagnoseDetail:
					DiagnosisDetailList diagnosisDetailList = new DiagnosisDetailList();
					if (this.WorkUpGetDiagnosisDetail(segmentHandler, commandData, diagnosisDetailList) == ProtocolDefinitions.Error.Ok)
						this.OnDataReceived(segmentHandler, commandData, diagnosisDetailList);
					break;
				case ProtocolDefinitions.Command.DiagnoseOverview:
					if (this.WorkUpDiagnoseOverview(segmentHandler, commandData, out data) == ProtocolDefinitions.Error.Ok)
						this.OnDataReceived(segmentHandler, commandData, data);
					break;
				// error
				case ProtocolDefinitions.Command.CommandNotSupportedForService:
				case ProtocolDefinitions.Command.CommandNotSupportedForAxis:
				case ProtocolDefinitions.Command.CommandNotSupported:
					{
						String msg = String.Format("The server {0} does not support the command '{1}'.", commandData.RemoteEndPoint, commandData.Header.Command);
						this.messageHandler.AddMessage(MessageType.Error, msg, 2);
						Error error = this.WorkUpErrorPacket(commandData);
						this.OnDataReceived(segmentHandler, commandData, error);
					}
					break;

				// Unknown commands only log a warning. No event is raised, so a caller expecting a
				// reply to such a command receives nothing.
				default:
					{
						String msg = String.Format("The command '{0}' is not supported.", commandData.Header.Command);
						this.messageHandler.AddMessage(MessageType.Warning, msg, 2);
					}
                    break;
			}
		}

		/// <summary>
		/// Called by segmentHandler if data is received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        protected void SegmentDataReceived(Object sender, SegmentHandlerEventArgs e)
		{
			// protocol checks
			if (this.CheckCommandResponse((SegmentHandler)sender, e.SegmentData) != ProtocolDefinitions.Error.Ok)
				return;
			// The command check runs before this header check, so a reply to the wrong command is
			// discarded and logged once, as a command mismatch, and never reaches the header
			// comparison.
			if (this.CheckHeaderAndCommand((SegmentHandler)sender, e.SegmentData) != ProtocolDefinitions.Error.Ok)
				return;
			this.CommandDataReceiver((SegmentHandler)sender, new CommandData(e.SegmentData, e.SentHeader));
		}

		#endregion

		#region commandHandler

		/// <summary>
		/// stops commandHandler.
		/// </summary>
        public virtual void Stop()
        {
        }

		/// <summary>
		/// This method is invoked if the Dispose method is called.
		/// </summary>
        public virtual void Dispose()
        {
        }

		#endregion

		#region messages

		/// <summary>
		/// Returns all the messages that have not been retrieved before.
		/// </summary>
		/// <returns>Message array.</returns>
		public Message[] GetMessages()
		{
			// Each message is returned only once. Later calls return only messages added since.
			lock (this.messages)
			{
				Message[] result = this.messageHandler.GetMessages();
				this.messageHandler.Clear();
				return result;
			}
		}

		/// <summary>
		/// Before the data arrives.
		/// </summary>
		/// <param name="commandData"></param>
		/// <param name="data"></param>
		/// <returns></returns>
        protected virtual bool BeforeDataArrived(CommandData commandData, object data)
        {
            // The base implementation always returns true.
            return true;
        }

		#endregion

		#region worker methods

		/// <summary>
		/// Processing the error.
		/// </summary>
		/// <param name="commandData"></param>
		/// <returns></returns>
        protected virtual Error WorkUpErrorPacket(CommandData commandData)
        {
            // This is a direct cast, so if the decoded object has another type, it throws
            // InvalidCastException instead of yielding null.
            return (Error)Base.GetObject(commandData.Data, typeof(Error));
        }

		protected abstract ProtocolDefinitions.Error WorkUpUploadNetInformation(SegmentHandler segmentHandler, CommandData commandData, out object netInformation);

		protected abstract ProtocolDefinitions.Error WorkUpDownloadNetInformation(SegmentHandler segmentHandler, CommandData commandData, out object netInformation);

		protected abstract ProtocolDefinitions.Error WorkUpCommandWithoutData(SegmentHandler segmentHandler, CommandData commandData);

		protected abstract ProtocolDefinitions.Error WorkUpGetVersion(SegmentHandler segmentHandler, CommandData commandData, ModuleVersions moduleVersions);

		protected abstract ProtocolDefinitions.Error WorkUpReadFile(SegmentHandler segmentHandler, CommandData commandData, out byte[] readFile);

		protected abstract ProtocolDefinitions.Error WorkUpGetFirmwareVersion(SegmentHandler segmentHandler, CommandData commandData, out string firmwareVersion);

		protected abstract ProtocolDefinitions.Error WorkUpGetSupportedCommands(SegmentHandler segmentHandler, CommandData commandData, CommandList commandList);

		protected abstract ProtocolDefinitions.Error WorkUpGetDiagnosisDetail(SegmentHandler segmentHandler, CommandData commandData, DiagnosisDetailList diagnosisDetailList);

		protected abstract ProtocolDefinitions.Error WorkUpDiagnoseOverview(SegmentHandler segmentHandler, CommandData commandData, out object diagnoseOverview);

		#endregion
    }
}
