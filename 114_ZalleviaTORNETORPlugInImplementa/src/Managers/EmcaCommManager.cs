/*
 * Adapts the shared base communication manager to one drive family by wrapping its lifecycle hooks
 * (online, offline, download, upload, sync, open, close) with extra synchronous method calls and
 * cyclic polls. Which extras run depends on the bus protocol and on whether the FHPP profile is
 * active for that protocol, profile and control interface. Cyclic calls added in GoOnline are
 * removed by the same names in GoOffline, and command handlers registered in AfterOpen are
 * unregistered with the same names and delegates in BeforeClose, so each pair must be kept in
 * step. Identification fields read from the device feed the connection checks, the not-initialized
 * dialog logic and the controller type string built in GetControllerType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Managers
{
	/// <summary>
	/// Provide function to handle the communication.
	/// </summary>
	
	public class EmcaCommManager : CmmoBaseCommManager
	{
		/// <summary>
		/// Hides the inherited property and casts the service provider's translation table to the
		/// concrete table so its message IDs can be used; if the table is of another type, the cast
		/// throws InvalidCastException.
		/// </summary>
		private new CMMOBaseTranslationTable Translations => (CMMOBaseTranslationTable)ServiceProvider.TransTable;

		public override bool GoOnline()
		{
			// Everything below runs only when the base connection succeeded; a false result is
			// returned unchanged and no cyclic calls are registered.
			var result = base.GoOnline();

			if (result)
			{
				// Registered by name with interval argument 100; GoOffline removes it under the
				// same name.
				AddCyclicAsyncCall("ReadIOBusStatus", 100);

				var protocol = base.Params.CmmoBase.Data.Identification.BusProtocol.Value;
				// The profile comes from the EtherCAT settings when the bus is EtherCAT and from
				// the CANopen settings for every other protocol. The same selection is repeated in
				// GoOffline, AfterDownload, AfterUpload and AfterSync, so a change here must be
				// made in all five places.
				var canOpenProfile = protocol == CMMOBaseVarsT.BusProtocolsEnum.EtherCAT ? base.Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.Value :
					base.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.Value;
				var controlInterface = base.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value;

				// System.Version parsing throws if the firmware string is not a dotted version
				// with at least major and minor parts.
				Version currentFirmware = new Version(base.Params.CmmoBase.Device.Information.FirmwareVersion.Value);
				// Modbus support is false only for major version 1 with minor 0 to 2; for example
				// 1.2 gives false, while 1.3 and 2.0 give true.
				base.Params.CmmoBase.Device.SupportsModBus.Value = currentFirmware.Major != 1 || currentFirmware.Minor > 2;
				base.Params.CmmoBase.Device.SupportsNewHomingMethods.Value = CmmoBaseLogic.FirmwareSupportsNewHomingMethods(protocol, currentFirmware);

				// When FHPP is active, both FHPP pages are uploaded synchronously, and
				// TryToActivateFhpp runs after both uploads have returned.
				if (CmmoBaseLogic.IsFhppProfileActive(protocol, canOpenProfile, controlInterface))
				{
					ExecuteSyncMethod("UploadStatusFhppPage");
					ExecuteSyncMethod("UploadPageFHPPPlusMonitor");

					TryToActivateFhpp();
				}

				// Protocol holds a single value, so at most one of these four polls is added;
				// other protocols get no fieldbus page poll. Each name needs a matching removal in
				// GoOffline.
				if (protocol == CMMOBaseVarsT.BusProtocolsEnum.ProfiNet)
				{
					AddCyclicAsyncCall("CyclicUpdatePageFieldbusProfiNet", 1000);
				}

				if (protocol == CMMOBaseVarsT.BusProtocolsEnum.EtherCAT)
				{
					AddCyclicAsyncCall("CyclicUpdatePageFieldbusEtherCAT", 1000);
				}

				if (protocol == CMMOBaseVarsT.BusProtocolsEnum.CanOpen)
				{
					AddCyclicAsyncCall("CyclicUpdatePageFieldbusCanOpen", 1000);
				}

				if (protocol == CMMOBaseVarsT.BusProtocolsEnum.EthernetIP)
				{
					AddCyclicAsyncCall("CyclicUpdatePageFieldbusEthernetIp", 1000);
				}

				// Runs for every protocol as the last step of a successful connect; AfterDownload
				// and AfterSync repeat it.
				ExecuteSyncMethod("ReadFlyingMeasureModeImmediately");
			}

			return result;
		}

		public override void GoOffline()
		{
			// Removals mirror the names GoOnline registers, using the protocol and profile as they
			// are read at this point.
			RemoveCyclicAsyncCall("ReadIOBusStatus");

			var protocol = base.Params.CmmoBase.Data.Identification.BusProtocol.Value;
			var canOpenProfile = protocol == CMMOBaseVarsT.BusProtocolsEnum.EtherCAT ? base.Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.Value :
				base.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.Value;

			if (CmmoBaseLogic.IsFhppProfileActive(protocol, canOpenProfile, base.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value))
			{
				RemoveCyclicAsyncCall("ReadFHPPMonitorData");
			}

			if (protocol == CMMOBaseVarsT.BusProtocolsEnum.ProfiNet)
			{
				RemoveCyclicAsyncCall("CyclicUpdatePageFieldbusProfiNet");
			}

			if (protocol == CMMOBaseVarsT.BusProtocolsEnum.EtherCAT)
			{
				RemoveCyclicAsyncCall("CyclicUpdatePageFieldbusEtherCAT");
			}

			if (protocol == CMMOBaseVarsT.BusProtocolsEnum.CanOpen)
			{
				RemoveCyclicAsyncCall("CyclicUpdatePageFieldbusCanOpen");
			}

			if (protocol == CMMOBaseVarsT.BusProtocolsEnum.EthernetIP)
			{
				RemoveCyclicAsyncCall("CyclicUpdatePageFieldbusEthernetIp");
			}

			// The base disconnect runs only after the cyclic calls are removed; the two runtime
			// flags are then cleared so FHPP state reads as unavailable.
			base.GoOffline();
			base.Params.CmmoBase.Runtime.FHPPCCONReadable.Value = false;
			((IDrivesVarsT)base.Params).Drives.FHPPMonitor.Enabled.Value = false;
		}

		protected override bool IsDeviceConnected()
		{
			// The product type is read first, and device information is read only when it equals
			// the same constant that IsValidDeviceConnected accepts; the base check then gives the
			// result.
			ExecuteSyncMethod("ReadDeviceProductType");
			if (base.Params.CmmoBase.Device.Identification.ProductType.Value == 34079233u)
			{
				ExecuteSyncMethod("ReadDeviceInformations");
			}

			return base.IsDeviceConnected();
		}

		protected override bool IsDeviceConfigurationValid()
		{
			// Unlike BeforeDownload, this tests the protocol reported by the device, not the
			// project data, and uploads the CANopen profile before the base check runs.
			if (base.Params.CmmoBase.Device.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.CanOpen)
			{
				ExecuteSyncMethod("UploadCanOpenProfile");
			}
			
			return base.IsDeviceConfigurationValid();
		}

		protected override bool BeforeDownload()
		{
			// The base preparation runs first; a false result from it skips the extra downloads.
			var result = base.BeforeDownload();
			if (result)
			{
				// The extra downloads run in a fixed order: component descriptions, motor
				// parameters, DIO control interface, and finally the CANopen profile when the
				// project's protocol is CANopen.
				ExecuteSyncMethod("DownloadComponentDescriptions");
				ExecuteSyncMethod("DownloadMotorParameter");
				ExecuteSyncMethod("DownloadDioControlInterface");

				if (base.Params.CmmoBase.Data.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.CanOpen)
				{
					ExecuteSyncMethod("DownloadCanOpenProfile");
				}
			}

			return result;
		}

		protected override void AfterDownload()
		{
			// The block transfer is ended and device information is read again before the base
			// post-download hook runs.
			ExecuteSyncMethod("EndBlockTransfer");
			ExecuteSyncMethod("ReadDeviceInformations");

			base.AfterDownload();
			
			var protocol = base.Params.CmmoBase.Data.Identification.BusProtocol.Value;
			var canOpenProfile = protocol == CMMOBaseVarsT.BusProtocolsEnum.EtherCAT ? base.Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.Value :
				base.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.Value;
			
			// The FHPP monitor page is refreshed only when the FHPP profile is active for the
			// downloaded configuration.
			if (CmmoBaseLogic.IsFhppProfileActive(protocol, canOpenProfile, base.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value))
			{
				ExecuteSyncMethod("UploadPageFHPPPlusMonitor");
			}

			ExecuteSyncMethod("ReadFlyingMeasureModeImmediately");
		}

		protected override void AfterUpload()
		{
			// The base upload hook runs first, so the protocol and profile tested below come from
			// the data it leaves.
			base.AfterUpload();

			var protocol = base.Params.CmmoBase.Data.Identification.BusProtocol.Value;
			var canOpenProfile = protocol == CMMOBaseVarsT.BusProtocolsEnum.EtherCAT ? base.Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.Value :
				base.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.Value;

			if (CmmoBaseLogic.IsFhppProfileActive(protocol, canOpenProfile, base.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value))
			{
				ExecuteSyncMethod("UploadPageFHPPPlusMonitor");
			}
		}

		protected override void AfterSync()
		{
			base.AfterSync();
			
			var protocol = base.Params.CmmoBase.Data.Identification.BusProtocol.Value;
			var canOpenProfile = protocol == CMMOBaseVarsT.BusProtocolsEnum.EtherCAT ? base.Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.Value :
				base.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.Value;

			// Same FHPP check as after download and upload, followed by the same flying-measure
			// read as in GoOnline.
			if (CmmoBaseLogic.IsFhppProfileActive(protocol, canOpenProfile, base.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value))
			{
				ExecuteSyncMethod("UploadPageFHPPPlusMonitor");
			}

			ExecuteSyncMethod("ReadFlyingMeasureModeImmediately");
		}

		protected override void AfterOpen()
		{
			base.AfterOpen();
			// Each name and delegate registered here has a matching unregistration in BeforeClose;
			// a new handler must be added to both methods.
			ServiceProvider.RegCommandHandler("UploadOptimizeCurrentControl", UploadOptimizeCurrentControl);
			ServiceProvider.RegCommandHandler("DownloadOptimizeCurrentControl", DownloadOptimizeCurrentControl);
			
			ServiceProvider.RegCommandHandler("UploadOptimizeVelocityControl", UploadOptimizeVelocityControl);
			ServiceProvider.RegCommandHandler("DownloadOptimizeVelocityControl", DownloadOptimizeVelocityControl);

			ServiceProvider.RegCommandHandler("UploadOptimizePositionControl", UploadOptimizePositionControl);
			ServiceProvider.RegCommandHandler("DownloadOptimizePositionControl", DownloadOptimizePositionControl);

			ServiceProvider.RegCommandHandler("ExportDeviceData", ExportDeviceData);
			ServiceProvider.RegCommandHandler("CheckPluginValidity", CheckPluginValidity);
			ServiceProvider.RegCommandHandler("UploadStatusFhppPage", UploadStatusFhppPage);
		}
		

		protected override void BeforeClose()
		{
			ServiceProvider.UnregCommandHandler("UploadOptimizeCurrentControl", UploadOptimizeCurrentControl);
			ServiceProvider.UnregCommandHandler("DownloadOptimizeCurrentControl", DownloadOptimizeCurrentControl);
			
			ServiceProvider.UnregCommandHandler("UploadOptimizeVelocityControl", UploadOptimizeVelocityControl);
			ServiceProvider.UnregCommandHandler("DownloadOptimizeVelocityControl", DownloadOptimizeVelocityControl);
			
			ServiceProvider.UnregCommandHandler("UploadOptimizePositionControl", UploadOptimizePositionControl);
			ServiceProvider.UnregCommandHandler("DownloadOptimizePositionControl", DownloadOptimizePositionControl);

			ServiceProvider.UnregCommandHandler("ExportDeviceData", ExportDeviceData);
			ServiceProvider.UnregCommandHandler("CheckPluginValidity", CheckPluginValidity);
			ServiceProvider.UnregCommandHandler("UploadStatusFhppPage", UploadStatusFhppPage);
			// The base close hook runs only after all of this class's handlers are unregistered.
			base.BeforeClose();
		}

		protected override Motor GetMotorDevice(IMotorRepository motorRepository, string controllerName, 
												DriveSystem driveSystemDevice)
		{
			var controllerRepository = RepositoryFactory.GetControllerRepository();
			Controller controllerDevice;

			// A stored controller type ID of -1 means none is set, so the controller is looked up
			// by name instead.
			if (base.Params.CmmoBase.Data.Configuration.Controller.TypeID.Value != -1)
			{
				controllerDevice = controllerRepository.GetControllerById(base.Params.CmmoBase.Data.Configuration.Controller.TypeID.Value);
			}
			else
			{
				controllerDevice = controllerRepository.GetController(controllerName);
			}

			// A null controller yields a null motor, which IsDeviceUnkown treats as an unknown
			// device.
			if (controllerDevice == null) return null; 
			
			// A drive system with Id 2 looks the motor up by axis type ID; a null drive system or
			// any other Id looks it up by ident code, using controllerName.
			return driveSystemDevice != null && driveSystemDevice.Id == 2 
				? motorRepository.GetMotorByAxisId(controllerDevice, base.Params.CmmoBase.Device.Configuration.Axis.TypeID.Value)
				: motorRepository.GetMotorByIdentcode(controllerDevice, controllerName);
		}

		/// <summary>
		/// Empty overrides, so the base registration steps for the FHPP Plus monitor do nothing
		/// here.
		/// </summary>
		protected override void RegisterFhppPlusMonitorCommunicationMethods()
		{
			//nothing to do
		}

		protected override void UnregisterFhppPlusMonitorCommunicationMethods()
		{
			//nothing to do
		}

		protected override void ReadDeviceConfigurationFromImport(ZalleviaParameterFile document)
		{
			base.ReadDeviceConfigurationFromImport(document);

			// The DIO control interface method is always filled from the imported entries. The
			// CANopen profile method is filled only when the device reports CANopen. Each cast
			// throws if the listed method has another type.
			var uploadDiCommandIO = (GenericMultiParameterFedpCommunicationMethod) base.MethodList["UploadDioControlInterface"];
			uploadDiCommandIO.Import(document.ExportEntries);

			if (base.Params.CmmoBase.Device.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.CanOpen)
			{
				var uploadCommand = (GenericMultiParameterFedpCommunicationMethod) base.MethodList["UploadCanOpenProfile"];
				uploadCommand.Import(document.ExportEntries);
			}
		}
		
		protected override bool IsDeviceUnkown(Controller controllerDevice, Motor motorDevice)
		{
			// The device counts as unknown when either the controller or the motor record could
			// not be found.
			return controllerDevice == null || motorDevice == null;
		}

		protected override DeviceDataSyncDialog.DialogAction 
			ShowDeviceNotInitializedDialog(Controller controllerDevice, Motor motorPlugIn, Motor motorDevice, 
										bool isPlugInNotInitialized, bool controllersNotEqual)
		{
			var result = DeviceDataSyncDialog.DialogAction.OK;
			// The configuration wizard path is taken only when the plug-in is not initialized, the
			// controllers differ and a device motor is known; every other case uses the standard
			// dialog.
			if (isPlugInNotInitialized && controllersNotEqual && motorDevice != null)
			{
				var configuration = new Configuration();
				configuration.Controller = controllerDevice;
				configuration.Motor = motorDevice;

				ServiceProvider.SendCommand("SetConfigurationWizardOptions",
											new CommandEventArgs(configuration));
				ServiceProvider.SendCommand("ShowConfigurationWizard", CommandEventArgs.Empty);

				// The same args object is passed so the cleanup command can return the final
				// configuration through ReturnValue, which is then cast to Configuration.
				var cleanUpArgs = CommandEventArgs.Empty;
				ServiceProvider.SendCommand("CleanupConfigurationWizardOptions", cleanUpArgs);

				var resultConfiguration = (Configuration) cleanUpArgs.ReturnValue;

				// The result becomes Cancel only when the wizard ended with the device's own
				// controller and motor, compared by Id; otherwise it stays OK.
				if (resultConfiguration.Controller != null && resultConfiguration.Controller.Id == controllerDevice.Id &&
					resultConfiguration.Motor != null && resultConfiguration.Motor.Id == motorDevice.Id)
				{
					result = DeviceDataSyncDialog.DialogAction.Cancel;
				}
			}
			else
			{
				//negate because in this method it assume that its right so wrong condition => return true!
				var show = motorDevice != null && ( motorPlugIn == null || motorPlugIn.Id != motorDevice.Id ); 
				// Show is true when a device motor exists and the plug-in motor is missing or
				// different; for example, plug-in motor Id 5 against device motor Id 7 gives true.
				// The initialization flag is passed negated.
				result = DeviceDataSyncDialogs.ShowDeviceNotInitialized((CmmoBasePlugIn)Plugin, 
																		Params.CmmoBase.Device.Identification.ProductType.Value, 
																		!isPlugInNotInitialized, controllersNotEqual, show);
			}

			return result;
		}
		
		protected override bool IsValidDeviceConnected()
		{
			// Only the one accepted product type defers to the base check; every other value shows
			// an error and returns false.
			ExecuteSyncMethod("ReadDeviceIdentification");

			if (base.Params.CmmoBase.Device.Identification.ProductType.Value == 34079233u)
			{
				return base.IsValidDeviceConnected();
			}

			// A product type of 0 is treated as a failed identification, and the same message ID
			// goes to both the message box and the output window.
			if (base.Params.CmmoBase.Device.Identification.ProductType.Value == 0)
			{
				this.Plugin.DrivesGuiManager.ShowMessageBox(Translations.DialogErrorMessagesDeviceIdentificationFailed.ID,
															Translations.DialogErrorMessagesTitle.ID, MessageBoxButtons.OK,
															MessageBoxIcon.Hand);
				this.Plugin.WriteToOutputWindow(OutputMessageType.Error,
												Translations.DialogErrorMessagesDeviceIdentificationFailed.TranslatedMsg);
			}
			else
			{
				// Any other product type is named as unknown, except one value that maps to the
				// Cmmo device name. Placeholder 0 is the expected type and placeholder 1 is the
				// found type.
				var deviceType = Plugin.GetTranslation(Translations.DeviceTypeUnknown.ID);

				if (base.Params.CmmoBase.Device.Identification.ProductType.Value == 117702927u)
				{
					deviceType = Plugin.GetTranslation(Translations.DeviceTypeCmmo.ID);
				}

				var expectedDeviceType = Plugin.GetTranslation(Translations.DeviceTypeEmca.ID);

				var messageBoxText = Plugin.GetTranslation(Translations.MessageDialogWrongDevice.ID);
				var outputWindowText = Plugin.GetTranslation(Translations.OutputWindowsWrongDevice.ID);
				messageBoxText = string.Format(CultureInfo.CurrentCulture, messageBoxText, expectedDeviceType, deviceType);
				outputWindowText = string.Format(CultureInfo.CurrentCulture, outputWindowText, expectedDeviceType, deviceType);
				this.Plugin.DrivesGuiManager.ShowMessageBox(messageBoxText, Translations.MessageDialogWrongDeviceTitle.ID,
															MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.Plugin.WriteToOutputWindow(OutputMessageType.Error, outputWindowText);
			}

			return false;
		}

		protected override string GetControllerType()
		{
			// Appends one segment for each identification field, and any unlisted code throws
			// ConstraintException. For example, base "X" with technology 1, flange 40,
			// construction 2, voltage 1, connection 1, measuring unit 2, brake 2 and CANopen gives
			// "X-EC-40-S-1TEB-CO".
			var type = new StringBuilder(base.GetControllerType());

			// An empty base type throws at once, before any identification field is checked.
			if (type.ToString().Length == 0)
			{
				throw new ConstraintException("Unknown controller type");
			}

			switch (base.Params.CmmoBase.Device.Identification.MotorTechnology.Value)
			{
				case 1:
					type.Append("-EC");
					break;
				case 2:
					type.Append("-ST");
					break;
				default:
					throw new ConstraintException("Unknown controller type");
			}

			// The flange size is appended as its value with no range check, unlike the coded
			// fields around it.
			var flange = Params.CmmoBase.Device.Identification.FlangeSize.Value;

			type.Append("-");
			type.Append(flange);

			switch (base.Params.CmmoBase.Device.Identification.ConstructionSize.Value)
			{
				case 1:
					type.Append("-M");
					break;
				case 2:
					type.Append("-S");
					break;
				case 3:
					type.Append("-L");
					break;
				default:
					throw new ConstraintException("Unknown controller type");
			}

			var voltage = Params.CmmoBase.Device.Identification.InputVoltage.Value;

			switch (voltage)
			{
				case 1:
					type.Append("-1");
					break;
				default:
					throw new ConstraintException("Unknown controller type");
			}

			switch (base.Params.CmmoBase.Device.Identification.ElectricConnection.Value)
			{
				case 1:
					type.Append("T");
					break;
				case 2:
					type.Append("T1");
					break;
				default:
					throw new ConstraintException("Unknown controller type");
			}
			
			// Code 1 appends nothing, 2 and 4 append "E", and 3 and 5 append "M".
			switch (base.Params.CmmoBase.Device.Identification.MeasuringUnit.Value)
			{
				case 1:
					break;
				case 2:
				case 4:
					type.Append("E");
					break;
				case 3:
				case 5:
					type.Append("M");
					break;
				default:
					//if unreleased components are shown, an undetectable encoding is interpreted as encoding E
					var showOnlyReleasedComponents = ((CmmoBaseDataManager) ServiceProvider).RepositoryFactory.GetDeveloperModeRepository().ShowOnlyReleasedComponents;

					if (showOnlyReleasedComponents)
					    throw new ConstraintException("Unknown controller type");

					type.Append("E");
					break;
			}

			switch (base.Params.CmmoBase.Device.Identification.Brake.Value)
			{
				case 1:
					break;
				case 2:
					type.Append("B");
					break;
				default:
					throw new ConstraintException("Unknown controller type");
			}
			
			switch (base.Params.CmmoBase.Device.Identification.BusProtocol.Value)
			{
				case CMMOBaseVarsT.BusProtocolsEnum.DI_O:
					type.Append("-DIO");
					// DI/O is the only protocol that also triggers a synchronous upload while the
					// type string is being built.
					ExecuteSyncMethod("UploadDioControlInterface");
					break;
				case CMMOBaseVarsT.BusProtocolsEnum.CanOpen:
					type.Append("-CO");
					break;
				case CMMOBaseVarsT.BusProtocolsEnum.ProfiBus:
					type.Append("-PB");
					break;
				case CMMOBaseVarsT.BusProtocolsEnum.ProfiNet:
					type.Append("-PN");
					break;
				case CMMOBaseVarsT.BusProtocolsEnum.EtherCAT:
					type.Append("-EC");
					break;
				case CMMOBaseVarsT.BusProtocolsEnum.EthernetIP:
					type.Append("-EP");
					break;
				case CMMOBaseVarsT.BusProtocolsEnum.ECP:
					type.Append("-EA");
					break;
				case CMMOBaseVarsT.BusProtocolsEnum.Modbus:
					type.Append("-MT");
					break;
				// These three protocols are accepted but append no suffix.
				case CMMOBaseVarsT.BusProtocolsEnum.IO:
				case CMMOBaseVarsT.BusProtocolsEnum.Modbus_IO:
				case CMMOBaseVarsT.BusProtocolsEnum.Internal_Profile:
					break;
				default:
					throw new ConstraintException("Unknown controller type");
			}

			return type.ToString();
		}

		#region Optimize Command Handler

		/// <summary>
		///  Handle the UploadOptimizationCurrentControl command.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void UploadOptimizeCurrentControl(string sender, CommandEventArgs args)
		{
			// Each optimize handler ignores its arguments and runs the communication method that
			// has the same name as the command.
			ExecuteSyncMethod("UploadOptimizeCurrentControl");
		}

		/// <summary>
		///  Handle the DownloadOptimizeCurrentControl command.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void DownloadOptimizeCurrentControl(string sender, CommandEventArgs args)
		{
			ExecuteSyncMethod("DownloadOptimizeCurrentControl");
		}

		/// <summary>
		///  Handle the UploadOptimizeVelocityControl command.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void UploadOptimizeVelocityControl(string sender, CommandEventArgs args)
		{
			ExecuteSyncMethod("UploadOptimizeVelocityControl");
		}

		/// <summary>
		///  Handle the DownloadOptimizeVelocityControl command.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void DownloadOptimizeVelocityControl(string sender, CommandEventArgs args)
		{
			ExecuteSyncMethod("DownloadOptimizeVelocityControl");
		}

		/// <summary>
		///  Handle the UploadOptimizePositionControl command.
		/// </summary>
		/// <param name="sender">The sender.</param>
		private void UploadOptimizePositionControl(string sender, CommandEventArgs args)
		{
			ExecuteSyncMethod("UploadOptimizePositionControl");
		}

		/// <summary>
		///  Handle the DownloadOptimizePositionControl command.
		/// </summary>
		/// <param name="sender">The sender.</param>
		private void DownloadOptimizePositionControl(string sender, CommandEventArgs args)
		{
			ExecuteSyncMethod("DownloadOptimizePositionControl");
		}

		#endregion //Optimize Command Handler
		private void UploadStatusFhppPage(string sender, CommandEventArgs args)
		{
			ExecuteSyncMethod("UploadStatusFhppPage");
		}
        private void ExportDeviceData(string command, CommandEventArgs e)
		{
			// Export runs only for a valid plug-in; otherwise the invalid-data message is shown
			// and nothing is written.
			if (Plugin.IsValid())
			{
				try
				{
					var adapters = Plugin.DrivesGuiManager.GetCommunicationAdapters();
					// With no communication adapters, nothing is exported and no message is shown.
					if (adapters.Length > 0)
					{
						// The three fixed download methods come first, then each adapter's
						// download methods in adapter order; adapters that return null are
						// skipped.
						var downloadCommands = new List<string>();
						downloadCommands.Add("DownloadComponentDescriptions");
						downloadCommands.Add("DownloadMotorAndAxisConfiguration");
						downloadCommands.Add("DownloadMotorParameter");

						foreach (var adapter in adapters)
						{
							var methods = adapter.GetDownloadMethods();
							if (methods != null)
							{
								downloadCommands.AddRange(methods);
							}
						}

						//put all downloadCommands to a named block dynamic exportmethod
						MethodList.Merge("DynamicExportMethod", downloadCommands.ToArray());

						//then 1. export of this methodblock
						List<ExportEntry> exportEntries;
						try
						{
							// The cast throws if the merged entry is not a multi-parameter method;
							// the generic catch below then shows the export error.
							var exportCommand = (GenericMultiParameterFedpCommunicationMethod) MethodList["DynamicExportMethod"];
							exportEntries = exportCommand.Export();
						}
						finally
						{
							// The merged method exists only for this export and is removed right after
							// Export, even when it throws.
							MethodList.Remove("DynamicExportMethod");
						}

						// The command parameter must be a DeviceDataExportInformation; any other
						// type throws inside the try and reaches the generic catch.
						var exportFormat = (DeviceDataExportInformation) e.Parameter;
						var exportFactory = new ExportParameterFactory(base.ServiceProvider);
						exportFactory.GetExportManager(exportFormat.ExportFormat).Export(exportEntries, 
																						   exportFormat.FilePath, exportFormat.Comment);
					}
				}
				catch (NotSupportedException)
				{
					// NotSupportedException gets the empty-project message, and every other
					// exception gets the generic export message.
					Plugin.DrivesGuiManager.ShowMessageBox(Translations.DialogErrorMessagesExportDeviceDataEmptyProject.ID,
														  Translations.DialogErrorMessagesTitle.ID, MessageBoxButtons.OK,
														  MessageBoxIcon.Hand);
				}
				catch (Exception)
				{
					Plugin.DrivesGuiManager.ShowMessageBox(Translations.DialogErrorMessagesExportDeviceData.ID,
														  Translations.DialogErrorMessagesTitle.ID, MessageBoxButtons.OK,
														  MessageBoxIcon.Hand);
				}
			}
			else
			{
				Plugin.DrivesGuiManager.ShowMessageBox(Translations.DialogErrorMessagesExportDeviceDataInvalidData.ID,
														  Translations.DialogErrorMessagesTitle.ID, MessageBoxButtons.OK,
														  MessageBoxIcon.Hand);
			}
		}

		private void CheckPluginValidity(string command, CommandEventArgs e)
		{
			// Reports the plug-in's validity to the command sender through ReturnValue.
			e.ReturnValue = Plugin.IsValid();
		}
	}
}
