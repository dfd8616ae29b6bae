using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using Zallevia.EditorSDK;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms;
using Zallevia.Scan.Services;
using MenuItem = Zallevia.Scan.Forms.MenuItem;


namespace Zallevia.Scan
{
	/// <summary>
	/// Interface for the different scan controls
	/// </summary>
	public interface IScanControl : IEditorService, IDisposable
	{
		#region EventFunctions

		/// <summary>
		/// The DeviceScanned event gets parameters of the device with
		///  result of the scan of one device.
		/// </summary>
		event ScanControlContainer.ScannedDeviceDelegate DeviceScanned;

		/// <summary>
		/// There are two possible indicators for a command passed to an IScanControl, 
		/// either it was completed successfully or it was completed with an 
		/// erroneous status. The erroneous status will be indicated 
		/// by firing an Scan ErrorEvent whose details indicate what the problem is.
		/// </summary>
		event ScanControlContainer.CommandDelegate Command;

		/// <summary>
		/// ProgressChanged event indicates with a percentage 
		/// (Description and Progress parameter) what the current status is.
		/// </summary>
		event ScanControlContainer.ProgressDelegate Progress;

		#endregion

		#region GetSetFunctions

		#region enables

		/// <summary>
		/// Gets or sets a value indicating whether [enable diagnose].
		/// </summary>
		/// <value><c>true</c> if [enable diagnose]; otherwise, <c>false</c>.</value>
		bool EnableDiagnose
		{
			get;set;
		}
		/// <summary>
		/// Gets or sets a value indicating whether TestMode is enabled.
		/// </summary>
		/// <value><c>true</c> if [enable Test Mode]; otherwise, <c>false</c>.</value>
		bool EnableTestMode
		{
			get; set;
		}
        /// <summary>
        /// Gets or sets a value indicating whether Backup/Restore is enabled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if backup/restore is enabled; otherwise, <c>false</c>.
        /// </value>
        bool EnableBackup
        {
            get; set;
        }
		/// <summary>
		/// Gets or sets a value indicating whether [enable firmware download].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [enable firmware download]; otherwise, <c>false</c>.
		/// </value>
		bool EnableFirmwareDownload
		{
			get; set;
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether [enable IP address setting].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [enable IP address setting]; otherwise, <c>false</c>.
		/// </value>
		bool EnableIPAddressSetting
		{
			get; set;
		}
		/// <summary>
		/// Gets or sets a value indicating whether [enable telnet session].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [enable telnet session]; otherwise, <c>false</c>.
		/// </value>
		bool EnableTelnetSession
		{
			get; set;
		}
		/// <summary>
		/// Gets or sets a value indicating whether [enable boot project download].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [enable boot project download]; otherwise, <c>false</c>.
		/// </value>
		bool EnableBootProjectDownload
		{
			get; set;
		}
		/// <summary>
		/// Gets or sets a value indicating whether [enable file upload].
		/// </summary>
		/// <value>
		/// <c>true</c> if [enable file upload]; otherwise, <c>false</c>.
		/// </value>
		bool EnableFileUpload
		{
			get; set;
		}
		/// <summary>
		/// Gets or sets a value indicating whether [enable file download].
		/// </summary>
		/// <value>
		/// <c>true</c> if [enable file download]; otherwise, <c>false</c>.
		/// </value>
		bool EnableFileDownload
		{
			get; set;
		}
		/// <summary>
		/// Gets or sets a value indicating whether [enable identification].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [enable identification]; otherwise, <c>false</c>.
		/// </value>
		bool EnableIdentification
		{
			get; set;
		}
		/// <summary>
		/// Gets or sets a value indicating whether [enable versions].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [enable versions]; otherwise, <c>false</c>.
		/// </value>
		bool EnableGetVersions
		{
			get; set;
		}
		/// <summary>
		/// Gets or sets a value indicating whether [enable querying the device for a specific file]
		/// </summary>
		/// <value><c>true</c> if [enable querying the device for a specific file]; otherwise, <c>false</c>.</value>
		bool EnableReadFile
		{
			get; set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether [enable homepage launch].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [enable homepage launch]; otherwise, <c>false</c>.
		/// </value>
		bool EnableHomePageLaunch
		{
			get; set;
		}
		/// <summary>
		/// Stop on ScanControlList only calls controls whose Enable is true.
		/// </summary>
		bool Enable
		{
			get; set;
		}
		#endregion

		#region features

		/// <summary>
		/// Gets the features.
		/// </summary>
		/// <value>The features.</value>
		List<IFeature> Features
		{
			get;
		}

		#endregion

		#region consolemode

		/// <summary>
		/// Gets or sets a value indicating whether [use console mode].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [use console mode]; otherwise, <c>false</c>.
		/// </value>
		bool ConsoleMode
		{
			get; set;
		}

		#endregion

		#region ProtocolName
		
		/// <summary>
		/// Gets the name of the protocol.
		/// </summary>
		/// <value>The name of the protocol.</value>
		string ProtocolName
		{
			get;
		}

		#endregion

		#region Command

		/// <summary>
		/// Gets a value indicating whether [command in progress].
		/// </summary>
		/// <value><c>true</c> if [command in progress]; otherwise, <c>false</c>.</value>
		bool InProgress
		{
			// Read by ScanControlList.Stop together with Enable to decide which controls to stop.
			get;
		}

		#endregion

		#region Parameters

		/// <summary>
		/// Gets or sets the selected device IP address.
		/// </summary>
		/// <value>The selected device IP address.</value>
		IPAddress SelectedDeviceIPAddress
		{
			// ScanControlList sets this on every control and ignores any exception thrown by the
			// setter.
			get; set;
		}
		
		/// <summary> 
		/// Returns TRUE if firmware on device as well as firmware file are identical
		/// otherwise it returns false
		/// </summary>
		bool DisableFirmwareCheckOnDownload
		{
			get; set;
		}
		/// <summary>
		/// Gets or sets the main window.
		/// </summary>
		/// <value>The main window.</value>
		IWin32Window MainWindow
		{
			get; set;
		}
		/// <summary>
		/// Gets or sets the parent window.
		/// </summary>
		/// <value>The parent window.</value>
		IWin32Window ParentWindow
		{
			get; set;
		}		
		/// <summary>
		/// Gets or sets a value indicating whether [enable debug console output].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [enable debug console output]; otherwise, <c>false</c>.
		/// </value>
		bool EnableDebugConsoleOutput
		{
			get; set;
		}
		/// <summary>
		/// Gets or sets the progress maximum.
		/// </summary>
		/// <value>The progress maximum.</value>
		int ProgressMaximum
		{
			// Set by ScanControlList on every registered control.
			get; set;
		}

		#endregion

		#endregion

		#region ExecuteFunctions


		/// <summary>
		/// Executes the test mode of the device specified by the scanInformationVar
		/// mode and parameter list.
		/// </summary>
		/// <param name="scanInformationVar">
		/// <param name="mode">The mode.</param>
		/// <param name="parameters">The parameters.</param>
		void SetTestMode(ScanInformationVar scanInformationVar, int mode, string parameters);

        ///<summary>
		/// Restores a device.
		/// </summary>
		/// <param name="scanInformationVar">The scan information var.</param>
		/// <param name="user">The user.</param>
        /// <param name="pwd">The pwd.</param>
        /// <param name="timeout">The timeout.</param>
        /// <param name="directory">The directory.</param>
        /// <param name="files">The files.</param>
		/// <param name="notRestoredFiles">The notRestoredFiles.</param>
		/// <returns></returns>

		void Restore(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, string directory,
			List<ServiceFile> files, out List<ServiceFile> notRestoredFiles);
		///<summary>
		/// Backups a device.
		/// </summary>
		/// <param name="scanInformationVar">The scan information var.</param>
		/// <param name="user">The user.</param>
        /// <param name="pwd">The pwd.</param>
        /// <param name="timeout">The timeout.</param>
        /// <param name="backupDirectory">The backup directory.</param>
        /// <param name="files">The files.</param>
        /// <param name="unsavedFiles">The files which could not saved</param>
		/// <returns></returns>
		void Backup(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, string backupDirectory,
			List<ServiceFile>files, out List<ServiceFile> unsavedFiles);
        ///<summary>
		/// Upload the files to the device
		/// </summary>
		/// <param name="scanInformationVar">The scan information var.</param>
		/// <param name="user">The user.</param>
        /// <param name="pwd">The pwd.</param>
        /// <param name="timeout">The timeout.</param>
        /// <param name="files">The files.</param>
        /// <param name="notDownloadedFiles">The files which could not be uploaded</param>
		/// <returns></returns>
		void UploadFiles(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout,
			List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles);
		
		///<summary>
		/// Downloads the files to the device
		/// </summary>
		/// <param name="scanInformationVar">The scan information var.</param>
		/// <param name="user">The user.</param>
        /// <param name="pwd">The pwd.</param>
        /// <param name="timeout">The timeout.</param>
        /// <param name="reboot">The reboot.</param>
        /// <param name="files">The files.</param>
        /// <param name="notDownloadedFiles">The files which could not be downloaded.</param>
		/// <returns></returns>
		void DownloadFiles(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout,
			bool reboot, List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles);

		/// <summary>
		/// Executes the scan of the specified device with the given parameters
		/// </summary>
		/// <param name="device">The devicename.</param>
		/// <param name="timeout">The timeout.</param>
		/// <param name="maximum">The maximum.</param>
		/// <param name="ttl">The time to live.</param>		
		void Scan(IScanControlDevice device, int timeout, int maximum, int ttl);

        /// <summary>
        /// Stops this scancontrol.
        /// </summary>
        void Stop();

        /// <summary>
        /// Gets type of the supported scan information.
        /// </summary>
        /// <returns></returns>
        System.Type GetSupportedScanInformation();

        /// <summary>
        /// Updates properties for configuration devices.
        /// </summary>
        /// <param name="scanInfoVar"> </param>
        /// <param name="timeout"> </param>
        /// <param name="maximum"> </param>
        /// <param name="ttl"> </param>
        /// <param name="reboot"> Specifies whether automatic restart should occur after download</param>
		void UpdateNetWorkProperties(ScanInformationVar scanInfoVar, int timeout, int maximum, int ttl, bool reboot);
		
		/// <summary>
		/// Gets network properties dialog.
		/// </summary>
		/// <param name="scanInformationVar">The scan information var.</param>
		/// <returns></returns>
        INetworkPropertiesDialog GetNetworkPropertyDialog(ScanInformationVar scanInformationVar);
		#endregion
 
		#region GetInfos

		/// <summary>
		/// Gets the messages.
		/// </summary>
		/// <value>The messages.</value>
		ArrayList Messages
		{
			// May be null; ScanControlList skips a null list when gathering messages.
			get;
		}

        /// <summary>
        /// Gets the devices which are scanable with this scancontrol.
        /// </summary>
        /// <returns> Array of ScanControlDevices </returns>
		IScanControlDevice[] GetScanableDevices();

		#endregion

		#region configure scancontrol
		/// <summary>
		/// Sets the device filter.
		/// </summary>
		/// <param name="filter">The device filter.</param>
		void SetDeviceFilter(IScanControlDeviceFilter filter);

		#endregion
		
		#region firmware

		/// <summary>
		/// Gets the firmware handler.
		/// </summary>
		/// <param name="scanInformationVar">The scan information var.</param>
		/// <returns></returns>
		IFirmwareHandler GetFirmwareHandler(ScanInformationVar scanInformationVar);
		/// <summary>
		/// Gets the firmware downloader menu devices.
		/// </summary>
		/// <param name="device">The device.</param>
		/// <param name="ignoreDevice">
		/// If set to <c>true</c> [ignore device].
		///  </param>
		/// <returns></returns>
		MenuCommand[] GetFirmwareDownloaderMenuDevices(IScanControlDevice device, bool ignoreDevice);

		#endregion

		#region add functionalities to menu commands

		/// <summary>
		/// Gets the context menu.
		/// </summary>
		/// <param name="scanInformationVar">The scan information var.</param>
		/// <returns></returns>
		MenuItem[] GetContextMenu(ScanInformationVar scanInformationVar);
		/// <summary>
		/// Gets the multiple selection context menu.
		/// </summary>
		/// <param name="scanInformationVars">The scan information vars.</param>
		/// <returns></returns>
		MenuItem[] GetMultipleSelectionContextMenu(List<ScanInformationVar> scanInformationVars);

		#endregion
        
		///<summary>
		/// Handles makeAllPreparations required by a FirmwareDownloadCommand
		///</summary>
		/// <param name="scanInformationVar">The scan information var.</param>
		/// <returns></returns>
		bool BeforeConnectForFirmwareDownload(ScanInformationVar scanInformationVar);
	}
    
    /// <summary>
    /// Interface for the device which can scan with the IScanControl
    /// </summary>
    public interface IScanControlDevice
    {
        /// <summary>
        /// May be null when the device was built without a scan control type, or when the stored
        /// type name cannot be resolved.
        /// </summary>
        Type ScanControl { get; }

        string HardwareId { get; }

		string HardwareTypeName { get; }

        string DeviceName { get; }

        /// <summary>
        /// True only for devices built by the parameterless or name-only constructors of
        /// ScanControlDevice, which carry no hardware id or scan control type.
        /// </summary>
        bool ScanAll { get; }
    }

	/// <summary>
	/// Interface for the filters to applied for the supported and non supported devices. 
	/// </summary>
	public interface IScanControlDeviceFilter
	{
		/// <summary>
		/// Determines whether the scan should be include the specified device.
		/// </summary>
		/// <param name="device">The device.</param>
		/// <returns>
		/// 	<c>true</c> if the scan should be executed with the specified device; otherwise, <c>false</c>.
		/// </returns>
		bool ScanForDevice(IScanControlDevice device);

		/// <summary>
		/// Determines whether the specified device should exist in the NetworkView
		/// </summary>
		/// <param name="scanInfo">The device.</param>
		/// <returns>
        /// 	<c>true</c> if the specified devices should not shown in the NetowrkView; otherwise, <c>false</c>.
		/// </returns>
		bool ShowScannedDevice(ScanInformationVar scanInfo);
	}
}
