/*
 * Connects the editor to a CMXR controller and moves configuration, projects and programs between
 * the editor and either the controller's appldisk network share or a local folder. GoOnline checks
 * that the COM communication server is registered, asks for an interface the first time, opens a
 * ControlInterface connection, logs on to the share, reads two version files from it and checks
 * plugin and firmware compatibility before marking the device online. GoOffline and the
 * lost-connection event both return the manager to Offline and clear the device's Online
 * parameter. Upload and Download pick an endpoint through SetCommunicationEndpoint, raise the
 * UploadDownloadSyncRunning flag for the whole transfer, and run the config manager's read or
 * write method inside a progress dialog. Editor commands reach these methods through handlers
 * registered in AfterOpen and removed in BeforeClose.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Data;
using ControlInterface;
using Zallevia.Common;
using Zallevia.Common.Log;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Messaging;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMXR;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Configuration;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives;
using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
	public class CmxrCommManager: DrivesCommManager
	{
		//holds the connection
		private	OnlineStatus				onlineStatus = OnlineStatus.Offline;
		/// <summary>
		/// Requires the fixed prefix, an underscore and a major.minor number; anything after that
		/// is ignored, so a package name ending in _2.5.1 yields the Version group 2.5.
		/// </summary>
		public const string FirmwareVersionRegexString = @"^ZALLEVIA-CMXR-Control_(?<Version>\d+\.\d+).*$";
		/// <summary>
		/// ExplicitCapture keeps only the named Version group, which UploadEssentialData reads.
		/// </summary>
		private readonly Regex				firmwareVersionExpression = new Regex(FirmwareVersionRegexString, RegexOptions.ExplicitCapture);
		/// <summary>
		/// Disposed and cleared in BeforeClose when it is set.
		/// </summary>
		private MessagingMaster				messenger = null;
		/// <summary>
		/// Set by GoOnline, cleared on a failed check or a lost-connection event; ResetDevice only
		/// acts when it is non-null.
		/// </summary>
		private IConnection					connection;
		/// <summary>
		/// Set to true after the first fully validated connection; from then on GoOnline skips the
		/// interface selection dialog. Nothing in this class sets it back to false.
		/// </summary>
		private bool						passwordEnteredAndValid;

		/// <summary>
		/// Removes the same eight command names that AfterOpen registers, then disposes the
		/// messenger before the base class closes.
		/// </summary>
		protected override void BeforeClose()
		{
			ServiceProvider.UnregCommandHandler("ResetDevice", this.CommandEventHandler_ResetDevice);
			ServiceProvider.UnregCommandHandler("DownloadToDirectory", this.CommandEventHandler_DownloadToDirectory);
			ServiceProvider.UnregCommandHandler("UploadFromDirectory", new CommandEventHandler(this.CommandEventHandler_UploadFromDirectory));
			ServiceProvider.UnregCommandHandler("DownloadProjects", new CommandEventHandler(this.CommandEventHandler_DownloadProjects));
			ServiceProvider.UnregCommandHandler("DownloadProgram", this.CommandEventHandler_DownloadProgram);
			ServiceProvider.UnregCommandHandler("DownloadProject", this.CommandEventHandler_DownloadProject);
			ServiceProvider.UnregCommandHandler("UploadProgram", this.CommandEventHandler_UploadProgram);
			ServiceProvider.UnregCommandHandler("UploadProject", this.CommandEventHandler_UploadProject);

			if (this.messenger != null)
			{
				this.messenger.Dispose();
				this.messenger = null;
			}

			base.BeforeClose ();
		}

		/// <summary>
		/// A connection still in the Validating state counts as offline, so GoOffline does nothing
		/// while GoOnline is running.
		/// </summary>
		public override bool IsOnline()
		{
			return this.onlineStatus == OnlineStatus.Online;
		}

		protected override void StoreDataInDevice ()
		{
		}
		
		/// <summary>
		/// Check whether credentials are valid. If not, show a dialog asking for valid credentials.
		/// </summary>
		/// <returns>Return true if logged-on or user decided to proceed without log-on.</returns>
		private bool SetCredentials()
		{
			long ip = this.Constants.Params.InterfaceSettings.IpAddress.GetValue(this.ServiceProvider);
			string ipString = String.Format(VariantFormat.DefaultFormat, "{0:IP}", ip);
			string user = String.Format("{0}\\{1}", Environment.UserDomainName, this.Constants.Params.InterfaceSettings.User.GetValue(this.ServiceProvider));
			string password = this.Constants.Params.InterfaceSettings.Password.GetValue(this.ServiceProvider);
			string remoteName = @"\\" + ipString + @"\appldisk";

			int netUseRetval;
			// Only the generic error branch with Retry loops again; success returns true, and a
			// credentials conflict returns whatever the user picks (OK proceeds without logon,
			// Cancel aborts).
			do
			{
				netUseRetval = NetConnectionProvider.Logon(remoteName, user, password);

				switch (netUseRetval)
				{
					case (int)NetConnectionProvider.NetworkReturnValue.NoError:
						return true;
					case (int)NetConnectionProvider.NetworkReturnValue.ConflictingCredentials:
						if (Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(Plugin.DrivesGuiManager.FrameworkForm,
							this.ServiceProvider,
							"CommunicationMessage_CredentialsConfict",
							"MessageBoxTitle_Warning",
							MessageBoxButtons.OKCancel,
							MessageBoxIcon.Warning,
							MessageBoxDefaultButton.Button1)
							== DialogResult.OK)
						{
							// proceed without logging-on
							return true;
						}
						else
						{
							// cancel connection attempt
							return false;
						}
					// The numeric result of the logon is turned into readable text through
					// Win32Exception. Button2 makes Cancel the default, so pressing Enter ends the
					// attempt and returns false.
					default:
						string message = this.ServiceProvider.TransTable.Translate("CommunicationMessage_ErrorAccessingShare")
							+ Environment.NewLine + Environment.NewLine + new Win32Exception(netUseRetval).Message + ".";
						DialogResult result = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(Plugin.DrivesGuiManager.FrameworkForm,
							this.ServiceProvider,
							message,
							"MessageBoxTitle_Error",
							MessageBoxButtons.RetryCancel,
							MessageBoxIcon.Warning,
							MessageBoxDefaultButton.Button2);

						if (result != DialogResult.Retry)
						{
							return false;
						}
						break;
				}
			}
			while (true);
		}

		/// <summary>
		/// Returns true only after the connection, the share logon, both version files and the
		/// compatibility check have all succeeded; every other path ends Offline and returns false.
		/// </summary>
		public override bool GoOnline()
		{
			// Returns false before the status changes when no COM type is registered under this
			// ProgID, so the connection library is never called.
			Type ccDispatcherType = Type.GetTypeFromProgID("EVVARIO.ToolsCommunicationServer");
			
			if (ccDispatcherType == null)
			{
				Plugin.DrivesGuiManager.ShowMessageBox("CommunicationMessage_ControlInterfaceNotAvailable", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
    
			// Validating keeps IsOnline false while dialogs and network calls run.
			onlineStatus = OnlineStatus.Validating;
			Plugin.WriteToOutputWindow(Plugin.GetTranslation("OutputWindows.ConnectingToDevice"));

			// The interface dialog is shown only until one connection has fully succeeded;
			// cancelling it aborts before any network access.
			if (!passwordEnteredAndValid)
			{
				// let the user choose an interface
				DialogResult selectionState = InterfaceSelectionForm.ShowDialog(Plugin.DrivesGuiManager.FrameworkForm, this.ServiceProvider);
				if (selectionState != DialogResult.OK)
				{
					Plugin.WriteToOutputWindow(OutputMessageType.Error, Plugin.GetTranslation("OutputWindow_ConnectingAborted"));
					onlineStatus = OnlineStatus.Offline;
					return false;
				}
			}

			long ip = this.Constants.Params.InterfaceSettings.IpAddress.GetValue(this.ServiceProvider);
			string ipString = String.Format(VariantFormat.DefaultFormat, "{0:IP}", ip);
			IControlInterface controlInterface = ControlInterface.ControlInterface.GetDefault();

			try
			{
				// The share logon runs even when Connect returns null, so a cancelled logon is
				// reported as an abort and not as a missing device.
				connection = controlInterface.Connect(ipString, (int)ConnectionType.ConnectUnlisten);
				bool success = SetCredentials();

				if (connection != null)
				{
					if (success)
					{
						// upload firmware version, min, recommended versions
						if (!UploadEssentialData() || !this.IsPluginversionCompatible ())
						{
							// plugin version not valid, do not allow to go online
							connection.Disconnect();
							connection = null;
							NetConnectionProvider.Logoff(@"\\" + ipString + @"\appldisk");
							this.onlineStatus = OnlineStatus.Offline;
							return false;
						}
						// An older firmware only produces a warning; going online continues.
						this.CheckForUptodateFirmware();

						passwordEnteredAndValid = true;
						Plugin.WriteToOutputWindow(Plugin.GetTranslation("OutputWindows.ConnectedToDevice"));
						// The lost-connection handler is attached only once validation has passed,
						// so it never runs for a connection that was rejected.
						connection.ConnectionEvent += new ConnectionEventHandler(connection_ConnectionEvent);

						onlineStatus = OnlineStatus.Online;
						this.Constants.Params.Drives.Device.Status.Online.SetValue(this.ServiceProvider, true);

						SystemService ss = SystemService.GetInstance(connection);
						this.Constants.Params.Runtime.DeviceData.HardwareVersion.SetValue(ServiceProvider, (String)ss.GetProperty("CpuType"));
						// FirmwareVersionSYN was filled from the share's version file by
						// UploadEssentialData.
						this.Constants.Params.Runtime.DeviceData.FirmwareVersion.SetValue(this.ServiceProvider, this.Constants.Params.Runtime.DeviceData.FirmwareVersionSYN.GetValue(this.ServiceProvider));

						return true;
					}
				}

				// If credentials not correct or user decided to proceed without credentials.
				if (!success)
				{
					// Reached only when the logon was cancelled, or when it succeeded but Connect
					// returned null; the else branch covers the second case.
					if (connection != null)
					{
						connection.Disconnect();
						connection = null;
					}
					Plugin.WriteToOutputWindow(OutputMessageType.Error, Plugin.GetTranslation("OutputWindow_ConnectingAborted"));
				}
				else
				{
					// connection not successful, but may be connected with a different pc just before
					Plugin.WriteToOutputWindow(OutputMessageType.Error, Plugin.GetTranslation("OutputWindows.NoDeviceConnected"));
				}

				onlineStatus = OnlineStatus.Offline;
				return false;
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				connection = null;
				// This particular COM error code gets its own could-not-connect message; any other
				// COM error shows the generic interface error. Both paths continue to the offline
				// handling below.
				if (((System.Runtime.InteropServices.ExternalException)e).ErrorCode == -2147014836)
				{
					Plugin.DrivesGuiManager.ShowMessageBox("CommunicationMessage_CouldNotConnect", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// could not lock interface
				}
				else
				{
					ShowControlInterfaceError();
				}
			}
			catch
			{
				ShowControlInterfaceError();
			}

			//Couldn't connect previously, show error message and do not go online
			Plugin.WriteToOutputWindow(OutputMessageType.Error, Plugin.GetTranslation("OutputWindows.NoDeviceConnected"));
			onlineStatus = OnlineStatus.Offline;
			return false;
		}

		/// <summary>
		/// Warns when the locally known firmware is newer than the controller's. For example, local
		/// 2.6 against remote 2.5 shows the message with 2.6 and 2.5, each limited to two parts by
		/// ToString(2).
		/// </summary>
		private void CheckForUptodateFirmware()
		{
			try
			{
				Version firmwareVersion = new Version(
					Constants.Params.Runtime.DeviceData.FirmwareVersionSYN.GetValue(this.ServiceProvider));
				Version firmwareVersionLocal = new Version(
					Constants.Params.Runtime.FirmwareVersionLocal.GetValue(this.ServiceProvider));

				if (firmwareVersionLocal > firmwareVersion)
				{
					string text = this.ServiceProvider.TransTable.Translate("CommunicationMessage_FirmwareOutdated",
						firmwareVersionLocal.ToString(2),
						firmwareVersion.ToString(2));
					Plugin.DrivesGuiManager.ShowMessageBox(text, "MessageBoxTitle_Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (ArgumentException)
			{
				// version remained invalid
			}
			catch (FormatException)
			{
				// version remained invalid
			}
		}

		/// <summary>
		/// Attempts to retrieve compatibility information from the CmxrControl system.
		/// </summary>
		/// <returns>True, if retrieval was successful.</returns>
		private bool UploadEssentialData()
		{
			long ip = this.Constants.Params.InterfaceSettings.IpAddress.GetValue(this.ServiceProvider);
			string ipString = String.Format(VariantFormat.DefaultFormat, "{0:IP}", ip);
			// Both version files are read from the root of the controller's share.
			string remoteDir = @"\\" + ipString + @"\appldisk";

			// These placeholders are stored whenever a file is missing or cannot be parsed.
			// IsPluginversionCompatible later fails on them and reports that the version is
			// unknown.
			string firmwareVersion = " - ";
			string minVersion = " - ";
			string recommendedVersion = " - ";

			bool successFirmwareVersion = false;
			bool successVersionFile = false;

			// read firmware version from main directory
			try
			{
				// Expects a Version section whose PackageName must match
				// firmwareVersionExpression; a name that does not match leaves the placeholder in
				// place.
				string versionInfoFile = Path.Combine(remoteDir, "versionInfo.txt");
				if (File.Exists(versionInfoFile))
				{
					IConfigurationAccess configurationAccess = new RegexConfigurationAccess();
					StreamReader sr = new StreamReader(versionInfoFile, System.Text.Encoding.Default);
					try
					{
						configurationAccess.ReadConfiguration(sr);
					}
					finally
					{
						sr.Close();
					}

					string packageName = configurationAccess["Version"]["PackageName"].Value;
					Match versionMatch = firmwareVersionExpression.Match(packageName);
					if (versionMatch.Success)
					{
						firmwareVersion = versionMatch.Groups["Version"].Value;
						successFirmwareVersion = true;
					}
				}
			}
			catch
			{
			}

			// set the discovered firmware version
			this.Constants.Params.Runtime.DeviceData.FirmwareVersionSYN.SetValue(ServiceProvider, firmwareVersion);

			// read min, recommended firmware versions
			try
			{
				// Holds the Minimum and Recommended plugin versions in its Version section.
				string versionTornetorFile = Path.Combine(remoteDir, "versioninfo_tornetor");
				if (File.Exists(versionTornetorFile))
				{
					IConfigurationAccess configurationAccess = new RegexConfigurationAccess();
					StreamReader sr = new StreamReader(versionTornetorFile, System.Text.Encoding.Default);
					configurationAccess.ReadConfiguration(sr);
					sr.Close();

					minVersion = configurationAccess["Version"]["Minimum"].Value;
					recommendedVersion = configurationAccess["Version"]["Recommended"].Value;
					successVersionFile = true;
				}
			}
			catch
			{
			}

			// set the determined versions
			this.Constants.Params.Runtime.DeviceData.MinimumVersion.SetValue(ServiceProvider, minVersion);
			this.Constants.Params.Runtime.DeviceData.RecommendedVersion.SetValue(ServiceProvider, recommendedVersion);

			// return true if reading both files was successful
			if (successFirmwareVersion && successVersionFile)
			{
				return true;
			}

			// else show information about failure of reading essential data
			Plugin.DrivesGuiManager.ShowMessageBox("CommunicationMessage_CouldNotConnect", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}

		/// <summary>
		/// Checks whether this plugin's version is compatible with the remote firmware version.
		/// </summary>
		/// <returns>True, if version is valid. Also returns true, if version is not recommended (remote's version below recommended version), 
		/// but plugin version is above minimum.</returns>
		private bool IsPluginversionCompatible()
		{
			try
			{
				Version pluginVersion = new Version(this.PluginVersion);
				Version minVersion = new Version(this.Constants.Params.Runtime.DeviceData.MinimumVersion.GetValue(this.ServiceProvider));
				Version recVersion = new Version(this.Constants.Params.Runtime.DeviceData.RecommendedVersion.GetValue(this.ServiceProvider));

				// Version compares part by part. For example, with plugin 1.4, minimum 1.2 and
				// recommended 1.5, the first test fails and the second passes, so a warning is
				// shown and true is returned; a plugin version of 1.1 fails both tests and is
				// rejected.
				if (pluginVersion >= minVersion && pluginVersion >= recVersion)
				{
					// plugin may just be fine
					return true;
				}
				if (pluginVersion >= minVersion)
				{
					// plugin isn't recommended but may still work! warn user, but don't abort
					this.Plugin.DrivesGuiManager.ShowMessageBox(
						"MessageDialog.PluginVersionNotRecommended",
						"MessageDialog.PluginVersionNotRecommendedTitle",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return true;
				}

				// plugin version not suitable for firmware, show error
				this.Plugin.WriteToOutputWindow(OutputMessageType.Warning, this.Plugin.GetTranslation("OutputWindows.InvalidPluginVersion"));
				this.Plugin.DrivesGuiManager.ShowMessageBox(
					"MessageDialog.PluginVersionNotCompatible",
					"MessageDialog.PluginVersionNotCompatibleTitle",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return false;
			}
			catch (ArgumentException)
			{
				ShowVersionUnknownMessage();
				return false;
			}
			catch (FormatException)
			{
				ShowVersionUnknownMessage();
				return false;
			}
		}

		private void ShowVersionUnknownMessage()
		{
			this.Plugin.WriteToOutputWindow(OutputMessageType.Warning, this.Plugin.GetTranslation("OutputWindow_RemoteFirmwareVersionNotKnown"));
			this.Plugin.DrivesGuiManager.ShowMessageBox("StatusMessage_RemoteFirmwareVersionNotKnown", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void ShowControlInterfaceError()
		{
			Plugin.DrivesGuiManager.ShowMessageBox("CommunicationMessage_ConnectUnhandledError", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Does nothing unless the status is Online.
		/// </summary>
		public override void GoOffline()
		{
			if (IsOnline() == true)
			{
                // Detached before disconnecting, so the lost-connection handler no longer runs for
                // this connection.
                connection.ConnectionEvent -= new ConnectionEventHandler(connection_ConnectionEvent);
				connection.Disconnect();

				long ip = Constants.Params.InterfaceSettings.IpAddress.GetValue(this.ServiceProvider);
				string ipString = String.Format(VariantFormat.DefaultFormat, "{0:IP}", ip);
				string remoteName = @"\\" + ipString + @"\appldisk";

				// Releases the share logon made by SetCredentials for the same \\<ip>\appldisk
				// path.
				NetConnectionProvider.Logoff(remoteName);

				onlineStatus = OnlineStatus.Offline;
				this.Constants.Params.Drives.Device.Status.Online.SetValue(this.ServiceProvider, false);
			}
		}

		internal void Upload(CommunicationEndpoint endpoint)
		{
			this.Upload(endpoint, null);
		}

		/// <summary>
		/// When parameters is null, everything is uploaded; an empty parameters object is created
		/// so that later code can read it without a null check.
		/// </summary>
		internal void Upload(CommunicationEndpoint endpoint, CommunicationParameters parameters)
		{
			CommunicationContent content = CommunicationContent.Everything;
			if (parameters != null)
			{
				content = parameters.Content;
			}
			else
			{
				parameters = new CommunicationParameters();
			}
			
			try
			{
				//This is necessary to avoid the showing of non-empty config while we are filling it
				this.Constants.Params.Runtime.UploadDownloadSyncRunning.SetValue (this.ServiceProvider, true);

				if(this.SetCommunicationEndpoint(endpoint, parameters, CommunicationDirection.Upload))
				{
					//Reset the OptionCard config array
					ArrayVar optionCards = (ArrayVar) this.ServiceProvider.GlobalVariables[this.Constants.Params.Cmxr.Configuration.OptionCards.Fullname];

					if(content == CommunicationContent.Everything || content == CommunicationContent.Configuration)
					{
						optionCards.BeginInit();
						optionCards.Clear ();
					}

					//If the content is EVERYTHING or PROJECTS, we need to arrange that the
					//project selection panel is shown.
					if(content == CommunicationContent.Everything || content == CommunicationContent.Projects)
					{
						CmxrGuiManager guiManager = (CmxrGuiManager) this.Plugin.GUIManager;
						guiManager.SelectProjectSelectionPanelIfNecessary ();
					}

					// Runs the config manager's read method for the chosen content inside the
					// progress dialog, which returns success and any exception.
					UploadDownloadProgressDialog.UploadDownloadResult result =
						UploadDownloadProgressDialog.Execute (
							new UploadDownloadProgressDialog.UploadDownloadMethod (this.ConfigManager.ReadConfiguration),
							this.Plugin.DataManager,
							content,
							parameters,
							this.Plugin.DrivesGuiManager.FrameworkForm,
							true);

					//The upload has finished so
					if(content == CommunicationContent.Everything || content == CommunicationContent.Configuration)
					{
						optionCards.EndInit ();
						ServiceProvider.SendCommand("UpdateSdoListCount", null);
					}

					// Sent whether or not the upload succeeded.
					ServiceProvider.SendCommand("AfterUpload", null);

					// Display an error message if the upload failed.
					if (!result.Success)
					{
						string message = this.ServiceProvider.TransTable.Translate("StatusMessage_UploadFailed");
						if (result.Exception != null)
						{
							message += Environment.NewLine + Environment.NewLine;
							// A configuration file error names the file that failed; any other
							// exception shows its own message text.
							ConfigFileException ex = result.Exception as ConfigFileException;
							if (ex != null)
							{
								message += this.ServiceProvider.TransTable.Translate("StatusMessage_ErrorInFile");
								message += Environment.NewLine + ex.ConfigFileName;
							}
							else
							{
								message += result.Exception.Message;
							}
						}

						Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(
							Plugin.DrivesGuiManager.FrameworkForm,
							this.ServiceProvider,
							message,
							"MessageBoxTitle_Error",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
				}
			}
			finally
			{
				this.Constants.Params.Runtime.UploadDownloadSyncRunning.SetValue (this.ServiceProvider, false);
			}

			// Trigger the display update for the project selection panel.
			switch (content)
			{
				case CommunicationContent.Everything:
				case CommunicationContent.Projects:
				case CommunicationContent.SingleProject:
					ServiceProvider.SendCommand("ProjectsStatusChanged", CommandEventArgs.Empty);
					break;
				case CommunicationContent.Configuration:
					break;
				case CommunicationContent.SingleProgram:
					var parameter = new CmxrGuiManager.ManageProgramParameters(parameters.ProjectName, null);
					ServiceProvider.SendCommand("ProgramsStatusChanged", new CommandEventArgs(parameter));
					break;
			}
		}
		
		/// <summary>
		/// Directory asks the user for a folder, with the direction and parameters passed to the
		/// dialog, and returns false on cancel. Network stores the \\&lt;ip&gt;\appldisk path as
		/// the endpoint without asking. Any other value returns false.
		/// </summary>
		private bool SetCommunicationEndpoint(CommunicationEndpoint endpoint, CommunicationParameters communicationParameters, CommunicationDirection direction)
		{
			switch(endpoint)
			{
				case CommunicationEndpoint.Directory:
					//Show the folder selection dialog and
					//Let the user select a folder
					DialogResult result = FolderSelectionDialog.ShowDialog(this.Plugin.DrivesGuiManager.FrameworkForm, this.ServiceProvider, direction, communicationParameters);
					if(result == DialogResult.OK)
						return true;
					else
						return false;
				case CommunicationEndpoint.Network:
					long ip = this.Constants.Params.InterfaceSettings.IpAddress.GetValue(this.ServiceProvider);
					string ipString = String.Format(VariantFormat.DefaultFormat, "{0:IP}", ip);
					this.Constants.Params.Directories.CommunicationEndpoint.SetValue (this.ServiceProvider, @"\\" + ipString + @"\appldisk");
					return true;
			}
			return false;
		}

		internal void Download(CommunicationEndpoint endpoint)
		{
			this.Download (endpoint, null);
		}
		
		
		/// <summary>
		/// A null parameters value means a full download. As with Upload, the sync flag is always
		/// cleared in finally, including after the early return for validation errors.
		/// </summary>
		internal void Download (CommunicationEndpoint endpoint, CommunicationParameters parameters)
		{
			try
			{
				//This is necessary to avoid the showing of non-empty config while we are filling it
				this.Constants.Params.Runtime.UploadDownloadSyncRunning.SetValue (this.ServiceProvider, true);
				if (parameters == null)
				{
					parameters = new CommunicationParameters (CommunicationContent.Everything);
				}

				if (SetCommunicationEndpoint (endpoint, parameters, CommunicationDirection.Download))
				{
					CommunicationContent content = parameters.Content;

					// prompt validation errors
					if (content == CommunicationContent.Everything || content == CommunicationContent.Configuration)
					{
						// The configuration is validated before anything is written; with errors
						// the download stops and nothing is sent.
						if (!Plugin.IsValid())
						{
							Plugin.DrivesGuiManager.ShowMessageBox(
								"MessageDialog.ValidationErrorsExit",
								"MessageDialog.ValidationErrorTitle",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
							return;
						}
					}

					//Can do the upload/download
					UploadDownloadProgressDialog.UploadDownloadResult result =
						UploadDownloadProgressDialog.Execute (
							new UploadDownloadProgressDialog.UploadDownloadMethod (this.ConfigManager.WriteConfiguration),
							this.Plugin.DataManager,
							content,
							parameters,
							this.Plugin.DrivesGuiManager.FrameworkForm,
							false);

					//The upload has finished so
					//Check whether the download was successfull
					if (!result.Success)
					{
						string message =
							this.ServiceProvider.TransTable.Translate("StatusMessage_DownloadFailed");
						if (result.Exception != null)
							message = message + Environment.NewLine + Environment.NewLine + result.Exception.Message;
						Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(
							Plugin.DrivesGuiManager.FrameworkForm,
							this.ServiceProvider,
							message,
							"MessageBoxTitle_Error",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
					else if (endpoint == CommunicationEndpoint.Network)
					{
						if (content == CommunicationContent.Everything || content == CommunicationContent.Configuration)
						{
							long ipDrive = this.Constants.Params.InterfaceSettings.IpAddress.GetValue(this.ServiceProvider);
							long ipCpu = this.Constants.Params.Cmxr.Configuration.CpuParameters.IpAddress.GetValue(this.ServiceProvider);
							if (ipDrive != ipCpu)
							{
								//Setting the parameter ipAddress will result in only displaying a warning message
								this.Constants.Params.Runtime.IPAddressChanged.SetValue(this.ServiceProvider, true);
							}
						}
					}
				}
			}
			finally
			{
				this.Constants.Params.Runtime.UploadDownloadSyncRunning.SetValue (this.ServiceProvider, false);
			}
		}

		/// <summary>
		/// May be raised off the UI thread; Invoke calls this same method again on the form's
		/// thread and waits for it, and on that thread InvokeRequired is false.
		/// </summary>
		private void connection_ConnectionEvent(object sender, ControlInterface.ConnectionEventArgs e)
		{
			//Ensure that we are called in the right thread
			if(Plugin.DrivesGuiManager.FrameworkForm.InvokeRequired)
			{
				Plugin.DrivesGuiManager.FrameworkForm.Invoke(
					new ConnectionEventHandler (this.connection_ConnectionEvent), 
					sender,
					e);
			}
			else
			{
				//CMXR calls this event when a connection fails. In this case
				//we need to finish the GoOffline method.
				if(e.IsConnected ==  false)
				{
					connection.ConnectionEvent -= new ConnectionEventHandler(connection_ConnectionEvent);
					connection = null;
					Plugin.DrivesGuiManager.ShowMessageBoxAsync(
						"CommunicationMessage_ConnectionLost_Message", 
						"CommunicationMessage_ConnectionLost_Title",
						MessageBoxIcon.Error);

					onlineStatus = OnlineStatus.Offline;
					this.Constants.Params.Drives.Device.Status.Online.SetValue(this.ServiceProvider, false);
				}
			}
		}

		#region Handling of online parameters

		protected override bool IsValidDeviceConnected ()
		{
			// CMXR core plugin is connection-mode independent, thus always return true
			return true;
		}
		
		protected override bool IsDeviceConfigurationValid ()
		{
			// CMXR core plugin is connection-mode independent, thus always return true
			return true;
		}

		#endregion
        #region Command handling

        /// <summary>
        /// Registers the same eight command names that BeforeClose removes; the base class is
        /// opened first.
        /// </summary>
        protected override void AfterOpen()
        {
            base.AfterOpen();

            ServiceProvider.RegCommandHandler("ResetDevice", this.CommandEventHandler_ResetDevice);

            ServiceProvider.RegCommandHandler("DownloadToDirectory",
                new CommandEventHandler(this.CommandEventHandler_DownloadToDirectory));

            ServiceProvider.RegCommandHandler("UploadFromDirectory",
                new CommandEventHandler(this.CommandEventHandler_UploadFromDirectory));

            ServiceProvider.RegCommandHandler("DownloadProjects",
                this.CommandEventHandler_DownloadProjects);

            ServiceProvider.RegCommandHandler("DownloadProgram",
                this.CommandEventHandler_DownloadProgram);

            ServiceProvider.RegCommandHandler("DownloadProject",
                this.CommandEventHandler_DownloadProject);

            ServiceProvider.RegCommandHandler("UploadProgram",
                this.CommandEventHandler_UploadProgram);

            ServiceProvider.RegCommandHandler("UploadProject",
                this.CommandEventHandler_UploadProject);
        }

        private void CommandEventHandler_DownloadToDirectory(string command, CommandEventArgs e)
        {
            // Clears the projects-only flag so that a download to a folder includes everything.
            this.Constants.Params.Runtime.DownloadProjectsOnly.SetValue(this.ServiceProvider, false);
            this.Download(CommunicationEndpoint.Directory);
        }

        private void CommandEventHandler_DownloadProject(string command, CommandEventArgs e)
        {
            // Commands whose parameter is not a DownloadProjectParameters are ignored.
            var parameter = e.Parameter as DownloadProjectParameters;
            if (parameter != null)
            {
                var param = new CommunicationParameters(CommunicationContent.SingleProject, parameter.Project);
                this.Download(CommunicationEndpoint.Network, param);
            }
        }

        private void CommandEventHandler_DownloadProgram(string command, CommandEventArgs e)
        {
            // Downloads one program of one project over the network; any other parameter type is
            // ignored.
            var parameter = e.Parameter as TransferProgramParameters;
            if (parameter != null)
            {
                var param = new CommunicationParameters(CommunicationContent.SingleProgram, parameter.Project, parameter.Program);
                this.Download(CommunicationEndpoint.Network, param);
            }
        }

        private void CommandEventHandler_UploadProject(string command, CommandEventArgs e)
        {
            // Creates parameters with SingleProject content and no project name, and uploads from
            // the network share.
            var param = new CommunicationParameters(CommunicationContent.SingleProject);
            this.Upload(CommunicationEndpoint.Network, param);
        }

        private void CommandEventHandler_UploadProgram(string command, CommandEventArgs e)
        {
            var parameter = e.Parameter as TransferProgramParameters;
            if (parameter != null)
            {
                // Only the project name is passed on; Upload uses it to notify that the programs
                // of that project changed.
                var param = new CommunicationParameters(CommunicationContent.SingleProgram, parameter.Project);
                this.Upload(CommunicationEndpoint.Network, param);
            }
        }

        private void CommandEventHandler_DownloadProjects(string command, CommandEventArgs e)
        {
            // The projects-only flag is true only for the duration of this full network download.
            this.Constants.Params.Runtime.DownloadProjectsOnly.SetValue(this.ServiceProvider, true);
            this.Download(CommunicationEndpoint.Network);
            this.Constants.Params.Runtime.DownloadProjectsOnly.SetValue(this.ServiceProvider, false);
        }

        private void CommandEventHandler_UploadFromDirectory(string command, CommandEventArgs e)
        {
            this.Upload(CommunicationEndpoint.Directory);
        }

        private void CommandEventHandler_ResetDevice(string command, CommandEventArgs e)
        {
            // Asks for confirmation, then triggers a restart only when a connection exists; any
            // error from the action is ignored.
            DialogResult result = Plugin.DrivesGuiManager.ShowMessageBox("WarningText_Reset", "WarningTitle_Reset", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (DialogResult.OK == result)
            {
                if (connection != null)
                {
                    SystemService systemService = SystemService.GetInstance(connection);
                    try
                    {
                        systemService.ExecuteAction(ControlAction.colInstallRestart);
                    }
                    catch
                    {
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// Directory is a local folder chosen in a dialog; Network is the controller's appldisk
        /// share.
        /// </summary>
        public enum CommunicationEndpoint
        {
            Directory,
            Network,
        }
        /// <summary>
        /// Passed to the folder selection dialog by SetCommunicationEndpoint.
        /// </summary>
        public enum CommunicationDirection
        {
            Invalid,
            Upload,
            Download
        }

        /// <summary>
        /// The constructors chain from fewest to most arguments. Without a content argument the
        /// content stays at the enum's first member, Invalid, and the names stay null. Only Content
        /// can change after construction.
        /// </summary>
        public class CommunicationParameters
        {
            private CommunicationContent content;
            private string projectName;
            private string programName;

            internal CommunicationContent Content
            {
                get { return this.content; }
                set { this.content = value; }
            }

            internal string ProjectName
            {
                get { return this.projectName; }
            }

            internal string ProgramName
            {
                get { return this.programName; }
            }

            public CommunicationParameters()
            {
            }
			
            public CommunicationParameters(CommunicationContent content)
                : this()
            {
                this.content = content;
            }

            public CommunicationParameters(CommunicationContent content, string projectName)
                : this(content)
            {
                this.projectName = projectName;
            }

            public CommunicationParameters(CommunicationContent content, string projectName, string programName)
                : this(content, projectName)
            {
                this.programName = programName;
            }
        }

		/// <summary>
		/// Defines what content is supposed to be transferred?
		/// </summary>
		public enum CommunicationContent
		{
			/// <summary>Nothing to transfer</summary>
			Invalid,

			/// <summary>Transfer everything</summary>
			Everything,

			/// <summary>Transfer the configuration only</summary>
			Configuration,

			/// <summary>Transfer the projects only</summary>
			Projects,

            /// <summary>Transfer a single project only</summary>
            SingleProject,

            /// <summary>Transfer a single program only</summary>
            SingleProgram
		}

		/// <summary>
		/// Represents the online status of the manager.
		/// </summary>
		[Serializable]
		public enum OnlineStatus
		{
			/// <summary>
			/// The manager is online
			/// </summary>
			Online, 

			/// <summary>
			/// The manager is offline
			/// </summary>
			Offline, 

			/// <summary>
			/// The connection to the device is in verification state
			/// </summary>
			Validating
		}

		/// <summary>
		/// Handles optional parameters for transferring projects.
		/// </summary>
		public class TransferProgramParameters
		{
			private string project;
			private string program;

			public string Project
			{
				get { return this.project; }
			}

			public string Program
			{
				get { return this.program; }
			}

			/// <summary>
			/// Constructs a new instance.
			/// </summary>
			/// <param name="project">The project to transfer.</param>
			/// <param name="program">The program to transfer.</param>
			public TransferProgramParameters(string project, string program)
			{
				this.project = project;
				this.program = program;
			}
		}

		/// <summary>
		/// Carries only the project name; the DownloadProject command requires this type as its
		/// parameter.
		/// </summary>
		public class DownloadProjectParameters
		{
			private string project;

			public string Project
			{
				get { return this.project; }
			}

			public DownloadProjectParameters(string project)
			{
				this.project = project;
			}
		}
	}
}
