/*
 * Drives firmware work for one device family through FmtCPXDllWrapper. It reads version data from
 * a .bin file, connects to a device by address, and runs a download whose progress callbacks
 * become FirmwareHandlerProgressEventArgs events and user messages. SetScanDevice loads the last
 * used file for the device, so firmware details appear in the panel before any browsing.
 * DownloadFirmware reads the infoVar set by SetScanDevice(ScanInformationVar) and only starts the
 * download. The result arrives later in DownloadFirmwareProgess. User messages go through
 * GUIWrapper with the Silent and ConsoleMode flags, and in console mode progress is also written
 * to the console.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms.Firmware;
using Zallevia.Scan.Utils;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Forms;

namespace Zallevia.Scan.WhereAreYou.Firmware.Devices.CPX_FB34
{
	public class FirmwareHandler : FirmwareHandlerBase
	{
		#region Private fields

		private readonly Forms.Devices.CPX_FB34.DeviceInformation deviceInformation;
		private readonly Forms.Devices.CPX_FB34.FirmwareInformation firmwareInformation;
		/// <summary>
		/// Native wrapper shared by Connect and DownloadFirmware; its Progress event drives
		/// DownloadFirmwareProgess.
		/// </summary>
		private readonly FmtCPXDllWrapper wrapper;

		// device
		private bool connected;
		/// <summary>
		/// Set only by SetScanDevice(ScanInformationVar). The "as" cast leaves it null when the
		/// passed object is not a WAYInformationVar, and DownloadFirmware reads its DisplayName.
		/// </summary>
		private WAYInformationVar infoVar;

		// status messages handling to console during download
		private int lastState;								

		#endregion

		#region Public Constructors

		public FirmwareHandler()
		{
			// An empty path keeps IsFirmwareLoaded false until a LoadFirmware call succeeds.
			this.FirmwareFile = string.Empty;
			this.wrapper = new FmtCPXDllWrapper();

			this.firmwareInformation = new Forms.Devices.CPX_FB34.FirmwareInformation();
			this.deviceInformation = new Forms.Devices.CPX_FB34.DeviceInformation();
		}

		#endregion

		#region Public Methods

		public override string[] GetFirmwareFileExtensions()
		{
			// A single extension; GetFirmwareFileFilter builds its filter from element 0.
			return new string[] {"bin"};
		}

		public override System.Windows.Forms.UserControl GetDeviceInformation()
		{
			return this.deviceInformation;
		}

		public override void SetScanDevice(ScanInformationVar scanInformationVar)
		{
			this.infoVar = scanInformationVar as WAYInformationVar;
			this.deviceInformation.SetScanInformation(this.infoVar);
			// Builds a ScanControlDevice from the scan entry, turning the hardware type id into a
			// string. It then goes through the other overload so the last used firmware file is
			// loaded.
			this.SetScanDevice(new ScanControlDevice(scanInformationVar.DeviceName, Convert.ToString(scanInformationVar.HardwareTypeId), scanInformationVar.DeviceType, this.GetType()));
		}

		public override void SetScanDevice(ScanControlDevice device)
		{
			this.scanControlDevice = device;

			// call 
			string lastFile = this.GetLastAccessedFirmwareFile(this.scanControlDevice);
			// The load status is ignored here. On a failed read LoadFirmware clears the panel and
			// leaves FirmwareFile unchanged.
			this.LoadFirmware(lastFile);
		}

		public override void Connect(ScanInformationVar scanInformationVar)
		{
			// establish connection to the device
			int res = this.wrapper.Connect(scanInformationVar.Address);
			// Zero from the wrapper means connected; any other value is an error code turned into
			// a message below.
			if (res == 0)
			{
				// Two progress events are raised, Connected and then CheckOK, and the firmware
				// release date reaches the device panel between them.
				OnProgress(new FirmwareHandlerProgressEventArgs(0, 0, this.ServiceProvider.TransTable.Translate("ConnectedWithDevice"), DeviceActions.Connected));

				this.deviceInformation.SetReleaseDate(this.wrapper.FirmwareReleaseDate);

				OnProgress(new FirmwareHandlerProgressEventArgs(0, 0, this.ServiceProvider.TransTable.Translate("ConnectedWithDevice"), DeviceActions.CheckOK));

				string message = this.ServiceProvider.TransTable.Translate("SuccessfullyConnected", scanInformationVar.DisplayName());
				GUIWrapper.DisplayMessage(this.Silent, this.ConsoleMode, this.parentWindowControl, this.parentWindow, this.parentWindowText, message, MessageBoxButtons.OK, MessageBoxIcon.Information, DialogResult.Yes);
			}
			else
			{
				string message = string.Empty;
				// Codes 10, 14 and 15 get fixed English texts, and any other code, for example 7,
				// becomes "Unknown error 7". That text is then inserted into the translated
				// ConnectionError message.
				switch (res) 
				{
					case 10: message = "Failed to load CPX_CI.dll."; break;
					case 14: message = "The socket is open."; break;
					case 15: message = "Some communication error occured."; break;
					default: message = string.Format("Unknown error {0}", res); break;
				}
				message = this.ServiceProvider.TransTable.Translate("ConnectionError", message);
				OnProgress(new FirmwareHandlerProgressEventArgs(0, 0, message, DeviceActions.NotConnected));
				GUIWrapper.DisplayMessage(this.Silent, this.ConsoleMode, this.parentWindowControl, this.parentWindow, this.parentWindowText, message, MessageBoxButtons.OK, MessageBoxIcon.Information, DialogResult.OK);
			}

			// Set after the events above, so during them Connected still holds its previous value.
			this.Connected = res == 0;
		}

		public override System.Windows.Forms.UserControl GetFirmwareInformation()
		{
			return this.firmwareInformation;
		}

		public override bool IsFirmwareCompatible()
		{
			// Always true; no check against the connected device is made.
			return true;
		}

		public override FirmwareLoadStatus LoadFirmware(string fwFile)
		{
			ulong byteUID, majorNumber, minorNumber, countOfUID;
			// Reads the version data from the file alone, with no device needed. On failure the
			// panel is cleared and OtherLoadingError returned, while FirmwareFile and
			// FirmwareFileLoadStatus keep their previous values.
			bool result = FmtCPXDllWrapper.GetFirmwareInformation(fwFile, out byteUID, out majorNumber, out minorNumber, out countOfUID);
			if (result)
			{
				this.FirmwareFile = fwFile;
				this.firmwareInformation.SetFirmwareInformation(majorNumber, minorNumber, countOfUID);
				this.FirmwareFileLoadStatus = FirmwareLoadStatus.FirmwareLoaded;
				// Stored only after a successful read, so only files that could be read are
				// remembered for the next SetScanDevice.
				this.StoreFirmwareFileToRegistry(fwFile);
			}
			else
			{
				this.firmwareInformation.ClearFields();
				return FirmwareLoadStatus.OtherLoadingError;
			}

			return FirmwareLoadStatus.FirmwareLoaded;
		}

		public override bool DownloadFirmware(out string errors)
		{
			errors = null;
			string question = this.ServiceProvider.TransTable.Translate("ReallyDownloadFirmware", System.IO.Path.GetFileName(this.FirmwareFile), this.infoVar.DisplayName());
			// Asks for confirmation with No as the default button; any answer other than Yes skips
			// the download.
			DialogResult result = GUIWrapper.DisplayMessage(this.Silent, this.ConsoleMode, this.parentWindowControl, this.parentWindow, this.parentWindowText, question, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2, DialogResult.Yes);
			if (result == DialogResult.Yes)
			{
				OnProgress(new FirmwareHandlerProgressEventArgs(0, 0, "Starting download", DeviceActions.StartFirmwareDownload));
				// Removing before adding keeps exactly one handler attached when DownloadFirmware
				// is called more than once.
				this.wrapper.Progress -= new FmtCPXDllWrapper.ProgressEventHandler(DownloadFirmwareProgess);
				this.wrapper.Progress += new FmtCPXDllWrapper.ProgressEventHandler(DownloadFirmwareProgess);
				// -1 matches no reported state, so the first state above 2 always prints its
				// heading in console mode.
				this.lastState = -1;
				this.wrapper.Download(this.FirmwareFile);
			}

			// Returns true even when the user declined, and errors stays null. The real outcome
			// only arrives through the Progress callback.
			return true;
		}

		public override string BrowseFirmware(out FirmwareLoadStatus status)
		{
			string file = base.BrowseFirmware(out status);
			// Clears the panel for any status other than FirmwareLoaded.
			if (status != FirmwareLoadStatus.FirmwareLoaded)
				this.firmwareInformation.ClearFields();

			return file;
		}

		public override Form GetDownloaderDialog(ScanInformationVar scanInformationVar)
		{
			// Builds a separate ScanControlDevice for the dialog; this handler's scanControlDevice
			// is left unchanged.
			ScanControlDevice scd = new ScanControlDevice(scanInformationVar.DeviceName, Convert.ToString(scanInformationVar.HardwareTypeId), scanInformationVar.DeviceType, this.GetType());
			return new FirmwareDownloader(this.ServiceProvider, scanInformationVar, scd, this);
		}

		public override void Dispose()
		{
			this.deviceInformation.Dispose();
			this.firmwareInformation.Dispose();
		}

		#endregion

		#region Overridden Properties

		/// <summary>
		/// Since CPX_FB34 firmware can't process multiple connections, connection aborting is prohibited
		/// </summary>
		public override bool AbortConnectingAllowed
		{
			get { return false; }
		}

		public override bool IsFirmwareLoaded
		{
			// True once any non-empty path has been set, which happens only in a successful
			// LoadFirmware.
			get	{ return !string.IsNullOrEmpty(this.FirmwareFile);	}
		}

		public override bool Connected
		{
			get { return this.connected;}
			protected set { this.connected = value; }
		}

		#endregion

		#region Private Methods

		protected override Zallevia.Scan.Forms.IOpenFileDialog GetOpenFirmwareDialog()
		{
			return new Zallevia.Scan.Forms.OpenFileDialog();
		}

		protected override string GetFirmwareFileFilter()
		{
			// With the extension "bin" this yields two filters, all files first and then "CPX-FB34
			// files (*.bin)".
			return string.Format("all files (*.*)|*.*|CPX-FB34 files (*.{0})|*.{0}", this.GetFirmwareFileExtensions()[0]);
		}

		protected override int GetFirmwareFileFilterIndex(IScanControlDevice scanControlDevice)
		{
			// Filter indexes are 1-based, so 2 preselects the *.bin filter.
			return 2;
		}

		/// <summary>
		/// States below 3 give a quarter of the phase progress, and from state 3 on each state adds
		/// a quarter. For example, State 5 with Progress 0.5 gives 2/4 + 0.125 = 0.625, and State 6
		/// at Progress 1 reaches 1.0.
		/// </summary>
		private void DownloadFirmwareProgess(object sender, FmtCPXDllWrapperEventArgs e)
		{
			// current progress
			// the whole download routine consist of 4 phases, each of the states accounts for 1/4 of the whole progress
			// that way the process reaches 100% after the whole progress
			double progress =  ( e.State >= 3 ? ((e.State-3)/4.0) + (0.25 * e.Progress) : 0.25 * e.Progress );

			// display current message
			string infoText;
			// States 0 to 2 use fixed English texts, states 3 to 7 are translated, and anything
			// else shows "unknown action".
			switch ( e.State )
			{
				case 0 : infoText = "not yet started"; break;
				case 1 : infoText = "preparation"; break;
				case 2 : infoText = "preparation"; break;
				case 3 : infoText = this.ServiceProvider.TransTable.Translate("SendingData"); break;
				case 4 : infoText = this.ServiceProvider.TransTable.Translate("ErasingFlashblocks"); break;
				case 5 : infoText = this.ServiceProvider.TransTable.Translate("WritingData"); break;
				case 6 : infoText = this.ServiceProvider.TransTable.Translate("WaitingForDeviceResponse"); break;
				case 7 : infoText = this.ServiceProvider.TransTable.Translate("DownloadSuccessful"); break;
				default: infoText = "unknown action"; break;
			}

			// download not yet finished ?
			if( !e.Finished )
			{
				// update display of progress, invoking a ProgressHandler method via the delegate OnProgress
				if (e.State > 2 && this.ConsoleMode)
				{
					// A heading is printed once per state, and the extra new line ends the
					// previous progress line.
					if (lastState != e.State)
					{
						lastState = (int)e.State;
						Console.WriteLine();
						Console.WriteLine(infoText);
					}

					// Returning to column 0 overwrites the same console line; the trailing spaces
					// wipe digits left over from a longer earlier text.
					Console.CursorLeft = 0;
					Console.Write(string.Format("Overall: {0}, Current: {1}    ", (int)(progress * 100), (int)(e.Progress * 100)));
				}

				// Raised on every unfinished callback, whether or not console mode is on.
				FirmwareHandlerProgressEventArgs pe = new FirmwareHandlerProgressEventArgs(progress, e.Progress, infoText, DeviceActions.FirmwareDownload);
				OnProgress(pe);
			}
			else
			{
				// report that the whole download is finished
				FirmwareHandlerProgressEventArgs pe = new FirmwareHandlerProgressEventArgs(1, 1, infoText, DeviceActions.FirmwareDownload);
				// The finished callback reports 100% first, then shows the result message, then
				// sends the completion event with success or error.
				OnProgress(pe);

				string message;
				MessageBoxIcon icon;
				// report result of the download
				if (e.Error == 0)
				{
					message = this.ServiceProvider.TransTable.Translate("DownloadSuccessfulWithTurnOffOn");
					icon = MessageBoxIcon.Information;
				}
				else
				{
					// A non-zero Error value is inserted into the translated failure text.
					message = this.ServiceProvider.TransTable.Translate("DownloadFailedWithParam", e.Error);
					icon = MessageBoxIcon.Error;
				}

				// console mode - show progress
				if (this.ConsoleMode) 
					Console.WriteLine();

				// show dialog with instructions to the user
				GUIWrapper.DisplayMessage(this.Silent, this.ConsoleMode, this.parentWindowControl, this.parentWindow, this.parentWindowText, message, MessageBoxButtons.OK, icon, DialogResult.OK);
				// send ready event that download is complete
				OnProgress(new FirmwareHandlerProgressEventArgs(0,0, message, e.Error == 0 ? DeviceActions.FirmwareDownloadCompleteSuccess : DeviceActions.FirmwareDownloadCompleteError));
			}

			// relax DotNetMagic which is not processing mouse button clicks if the cpu hast to much to handle
			System.Threading.Thread.Sleep(0);
		}

		#endregion
	}
}
