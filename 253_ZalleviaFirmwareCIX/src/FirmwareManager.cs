/*
 * Loads a firmware description into a container, connects to a device over a serial port to read
 * its version and module data, checks the two against each other, and runs a download that reports
 * log text and progress. Order matters: LoadFirmware must succeed before Connect, and Connect
 * stores the port name that BeginDownload hands to the downloader. loadedFirmware and
 * connectedIcpxDeviceInfo hold the state that the query and check methods read, and each is null
 * when nothing is loaded or connected. Download callbacks append to a locked message list and
 * raise Progress, and the downloader is released under downloaderLock when it finishes or is
 * stopped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Zallevia.Firmware.CPX;
using System.IO.Ports;
using Zallevia.Common.Parameter;
using Zallevia.Firmware.CPX.Downloaders;
using Zallevia.FirmwareInterfaces.CIX;
using Zallevia.FirmwareInterfaces.CPX;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Xml;
using System.Threading;
using Zallevia.Common.Translation;
using System.Globalization;
using Zallevia.FirmwareInterfaces;
using Zallevia.Data;

namespace Zallevia.Firmware.CIX
{
	public class FirmwareManager : Zallevia.FirmwareInterfaces.CIX.IFirmwareManager
	{
		/// <summary>
		/// Holds the parsed firmware variables; only the first entry is taken as loadedFirmware.
		/// </summary>
		private readonly FirmwareContainer firmwareContainer = new FirmwareContainer();
		/// <summary>
		/// Set only after a successful load that produced at least one variable, otherwise null,
		/// which the release getters map to empty defaults such as DateTime.MinValue or "?".
		/// </summary>
		private FirmwareVar loadedFirmware;
		private IcpxDeviceInfo connectedIcpxDeviceInfo;
		/// <summary>
		/// Stored by Connect, also when the device may already be in bootloader mode, so a download
		/// can still target that port.
		/// </summary>
		private string comPort;
		private Downloader downloader;
		/// <summary>
		/// Serializes disposal of the downloader between EndDownload, Dispose and the finish
		/// callback, so two of them never dispose it at the same time.
		/// </summary>
		private readonly object downloaderLock = new object();
		private IEditorServiceProvider sp;
		/// <summary>
		/// Download log lines; the download code paths lock on the list itself.
		/// </summary>
		private readonly List<string> messages = new List<string>();
 
		public FirmwareManager()
		{
			// Goes through the setter, so "EN" is matched case-insensitively against the
			// translation table, and language index 0 is used if it is absent.
			Language = "EN";
		}
 
		#region IFirmwareManager Members
 
		public string LastError { get; private set; }
 
		public string Language {
			get {
				return Zallevia.Firmware.CIX.ServiceProvider.Singleton.TransTable.CurrentLanguageName;
			}
			// Stores the table's own spelling of the matching name; an unknown name selects
			// language index 0 instead of failing.
			set {
				TranslationTable table = Zallevia.Firmware.CIX.ServiceProvider.Singleton.TransTable;
				foreach(string language in table.Languages) {
					if(string.Compare(language,value,StringComparison.OrdinalIgnoreCase)==0) {
						table.CurrentLanguageName = language;
						return;
					}
				}
				table.CurrentLanguage = 0;
			}
		}
 
		/// <summary>
		/// Both loaders are passed as delegates so the shared overload runs either one under the
		/// same reset and error handling; the stream exists only for the full data load.
		/// </summary>
		public bool LoadFirmware(DataReader fwData, bool headerOnly) {
			return LoadFirmware(
				errors => firmwareContainer.LoadHeader(fwData),
				errors => { using (var stream = fwData.CreateStream()) firmwareContainer.LoadData(stream,errors,Zallevia.Common.Xml.Uri.Empty); },
				headerOnly);
		}
 
		/// <summary>
		/// Every call first empties the container, so a failed load leaves nothing loaded; errors
		/// from the list or from an exception end up in LastError with a false result.
		/// </summary>
		private bool LoadFirmware(Action<ArrayList> loadHeader, Action<ArrayList> loadData, bool headerOnly) {
			firmwareContainer.RemoveFirmwareVars();
			bool result = true;
			ArrayList errors = new ArrayList();
			try {
				if(headerOnly) {
					loadHeader(errors);
				}
				else {
					loadData(errors);
					// The data loader reports problems by filling the list rather than throwing;
					// any entry counts as failure, and the entries are joined one per line.
					if(errors.Count>0) {
						StringBuilder txt = new StringBuilder();
						foreach(object error in errors)
							txt.Append(error).Append('\n');
						firmwareContainer.RemoveFirmwareVars();
						LastError = txt.ToString();
						result = false;
					}
				}
			}
			catch(Exception ex) {
				firmwareContainer.RemoveFirmwareVars();
				LastError = ex.Message;
				result = false;
			}
			// Recomputed on every call, so a failed or empty load also clears the firmware
			// selected by an earlier load.
			loadedFirmware = (result && FirmwareIsLoaded) ? (FirmwareVar)firmwareContainer.FirmwareVars[0] : null;
			return result;
		}
		public bool FirmwareIsLoaded {
			get { return firmwareContainer.FirmwareVars.Length > 0; }
		}
 
		public bool DeviceIsConnected {
			get { return connectedIcpxDeviceInfo != null ; }
		}
 
		public string GetReleaseDescription() {
			return (loadedFirmware != null) ? loadedFirmware.GetReleaseNote(Language) : string.Empty;
		}
		public DateTime GetReleaseDate() {
			return (loadedFirmware != null) ? loadedFirmware.Date : DateTime.MinValue;
		}
		public string GetReleaseSWRevision() {
			return (loadedFirmware != null) ? loadedFirmware.SWRevision : "?";
		}
		/// <summary>
		/// Always returns the same seven keys; without a connected device the codes are 0,
		/// HWRevision is int.MinValue, SWRevision is "?" and the other strings are empty.
		/// </summary>
		public Dictionary<string,object> GetDeviceInformation() {
			Dictionary<string,object> infos = new Dictionary<string,object>() {
				{"DeviceType",DeviceIsConnected ? connectedIcpxDeviceInfo.DeviceType : string.Empty},
				{"ModuleCode",(uint)(DeviceIsConnected ? connectedIcpxDeviceInfo.ModuleCode:0)},
				{"SubModuleCode",(uint)(DeviceIsConnected ? connectedIcpxDeviceInfo.SubModuleCode:0)},
				{"SWRevision",DeviceIsConnected?connectedIcpxDeviceInfo.SWRevision:"?"},
				{"HWRevision",DeviceIsConnected ? connectedIcpxDeviceInfo.HWRevision : int.MinValue},
				{"Serialnumber",DeviceIsConnected ? connectedIcpxDeviceInfo.SerialNumber : string.Empty},
				{"ProtocolName",DeviceIsConnected ? connectedIcpxDeviceInfo.ProtocolName : string.Empty},
			};
			return infos;
		}
 
		public ICPXDeviceInformation GetCPXDeviceInformation() {
			return connectedIcpxDeviceInfo;
		}
 
		/// <summary>
		/// The caller's dictionary must not already hold any of the keys added here, because
		/// Dictionary.Add throws on a duplicate key.
		/// </summary>
		public void GetFirmwareInformation(Dictionary<string,object> informations,out DateTime releaseDate,out string shortReleaseInformation,out string longReleaseInformation,string language) {
			// Compared case-insensitively; an empty restoreLanguage means no switch was made, so
			// nothing is restored at the end.
			string restoreLanguage = Language.ToUpperInvariant() == language.ToUpperInvariant() ? string.Empty : Language;
			if(restoreLanguage != string.Empty)
				Language = language;
			releaseDate = GetReleaseDate();
			shortReleaseInformation = GetReleaseDescription();
			longReleaseInformation = GetReleaseDescription();
			informations.Add("SupportedDeviceTypes",loadedFirmware != null ? loadedFirmware["DeviceType"].Value.StringValue : string.Empty);
			informations.Add("SWRevision",loadedFirmware != null ? loadedFirmware["SWRevision"].Value.StringValue : string.Empty);
			informations.Add("SupportedHWRevisions",loadedFirmware != null ? loadedFirmware["HWRevisions"].Value.StringValue : string.Empty);
			informations.Add("ProtocolName",loadedFirmware != null ? loadedFirmware["ProtocolName"].Value.StringValue : string.Empty);
			informations.Add("SegementSize",loadedFirmware != null ? loadedFirmware["Segmentsize"].Value.StringValue : string.Empty);
			informations.Add("FlashToUpdate",loadedFirmware != null ? loadedFirmware["Flash2Update"].Value.StringValue : string.Empty);
			Dictionary<string,object> moduleCodes = new Dictionary<string,object>();
			// With nothing loaded an empty array is used, so the loop adds nothing and
			// SupportedModuleCodes is an empty dictionary.
			ArrayVar codes = loadedFirmware != null ? (ArrayVar)loadedFirmware["ModuleCodes"] : new ArrayVar();
			int i = 0;
			foreach(ModuleVar codeInfo in codes) {
				// Keys carry the position, e.g. two entries give [0]ModuleCode, [0]SubModuleCode,
				// [1]ModuleCode and [1]SubModuleCode.
				moduleCodes.Add(string.Format("[{0}]ModuleCode",i),codeInfo.ModuleCode);
				moduleCodes.Add(string.Format("[{0}]SubModuleCode",i),codeInfo.SubModuleCode);
				i++;
			}
			informations.Add("SupportedModuleCodes",moduleCodes);
			if(restoreLanguage != string.Empty)
				Language = restoreLanguage;
		}
 
		/// <summary>
		/// The port is open only during this handshake and the using block closes it on every
		/// return; only the port name is kept. Each failing step returns its own ConnectError with
		/// LastError set.
		/// </summary>
		public ConnectError Connect(string port,bool disableFirmwareCheck,string deviceType,int code,int subCode,out IDeviceVersion versionInfo,out IModuleInfo moduleInfo) {
			versionInfo = null;
			moduleInfo = null;
			if(!FirmwareIsLoaded) {
				LastError = "No firmware loaded!";
				return ConnectError.NoFirmwareLoaded;
			}
			if(downloader != null) {
				LastError = "Download already running";
				return ConnectError.DownloadAlreadyRunning;
			}
			messages.Clear();
			// Cleared up front so a failed attempt never leaves an earlier device marked as
			// connected.
			connectedIcpxDeviceInfo = null;
			using(SerialPort serialPort = new SerialPort()) {
				try {
					serialPort.PortName = port;
					serialPort.Parity = Parity.None;
					serialPort.StopBits = StopBits.One;
					serialPort.DataBits = 8;
					serialPort.BaudRate = 57600;
					serialPort.Open();
				}
				catch(Exception ex) {
					LastError = ex.Message;
					return ConnectError.SerialPortError;
				}
				CIConnection connection = new SerialCIConnection(serialPort);
				string firstByte;
				// A failed logon is treated as a device that may already be in bootloader mode: an
				// empty version object is returned and the port is kept, although no device info
				// is stored.
				if(connection.Logon(out firstByte) == false) {
					LastError = Translate("Timeout - device already in bootloader mode? (M-LED blinking)");
					versionInfo = new CIFirmwareVersion();
					comPort = port;
					return ConnectError.MaybeInBootloaderMode;
				}
				bool result;
				// Each query runs only if the previous one succeeded, and module info is read for
				// the index that GetMasterIndex reports; device info is stored only when all three
				// succeed.
				result = connection.GetFirmwareVersion(out versionInfo);
				if(result) {
					int masterIndex;
					result = connection.GetMasterIndex(out masterIndex);
					if(result) {
						result = connection.GetModuleInfo(masterIndex,out moduleInfo);
						if(result)
							connectedIcpxDeviceInfo = new IcpxDeviceInfo(versionInfo,moduleInfo,deviceType);
					}
				}
				if(result == false) {
					LastError = connection.LastError;
					return ConnectError.CIConnectionError;
				}
				
				LastError = string.Empty;
				comPort = port;
				return ConnectError.None;
			}
		}
 
		/// <summary>
		/// An empty expected protocol name or a device protocol of "-" skips the protocol check; an
		/// empty revision list or a negative device revision skips the hardware check.
		/// </summary>
		public bool CheckFirmware() {
			if(loadedFirmware == null) {
				LastError = "No firmware file loaded";
				return false;
			}
			if(connectedIcpxDeviceInfo == null) {
				LastError = "No device connected";
				return false;
			}
			if(loadedFirmware.ProtocolName != string.Empty && connectedIcpxDeviceInfo.ProtocolName != "-" && loadedFirmware.ProtocolName != connectedIcpxDeviceInfo.ProtocolName) {
				LastError = "Wrong device connected: expected '"+loadedFirmware.ProtocolName+"', actual '"+connectedIcpxDeviceInfo.ProtocolName+"'";
				return false;
			}
			// For example, HWRevisions {1, 2} with device revision 3 fails, while a device
			// revision of -1 passes unchecked.
			if(loadedFirmware.HWRevisions.Length>0 && connectedIcpxDeviceInfo.HWRevision>=0) {
				bool contains = false;
				foreach(int item in loadedFirmware.HWRevisions)
					if(item == connectedIcpxDeviceInfo.HWRevision) {
						contains = true;
						break;
					}
				if(contains == false) {
					LastError = "Hardware revision '"+connectedIcpxDeviceInfo.HWRevision.ToString()+"' not supported!";
					return false;
				}
			}
			LastError = string.Empty;
			return true;
		}
 
		#endregion
 
		/// <summary>
		/// Prefers the editor's translation table once ServiceProvider is set, otherwise the
		/// module's own singleton table.
		/// </summary>
		private string Translate(string id) {
			return this.ServiceProvider != null ? this.ServiceProvider.TransTable.Translate(id) :
				Zallevia.Firmware.CIX.ServiceProvider.Singleton.TransTable.Translate(id);
		}
 
		#region IFirmwareManager Members
		public event EventHandler<FirmwareManagerProgressEventArgs> Progress;
		#endregion
 
		#region Downloader
		/// <summary>
		/// Uses the port stored by the last Connect and the firmware loaded at this moment; the
		/// downloader reports through the three callbacks below and is released when it finishes.
		/// </summary>
		public bool BeginDownload() {
			if(downloader != null) {
				LastError = "Download already running";
				return false;
			}
			lock(messages) {
				messages.Clear();
			}
			downloader = new Downloader(downloader_TextOut, downloader_UpdateFinished, downloader_Progress);
			downloader.StartDownload(comPort, loadedFirmware);
			LastError = string.Empty;
			return true;
		}
		/// <summary>
		/// Stops and disposes while holding the lock, so it cannot overlap with the finish callback
		/// disposing the same instance.
		/// </summary>
		public bool EndDownload() {
			lock(downloaderLock) {
				if(downloader == null) {
					LastError = "Download not active.";
					return false;
				}
				downloader.StopDownload();
				DisposeDownloader();
			}
			LastError = string.Empty;
			return true;
		}
		void downloader_TextOut(string text) {
			lock(messages) {
				messages.Add(text);
			}
		}
		public string[] GetLogMessages() {
			lock(messages) {
				return messages.ToArray();
			}
		}
		/// <summary>
		/// Error code 0 means success and any other value is reported as a failed download;
		/// Progress is raised before the downloader is released.
		/// </summary>
		void downloader_UpdateFinished(int error) {
			if(error == 0) 
				OnProgress(0,"DownloadSuccessful", DeviceActions.EndFirmwareDownload);
			else
				OnProgress(0,"DownloadFailed", DeviceActions.ErrorDownloading);
			lock(downloaderLock) {
				DisposeDownloader();
			}
		}
		void downloader_Progress(double progress) {
			OnProgress(progress, "DownloadingFirmware", DeviceActions.FirmwareDownload);
		}
		/// <summary>
		/// The success and failure notices carry progress 0, and the action is passed to the event
		/// arguments as its int value.
		/// </summary>
		protected virtual void OnProgress(double progress,string actionMessage, DeviceActions action) {
			if(Progress != null)
				Progress(this,new FirmwareManagerProgressEventArgs(progress,actionMessage, (int)action));
		}
		#endregion
 
		public IEditorServiceProvider ServiceProvider {
			get { return sp; }
			// Copies each entry of the module's own table that the editor's table lacks, so
			// Translate can rely on the editor table alone; entries already present are left
			// unchanged.
			set {
				sp = value;
				if(sp != null) {
					TranslationTable table = sp.TransTable;
					foreach(string id in Zallevia.Firmware.CIX.ServiceProvider.Singleton.TransTable.Keys) {
						if(!table.Contains(id))
							table.Add(Zallevia.Firmware.CIX.ServiceProvider.Singleton.TransTable[id]);
					}
				}
			}
		}
 
		public void Dispose() {
			lock(downloaderLock) {
				DisposeDownloader();
			}
		}
		/// <summary>
		/// Does nothing when no downloader exists, so the repeated calls from EndDownload, the
		/// finish callback and Dispose do no harm.
		/// </summary>
		private void DisposeDownloader() {
			if(downloader != null) {
				downloader.Dispose();
				downloader = null;
			}
		}
 
		/// <summary>
		/// Read-only view over the version and module info read by Connect; DeviceType falls back
		/// to the module's short name when no device type was passed.
		/// </summary>
		private class IcpxDeviceInfo : ICPXDeviceInformation
		{
			private readonly IDeviceVersion deviceVersion;
			private readonly IModuleInfo    moduleInfo;
			private readonly string         deviceType;
			public IcpxDeviceInfo(IDeviceVersion deviceVersion, IModuleInfo moduleInfo, string deviceType) {
				this.deviceVersion = deviceVersion;
				this.moduleInfo = moduleInfo;
				this.deviceType = deviceType;
			}
			public string ProtocolVersion { get { return deviceVersion.ProtocolVersion; } }
			public string SWRevision { get { return deviceVersion.SWRevision; } }
			public int HWRevision { get { return deviceVersion.HWRevision; } }
			public string OSVersion { get { return deviceVersion.OSVersion; } }
			public string ProtocolName	{ get { return deviceVersion.ProtocolName; } }
			public string DeviceType { get { return deviceType ?? moduleInfo.ShortName; } }
			public bool IsModuleCodeSupported { get { return moduleInfo.IsModuleCodeSupported; } }
			public uint ModuleCode { get { return moduleInfo.Code; } }
			public uint SubModuleCode { get { return moduleInfo.SubCode; } }
			public string SerialNumber { get { return moduleInfo.SerialNumber; } }
			public string DisplaySerialNumber { get { return SerialNumber.ToString(CultureInfo.InvariantCulture); } }
		}
	}
}
