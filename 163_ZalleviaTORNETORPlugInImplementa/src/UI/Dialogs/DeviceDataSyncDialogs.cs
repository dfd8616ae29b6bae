using System;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using DeviceDataSyncDialog = Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
	/// <summary>
	/// Class to show the DeviceDataSyncDialog in an appropriate way.
	/// This class can only create all used DeviceDataSyncDialogs in a consistent way.
	/// </summary>
	public class DeviceDataSyncDialogs
	{
		/// <summary>
		/// Private constructor to prevent instantiation.
		/// </summary>
		private DeviceDataSyncDialogs()
		{
		}

		/// <summary>
		/// Shows the dialog that device and project name differ.
		/// </summary>
		/// <param name="plugin">Plugin to show the dialog for.</param>
		/// <param name="deviceName">Name of the device.</param>
		/// <param name="pluginName">Name of the project.</param>
		/// <returns>Selected dialog action.</returns>
		internal static DeviceDataSyncDialog.DialogAction ShowNameDiffers(CmmoBasePlugIn plugin, string deviceName,
			string pluginName)
		{
			// Each call builds a fresh dialog, so no settings carry over from an earlier
			// difference check.
			using (DeviceDataSyncDialog showDialog = new DeviceDataSyncDialog())
			{
				// Read once and used both for the message text and for the enabled buttons, so the
				// dialog text and the offered actions always agree.
				bool connected = plugin.DataManager.Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value ==
					CMMOBaseVarsT.ConnectionStatusEnum.Active;

				showDialog.DataDescription = plugin.DataManager.Translations.DialogDeviceDataSyncDialogDeviceNamesDifferDescription.ID;
				showDialog.DeviceData = deviceName;
				showDialog.ProjectData = pluginName;

				if (connected)
				{
					showDialog.SyncMessage = plugin.DataManager.Translations.DialogDeviceDataSyncDialogGeneralDifferencesSyncMessage.ID;
				}
				else
				{
					// Without an active connection the device cannot be written, so the message
					// text is the write-protect variant and only upload is offered below.
					showDialog.SyncMessage = plugin.DataManager.Translations.DialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage.ID;
				}

				// Upload is always available for a name difference; download and sync need an
				// active connection.
				showDialog.UploadEnabled = true;
				showDialog.DownloadEnabled = connected;
				showDialog.SyncEnabled = connected;

                // The "as" cast leaves ServiceProvider null when the data manager does not
                // implement IEditorServiceProvider, rather than throwing.
                showDialog.ServiceProvider = plugin.DataManager as Zallevia.EditorSDK.IEditorServiceProvider;

                // Shown modally with the framework form as owner; the using block disposes the
                // dialog after the user's choice is returned.
                return showDialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
			}
		}

		/// <summary>
		/// Shows the dialog that the device (of the given product type) is not initialized, as the device plug-ins ask
		/// for it: writing the project to the device is offered only for an initialized project.
		/// </summary>
		/// <param name="plugin">Plugin to show the dialog for.</param>
		/// <param name="productType">Product type number the device reports.</param>
		/// <param name="plugInInitialized">Whether the project is initialized.</param>
		/// <param name="controllersNotEqual">Whether the controllers of project and device differ.</param>
		/// <param name="motorsNotEqual">Whether the device reports a motor other than the project's.</param>
		/// <returns>Selected dialog action.</returns>
		public static DeviceDataSyncDialog.DialogAction ShowDeviceNotInitialized(CmmoBasePlugIn plugin, long productType,
			bool plugInInitialized, bool controllersNotEqual, bool motorsNotEqual)
		{
			// a project that is not initialized, or set up for another controller or motor, is not written over the device
			if (!plugInInitialized || controllersNotEqual || motorsNotEqual)
			{
				using (DeviceDataSyncDialog showDialog = new DeviceDataSyncDialog())
				{
					showDialog.DataDescription = plugin.DataManager.Translations.DialogDeviceDataSyncDialogDeviceNotInitializedDescription.ID;
					showDialog.DeviceData = plugin.DataManager.Translations.DialogDeviceDataSyncDialogDeviceNotInitializedMessage.TranslatedMsg;
					showDialog.ProjectData = productType.ToString(System.Globalization.CultureInfo.InvariantCulture);
					showDialog.SyncMessage = plugin.DataManager.Translations.DialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage.ID;
					showDialog.UploadEnabled = false;
					showDialog.SyncEnabled = false;
					showDialog.DownloadEnabled = false;
					showDialog.ServiceProvider = plugin.DataManager as Zallevia.EditorSDK.IEditorServiceProvider;
					return showDialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
				}
			}
			return ShowDeviceNotInitialized(plugin, productType.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Shows the dialog that the device is not initialized.
		/// </summary>
		/// <param name="plugin">Plugin to show the dialog for.</param>
		/// <param name="productTypeCode">Product type code of the project.</param>
		/// <returns>Selected dialog action.</returns>
		internal static DeviceDataSyncDialog.DialogAction ShowDeviceNotInitialized(CmmoBasePlugIn plugin, string productTypeCode)
		{
			using (DeviceDataSyncDialog showDialog = new DeviceDataSyncDialog())
			{
                bool connected = plugin.DataManager.Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value ==
                    CMMOBaseVarsT.ConnectionStatusEnum.Active;

                showDialog.DataDescription = plugin.DataManager.Translations.DialogDeviceDataSyncDialogDeviceNotInitializedDescription.ID;
				showDialog.DeviceData = plugin.DataManager.Translations.DialogDeviceDataSyncDialogDeviceNotInitializedMessage.TranslatedMsg;
				showDialog.ProjectData = productTypeCode;
                if (connected)
                {
                    showDialog.SyncMessage = plugin.DataManager.Translations.DialogDeviceDataSyncDialogDeviceNotInitializedSyncMessage.ID;
                }
                else
                {
                    showDialog.SyncMessage = plugin.DataManager.Translations.DialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage.ID;
                }
                // An uninitialized device has nothing to load, so upload and sync are off; only
                // writing the project to the device is possible, and only when connected.
                showDialog.UploadEnabled = false;
				showDialog.SyncEnabled = false;
				showDialog.DownloadEnabled = connected;

                showDialog.ServiceProvider = plugin.DataManager as Zallevia.EditorSDK.IEditorServiceProvider;

				return showDialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
			}
		}

		/// <summary>
		/// Shows the dialog that the project is not initialized.
		/// </summary>
		/// <param name="plugin">Plugin to show the dialog for.</param>
		/// <param name="typeCode">Type code of the device.</param>
		/// <returns>Selected dialog action.</returns>
		internal static DeviceDataSyncDialog.DialogAction ShowPlugInNotInitialized(CmmoBasePlugIn plugin, string typeCode)
		{
			using (DeviceDataSyncDialog showDialog = new DeviceDataSyncDialog())
			{
				showDialog.DataDescription = plugin.DataManager.Translations.DialogDeviceDataSyncDialogPlugInNotInitializedDescription.ID;
				showDialog.SyncMessage = plugin.DataManager.Translations.DialogDeviceDataSyncDialogPlugInNotInitializedSyncMessage.ID;
				showDialog.DeviceData = typeCode;
				showDialog.ProjectData = plugin.DataManager.Translations.DialogDeviceDataSyncDialogPlugInNotInitializedMessage.TranslatedMsg;
				// An uninitialized project can only take the device's data; nothing from the
				// project is offered for writing or syncing.
				showDialog.UploadEnabled = true;
				showDialog.SyncEnabled = false;
				showDialog.DownloadEnabled = false;

                showDialog.ServiceProvider = plugin.DataManager as Zallevia.EditorSDK.IEditorServiceProvider;

				return showDialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
			}
		}

		/// <summary>
		/// Shows the dialog that neither device nor project are initialized.
		/// </summary>
		/// <param name="plugin">Plugin to show the dialog for.</param>
		/// <returns>Selected dialog action.</returns>
		internal static DeviceDataSyncDialog.DialogAction ShowPlugInAndDeviceNotInitialized(CmmoBasePlugIn plugin)
		{
			using (DeviceDataSyncDialog showDialog = new DeviceDataSyncDialog())
			{
				showDialog.SyncMessage = plugin.DataManager.Translations.DialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedSyncMessage.ID;
				showDialog.DataDescription = plugin.DataManager.Translations.DialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedDescription.ID;
				showDialog.DeviceData = plugin.DataManager.Translations.DialogDeviceDataSyncDialogDeviceNotInitializedMessage.TranslatedMsg;
				showDialog.ProjectData = plugin.DataManager.Translations.DialogDeviceDataSyncDialogPlugInNotInitializedMessage.TranslatedMsg;
				// With neither side initialized no action is enabled, so the dialog only informs
				// and returns whatever action closing it yields.
				showDialog.UploadEnabled = false;
				showDialog.SyncEnabled = false;
				showDialog.DownloadEnabled = false;

                showDialog.ServiceProvider = plugin.DataManager as Zallevia.EditorSDK.IEditorServiceProvider;

				return showDialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
			}
		}

		/// <summary>
		/// Shows the dialog that device and project system of measurements differ.
		/// </summary>
		/// <param name="plugin">Plugin to show the dialog for.</param>
		/// <param name="systemOfMeasurementsIndexDevice">Translation index of the device system of meausrements.</param>
		/// <param name="systemOfMeasurementsIndexPlugIn">Translation index of the project system of measurements.</param>
		/// <returns>Selected dialog action.</returns>
		internal static DeviceDataSyncDialog.DialogAction ShowSystemOfMeasurementsDiffers(CmmoBasePlugIn plugin,
			int systemOfMeasurementsIndexDevice, int systemOfMeasurementsIndexPlugIn)
		{
			using (DeviceDataSyncDialog showDialog = new DeviceDataSyncDialog())
			{
				showDialog.DataDescription = plugin.DataManager.Translations.DialogDeviceDataSyncDialogSystemOfMeasurementsDescription.ID;
				showDialog.SyncMessage = plugin.DataManager.Translations.DialogDeviceDataSyncDialogSystemOfMeasurementsSyncMessage.ID;
				showDialog.DeviceData = CmmoBaseDataManager.GetSystemOfMeasurementsTranslation(
					plugin.DataManager.Translations, systemOfMeasurementsIndexDevice);
				showDialog.ProjectData = CmmoBaseDataManager.GetSystemOfMeasurementsTranslation(
					plugin.DataManager.Translations, systemOfMeasurementsIndexPlugIn);
				// A differing system of measurements offers no upload, download or sync at all.
				showDialog.UploadEnabled = false;
				showDialog.DownloadEnabled = false;
				showDialog.SyncEnabled = false;

                showDialog.ServiceProvider = plugin.DataManager as Zallevia.EditorSDK.IEditorServiceProvider;

				return showDialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
			}
		}

		/// <summary>
		/// Shows the dialog that device and project excm typecode differ.
		/// </summary>
		/// <param name="plugin">Plugin to show the dialog for.</param>
		/// <param name="deviceExcmTypeCode">Excm typecode of the device.</param>
		/// <param name="pluginExcmTypeCode">Excm typecode in the project.</param>
		/// <returns>Selected dialog action.</returns>
		internal static DeviceDataSyncDialog.DialogAction ShowTypecodeDiffers(CmmoBasePlugIn plugin,
			string deviceExcmTypeCode, string pluginExcmTypeCode)
		{
			using (DeviceDataSyncDialog showDialog = new DeviceDataSyncDialog())
			{
				bool connected = plugin.DataManager.Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value ==
					CMMOBaseVarsT.ConnectionStatusEnum.Active;

				showDialog.DataDescription =
					plugin.DataManager.Translations.DialogDeviceDataSyncDialogExcmConfigurationDescription.ID;
				showDialog.DeviceData = deviceExcmTypeCode;
				showDialog.ProjectData = pluginExcmTypeCode;
				// Typecode differences allow upload and download, never sync, even when connected.
				if (connected == true)
				{
					showDialog.SyncMessage =
						plugin.DataManager.Translations.DialogDeviceDataSyncDialogExcmConfigurationSyncMessageUploadDownloadOnly.ID;
				}
				else
				{
					showDialog.SyncMessage =
						plugin.DataManager.Translations.DialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage.ID;
				}

				showDialog.UploadEnabled = true;
				showDialog.DownloadEnabled = connected;
				// Sync is kept off regardless of connection; only whole-side transfer is offered.
				showDialog.SyncEnabled = false;

                showDialog.ServiceProvider = plugin.DataManager as Zallevia.EditorSDK.IEditorServiceProvider;

				return showDialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
			}
		}

		/// <summary>
		/// Shows the dialog that device and project feed constant differ.
		/// </summary>
		/// <param name="plugin">Plugin to show the dialog for.</param>
		/// <param name="feedDevice">Feed constant of the device.</param>
		/// <param name="feedPlugIn">Feed constant in the project.</param>
		/// <param name="Motor1">True = Motor module 1; false = Motor module 2.</param>
		/// <returns>Selected dialog action.</returns>
		internal static DeviceDataSyncDialog.DialogAction ShowFeedConstantDiffers(CmmoBasePlugIn plugin, double feedDevice,
			double feedPlugIn, bool Motor1)
		{
			using (DeviceDataSyncDialog showDialog = new DeviceDataSyncDialog())
			{
				bool connected = plugin.DataManager.Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value ==
					CMMOBaseVarsT.ConnectionStatusEnum.Active;

				// Motor1 only selects which motor module's description text is shown; the values
				// compared are the ones passed in.
				showDialog.DataDescription = Motor1
					? plugin.DataManager.Translations.DialogDeviceDataSyncDialogFeedConstantM1Description.ID
					: plugin.DataManager.Translations.DialogDeviceDataSyncDialogFeedConstantM2Description.ID;

				showDialog.SyncMessage = connected
					? plugin.DataManager.Translations.DialogDeviceDataSyncDialogGeneralDifferencesSyncMessage.ID
					: plugin.DataManager.Translations.DialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage.ID;

				// determine editing precision
				int editPrecision =
					plugin.DataManager.UnitTable["Position"].EditPrecision;

				//round exact value to edit precision and display value
				showDialog.DeviceData = System.String.Format(System.Globalization.CultureInfo.CurrentCulture,
					"{0:0.00} mm/U", Math.Round(feedDevice, editPrecision));
				// The project value goes through the same rounding and format as the device value,
				// so both sides can be compared directly in the dialog.
				showDialog.ProjectData = System.String.Format(System.Globalization.CultureInfo.CurrentCulture,
					"{0:0.00} mm/U", Math.Round(feedPlugIn, editPrecision));

				showDialog.UploadEnabled = true;
				showDialog.DownloadEnabled = connected;
				showDialog.SyncEnabled = connected;

                showDialog.ServiceProvider = plugin.DataManager as Zallevia.EditorSDK.IEditorServiceProvider;

				return showDialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
			}
		}

		/// <summary>
		/// Shows the dialog that device and project intermediate circuit voltage differ.
		/// </summary>
		/// <param name="plugin">Plugin to show the dialog for.</param>
		/// <param name="voltageDevice">Intermediate circuit voltage of the device.</param>
		/// <param name="voltagePlugIn">Intermediate circuit voltage in the project.</param>
		/// <returns>Selected dialog action.</returns>
		internal static DeviceDataSyncDialog.DialogAction ShowIntermediateCircuitVoltageDiffers(CmmoBasePlugIn plugin, 
            CMMOBaseVarsT.ControllerLoadVoltagesEnum voltageDevice, CMMOBaseVarsT.ControllerLoadVoltagesEnum voltagePlugIn)
		{
			using (DeviceDataSyncDialog showDialog = new DeviceDataSyncDialog())
			{
				// The hard cast throws InvalidCastException if the plugin's data manager is not a
				// CmmoBaseDataManager, before any dialog is shown.
				CmmoBaseDataManager dataManager = (CmmoBaseDataManager)plugin.DataManager;

				bool connected = dataManager.Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value ==
					CMMOBaseVarsT.ConnectionStatusEnum.Active;

				showDialog.DataDescription = dataManager.Translations.DialogDeviceDataSyncDialogIntermediateCiruitVoltageDescription.ID;

                showDialog.SyncMessage = connected ? dataManager.Translations.DialogDeviceDataSyncDialogGeneralDifferencesSyncMessage.ID :
                    dataManager.Translations.DialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage.ID;

				// Anything other than Volt24In is shown as the 48 V text, so a third enum value
				// would be labelled 48 V.
				showDialog.DeviceData = voltageDevice == CMMOBaseVarsT.ControllerLoadVoltagesEnum.Volt24In 
                    ? dataManager.GetTranslation(dataManager.Translations.EnumLoadVoltage24V.ID) 
                    : dataManager.GetTranslation(dataManager.Translations.EnumLoadVoltage48V.ID);
                showDialog.ProjectData = voltagePlugIn == CMMOBaseVarsT.ControllerLoadVoltagesEnum.Volt24In
                    ? dataManager.GetTranslation(dataManager.Translations.EnumLoadVoltage24V.ID)
                    : dataManager.GetTranslation(dataManager.Translations.EnumLoadVoltage48V.ID);

				showDialog.UploadEnabled = true;
				showDialog.DownloadEnabled = connected;
				showDialog.SyncEnabled = connected;

                showDialog.ServiceProvider = plugin.DataManager as Zallevia.EditorSDK.IEditorServiceProvider;

				return showDialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
			}
		}

		/// <summary>
		/// Shows the dialog that device and project point of origin differ.
		/// </summary>
		/// <param name="plugin">Plugin to show the dialog for.</param>
		/// <param name="pointOfOriginDevice">Point of origin of the device.</param>
		/// <param name="pointOfOriginPlugin">Point of origin in the project.</param>
		/// <returns>Selected dialog action.</returns>
		internal static DeviceDataSyncDialog.DialogAction ShowPointOfOriginDiffers(CmmoBasePlugIn plugin, 
            CMMOBaseVarsT.PointOfOriginEnum pointOfOriginDevice, CMMOBaseVarsT.PointOfOriginEnum pointOfOriginPlugin)
		{
			// The connection state is read before the dialog is created, but it is read only once,
			// so the enabled buttons match the message text even if the connection changes while
			// the dialog is open.
			CmmoBaseDataManager dataManager = (CmmoBaseDataManager)plugin.DataManager;

			bool connected = dataManager.Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value ==
				CMMOBaseVarsT.ConnectionStatusEnum.Active;

			using (DeviceDataSyncDialog showDialog = new DeviceDataSyncDialog())
			{
				showDialog.DataDescription = dataManager.Translations.DialogDeviceDataSyncDialogPointOfOriginDescription.ID;

				if (connected)
				{
					showDialog.SyncMessage = dataManager.Translations.DialogDeviceDataSyncDialogGeneralDifferencesSyncMessage.ID;
				}
				else
				{
					showDialog.SyncMessage = dataManager.Translations.DialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage.ID;
				}

				// An enum value with no case leaves DeviceData unset, so the dialog keeps whatever
				// default the dialog class has.
				switch (pointOfOriginDevice)
				{
					case CMMOBaseVarsT.PointOfOriginEnum.LowerLeftCorner1:
						showDialog.DeviceData =
							dataManager.Translations.EnumPointOfOriginLowerLeftCorner1.TranslatedMsg;
						break;

					case CMMOBaseVarsT.PointOfOriginEnum.LowerRightCorner2:
						showDialog.DeviceData =
							dataManager.Translations.EnumPointOfOriginLowerRightCorner2.TranslatedMsg;
						break;

					case CMMOBaseVarsT.PointOfOriginEnum.UpperLeftCorner3:
						showDialog.DeviceData =
							dataManager.Translations.EnumPointOfOriginUpperLeftCorner3.TranslatedMsg;
						break;

					case CMMOBaseVarsT.PointOfOriginEnum.UpperRightCorner4:
						showDialog.DeviceData =
							dataManager.Translations.EnumPointOfOriginUpperRightCorner4.TranslatedMsg;
						break;
				}

				// Same mapping as for the device value; an unmatched value leaves ProjectData
				// unset.
				switch (pointOfOriginPlugin)
				{
					case CMMOBaseVarsT.PointOfOriginEnum.LowerLeftCorner1:
						showDialog.ProjectData =
							dataManager.Translations.EnumPointOfOriginLowerLeftCorner1.TranslatedMsg;
						break;

					case CMMOBaseVarsT.PointOfOriginEnum.LowerRightCorner2:
						showDialog.ProjectData =
							dataManager.Translations.EnumPointOfOriginLowerRightCorner2.TranslatedMsg;
						break;

					case CMMOBaseVarsT.PointOfOriginEnum.UpperLeftCorner3:
						showDialog.ProjectData =
							dataManager.Translations.EnumPointOfOriginUpperLeftCorner3.TranslatedMsg;
						break;

					case CMMOBaseVarsT.PointOfOriginEnum.UpperRightCorner4:
						showDialog.ProjectData =
							dataManager.Translations.EnumPointOfOriginUpperRightCorner4.TranslatedMsg;
						break;
				}

				showDialog.UploadEnabled = true;
				showDialog.DownloadEnabled = connected;
				showDialog.SyncEnabled = connected;

                showDialog.ServiceProvider = plugin.DataManager as Zallevia.EditorSDK.IEditorServiceProvider;

				return showDialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
			}
		}

		/// <summary>
		/// Shows the dialog that device and project control interface differ.
		/// </summary>
		/// <param name="plugin">Plugin to show the dialog for.</param>
		/// <param name="controlInterfaceDevice">Control interface of the device.</param>
		/// <param name="controlInterfacePlugin">Control interface in the project.</param>
		/// <returns>Selected dialog action.</returns>
		internal static DeviceDataSyncDialog.DialogAction ShowControlInterfaceDiffers(CmmoBasePlugIn plugin, 
            CMMOBaseVarsT.ControlInterfacesEnum controlInterfaceDevice, CMMOBaseVarsT.ControlInterfacesEnum controlInterfacePlugin)
		{
			CmmoBaseDataManager dataManager = (CmmoBaseDataManager)plugin.DataManager;

			bool connected = dataManager.Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value ==
				CMMOBaseVarsT.ConnectionStatusEnum.Active;

			using (DeviceDataSyncDialog showDialog = new DeviceDataSyncDialog())
			{
				showDialog.DataDescription = dataManager.Translations.DialogDeviceDataSyncDialogControlInterfaceDescription.ID;
				// Reuses the upload/download-only message from the typecode dialog because sync is
				// likewise never enabled for control interface differences.
				if (connected == true)
				{
					showDialog.SyncMessage =
						plugin.DataManager.Translations.DialogDeviceDataSyncDialogExcmConfigurationSyncMessageUploadDownloadOnly.ID;
				}
				else
				{
					showDialog.SyncMessage =
						plugin.DataManager.Translations.DialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage.ID;
				}

				showDialog.DeviceData = GetControlInterfaceTranslation(plugin, controlInterfaceDevice);
				showDialog.ProjectData = GetControlInterfaceTranslation(plugin, controlInterfacePlugin);
				showDialog.UploadEnabled = true;
				showDialog.DownloadEnabled = connected;
				showDialog.SyncEnabled = false;

                showDialog.ServiceProvider = plugin.DataManager as Zallevia.EditorSDK.IEditorServiceProvider;

				return showDialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
			}
		}

		/// <summary>
		/// Shows the dialog that device and project of the feature are not supported.
		/// </summary>
		/// <param name="plugin">Plugin to show the dialog for.</param>
		/// <param name="controlInterfaceDevice">Control interface of the device.</param>
		/// <param name="controlInterfacePlugin">Control interface in the project.</param>
		/// <param name="isDeviceNotInitialized">Device has no valid data, therefore no items are loaded, so no iObjects can be resolved.</param>
		/// <returns>Selected dialog action.</returns>
		internal static DeviceDataSyncDialog.DialogAction ShowFeatureNotSupported(CmmoBasePlugIn plugin, 
			CMMOBaseVarsT.ControlInterfacesEnum controlInterfaceDevice, CMMOBaseVarsT.ControlInterfacesEnum controlInterfacePlugin, bool isDeviceNotInitialized)
		{
			CmmoBaseDataManager dataManager = (CmmoBaseDataManager)plugin.DataManager;

			bool connected = dataManager.Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value ==
				CMMOBaseVarsT.ConnectionStatusEnum.Active;

			using (DeviceDataSyncDialog showDialog = new DeviceDataSyncDialog())
			{
				showDialog.DataDescription = dataManager.Translations.DialogDeviceDataSyncDialogControlInterfaceDescription.ID;
				showDialog.SyncMessage = connected ? dataManager.Translations.DialogDeviceDataSyncDialogFeatureNotSupportedSyncMessage.ID :
					dataManager.Translations.DialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage.ID;
				// When the device holds no valid data its control interface cannot be resolved, so
				// the generic "not initialized" text is shown instead of passing the device value
				// to the lookup.
				showDialog.DeviceData = isDeviceNotInitialized ? dataManager.Translations.DialogDeviceDataSyncDialogNotInitialized.TranslatedMsg : GetControlInterfaceTranslation(plugin, controlInterfaceDevice);
				showDialog.ProjectData = GetControlInterfaceTranslation(plugin, controlInterfacePlugin);
				// Upload stays off when the device is not initialized, since there is nothing to
				// load from it; download and sync are never offered for an unsupported feature.
				showDialog.UploadEnabled = !isDeviceNotInitialized;
				showDialog.DownloadEnabled = false;
				showDialog.SyncEnabled = false;

                showDialog.ServiceProvider = plugin.DataManager as Zallevia.EditorSDK.IEditorServiceProvider;

				return showDialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
			}
		}

		/// <summary>
		/// Shows the dialog that device and project internal parameters differ.
		/// </summary>
		/// <param name="plugin">Plugin to show the dialog for.</param>
		/// <param name="description">Shows the description of the parameter that diffs.</param>
		/// <param name="pluginValue">Shows the value of the parameter of the plug-in (project).</param>
		/// <param name="deviceValue">Shows the value of the parameter of the drive connection.</param>
		/// <returns>Selected dialog action.</returns>
		internal static DeviceDataSyncDialog.DialogAction ShowInternalParametersDiffers(CmmoBasePlugIn plugin,
			string description, string pluginValue, string deviceValue)
		{
			CmmoBaseDataManager dataManager = (CmmoBaseDataManager)plugin.DataManager;

			bool connected = dataManager.Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value ==
				CMMOBaseVarsT.ConnectionStatusEnum.Active;

			using (DeviceDataSyncDialog showDialog = new DeviceDataSyncDialog())
			{
				if (connected)
				{
					showDialog.SyncMessage =
						plugin.DataManager.Translations.DialogDeviceDataSyncDialogInternalParameterSyncMessage.ID;
				}
				else
				{
					showDialog.SyncMessage =
						plugin.DataManager.Translations.DialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage.ID;
				}
				// This is the only dialog whose description comes from the caller; all others use
				// a translation ID from the data manager.
				showDialog.DataDescription = description;
				// The description here is already display text supplied by the caller rather than
				// a translation ID, so translation is switched off to show it as given.
				showDialog.DataDescriptionTranslate = false;
				showDialog.DeviceData = deviceValue;
				showDialog.ProjectData = pluginValue;
				showDialog.UploadEnabled = true;
				showDialog.DownloadEnabled = connected;
				showDialog.SyncEnabled = false;

                showDialog.ServiceProvider = plugin.DataManager as Zallevia.EditorSDK.IEditorServiceProvider;

				return showDialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
			}
		}

		/// <summary>
		/// Shows the setting differs dialog.
		/// </summary>
		/// <param name="plugin">The plugin.</param>
		/// <param name="dataDescription">The data description.</param>
		/// <param name="deviceValue">The device value.</param>
		/// <param name="pluginValue">The plugin value.</param>
		/// <returns>Selected dialog action.</returns>
		private static DeviceDataSyncDialog.DialogAction ShowDiffers(CmmoBasePlugIn plugin, string dataDescription,
			string deviceValue, string pluginValue)
		{
			using (DeviceDataSyncDialog showDialog = new DeviceDataSyncDialog())
			{
				showDialog.DataDescription = dataDescription;
				showDialog.SyncMessage = plugin.DataManager.Translations.DialogDeviceDataSyncDialogGeneralDifferencesSyncMessage.ID;
				showDialog.DeviceData = deviceValue;
				showDialog.ProjectData = pluginValue;
				// Unlike the other dialogs, download is enabled here without checking the
				// connection state, and the message is always the general differences text.
				showDialog.DownloadEnabled = true;
				showDialog.UploadEnabled = true;
				showDialog.SyncEnabled = false;

                showDialog.ServiceProvider = plugin.DataManager as Zallevia.EditorSDK.IEditorServiceProvider;

				return showDialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
			}
		}

		/// <summary>
		/// Gets the control interface translation.
		/// </summary>
		/// <param name="plugin">The plugin.</param>
		/// <param name="controlInterface">The control interface.</param>
		/// <returns>Translated name of the control interface.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">controlInterface;null</exception>
		private static string GetControlInterfaceTranslation(CmmoBasePlugIn plugin,
			CMMOBaseVarsT.ControlInterfacesEnum controlInterface)
		{
			// Starts empty only so the variable is assigned; every listed enum value overwrites it
			// and any other value throws, so the empty string is never returned.
			string retVal = "";
			switch (controlInterface)
			{
				case CMMOBaseVarsT.ControlInterfacesEnum.CANopen:
					retVal = plugin.DataManager.Translations.EnumControlInterfacesCANopen.TranslatedMsg;
					break;
				case CMMOBaseVarsT.ControlInterfacesEnum.DigitalIo:
					retVal = plugin.DataManager.Translations.EnumControlInterfacesDigitalIo.TranslatedMsg;
					break;
                case CMMOBaseVarsT.ControlInterfacesEnum.Modbus:
			        retVal = plugin.DataManager.Translations.EnumControlInterfacesModbus.TranslatedMsg;
			        break;
				default:
					// An enum value without a case here throws instead of showing a blank entry,
					// so a new control interface must get its own case before any dialog can
					// display it.
					throw new ArgumentOutOfRangeException("controlInterface", controlInterface, null);
			}
			return retVal;
		}
	}
}
