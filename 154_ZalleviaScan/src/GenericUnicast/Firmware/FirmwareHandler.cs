/*
 * Drives a firmware update for one network device. It loads and parses a firmware file, reboots
 * the device into its update state, waits for the device to reappear there, and hands the transfer
 * to a downloader chosen by the parsed firmware's type. Connect starts a background thread that
 * scans repeatedly, while DeviceScannedInFirmwareUpdateState reacts to each scan result; the two
 * meet through the connection flags and an AutoResetEvent. The downloader is built or reused when
 * a file loads or the device connects. Its progress events, like those of the connection thread,
 * pass through FirmwareDownloadSequenceHandling and become progress events, console output and
 * message boxes.
 */
namespace Zallevia.Scan.GenericUnicast.Firmware
{
	using System;
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Threading;

	using Zallevia.Common;
	using Zallevia.Data;
	using Zallevia.Scan.Firmware;
	using Zallevia.Scan.GenericUnicast.Firmware.Data;
	using Zallevia.Scan.Interfaces;
	using Zallevia.Scan.Net;

	public class FirmwareHandler : FirmwareHandlerBase
	{
		/// <summary>
		/// Used by GetChangeLog when neither the argument nor CurrentLanguage supplies a language.
		/// </summary>
		private const string DefaultTwoLetterIsoLanguage = "EN";
		/// <summary>
		/// Fallback format when no translation table exists: {0} receives the file source and {1}
		/// the reason.
		/// </summary>
		private const string ErrorFirmwareFileLoaded = "Firmware file '{0}' not loaded: {1}";

		/// <summary>
		/// Event data for one connection or download step; the timestamp is taken when the object
		/// is built.
		/// </summary>
		public class FirmwareEventArgs : EventArgs, Zallevia.FirmwareInterfaces.IFirmwareEventArgs
		{
			private readonly Zallevia.FirmwareInterfaces.ItemTypes type;
			private readonly System.DateTime dateTime;
			private readonly double step;
			private readonly bool canceling;
			private bool cancel;

			// we never use step names for firmware events, but there raised an exception on serializing, this is a quick fix
			private readonly string stepName = "unknown";

			public System.DateTime DateTime
			{
				get { return dateTime; }
			}

			public string StepName
			{
				get { return this.stepName; }
			}

			private readonly string additionalInfo = "unknown";

			public string AdditionalInfo
			{
				get { return additionalInfo; }
			}
			public double Step
			{
				get { return step; }
			}

			public double OverallStep { get; set; }

			public Zallevia.FirmwareInterfaces.ItemTypes ItemType
			{
				get { return type; }
			}

			public bool Canceling
			{
				get { return canceling; }
			}

			/// <summary>
			/// The setter only stores the value when canceling is true; otherwise the assignment is
			/// ignored.
			/// </summary>
			public bool Cancel
			{
				get { return cancel; }
				set
				{
					if (canceling)
					{
						cancel = value;
					}
				}
			}

			public int Timeout { get; private set; }

			public int Retries { get; private set; }

			public int CurrentRetry { get; private set; }

			public FirmwareEventArgs(Zallevia.FirmwareInterfaces.ItemTypes type, double step, double overallstep)
			{
				this.type = type;
				this.dateTime = System.DateTime.Now;
				this.step = step;
				this.OverallStep = overallstep;
				this.canceling = false;
				this.cancel = false;
			}

			/// <summary>
			/// Chains to the three-argument constructor, then replaces the default "unknown"
			/// additional info.
			/// </summary>
			public FirmwareEventArgs(Zallevia.FirmwareInterfaces.ItemTypes type, double step, double overallstep, string additionalInfo)
				: this(type, step, overallstep)
			{
				this.additionalInfo = additionalInfo;
			}
		}

		public override System.Guid ID
		{
			// A new Guid is built on every read, but always from the same literal, so callers see
			// one stable identifier.
			get { return new System.Guid("{63942EFB-071D-411B-A1C0-8EFE421A411C}"); }
		}

		#region Firmware

		/// <summary>
		/// Parsed firmware image; null until a file loads, and replaced by every load attempt after
		/// the previous one is disposed.
		/// </summary>
		private Zallevia.Scan.GenericUnicast.Firmware.Data.IFirmwareRoot _firmware = null;

		/// <summary>
		/// Assigned both after a successful load and once the device is found in update mode, so it
		/// tracks the latest device and firmware pair.
		/// </summary>
		protected IFFWUFirmwareDownloader FirmwareDownloader { get; private set; }
		private System.Threading.Thread connectionWorker;

		/// <summary>
		/// One downloader per concrete firmware type, reused across loads and connections instead
		/// of being rebuilt.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<System.Type, IFFWUFirmwareDownloader>
			_ffwuFirmwareDownloaders =
				new System.Collections.Generic.Dictionary<System.Type, IFFWUFirmwareDownloader>();

		/// <summary>
		/// Downloaders that already carry the progress handler; this keeps InnerDownloadFirmware
		/// from attaching it twice to a reused instance.
		/// </summary>
		private readonly System.Collections.Generic.HashSet<IFFWUFirmwareDownloader> _progressSubscribedDownloaders =
			new System.Collections.Generic.HashSet<IFFWUFirmwareDownloader>();

		protected virtual ScanInformationVar DeviceReadyForFirmwareDownload { get; set; }
		/// <summary>
		/// Set on the first scan result seen in update state; only a later such result counts as
		/// connected.
		/// </summary>
		private bool deviceScannedInFirmwareUpdateMode;
		private bool deviceConnectedInFirmwareUpdateMode;
		/// <summary>
		/// Set only by ConnectWithoutRebootSync; it lets IsFirmwareCompatible run without the
		/// reboot path.
		/// </summary>
		private bool deviceConnectedForFirmwareCompatibilityCheck;

		protected readonly object SyncRoot = new object();

		/// <summary>
		/// Cleared briefly while the scan callback assigns Device, so OnDeviceTypeSet loads nothing
		/// during that assignment.
		/// </summary>
		private bool _loadLastAccessedFirmwareFile = true;

		/// <summary>
		/// Taking the lock makes this check wait for any load running under SyncRoot.
		/// </summary>
		public override bool IsFirmwareLoaded
		{
			get
			{
				lock (SyncRoot)
				{
					return this._firmware != null;
				}
			}
		}

		#endregion

		public FirmwareHandler(string firmwareFileExtension) : base(firmwareFileExtension)
		{
			_firmware = null;
		}

		private bool dispose = false;

		/// <summary>
		/// Assigning a non-null handler replaces the firmware scan handler: the old one is disposed
		/// and a new one is built from the new handler's settings. Assigning null leaves the
		/// existing one in place.
		/// </summary>
		public override IScanHandler ScanHandler
		{
			get { return base.ScanHandler; }
			set
			{
				// The base handler is stored first because CreateFirmwareScanHandler reads
				// ScanHandler and DeviceType.
				base.ScanHandler = value;

				// remove firmware update V1 scan handler
				if (value != null)
				{
					if (FirmwareScanHandler != null)
					{
						FirmwareScanHandler.Dispose();
						FirmwareScanHandler = null;
					}

					// create new scan handler for firmware
					FirmwareScanHandler = CreateFirmwareScanHandler();
				}
			}
		}

		protected IScanHandler FirmwareScanHandler;

		/// <summary>
		/// Created by each run of ConnectBootloader, then set by the scan callback once connected,
		/// and by Dispose, to cut the current wait short.
		/// </summary>
		private System.Threading.AutoResetEvent connectionEvent;

		/// <summary>
		/// Runs on each scan result during ConnectBootloader, and accepts any device while Device
		/// is null. An operational device is told to reboot into update mode. A device in update
		/// state gets the command again the first time it is seen; on a later sighting it is marked
		/// connected, gets a downloader, and the scan stops. Example: one operational result
		/// followed by two update-state results connects on the third result.
		/// </summary>
		private void DeviceScannedInFirmwareUpdateState(object sender, ScannedDeviceEventArgs args)
		{

			if (deviceConnectedInFirmwareUpdateMode)
				return; // already connected
			if (!args.Device.IsSameDevice(Device) && Device != null)
				return; // not the device we are searching for

			if (args.Device.State == ScanInformationVar.OperationState.Operational)
			{
				// Device is in Operational state -> reboot to FWU
				FirmwareScanHandler.SendFirmwareDownloadCommand(args.Device);
				// wait until rebooted
			}
			else if (args.Device.State == ScanInformationVar.OperationState.FwUpdate)
			{

				// Device is already in FWU -> check friendly name
				if (!this.deviceScannedInFirmwareUpdateMode)
				{
					this.deviceScannedInFirmwareUpdateMode = true;
					FirmwareScanHandler.SendFirmwareDownloadCommand(args.Device);
				}
				else
				{
					deviceConnectedInFirmwareUpdateMode = true;

					// prepare for friendlyname change
					if (Device == null)
					{
						// prevent loading firmware
						// firmware will be loaded again
						_loadLastAccessedFirmwareFile = false;
						Device = args.Device;
						_loadLastAccessedFirmwareFile = true;
					}

					// The device as seen in update state is kept apart from Device, which may
					// still hold the entry from before the reboot.
					DeviceReadyForFirmwareDownload = args.Device;

					FirmwareDownloader = GetFFWUFirmwareDownloader(DeviceReadyForFirmwareDownload, FirmwareScanHandler, _firmware);

					// Scanning stops and the event wakes ConnectBootloader, whose next loop check
					// sees the connected flag and exits.
					FirmwareScanHandler.Stop();

					if (connectionEvent != null)
						connectionEvent.Set();
				}
			}
		}

		public override bool AbortConnectingAllowed
		{
			get { return true; }
		}

		/// <summary>
		/// Returns true when no Device is set. Returns false without asking when the device cannot
		/// be reached by unicast. Otherwise it returns the user's Yes/No answer when a warning is
		/// requested, and true when none is.
		/// </summary>
		public override bool BeforeDownload(bool showDownloadWarning)
		{
			if (Device != null)
			{
				if (ConsoleMode) Console.WriteLine();

				if (!Device.UnicastReachable)
				{
					SystemInstances.MessageService.DisplayMessage(Silent, Translate("FirmwareDownloadDeviceNotUnicastReachable",
						string.Format("{0} ({1})", Device.DeviceName, Device.MAC)), "Firmware Download", MsgBoxButtons.OK, MsgBoxIcon.Error,
						MsgBoxDefaultButton.Button1, DialogViewResult.OK);
					return false;
				}
				else
				{
					if (showDownloadWarning)
					{
						// No is the default button; the final argument is Yes in console mode and
						// No otherwise.
						return SystemInstances.MessageService.DisplayMessage(
							Silent,
							Translate(DownloadImmediatly ? "FirmwareDownloadImmediatlyRebootsDevice" : "FirmwareDownloadRebootsDevice", string.Format("{0} ({1})", Device.DeviceName, Device.MAC)),
							SystemInstances.ViewInfo.ActiveWindowText,
							MsgBoxButtons.YesNo,
							Device.DeviceTypeAttached.GetRebootMessageIcon(),
							MsgBoxDefaultButton.Button2,
							ConsoleMode ? DialogViewResult.Yes : DialogViewResult.No) == DialogViewResult.Yes;
					}
				}
			}
			return true;
		}

		// ReSharper disable once InconsistentNaming
		private string GetChangeLog(string language = null)
		{
			// An explicit language is used as given; otherwise CurrentLanguage is upper-cased, and
			// "EN" is used when that is empty too. Example: a null argument with CurrentLanguage
			// "de" reads the "DE" note. Any exception is written to the console and rethrown.
			language = string.IsNullOrEmpty(language) ? (string.IsNullOrEmpty(CurrentLanguage) ? DefaultTwoLetterIsoLanguage : CurrentLanguage.ToUpperInvariant()) : language;

			try
			{
				return _firmware.GetReleaseNote(language);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				throw;
			}
		}

		/// <summary>
		/// Empty when nothing is loaded, so no note lookup runs against a null firmware.
		/// </summary>
		public override string LongReleaseDescription
		{
			get
			{
				return
					!IsFirmwareLoaded ?
						string.Empty :
						GetChangeLog();
			}
		}

		public override string Version
		{
			get
			{
				return
					IsFirmwareLoaded ?
						_firmware.FirmwareVersion :
						string.Empty;
			}
		}

		/// <summary>
		/// Falls back to DateTime.MinValue when no file is loaded.
		/// </summary>
		public override DateTime ReleaseDate
		{
			get
			{
				return
					IsFirmwareLoaded ?
                        _firmware.ReleaseDate : 
						DateTime.MinValue;
			}
		}

		public override bool CanLoadHeaderOnly
		{
			get { return true; }
		}

		/// <summary>
		/// Loads only the header of the file last used for this device type, so version and notes
		/// are available before any connection.
		/// </summary>
		protected override void OnDeviceTypeSet()
		{
			// load latest firmware file
			if (_loadLastAccessedFirmwareFile)
			{
				string lastFirmwareFile = GetLastAccessedFirmwareFile(DeviceType);

				if (!string.IsNullOrEmpty(lastFirmwareFile))
					LoadFirmware(new FileDataReader(lastFirmwareFile), true);
			}
		}

		/// <summary>
		/// Returns false until a file is loaded and the device is connected by either path. The
		/// downloader's result is cast directly to FirmwareLoadState, so its numeric values must
		/// line up with that enum. With the check disabled, the file counts as a match. On a
		/// mismatch, LastError names the file and the reason.
		/// </summary>
		public override bool IsFirmwareCompatible()
		{
			if (this.FirmwareFileLoadState == Scan.Firmware.FirmwareLoadState.FirmwareFileNotLoaded
				|| (!deviceConnectedInFirmwareUpdateMode && !deviceConnectedForFirmwareCompatibilityCheck)) {
				return false;
			}

			if (DeviceReadyForFirmwareDownload == null)
			{
				// Falls back to Device when no update-state device was recorded, as happens after
				// ConnectWithoutRebootSync.
				DeviceReadyForFirmwareDownload = Device;
			}

			string error = "";
			FirmwareFileLoadState = DisableFirmwareCheckOnDownload ? 
				Scan.Firmware.FirmwareLoadState.FirmwareFileMatch : 
				(Scan.Firmware.FirmwareLoadState)FirmwareDownloader.IsFirmwareCompatible(out error);

			if (FirmwareFileLoadState != Scan.Firmware.FirmwareLoadState.FirmwareFileMatch)
			{
				var parameters = new object[] { Data, error };

				string errorMessage =
					ServiceProvider.TransTable != null ?
					ServiceProvider.TransTable.Translate("ErrorFirmwareFileLoaded", parameters) :
					string.Format(ErrorFirmwareFileLoaded, parameters);

				LastError = errorMessage;
			}

			return FirmwareFileLoadState == Scan.Firmware.FirmwareLoadState.FirmwareFileMatch;
		}

		/// <summary>
		/// The scan handler may veto the connection. Otherwise the bootloader search runs on a
		/// background thread, so Connect returns at once and the thread does not keep the process
		/// alive.
		/// </summary>
		public override void Connect()
		{
			base.Connect();

			if (ScanHandler != null)
				if (!ScanHandler.BeforeConnectForFirmwareDownload(Device))
					return;

			connectionWorker = new System.Threading.Thread(ConnectBootloader)
							{IsBackground = true};
			connectionWorker.Start();
		}

		/// <summary>
		/// Performs no scan or reboot; it only enables compatibility checks and reports CheckOK.
		/// Downloads still need the Connect path.
		/// </summary>
		public override void ConnectWithoutRebootSync()
		{
			deviceConnectedForFirmwareCompatibilityCheck = true;
			OnProgress(new FirmwareHandlerProgressEventArgs(Device, 1, 1, "Connected", Scan.Firmware.DeviceActions.CheckOK));
		}

		/// <summary>
		/// Returns an empty dictionary while no downloader exists.
		/// </summary>
		public override Dictionary<string, object> GetDeviceInformation(string language)
		{
			if (FirmwareDownloader == null)
				return new Dictionary<string, object>();

			lock (SyncRoot)
			{
				return FirmwareDownloader.GetDeviceInformation(language);
			}
		}

		/// <summary>
		/// Returns false with empty outputs when no firmware is loaded. Otherwise it replaces the
		/// caller's dictionary contents with the firmware's details, under the lock.
		/// </summary>
		public override bool TryGetFirmwareInformation(Dictionary<string, object> informations,
			out DateTime releaseDate, out string shortReleaseInformation, out string longReleaseInformation,
			string language)
		{
			if (this._firmware == null)
			{
				releaseDate = DateTime.MinValue;
				shortReleaseInformation = string.Empty;
				longReleaseInformation = string.Empty;

				return false;
			}

			lock (this.SyncRoot)
			{
				var tempInfos = this._firmware.GetDetailInformation(out releaseDate, out shortReleaseInformation,
					out longReleaseInformation, language);

				informations.Clear();
				foreach (var kvp in tempInfos)
					informations.Add(kvp.Key, kvp.Value);
			}
			return true;
		}


		/// <summary>
		/// Reboots a device left in update mode and waits at most one second for the reboot command
		/// to report finished, then releases resources. Setting dispose first makes a running
		/// ConnectBootloader loop exit, and setting connectionEvent wakes its pending wait.
		/// </summary>
		public override void Dispose(bool disposing)
		{
			dispose = true;

			// reboot if needed ..

            AutoResetEvent rebootCmdFinished=new AutoResetEvent(false);
			if (FirmwareScanHandler != null && deviceConnectedInFirmwareUpdateMode)
			{
				FirmwareScanHandler.Command += (sender, args) => {
                    if(args.Command == Commands.Reboot && args.Finished){
                        rebootCmdFinished.Set();
                    }
                };
				FirmwareScanHandler.Reboot(DeviceReadyForFirmwareDownload);
			}
            else{
                // With no reboot needed, the event is set at once so WaitOne returns immediately.
                rebootCmdFinished.Set();
            }
            rebootCmdFinished.WaitOne(1000);

			// The firmware scan handler is disposed only when it is a separate instance from the
			// shared ScanHandler.
			if (FirmwareScanHandler != ScanHandler)
				FirmwareScanHandler?.Dispose();

			FirmwareDownloader?.Dispose();

			_firmware?.Dispose();
			connectionEvent?.Set();

			base.Dispose(disposing);
		}

		/// <summary>
		/// The parser picks a loader from the file's format version. Header-only parsing does no
		/// hardware check; full parsing checks DeviceType.HardwareTypeId unless firmware checks are
		/// disabled. error stays empty when the parser reports OK. When ServiceProvider is null,
		/// the null-conditional leaves the error text null.
		/// </summary>
		private LoadStates TryParseFirmware(DataReader rootedFirmwareFile, bool headerOnly,
			out IFirmwareRoot firmware, out string error)
		{
			firmware = null;
			error = string.Empty;
			
			string version;
			LoadStates loadState;
			FFWUFirmwareParser.ParserStates parserState;
			IFFWUFirmwareLoader loader = FFWUFirmwareParser.GetFirmwareLoader(rootedFirmwareFile, out version,
				out parserState);
			switch (parserState)
			{
				case FFWUFirmwareParser.ParserStates.OK:
					if (headerOnly)
						loadState = loader.ParseHeader(rootedFirmwareFile, out firmware);
					else
					{
						loadState = DisableFirmwareCheckOnDownload ?
							loader.Parse(rootedFirmwareFile, out firmware) :
							loader.Parse(rootedFirmwareFile, DeviceType.HardwareTypeId, out firmware);
					}
					break;

				case FFWUFirmwareParser.ParserStates.VersionMismatch:
					error = ServiceProvider?.TransTable.Translate("Firmware Version {0} is not supported, " + "please try to update your application.",
						version);
					loadState = LoadStates.VersionMismatch;
					break;

				default:
					error = ServiceProvider?.TransTable.Translate("Firmware '{0}' could not be loaded (structural mismatch).",
						rootedFirmwareFile);
					loadState = LoadStates.FileNotLoaded;
					break;
			}

			return loadState;
		}

		/// <summary>
		/// Folds the loader states into the shared load-state enum. Version and hardware mismatches
		/// both become FirmwareFileMismatch; parse exceptions, missing applications and unlisted
		/// states become OtherLoadingError.
		/// </summary>
		private Zallevia.Scan.Firmware.FirmwareLoadState GetGlobalFirmwareLoadStateFromInternalLoadStates(
		    LoadStates state)
		{
		    switch (state)
		    {
			    case LoadStates.FileLoaded:
				    return Scan.Firmware.FirmwareLoadState.FirmwareFileLoaded;

			    case LoadStates.VersionMismatch:
			    case LoadStates.HardwareTypeIdMismatch:
				    return Scan.Firmware.FirmwareLoadState.FirmwareFileMismatch;

			    case LoadStates.EnvironmentVariableParsingError:
				    return Scan.Firmware.FirmwareLoadState.EnvironmentVariableParsingError;

			    case LoadStates.ExceptionOccuredWhileParsing:
			    case LoadStates.NoApplicationsFoundForPassedIndices:
				    return Scan.Firmware.FirmwareLoadState.OtherLoadingError;

			    case LoadStates.FileNotLoaded:
				    return Scan.Firmware.FirmwareLoadState.FirmwareFileNotLoaded;

			    default:
				    return Scan.Firmware.FirmwareLoadState.OtherLoadingError;
		    }
		}

		/// <summary>
		/// Runs under SyncRoot, and Data is set before parsing so that errors and later reloads
		/// refer to this source. The previous firmware is disposed and replaced even when parsing
		/// fails, so _firmware then holds whatever the loader returned. A failed header-only load
		/// keeps Data; a failed full load or any exception clears it.
		/// </summary>
		protected override void InnerLoadFirmware(DataReader fwData, bool headerOnly)
		{
			lock (SyncRoot)
			{
				string error;

				// try to load firmware file
				try
				{
					Data = fwData;

					IFirmwareRoot firmware;
					var loadState = this.TryParseFirmware(fwData, headerOnly, out firmware, out error);

					this._firmware?.Dispose();
					this._firmware = firmware;

					FirmwareFileLoadState = this.GetGlobalFirmwareLoadStateFromInternalLoadStates(loadState);

					if (FirmwareFileLoadState == Scan.Firmware.FirmwareLoadState.FirmwareFileLoaded)
					{
						// After a successful load, the downloader is rebuilt for the update-state
						// device if one is known, otherwise for Device.
						FirmwareDownloader = GetFFWUFirmwareDownloader(DeviceReadyForFirmwareDownload ?? this.Device,
							FirmwareScanHandler, this._firmware);
					}

					else
					{
						// receive error
						LastError = error;

						// reset 'Data'
						if (!headerOnly)
							Data = null;
					}
				}

				catch (Exception ex)
				{
					error = ex.Message;
					FirmwareFileLoadState = Scan.Firmware.FirmwareLoadState.OtherLoadingError;

					// receive error
					LastError = ServiceProvider == null
						? string.Format(ErrorFirmwareFileLoaded, fwData, error)
						: ServiceProvider.TransTable.Translate("ErrorFirmwareFileLoaded", fwData, error);

					// reset 'Data'
					Data = null;
				}
			}
		}

		/// <summary>
		/// Builds a multicast scan handler limited to the current DeviceType, with fast scanning,
		/// the main handler's startup-state check and a fresh service provider. It must run after
		/// ScanHandler is assigned.
		/// </summary>
		protected virtual Zallevia.Scan.GenericMulticast.ScanHandler CreateFirmwareScanHandler()
		{
			Debug.Assert(ScanHandler != null);
			var scanHandler = new Zallevia.Scan.GenericMulticast.ScanHandler
			{
				FastScan = true,
				DeviceTypeFilter = new DeviceTypeListFilter(new[] {DeviceType}),
				StartupStateCheck = this.ScanHandler.StartupStateCheck,
				ServiceProvider = ScanHandlerContainer.CreateServiceProvider()
			};
			return scanHandler;
		}

		/// <summary>
		/// Clears both connection flags and reports the start. It then runs up to 60 rounds, each
		/// made of a one-unit scan, a progress report and a wait of up to 2000 ms. Example: round
		/// 30 reports 1.0/60*30 = 0.5. Unless the handler is being disposed, a connected device
		/// gets its firmware header reloaded, and the run ends by reporting DeviceCheckOk or
		/// Disconnected.
		/// </summary>
		private void ConnectBootloader()
		{
			deviceScannedInFirmwareUpdateMode = deviceConnectedInFirmwareUpdateMode = false;

			// A new event is created for each run, so a signal left over from an earlier run
			// cannot end this run's first wait.
			connectionEvent = new System.Threading.AutoResetEvent(false);

			FirmwareDownloadSequenceHandling(
				new FirmwareEventArgs(Zallevia.FirmwareInterfaces.ItemTypes.DeviceFoundConnecting, 0, 1));

			FirmwareScanHandler.DeviceScanned +=
				DeviceScannedInFirmwareUpdateState;

			const int TXTIMEOUT = 2000;
			const int TIMEOUT = 60; // s

			try
			{
				// this is a TCP/IP connection
				for (int step = 1; step <= TIMEOUT; ++step)
				{
					// Checked before each scan, so a connection made during the previous wait ends
					// the loop without another scan.
					if (deviceConnectedInFirmwareUpdateMode || dispose)
					{
						break;
					}

					FirmwareScanHandler.Scan(1);
					FirmwareDownloadSequenceHandling(
						new FirmwareEventArgs(Zallevia.FirmwareInterfaces.ItemTypes.WaitingConnection, 1.0/TIMEOUT*step, 1));
					connectionEvent.WaitOne(TXTIMEOUT);
				}
			}
			finally
			{
				// The callback is detached even if scanning throws, so later scans no longer drive
				// the connection flags.
				FirmwareScanHandler.DeviceScanned -=
					DeviceScannedInFirmwareUpdateState;
			}

			if (!dispose)
			{
				if (deviceConnectedInFirmwareUpdateMode)
				{
					// load firmware here (no loading before connecting possible because of immedeate downloading false/true)
					try
					{
						// A ScanHandlerBaseException during this load demotes the run to
						// Disconnected.
						LoadFirmware(Data, true);
					}
					catch (ScanHandlerBaseException)
					{
						deviceConnectedInFirmwareUpdateMode = false;
					}
				}

				FirmwareDownloadSequenceHandling(
					new FirmwareEventArgs(deviceConnectedInFirmwareUpdateMode
						? Zallevia.FirmwareInterfaces.ItemTypes.DeviceCheckOk
						: Zallevia.FirmwareInterfaces.ItemTypes.Disconnected, 1, 1));
			}

		}

		/// <summary>
		/// Throws unless the Connect path found the device in update mode, and stops if the
		/// pre-download message is declined. A header-only load is swapped for a full parse before
		/// the transfer starts.
		/// </summary>
		protected override bool InnerDownloadFirmware()
		{
			// some protection
			if (!deviceConnectedInFirmwareUpdateMode)
				throw new Exception("Not correctly connected to the device, DO NOT use 'ConnectWithoutRebootSync'!");

			if (!DisplayBeforeDownloadMessage())
				return false;

			if (HeaderOnlyLoaded)
				ReloadFirmware(false);

			// A handler is added only once for each cached downloader instance.
			if (_progressSubscribedDownloaders.Add(FirmwareDownloader))
				FirmwareDownloader.FirmwareDownloadProgressEventHandler += (_, args) =>
				{
					FirmwareDownloadSequenceHandling(args);
				};

			// The downloader's result is returned as is; progress and outcome also arrive as
			// events through FirmwareDownloadSequenceHandling.
			return FirmwareDownloader.DownloadFirmware();
		}

		/// <summary>
		/// Reuses the cached downloader for the firmware's exact runtime type, creating one only
		/// for FirmwareV1 or FirmwaresNextGen. Any other type throws ArgumentException and nothing
		/// is cached; a null firmware yields null. Device and scan handler are set only when
		/// non-null, so a reused instance keeps earlier ones, while the firmware is always
		/// replaced.
		/// </summary>
		protected virtual IFFWUFirmwareDownloader GetFFWUFirmwareDownloader(ScanInformationVar device,
			IScanHandler scanHandler, IFirmwareRoot firmware)
		{
			if (firmware == null)
				return null;

			Type firmwareType = firmware.GetType();

			IFFWUFirmwareDownloader result;
			if (!this._ffwuFirmwareDownloaders.TryGetValue(firmwareType, out result))
			{
				if (firmwareType == typeof (FirmwareV1))
					result = new FFWUFirmwareDownloaderV1();
				else if (firmwareType == typeof (FirmwaresNextGen))
					result = new FFWUFirmwareDownloaderNextGen();
				else
				{
					throw new ArgumentException("The typeof(firmware):'firmware' is unknown",
						"firmware");
				}

				this._ffwuFirmwareDownloaders.Add(firmwareType, result);
			}

			if (device != null)
				result.SetDevice(device);

			if (scanHandler != null)
				result.SetScanHandler(scanHandler);

			result.SetFirmware(firmware);

			return result;
		}

		/// <summary>
		/// Turns each event item type into progress events, console output, logging and message
		/// boxes; unlisted types are ignored. msg starts empty, so cases that set no text report an
		/// empty message.
		/// </summary>
		private void FirmwareDownloadSequenceHandling(Zallevia.FirmwareInterfaces.IFirmwareEventArgs e)
		{
			string msg = string.Empty;
			switch (e.ItemType)
			{
				// The event's Step is passed as both the overall and the current progress.
				case Zallevia.FirmwareInterfaces.ItemTypes.WaitingConnection:
					OnProgress(
						new FirmwareHandlerProgressCancelEventArgs(Device, e.Step, e.Step, msg, Scan.Firmware.DeviceActions.Connecting)
					);

					if (ConsoleMode)
						Console.Write(".");
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.DeviceFoundConnecting:
					msg = Translate("ConnectingToDevice");
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, 0, 0, msg, Scan.Firmware.DeviceActions.BeginConnection)
					);
					if (ConsoleMode)
					{
						Console.WriteLine();
						Console.Write(Translate("Waiting for device connection ..."));
					}
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.DeviceConnectingToBootloader:
					msg = Translate("ReConnectingToDevice");
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, 0, 0, msg, Scan.Firmware.DeviceActions.BeginConnection)
					);
					if (ConsoleMode)
					{
						Console.WriteLine();
						Console.Write(Translate("Waiting for device connection ..."));
					}
					break;

				// Unlike WaitingConnection, this case passes the event's overall step and step
				// separately.
				case Zallevia.FirmwareInterfaces.ItemTypes.WaitingDeviceInBootloaderMode:
					OnProgress(
						new FirmwareHandlerProgressCancelEventArgs(Device, e.OverallStep, e.Step, msg, Scan.Firmware.DeviceActions.Connecting)
					);

					if (this.ConsoleMode)
						Console.Write(".");
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.FirmwareDownloadWriting:
					msg = Translate("WritingData");
					// Console progress is written only while State is FirmwareDownload.
					if (this.ConsoleMode && this.State == Scan.Firmware.DeviceActions.FirmwareDownload)
					{
						this.WriteProgressToConsole(e.OverallStep, e.Step, true);
					}
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, e.OverallStep, e.Step, msg, Scan.Firmware.DeviceActions.FirmwareDownload)
						);
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.ErrorDownload:
					// The downloader's error text is copied first because the translated message
					// and the log entry read LastError.
					this.LastError = this.FirmwareDownloader.LastError;
					if (ConsoleMode)
						Console.WriteLine();
					msg = Translate("DownloadFailedWithParam", LastError);
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, 0, 0, msg, Scan.Firmware.DeviceActions.ErrorDownloading)
						);
					SystemInstances.MessageService.DisplayMessage(Silent, msg, "Error",
						MsgBoxButtons.OK, MsgBoxIcon.Error);
					GenericUnicastLogger.Log(MessageType.Error, this.GetType().Namespace,
						MethodBase.GetCurrentMethod().Name, msg, null);
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.RetryInfo:
					if (ConsoleMode)
						Console.WriteLine();
					GenericUnicastLogger.Log(MessageType.Warning, this.GetType().Namespace,
						MethodBase.GetCurrentMethod().Name, e.AdditionalInfo, null);
					OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, e.AdditionalInfo, Scan.Firmware.DeviceActions.FirmwareDownload)
						);
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.Disconnected:
					if (ConsoleMode)
						Console.WriteLine();
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, 0, 0, msg, Scan.Firmware.DeviceActions.NotConnected)
						);
					SystemInstances.MessageService.DisplayMessage(Silent, Translate("NotConnected"),
						"Information", MsgBoxButtons.OK, MsgBoxIcon.Information);
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.ErrorConnectedWrongDevice:
					if (ConsoleMode)
						Console.WriteLine();
					msg = Translate("DeviceInformationWrong");
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, 0, 0, msg, Scan.Firmware.DeviceActions.CheckNotOK)
						);
					SystemInstances.MessageService.DisplayMessage(Silent, msg, "Information",
						MsgBoxButtons.OK, MsgBoxIcon.Information);
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.DownloadSuccessful:
					// Clearing both flags means the next download needs a fresh Connect, since
					// InnerDownloadFirmware checks the connected flag.
					deviceConnectedInFirmwareUpdateMode =
						deviceScannedInFirmwareUpdateMode = false;
					if (ConsoleMode)
						WriteProgressToConsole(1, 1, false);
					msg = Translate("DownloadSuccessful");
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, 1, 1, msg, Scan.Firmware.DeviceActions.FirmwareDownload)
						);

					SystemInstances.MessageService.DisplayMessage(Silent,
						Translate("DownloadSuccessfulWithParamReboot", Device.DisplayName()),
						"Information", MsgBoxButtons.OK, MsgBoxIcon.Information);
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, 0, 0, msg, Scan.Firmware.DeviceActions.EndFirmwareDownload)
					);
					break;

				// Unlike DownloadSuccessful, this case leaves the connection flags set.
				case Zallevia.FirmwareInterfaces.ItemTypes.DownloadSuccessfulBootloader:
					if (ConsoleMode)
						WriteProgressToConsole(1, 1, false);
					msg = Translate("DownloadBootloaderSuccessful");
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, 1, 1, msg, Scan.Firmware.DeviceActions.FirmwareDownload)
						);

					SystemInstances.MessageService.DisplayMessage(Silent,
						Translate("DownloadBootloaderSuccessfulWithParam", Device.DisplayName()),
						"Information", MsgBoxButtons.OK, MsgBoxIcon.Information);
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, 0, 0, msg, Scan.Firmware.DeviceActions.EndFirmwareDownload)
					);
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.DeviceCheckOk:
					// Further down, a file that was only parsed to FirmwareFileLoaded is resolved
					// to Match or Mismatch through IsFirmwareCompatible, which may also set
					// LastError.
					if (ConsoleMode)
						Console.WriteLine();

					// reset for FirmwareHandlers IsFirmwareCompatible import/export compatibility checks.
					if (FirmwareFileLoadState == FirmwareLoadState.FirmwareFileLoaded)
                        FirmwareFileLoadState = IsFirmwareCompatible() ?
                            FirmwareLoadState.FirmwareFileMatch :
                            FirmwareLoadState.FirmwareFileMismatch;

					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, 0, 0, msg, Scan.Firmware.DeviceActions.CheckOK)
					);

					SystemInstances.MessageService.DisplayMessage(Silent, Translate("SuccessfullyConnected", Device != null ? Device.DisplayName() : string.Empty), "Information",
						MsgBoxButtons.OK, MsgBoxIcon.Information);
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.DownloadingFirmware:
					if (ConsoleMode)
						Console.WriteLine();

					if (!string.IsNullOrEmpty(e.AdditionalInfo))
						msg = Translate("DownloadingFirmwareWithParam", e.AdditionalInfo);
					else
						msg = Translate("DownloadingFirmware");

					OnProgress(new FirmwareHandlerProgressEventArgs(Device, 0, 0, msg, Scan.Firmware.DeviceActions.StartFirmwareDownload)
						);
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.DeviceStateBoot:
					msg = Translate("StateBoot", e.AdditionalInfo);
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, e.OverallStep, e.Step, msg, Scan.Firmware.DeviceActions.FirmwareDownload)
						);
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.DeviceStateBootloader:
					msg = Translate("StateBoot");
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, e.OverallStep, e.Step, msg, Scan.Firmware.DeviceActions.FirmwareDownload)
						);
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.DeviceStateStarting:
					msg = Translate("StateStarting");
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, e.OverallStep, e.Step, msg, Scan.Firmware.DeviceActions.FirmwareDownload)
						);
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.DeviceStateOperational:
					// Handled like DownloadSuccessful: both flags reset, then the success dialog
					// and the EndFirmwareDownload progress follow.
					deviceConnectedInFirmwareUpdateMode =
						deviceScannedInFirmwareUpdateMode = false;
					if (ConsoleMode)
						WriteProgressToConsole(1, 1, false);
					msg = Translate("DownloadSuccessful");
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, 1, 1, msg, Scan.Firmware.DeviceActions.FirmwareDownload)
						);

					SystemInstances.MessageService.DisplayMessage(Silent,
						Translate("DownloadSuccessfulWithParam", Device.DisplayName()),
						"Information", MsgBoxButtons.OK, MsgBoxIcon.Information);
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, 0, 0, msg, Scan.Firmware.DeviceActions.EndFirmwareDownload)
					);
					break;

				case Zallevia.FirmwareInterfaces.ItemTypes.DeviceStateOperationalTimeout:
					// Reported with ErrorDownloading progress but only a warning dialog; a null
					// translation becomes an empty message.
					msg = Translate("StartupTimeout");
					OnProgress(
						new FirmwareHandlerProgressEventArgs(Device, 0, 0, msg, Scan.Firmware.DeviceActions.ErrorDownloading)
						);

					SystemInstances.MessageService.DisplayMessage(
						Silent, Translate("DownloadSuccessfulStartupTimeout", Device.DisplayName()) ?? string.Empty,
						Translate("Warning"), MsgBoxButtons.OK,
						MsgBoxIcon.Warning);
					break;
			}
		}
	}
}
