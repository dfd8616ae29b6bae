/*
 * Loads a firmware file into per-file state, connects to a device over a serial port to read its
 * version and module data, compares the two, and streams the file's application to the device in
 * chunks whose size the device sets. InnerLoadFirmware fills the file's variables, changelog,
 * date, version and application list through a FirmwareLoader. InnerConnect runs on its own thread
 * started by Connect; it fills deviceEnvVars and sets the connected flag. IsFirmwareCompatible
 * matches each device variable against the file's pattern of the same name, and the
 * connect-finished event uses it to turn a loaded file into a match or a mismatch.
 * InnerDownloadFirmware asks the user to confirm and then starts WriteApplication on another
 * thread, which exchanges chunks until a stop, abort or timeout. Both background threads report
 * their outcome only through SequenceInformation, as progress events, console text and message
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

using Zallevia.Data;
using Zallevia.FirmwareInterfaces;
using Zallevia.Scan.Firmware;

using Zallevia.Common.Translation;
using Zallevia.Scan.Communication;
using System.Diagnostics;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Protocol;
using Zallevia.FirmwareInterfaces.CPX;
using Zallevia.Scan.Net;
using FirmwareLoadState = Zallevia.Scan.Firmware.FirmwareLoadState;


namespace Zallevia.Scan.FESF.Firmware
{
	/// <summary>
	/// Serial firmware handler: connection and download run on worker threads, and per-file and
	/// per-device state is kept in the dictionaries below.
	/// </summary>
	public class FirmwareHandler : FirmwareHandlerBase
	{
		/// <summary>
		/// Set only by InnerConnect after the full logon sequence succeeds; IsFirmwareCompatible
		/// returns false until then.
		/// </summary>
		private bool connected;

		/// <summary> 
		/// Besides the protocol synchronization.
		/// </summary>
		protected readonly object SyncRoot = new object();

		/// <summary>
		/// Filled by FirmwareLoader.Parse; WriteApplication sends the entry at index
		/// applicationsWritten.
		/// </summary>
		private List<Application> applications;

		/// <summary>
		/// Network scanner handler for firmware file search.
		/// </summary>
		IScanHandler scanHandler = null;

	  /// <summary>
	  /// Captured from Device on the first InnerLoadFirmware call only, because later calls skip
	  /// the assignment once it is non-null.
	  /// </summary>
	  ScanInformationVar scanDevice = null;

		private string changelog;
		private DateTime releaseDate;
		private SerialPort serialPort;
		private string version;

		/// <summary>
		/// Keys are variable names from the firmware file; values are regular-expression text that
		/// a device value must match in IsFirmwareCompatible.
		/// </summary>
		readonly Dictionary<string, string> fileEnvVars = new Dictionary<string, string>();
		/// <summary>
		/// The four variables read from the connected device in InnerConnect (hardware version,
		/// family, module code and subcode).
		/// </summary>
		readonly Dictionary<string, string> deviceEnvVars = new Dictionary<string, string>();
		private readonly Dictionary<string, string> deviceWhiteListEnvVars = new Dictionary<string, string>();
		/// <summary>
		/// Preloaded with 1 to 1 in the constructor and passed to the parser on every load.
		/// </summary>
		readonly Dictionary<int, int> idToIndex = new Dictionary<int, int>();

		private bool _loadLastAccessedFirmwareFile = true;

		/// <summary>
		/// Returns a new Guid built from the same constant text on every call, so the value
		/// compares equal each time.
		/// </summary>
		public override Guid ID { get { return new Guid("{05902D4D-47AF-4CFC-B48A-26AA9ABA5D73}"); } }

		public FirmwareHandler(string firmwareFileExtension) : base(firmwareFileExtension)
		{
			idToIndex.Add(1, 1);
		}

		 public override bool AbortConnectingAllowed
		{
			get { return true; }
		}

		public override bool BeforeDownload(bool showDownloadWarning)
		{
			// A port picked earlier is reused, so the selection dialog opens only when none is
			// active.
			if (ActiveInterface is USBSerialInterface) return true;  // we already have a interface selected

			// console mode is not applicable
			if (ConsoleMode)
			{
				System.Console.WriteLine("Interface selection not possible in Console Mode");
				return false;
			}

			
			var interfaceTypes = DeviceType.FirmwareDownloadInterfaceTypes;
			Debug.Assert(interfaceTypes.Count > 0);

			// Only the first download interface type is offered; the assert requires at least one.
			var interfaceType = interfaceTypes[0];

			var portinterfaces = interfaceType.LocalInterfaces;
			if (portinterfaces.Count == 0)
			{
				SystemInstances.MessageService.DisplayMessage(Translate("No ports available - download not possible"), Translate("Error"));
				return false;
			}

			var dlg = new ComPortSelection(ServiceProvider, interfaceType, DialogStartPosition.CenterParent);

			var result = dlg.ShowDialog(SystemInstances.ViewInfo.ActiveWindow);

			// ActiveInterface is assigned even if the dialog is cancelled; the return value tells
			// the caller whether to go ahead.
			ActiveInterface = dlg.SelectedComPort;

			return result == DialogViewResult.OK && ActiveInterface != null;
		}

		/// <summary>
		/// Gets the long release description.
		/// </summary>
		public override string LongReleaseDescription
		{
			// Gives empty text until a file is loaded, so callers need no null check.
			get { return IsFirmwareLoaded ? changelog : string.Empty; }
		}

		/// <summary>
		/// Gets the version of the firmware.
		/// </summary>
		public override string Version
		{
			get { return IsFirmwareLoaded ? version : string.Empty; }
		}


		/// <summary>
		/// Gets the release date of the firmware.
		/// </summary>
		public override DateTime ReleaseDate
		{
			get { return IsFirmwareLoaded ? releaseDate : DateTime.MinValue;  }
		}

		///<summary> 
		///Determines whether the firmware file can be loaded without the entire file being transferred..
		///</summary>
		public override bool CanLoadHeaderOnly
		{
			get { return true; }
		}

		///<summary> 
		///Called processing when device type is set after
		///</summary>
		protected override void OnDeviceTypeSet()
		{
			// Reopens the firmware file last used for this device type, if one is recorded, each
			// time the device type changes.
			if (_loadLastAccessedFirmwareFile)
			{
				var lastOpenedFile = GetLastAccessedFirmwareFile(DeviceType);
				if (!string.IsNullOrEmpty(lastOpenedFile))
					LoadFirmware(new FileDataReader(lastOpenedFile), true);
			}
		}

		/// <summary>
		/// Gets the before connect message.
		/// </summary>
		public override string BeforeConnectMessage
		{
			get { return string.Empty; }
		}


		/// <summary>
		/// Determines whether the firmware is compatible with the device
		/// </summary>
		/// <returns>
		///   <c>true</c> if the firmware is compatible with the device; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsFirmwareCompatible()
		{
			// Without a successful connection there are no device variables to compare, so the
			// file counts as incompatible.
			if (!connected)
				return false;

			if (!DisableFirmwareCheckOnDownload)
			{
				//check envs
				foreach (var e in deviceEnvVars)
				{
					// Each device variable must be present in the file; extra file variables are
					// ignored. With no device variables, a connected device passes.
					if (!fileEnvVars.ContainsKey(e.Key))
						return false;
					// check the matching with allowed values from device in fw-env
					var regExp = fileEnvVars[e.Key];
					var varValue = e.Value;

					// The file value is inserted as a regex group with surrounding whitespace
					// allowed. Example: file "1|2" gives ^\s*(1|2)\s*$, so device value "2"
					// matches and "3" does not.
					var regex = new Regex("^\\s*(" + regExp + ")\\s*$");
					var match = regex.Match(varValue);
					if (!match.Success)
						return false;
				}
			}

			//everything ok
			return true;
		}

		public override void Connect()
		{
			// The base runs first, and the method returns as soon as the thread starts; the result
			// arrives later as a connect-finished or connect-failed event.
			base.Connect();

			// The normal connection routine works with async calls, but they seem
			// to create problems in the serial port
			var connectThread = new Thread(InnerConnect);
			connectThread.Start();
		}

		private IcpxDeviceInfo connectedIcpxDeviceInfo;

		/// <summary>
		/// Runs on the worker thread. Each protocol step runs only if the one before it succeeded,
		/// in the order logon, firmware version, master index, module info, so one failure skips
		/// the rest.
		/// </summary>
		private void InnerConnect()
		{
			LastError = null;

			SequenceInformation(new FirmwareEventArgs(ItemTypes.DeviceConnectStarted, 0, 1));

			bool success;

			try
			{
				// Make and open the serial port
				if ((serialPort != null) && (serialPort.IsOpen))
					serialPort.Close();
				// A new port object is made on every connect, and any port still open is closed
				// first so the port name can be reopened.
				serialPort = new SerialPort();
				serialPort.PortName = ActiveInterface.Name;
				serialPort.Parity = Parity.None;
				serialPort.StopBits = StopBits.One;
				serialPort.DataBits = 8;
				// Fixed at 57600 baud, 8 data bits, no parity, one stop bit.
				serialPort.BaudRate = 57600;
				serialPort.Open();

				String IDString;
				var ci = new SerialCIConnection(serialPort);
				success = ci.Logon(out IDString);
				if (success)
				{
					IDeviceVersion deviceVersion;
					success = ci.GetFirmwareVersion(out deviceVersion);
					if (success)
					{
						int index;
						success = ci.GetMasterIndex(out index);
						if (success)
						{
							IModuleInfo moduleInfo;
							success = ci.GetModuleInfo(index, out moduleInfo);
							if (success)
							{
								connectedIcpxDeviceInfo = new IcpxDeviceInfo(deviceVersion, moduleInfo, this.DeviceType.HardwareFamilyName);
								Device = new DeviceInformationVar(DeviceType, deviceVersion);
								Device.DeviceType = DeviceType.HardwareTypeName;
								Device.DeviceName = DeviceType.HardwareTypeName + " on " + ActiveInterface.Name;
								Device.SerialNumber = moduleInfo.SerialNumber.ToString(CultureInfo.InvariantCulture);

								// Cleared and refilled only on full success, so a failed attempt
								// leaves the previous device's values in place.
								deviceEnvVars.Clear();
								deviceEnvVars.Add("hardware.version", deviceVersion.HWRevision.ToString());
								deviceEnvVars.Add("device-family", DeviceType.HardwareTypeId);
								deviceEnvVars.Add("module.code", Convert.ToString(moduleInfo.Code));
								deviceEnvVars.Add("module.subcode", Convert.ToString(moduleInfo.SubCode));
							}
						}
					}
				}
			}
			catch (Exception)
			{
				// Any exception, such as the port failing to open, is handled the same as a
				// refused protocol step.
				success = false;
			}

			if (!success)
			{
				connected = false;
				// The port is closed on failure, so no later download can use a half-opened
				// connection.
				if ((serialPort != null) && (serialPort.IsOpen))
					serialPort.Close();
				SequenceInformation(new FirmwareEventArgs(ItemTypes.DeviceConnectFailed, 1, 1));
			}
			else
			{
				connected = true;
				SequenceInformation(new FirmwareEventArgs(ItemTypes.DeviceConnectFinished, 1, 1));
			}
		}

		/// <summary>
		/// Gets the device information dictionary.
		/// </summary>
		/// <param name="language">Language in which the result should be returned.</param>
		/// <returns>
		/// Dictionary as used by <see cref="TryGetFirmwareInformation"/> or Null if there's no device information available.
		/// </returns>
		public override Dictionary<string, object> GetDeviceInformation(string language)
		{
			// Returns a new dictionary copied under the lock; it is empty, not null, before any
			// successful connect.
			var dict = new Dictionary<string, object>();
			lock (SyncRoot)
				foreach (var e in deviceEnvVars)
					dict.Add(e.Key, e.Value);
			return dict;
		}
   
		///<summary>
		///Gets the firmware release date, release information, language dependent information and the changes / corrections to be loaded
		///</summary>
		public override bool TryGetFirmwareInformation(Dictionary<string, object> informations, out DateTime releaseDate, out string shortReleaseInformation, out string longReleaseInformation, string language)
		{
			//now you'll get the information for the last firmware file read
			releaseDate = this.releaseDate;
			// Both the short and the long text are the changelog of the most recently parsed file.
			shortReleaseInformation = changelog;
			longReleaseInformation = changelog;

			//copy of env vars of the loaded firmware file
			lock (SyncRoot)
				foreach (var e in fileEnvVars)
					informations.Add(e.Key, e.Value);

			// Always succeeds. Because Add is used, the caller's dictionary must not already hold
			// any of the file's keys, or an ArgumentException is thrown.
			return true;
		}

		public override void Dispose(bool disposing)
		{
			if ((serialPort != null) && (serialPort.IsOpen))
				serialPort.Close();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Inner loads the firmware.
		/// </summary>
		/// <param name="fwData">The fw data.</param>
		/// <param name="headerOnly">if set to <c>true</c> [header only].</param>
		protected override void InnerLoadFirmware(DataReader fwData, bool headerOnly)
		{
			// The lock keeps readers of fileEnvVars from seeing the dictionary while it is cleared
			// and refilled.
			lock (SyncRoot)
			{
				string error;

				try
				{
					// All per-file fields are reset before parsing, so a failed parse does not
					// leave values from the previous file.
					Data = fwData;
					applications = new List<Application>();
					fileEnvVars.Clear();
					deviceWhiteListEnvVars.Clear();
					changelog = string.Empty;
					releaseDate = DateTime.MinValue;
					version = string.Empty;

			        var loader = new FirmwareLoader
			        {
			        };
					// The parser fills the dictionaries and the application list passed to it, and
					// returns the changelog, date, version and an error text through out
					// parameters.
					this.FirmwareFileLoadState = loader.Parse(DeviceType, fwData, fileEnvVars, deviceWhiteListEnvVars, idToIndex, applications,DisableFirmwareCheckOnDownload, headerOnly,
						out changelog, out releaseDate, out version, out error);

					if (scanDevice == null)
					{
						scanDevice = Device;
					}

					if (scanHandler == null)
					{
						scanHandler = ScanHandler;
					}

					// Only the loaded and match states count as success; any other state stores
					// the parser's error text for display.
					if (FirmwareFileLoadState != FirmwareLoadState.FirmwareFileLoaded && 
					    FirmwareFileLoadState != FirmwareLoadState.FirmwareFileMatch) // internal load only
					{
						LastError = error; // only for file errors which interest the customer!
						if (!headerOnly) Data = null; //if header is loaded, firmware-data is not destroyed!
					}
					else
						LastError = null;
				}
				catch (Exception exception)
				{
					// If an exception is thrown, the load state and message are set here and the
					// data reference is always dropped, even for a header-only load.
					FirmwareFileLoadState = FirmwareLoadState.OtherLoadingError;
					error = exception.Message;
					LastError = ServiceProvider == null
						? string.Format("Firmware file '{0}' not loaded: {1}", fwData, error)
						: ServiceProvider.TransTable.Translate("ErrorFirmwareFileLoaded", fwData, error);
					Data = null;
				}
			}
		}

		/// <summary>
		/// Inner downloads the firmware.
		/// </summary>
		protected override bool InnerDownloadFirmware()
		{
			// starting the message box to warn
			string msgText = DeviceType.GetMessageBeforeFirmwareDownload(ServiceProvider.TransTable, Data.Name, string.Format("{0} ({1})", DeviceType.HardwareTypeName, ActiveInterface.Name));

			// The warning gains an extra paragraph when the firmware check is switched off.
			if (DisableFirmwareCheckOnDownload)
			{
				msgText += "\r\n\r\n" + ServiceProvider.TransTable.Translate("DownloadFirmwareWithoutFirmwareCheck");
			}

			// When Silent or DownloadImmediatly is set, the box is not shown and takes its default
			// answer Yes, so the download goes ahead.
			if (SystemInstances.MessageService.DisplayMessage(Silent || DownloadImmediatly, msgText, "Firmware Download",   MsgBoxButtons.YesNo, DeviceType.GetFirmwareDownloadMessageIcon(), DialogViewResult.Yes) != DialogViewResult.Yes)
				return false;

			// Returns true as soon as the writer thread starts; success or failure is reported
			// later by WriteApplication through SequenceInformation.
			applicationsWritten = 0;
			var writeThread = new Thread(WriteApplication);
			writeThread.Start();
			return true;
		}

        private int applicationsWritten;

        /// <summary>
        /// Writes the firmware application to the device over the serial port in chunks.
        /// </summary>
        private void WriteApplication()
        {
            #region ICP-X constants

            const uint CI_RESULT_DEVICE_RESPONSE_ABORT = 0xEACC0016;
            const uint CI_RESULT_CHUNK_SUCCESS = 0xEACC0006;
            const uint CI_RESULT_CHUNK_ACCEPTED = 0xEACC008D;
            const uint CI_RESULT_STOP_CHUNK = 0xEACC0017;
            #endregion


            // Outgoing buffer: byte 0 is set to 1, the ASCII command follows, and later it holds
            // each data chunk, which can be at most 65536 bytes.
            var rxBuffer = new Byte[65536];

	     String IDString;
			var curreadOfBytes = 0;
			// When nothing is left to send, failure is reported at once and the port is not
			// touched.
			if (applications.Count == 0 || applications.Count == applicationsWritten)
			{
				SequenceInformation(new FirmwareEventArgs(ItemTypes.DeviceWriteFailed, 0, 0));
				return;
			}

			// there is only one "application"
			var data = applications[applicationsWritten].GetApplicationData();
			var inputStream = new MemoryStream(data);

			// Reuses the port that InnerConnect opened; it is closed and reopened below before
			// logon.
			var ci = new SerialCIConnection(serialPort);

			// Use a very small buffer and expect only one message
			Byte[] rxbuffer  = new Byte[64];

			// The port is reopened so the download starts with a fresh logon.
			if (serialPort.IsOpen)
			{
				serialPort.Close();
			}
			serialPort.Open();

			ci.Logon(out IDString);
			int rxLen;

			// Framed as the byte 1 followed by the four command characters, so five bytes are
			// sent.
			const string mainAppString = "LS0\n";

			rxBuffer[0] = 1;
			Encoding.ASCII.GetBytes(mainAppString, 0, mainAppString.Length, rxBuffer, 1);
			ci.Send(rxBuffer, mainAppString.Length + 1, ref rxbuffer, out rxLen);

			// A reply containing "E1" starts the switch-and-reconnect path below; any other reply
			// goes straight to the chunk transfer.
			if (Encoding.ASCII.GetString(rxbuffer, 0, rxLen).Contains("E1"))
			{
				// if we are in bootloader, switch to main app
				const string switchString = "SR0\n";

				rxBuffer[0] = 1;
				Encoding.ASCII.GetBytes(switchString, 0, switchString.Length, rxBuffer, 1);
				ci.Send(rxBuffer, switchString.Length + 1);

				// Wait for device reboot.
				serialPort.Close();

				// Tries to reopen the port up to 10 times, one second apart, so the wait lasts at
				// most about ten seconds. Open errors are ignored while the device restarts.
				var retries = 10;
				while (!serialPort.IsOpen && retries-- > 0)
				{
					Thread.Sleep(1000);

					try
					{
						serialPort.Open();
					}
					catch (Exception )
					{
					}
				}
				// The download is abandoned only when no attempt opened the port.
				if (!serialPort.IsOpen)
				{
					SequenceInformation(new FirmwareEventArgs(ItemTypes.DeviceWriteFailed, 0, 0));
					return;
				}
				ci.Logon(out IDString);

				rxBuffer[0] = 1;
				Encoding.ASCII.GetBytes(mainAppString, 0, mainAppString.Length, rxBuffer, 1);
				ci.Send(rxBuffer, mainAppString.Length + 1, ref rxbuffer, out rxLen);

				// If the reply still contains "E1" after the restart, the download stops with a
				// failure.
				if (Encoding.ASCII.GetString(rxbuffer, 0, rxLen).Contains("E1"))
				{
					SequenceInformation(new FirmwareEventArgs(ItemTypes.DeviceWriteFailed, 0, 0));

					return;
				}			
			}


			// Each blocking read or write may take up to 30 seconds before a TimeoutException ends
			// the transfer as aborted.
			serialPort.ReadTimeout = serialPort.WriteTimeout = 30000;

			var aborted = false;
			try
			{
				// The value returned by FESFReceive is used as the byte count for the next stream
				// read and port write, and it is also compared with the result constants below.
				uint rx = FESFReceive();

				while ((rxLen = inputStream.Read(rxBuffer, 0, (int)rx)) != 0)
				{
					serialPort.Write(rxBuffer, 0, (int)rx);

					rx = FESFReceive();

					// Progress counts the bytes before this chunk, because curreadOfBytes is
					// increased only at the end of the loop. Example: 4096 of 16384 bytes gives
					// 0.25.
					var step = (double)curreadOfBytes/inputStream.Length;
					SequenceInformation(new FirmwareEventArgs(ItemTypes.DeviceWritingData, step, step));
					Thread.Sleep(10);

					// An abort result ends the loop and marks the download failed.
					if (rx == CI_RESULT_DEVICE_RESPONSE_ABORT)
					{
						aborted = true;
						break;
					}

					if (rx == CI_RESULT_CHUNK_SUCCESS)
					{
						// After a success result, the stream returns to the offset held in
						// curreadOfBytes before that counter is advanced.
						inputStream.Seek(curreadOfBytes, SeekOrigin.Begin);
					}
					else if (rx == CI_RESULT_CHUNK_ACCEPTED)
					{
					}
					else if (rx == CI_RESULT_STOP_CHUNK)
					{
						// A stop result leaves the loop without the abort flag, which is reported
						// as success.
						break;
					}

					// rxLen is the number of bytes the stream read actually returned, which can be
					// less than requested at the end of the data.
					curreadOfBytes += rxLen;
				}
			}
			catch (TimeoutException)
			{
				aborted = true;
			}

			try
			{
				// Close errors are ignored so that the final result event is always raised.
				serialPort.Close();
			}
			catch (Exception)
			{
			}
			// An abort result from the device or a read or write timeout is reported as a failed
			// write; any other way out of the loop as a success.
			if (aborted)
				SequenceInformation(new FirmwareEventArgs(ItemTypes.DeviceWriteFailed, 0, 0));
			else
				SequenceInformation(new FirmwareEventArgs(ItemTypes.DeviceWriteSuccessful, 1, 1));
		}		

		/// <summary>
		/// Blocks until four bytes arrive, reading one byte at a time, and can throw
		/// TimeoutException once the 30-second read timeout is set.
		/// </summary>
		private uint FESFReceive()
		{
			var rxbuff = new byte[100];

			int len = 0;

			do
			{
				len += serialPort.Read(rxbuff, len, 1);
			} while (len < 4);

			// Assembles the bytes little-endian. Example: 06 00 CC EA gives 0xEACC0006, which is
			// CI_RESULT_CHUNK_SUCCESS.
			return rxbuff[0] + ((uint)rxbuff[1] << 8) + ((uint)rxbuff[2] << 16) + ((uint)rxbuff[3] << 24);
		}

		/// <summary>
		/// Sequences the information.
		/// Derived classes can use this method for presenting their progress in console mode or a devs software.
		/// </summary>
		/// <param name="e">The <see cref="IFirmwareEventArgs"/> instance containing the event data.</param>
		private void SequenceInformation(IFirmwareEventArgs e)
		{
			// Maps each event type to a progress event, optional console output and a message box.
			// Types without a case produce nothing.
			var message = string.Empty;
			switch (e.ItemType)
			{
				case ItemTypes.DeviceConnecting:
					 // The only case that raises the cancellable event type, and its message is
					 // always empty.
					 OnProgress(new FirmwareHandlerProgressCancelEventArgs(Device, e.Step, e.Step, message, DeviceActions.Connecting));
                    if(ConsoleMode) Console.Write(".");
					break;

				case ItemTypes.DeviceConnectStarted:
					message = ServiceProvider.TransTable.Translate("ConnectingToDevice");
					OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, message, DeviceActions.BeginConnection));
					if (ConsoleMode)
					{
						Console.WriteLine();
						Console.Write(ServiceProvider.TransTable.Translate("Waiting for device connection ..."));
					}
					break;
				case ItemTypes.DeviceWritingData:

					message = ServiceProvider.TransTable.Translate("WritingData");

					// Console progress is drawn only while the handler state is FirmwareDownload.
					if (ConsoleMode && this.State == DeviceActions.FirmwareDownload)
					{
						WriteProgressToConsole(e.OverallStep, e.Step, false);
					}
					
					OnProgress(new FirmwareHandlerProgressEventArgs(Device, e.OverallStep, e.Step, message, DeviceActions.FirmwareDownload));
					break;
				case ItemTypes.DeviceWriteFailed:
                    if(ConsoleMode) Console.WriteLine();
					message = ServiceProvider.TransTable.Translate("DownloadFailed");
					OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, message, DeviceActions.ErrorDownloading));
					SystemInstances.MessageService.DisplayMessage(Silent, ServiceProvider.TransTable.Translate("DownloadFailed"), ServiceProvider.TransTable.Translate("ErrorOnFirmwareDownload"), MsgBoxButtons.OK, MsgBoxIcon.Stop, DialogViewResult.Yes);
					break;

				case ItemTypes.DeviceConnectFailed:
                    if(ConsoleMode) Console.WriteLine();
					// Raised with an empty message; the text is shown only in the message box.
					OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, message, DeviceActions.NotConnected));
					SystemInstances.MessageService.DisplayMessage(Silent, ServiceProvider.TransTable.Translate("NotConnected"), ServiceProvider.TransTable.Translate("InformationOnFirmwareDownload"), MsgBoxButtons.OK, MsgBoxIcon.Information, DialogViewResult.Yes);
					break;
				case ItemTypes.DeviceCheckFailed:
                    if(ConsoleMode) Console.WriteLine();
					message = ServiceProvider.TransTable.Translate("DeviceInformationWrong");
					OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, message, DeviceActions.CheckNotOK));
					SystemInstances.MessageService.DisplayMessage(Silent, ServiceProvider.TransTable.Translate("DeviceInformationWrong"), ServiceProvider.TransTable.Translate("InformationOnFirmwareDownload"), MsgBoxButtons.OK, MsgBoxIcon.Information, DialogViewResult.Yes);
					break;
				case ItemTypes.DeviceWriteSuccessful:
					if (ConsoleMode) WriteProgressToConsole(1, 1, false);
					message = ServiceProvider.TransTable.Translate("DownloadSuccessful");
					OnProgress(new FirmwareHandlerProgressEventArgs(Device, 1, 1, message, DeviceActions.FirmwareDownload));
					SystemInstances.MessageService.DisplayMessage(Silent, ServiceProvider.TransTable.Translate("DownloadSuccessfulWithParamReboot", DeviceType.HardwareTypeName), ServiceProvider.TransTable.Translate("InformationOnFirmwareDownload"), MsgBoxButtons.OK, MsgBoxIcon.Information, DialogViewResult.Yes);
					OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, message, DeviceActions.EndFirmwareDownload));
					break;
				case ItemTypes.DeviceLoaderSucessful:
					if (ConsoleMode) WriteProgressToConsole(1, 1, false);
					message = ServiceProvider.TransTable.Translate("DownloadBootloaderSuccessful");
					OnProgress(new FirmwareHandlerProgressEventArgs(Device, 1, 1, message, DeviceActions.FirmwareDownload));
					SystemInstances.MessageService.DisplayMessage(Silent, ServiceProvider.TransTable.Translate("DownloadBootloaderSuccessfulWithParam", DeviceType.HardwareTypeName), ServiceProvider.TransTable.Translate("InformationOnFirmwareDownload"), MsgBoxButtons.OK, MsgBoxIcon.Information, DialogViewResult.Yes);
					OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, message, DeviceActions.EndFirmwareDownload));
					break;
				case ItemTypes.DeviceConnectFinished:
				     if (ConsoleMode) Console.WriteLine();
					message = ServiceProvider.TransTable.Translate("ConnectedWithDevice");
					// A file loaded before the connection is checked against the new device here,
					// so the load state becomes Match or Mismatch only at this point.
					if (FirmwareFileLoadState == FirmwareLoadState.FirmwareFileLoaded)//if file was loaded previously, this is the correct branch
						FirmwareFileLoadState = IsFirmwareCompatible() ? FirmwareLoadState.FirmwareFileMatch : FirmwareLoadState.FirmwareFileMismatch;
					
					OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, message, DeviceActions.CheckOK));
					SystemInstances.MessageService.DisplayMessage(Silent, ServiceProvider.TransTable.Translate("SuccessfullyConnected", DeviceType.HardwareTypeName), ServiceProvider.TransTable.Translate("InformationOnFirmwareDownload"), MsgBoxButtons.OK, MsgBoxIcon.Information, DialogViewResult.Yes);


					break;

				case ItemTypes.DeviceApplyApplication:
					message = ServiceProvider.TransTable.Translate("DownloadingFirmware");
					if (ConsoleMode) System.Console.WriteLine();
					OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, message, DeviceActions.StartFirmwareDownload));
					break;

			}
		}

		/// <summary>
		/// Adapts the device version and module info read during connect to the ICP-X
		/// device-information interface; every member passes the call to one of the two wrapped
		/// objects.
		/// </summary>
		private class IcpxDeviceInfo : ICPXDeviceInformation, IDeviceVersion
		{
			private readonly IDeviceVersion deviceVersion;
			private readonly IModuleInfo moduleInfo;
			private readonly string deviceType;

			public IcpxDeviceInfo(IDeviceVersion deviceVersion, IModuleInfo moduleInfo, string deviceType)
			{
				this.deviceVersion = deviceVersion;
				this.moduleInfo = moduleInfo;

				this.deviceType = deviceType;
			}

			public string ProtocolVersion { get { return deviceVersion.ProtocolVersion; } }
			public string SWRevision { get { return deviceVersion.SWRevision; } }
			public int HWRevision { get { return deviceVersion.HWRevision; } }
			public string OSVersion { get { return deviceVersion.OSVersion; } }
			public string ProtocolName { get { return deviceVersion.ProtocolName; } }
			/// <summary>
			/// Uses the hardware family name given at construction, and falls back to the module's
			/// short name when that is null.
			/// </summary>
			public string DeviceType { get { return deviceType ?? moduleInfo.ShortName; } }
			public bool IsModuleCodeSupported { get { return moduleInfo.IsModuleCodeSupported; } }
			public uint ModuleCode { get { return moduleInfo.Code; } }
			public uint SubModuleCode { get { return moduleInfo.SubCode; } }
			public string SerialNumber { get { return moduleInfo.SerialNumber; } }
			public string DisplaySerialNumber { get { return SerialNumber.ToString(CultureInfo.InvariantCulture); } }
		}

		/// <summary>
		/// Carries one progress step from the worker threads to SequenceInformation, with the time
		/// it was created.
		/// </summary>
		private class FirmwareEventArgs : EventArgs, IFirmwareEventArgs
		{
			private readonly ItemTypes type;
			private readonly DateTime dateTime;
			private readonly double step;
			private readonly string stepName = "unknown";
			private readonly string additionalInfo = "unknown";
			private readonly bool canceling;
			private bool cancel;

			public DateTime DateTime { get { return dateTime; } }
			public string StepName { get { return stepName; } }
			public string AdditionalInfo { get { return additionalInfo; } }
			public double Step { get { return step; } }
			public double OverallStep { get; set; }
			public ItemTypes ItemType { get { return type; } }
			public bool Canceling { get { return canceling; } }
			/// <summary>
			/// Writes are ignored unless canceling is set, and the constructor always sets it to
			/// false, so Cancel stays false.
			/// </summary>
			public bool Cancel { get { return cancel; } set { if (canceling) cancel = value; } }

			/// <summary>
			/// These three are never assigned inside this class, so they stay 0.
			/// </summary>
			public int Timeout { get; private set; }
			public int Retries { get; private set; }
			public int CurrentRetry { get; private set; }

			public FirmwareEventArgs(ItemTypes type, double step, double overallstep)
			{
				this.type = type;
				dateTime = DateTime.Now;
				this.step = step;
				// OverallStep comes from the constructor but can be changed later through its
				// public setter; Step is fixed.
				OverallStep = overallstep;
				canceling = false; //Can not cancel operation
				cancel = false;
			}
		}
	}
}
