/*
 * Runs the communication side of a CMMO-family drive plug-in. It opens and closes the connection,
 * checks that the connected device matches the project, and turns editor commands into device
 * method calls, mostly through ExecuteSyncMethod by name. IsValidDeviceConnected,
 * IsDeviceConfigurationValid and IsPluginVersionCompatible are the checks this class gives the
 * base's connection logic. Four private flags let a command run one maintenance job (restart,
 * factory reset, firmware, backup) through GoOnline, which then ends the connection on purpose.
 * AfterOpen registers the command handlers and BeforeClose removes each of them again. All motion
 * commands share one IMotion object, created anew on every GoOnline.
 */
using System;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Drives.Password;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Actions;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

using TORNETORProperties = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers
{
	public abstract class CmmoBaseCommManager : DrivesCommManager
	{
		/// <summary>
		/// Motion controller used by the motion, enable and acknowledge handlers. It is null until
		/// the first GoOnline and is replaced on every later one. Stop is the only handler that
		/// checks it for null; in the others a null value ends in their catch block and the error
		/// message.
		/// </summary>
		private IMotion _motion;
		/// <summary>
		/// Set by RestartController around a GoOnline call made while offline and reset in its
		/// finally block. While true, IsValidDeviceConnected restarts the device instead of letting
		/// a normal connection go ahead.
		/// </summary>
		private bool _onlyRestartController = false;
		/// <summary>
		/// Set only by RestoreFactorySettings around its offline GoOnline call, so that
		/// IsValidDeviceConnected runs the factory reset; reset in that handler's finally block.
		/// </summary>
		private bool _onlyRestoreFactorySettings = false;
		/// <summary>
		/// Set only by UpdateFirmware around its offline GoOnline call, so that
		/// IsValidDeviceConnected opens the firmware download UI and then drops the connection.
		/// </summary>
		private bool _onlyFirmwareUpdate = false;
		/// <summary>
		/// Set only by BackupRecovery around its offline GoOnline call, so that
		/// IsValidDeviceConnected opens the backup dialog and then drops the connection.
		/// </summary>
		private bool _onlyBackupRecovery = false;

		/// <summary>
		/// Matches PrepareMotionStart, so that method can call itself again on the UI thread
		/// through Control.Invoke.
		/// </summary>
		private delegate bool PrepareMotionStartHandler(bool preventStartIfDownload);

		/// <summary>
		/// Each device plug-in supplies this; it takes the controller and motor looked up for the
		/// device.
		/// </summary>
		protected abstract bool IsDeviceUnkown(Controller controllerDevice, Motor motorDevice);

		/// <summary>
		/// base() runs first; the only state set here is P_Generic.
		/// </summary>
		public CmmoBaseCommManager()
			: base()
		{ 
			P_Generic = true; 
		}

		/// <summary>
		/// Typed view of the shared global variables. The cast needs the service provider's
		/// GlobalVariables to implement ICMMOBaseVarsT and throws InvalidCastException otherwise.
		/// 'new' hides the base Params, so code that holds this object as the base type gets the
		/// base property instead.
		/// </summary>
		public new ICMMOBaseVarsT Params
		{
			get { return (ICMMOBaseVarsT)base.ServiceProvider.GlobalVariables;}
		}

		/// <summary>
		/// Typed translation table. Its entries' IDs are passed to message boxes, and the plug-in
		/// translates them. The cast fails unless the provider's TransTable is a
		/// CMMOBaseTranslationTable.
		/// </summary>
		private new CMMOBaseTranslationTable Translations
		{
			get { return (CMMOBaseTranslationTable)base.ServiceProvider.TransTable;}
		}

		/// <summary>
		/// Reaches the database repositories through the plug-in's data manager. Both casts must
		/// hold, so only a CmmoBasePlugIn whose DataManager is a CmmoBaseDataManager can use it.
		/// </summary>
		protected RepositoryFactory RepositoryFactory
		{
			get { return ((CmmoBaseDataManager)(((CmmoBasePlugIn)base.Plugin).DataManager)).RepositoryFactory; }
		}

		/// <summary>
		/// Unlike RepositoryFactory, this casts the ServiceProvider object itself to
		/// CmmoBaseDataManager. It therefore needs the service provider to be that data manager.
		/// </summary>
		private CmmoBaseErrorGroupMapping ErrorGroupMapping
		{
			get { return ((CmmoBaseDataManager)base.ServiceProvider).ErrorGroupMapping; }
		}

		/// <summary>
		/// Returns true only when no maintenance flag is set. When a flag is set, it runs that one
		/// job and returns false in every branch, so the device is reported as not valid for a
		/// normal connection. With an Active connection the job's branch ends in AbortGoOnline;
		/// with a Passive one only a message is shown.
		/// </summary>
		protected override bool IsValidDeviceConnected()
		{
			// These four reads fill the variables used below: the connection status for the
			// maintenance branches and the control word. EnableOperationDesired then becomes true
			// only when the low four bits of the control word are all set. For example, 0x0F and
			// 0x2F give true, 0x07 gives false.
			this.ExecuteSyncMethod("ReadConnectionInformation");
			this.ExecuteSyncMethod("ReadDeviceName");
			this.ExecuteSyncMethod("ReadControlWord");
			this.ExecuteSyncMethod("ReadStatus");

			((IDrivesVarsT)Params).Drives.Plugin.Configuration.EnableOperationDesired.Value = (Params.CmmoBase.Runtime.ControlWord.Value & (UInt32)0x0F) == 0x0F;

			// Restart path. It needs an Active connection; a Passive one gets the 'not possible'
			// message and false without AbortGoOnline.
			if (this._onlyRestartController)
			{
				if (Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active)
				{
					// The TORNETOR control flag is polled cyclically so that the following
					// Check...IsPossible call has a current value to decide on.
					base.Plugin.DrivesCommManager.AddCyclicAsyncCall("ReadTORNETORControl", this.ReadTORNETORControlCycleTime);

					// If the plug-in's check refuses, the restart is skipped, but the connection
					// is still torn down by AbortGoOnline below.
					if (((CmmoBasePlugIn)base.Plugin).CheckRestartControllerIsPossible())
					{
						try
						{
							// Cyclic calls are removed before the restart. After
							// RestartController, the control flag in the device is cleared and the
							// plug-in goes offline before the success message appears.
							this.RemoveAllCyclicAsyncCalls();
							this.ExecuteSyncMethodExtended("RestartController");
							base.Plugin.DrivesDataManager.SetTORNETORControlInDevice(false);
							this.GoOffline();
							base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogRestartControllerSuccess.ID,this.Translations.DialogRestartControllerTitle.ID,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
						}
						catch (OpenCommTimeoutException ex)
						{
							// A timeout goes to the base error processing as CommStatus.TimeOut
							// and any other OpenCommException as CommStatus.Error. All three catch
							// blocks then show the same restart error message; the last one skips
							// error processing.
							base.ProcessCommunicationError(CommStatus.TimeOut, null, ex.Message);
							base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesRestartController.ID,this.Translations.DialogErrorMessagesTitle.ID,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
						catch (OpenCommException ex)
						{
							base.ProcessCommunicationError(CommStatus.Error, null, ex.Message);
							base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesRestartController.ID,this.Translations.DialogErrorMessagesTitle.ID,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
						catch (Exception)
						{
							base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesRestartController.ID,this.Translations.DialogErrorMessagesTitle.ID,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
					}

					// Reached after success, failure or refusal alike. AbortGoOnline clears the
					// cyclic calls and the control state before false is returned.
					this.AbortGoOnline();
					return false;
				}
				else
				{
					base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogRestartControllerNotPossibleInPassiveConnectionStatus.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}

				// The Passive branch also ends here with false, but it has not started any polling
				// that would need undoing.
				return false;
			}
			else if (this._onlyRestoreFactorySettings)
			{
				// Factory-reset path, built like the restart path. Every outcome with an Active
				// connection clears the control flag and goes offline, and only the message
				// differs: restore failed, store failed, or success.
				if (Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active)
				{
					base.Plugin.DrivesCommManager.AddCyclicAsyncCall("ReadTORNETORControl", this.ReadTORNETORControlCycleTime);

					if (((CmmoBasePlugIn)base.Plugin).CheckRestoreFactorySettingsIsPossible())
					{
						this.RemoveAllCyclicAsyncCalls();

						// The method object is taken from the method list and run through
						// ExecuteSyncCustomMethod, so the outcome is read from the result's Error
						// and Timeout flags.
						SyncMethodCallResult result = this.ExecuteSyncCustomMethod(GetCommunicationMethod("RestoreFactorySettings"));

						if (result.Error || result.Timeout)
						{
							base.Plugin.DrivesDataManager.SetTORNETORControlInDevice(false);
							this.GoOffline();
							base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesRestoreFactorySettings.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						}
						else
						{
							// Storing is a second device call that keeps the restored values in
							// the device. If it fails, the store error message is shown instead of
							// the restore one.
							if (this.ExecuteStoreDataInDevice())
							{
								base.Plugin.DrivesDataManager.SetTORNETORControlInDevice(false);
								this.GoOffline();

								base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogRestoreFactorySettingsSuccess.ID, this.Translations.DialogRestoreFactorySettingsTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
							}
							else
							{
								base.Plugin.DrivesDataManager.SetTORNETORControlInDevice(false);
								this.GoOffline();
								base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogStoreDataInDeviceError.ID, this.Translations.DialogStoreDataInDeviceTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							}
						}
					}
					
					// Same teardown as in the restart path, after success, failure or refusal.
					this.AbortGoOnline();
					return false;
				}
				else
				{
					base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogRestoreFactorySettingsNotPossibleInPassiveConnectionStatus.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}

				return false;
			}
			else if (this._onlyFirmwareUpdate)
			{
				// Firmware path. It only sends the command that opens the firmware download UI and
				// then tears the connection down; no firmware is written here.
				if (Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active)
				{
					// ReadTORNETORControl is added as in the other branches, even though
					// AbortGoOnline removes all cyclic calls once the command returns.
					base.Plugin.DrivesCommManager.AddCyclicAsyncCall("ReadTORNETORControl", this.ReadTORNETORControlCycleTime);
					this.ServiceProvider.SendCommand("ShowFirmwareDownload", CommandEventArgs.Empty);
					this.AbortGoOnline();
					return false;
				}
				else
				{
					base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogFirmwareDownloadNotPossibleInPassiveConnectionStatus.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}

				return false;
			}
			else if (this._onlyBackupRecovery)
			{
				// Unlike the other three paths, backup recovery does not check for an Active
				// connection before it opens the dialog and drops the connection.
				base.Plugin.DrivesCommManager.AddCyclicAsyncCall("ReadTORNETORControl", this.ReadTORNETORControlCycleTime);
				this.ServiceProvider.SendCommand("ShowBackupRecoveryDialog", CommandEventArgs.Empty);
				this.AbortGoOnline();
				return false;
			}

			// No maintenance flag set: the device counts as valid for a normal connection.
			return true;
		}

		/// <summary>
		/// This tears down a partly established connection. Errors while releasing control are
		/// swallowed, and the finally block always clears the local TORNETOR control flag, so the plugin
		/// never keeps believing it holds control.
		/// </summary>
		private void AbortGoOnline()
		{
			// Polling is stopped first, so no cyclic read runs while control is being released.
			this.RemoveAllCyclicAsyncCalls();

			try
			{
				// Control is released in the device only if the local flag says it is held.
				// DisableTornetorControl in this class also acts only on an Active connection.
				if (DrivesConstants.Params.Drives.Device.Status.TORNETORControl.GetValue(base.ServiceProvider))
				{
					this.DisableTornetorControl();
				}

				// DisableChecksum is an empty override in this class, so the call does nothing
				// unless a subclass overrides it again.
				this.DisableChecksum();
			}
			catch (Exception)
			{
			}
			finally
			{
				DrivesConstants.Params.Drives.Device.Status.TORNETORControl.SetValue(base.ServiceProvider, false);
			}
		}

		/// <summary>
		/// Validate hidden configuration.
		/// </summary>
		/// <param name="objName">Name of failure.</param>
		/// <param name="pluginValue">Internal value for this failure in plugin.</param>
		/// <param name="deviceValue">Internal value for this failur in device.</param>
		/// <returns>Error code.</returns>
		protected virtual bool IsHiddenConfigurationValid(out string objName, out string pluginValue, out string deviceValue)
		{
			// errorCode stays 0 while every pair matches. subIndex stays -1 unless a voltage-limit
			// check fires. Both only shape the text appended to objName at the end, and the bool
			// result depends on errorCode alone.
			Int32 errorCode = 0;
			Int32 subIndex = -1;

			// When all pairs match, the out values stay empty strings.
			objName = "";
			pluginValue = "";
			deviceValue = "";

			// Upload Motor- and Axis-Configuration
			this.ExecuteSyncMethod("UploadMotorAndAxisConfigurationDevice");
			// Upload hidden axis parameter
			this.ExecuteSyncMethod("UploadHiddenAxisParameterDevice");
			// Upload Controller parameter
			this.ExecuteSyncMethod("UploadControllerDevice");

			#region Validating Function from Windows
			// Each physical value is converted to its device integer with MapToDeviceValue before
			// comparing. Two values that map to the same device integer therefore count as equal
			// even if their doubles differ. The strings shown to the user further down still use
			// the unconverted values.
			long pluginMotorI2TUp = MapToDeviceValue.CalculateTimeDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Configuration.Motor.I2TUp.Value);
			long deviceMotorI2TUp = MapToDeviceValue.CalculateTimeDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Configuration.Motor.I2TUp.Value);

			long pluginMotorI2TDown = MapToDeviceValue.CalculateTimeDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Configuration.Motor.I2TDown.Value);
			long deviceMotorI2TDown = MapToDeviceValue.CalculateTimeDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Configuration.Motor.I2TDown.Value);

			long pluginMotorRatedCurrent = MapToDeviceValue.CalculateCurrentDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Configuration.Motor.RatedCurrent.Value);
			long deviceMotorRatedCurrent = MapToDeviceValue.CalculateCurrentDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Configuration.Motor.RatedCurrent.Value);

			long pluginMotorInductance = MapToDeviceValue.CalculateInductanceDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Configuration.Motor.Inductance.Value);
			long deviceMotorInductance = MapToDeviceValue.CalculateInductanceDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Configuration.Motor.Inductance.Value);

			long pluginMotorResistance = MapToDeviceValue.CalculateResistanceDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Configuration.Motor.Resistance.Value);
			long deviceMotorResistance = MapToDeviceValue.CalculateResistanceDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Configuration.Motor.Resistance.Value);

			long pluginAxisBaseLoad = MapToDeviceValue.CalculateMassDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.ApplicationData.Settings.Load.Value);
			long deviceAxisBaseLoad = MapToDeviceValue.CalculateMassDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.ApplicationData.Settings.Load.Value);

			long pluginHomingCrawlingVelocity = MapToDeviceValue.CalculateVelocityDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Axis.Homing.ExtraParameters.CrawlingVelocity.Value);
			long deviceHomingCrawlingVelocity = MapToDeviceValue.CalculateVelocityDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Axis.Homing.ExtraParameters.DriveVelocity.Value);

			long pluginHomingDriveVelocity = MapToDeviceValue.CalculateVelocityDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Axis.Homing.ExtraParameters.VelocityLimit.Value);
			long deviceHomingDriveVelocity = MapToDeviceValue.CalculateVelocityDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Axis.Homing.ExtraParameters.VelocityLimit.Value);

			long pluginHomingMessageDelay = MapToDeviceValue.CalculateTimeDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Axis.Homing.ExtraParameters.MessageDelay.Value);
			long deviceHomingMessageDelay = MapToDeviceValue.CalculateTimeDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Axis.Homing.ExtraParameters.MessageDelay.Value);

			long pluginHomingTimeout = MapToDeviceValue.CalculateTimeDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Axis.Homing.ExtraParameters.Timeout.Value);
			long deviceHomingTimeout = MapToDeviceValue.CalculateTimeDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Axis.Homing.ExtraParameters.Timeout.Value);

			long pluginAxisZeroPoint = MapToDeviceValue.CalculatePositionDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Axis.Measurements.AxisZeroPoint.Value);
			long deviceAxisZeroPoint = MapToDeviceValue.CalculatePositionDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Axis.Measurements.AxisZeroPoint.Value);

			long pluginMotionMotorMaximumCurrent = MapToDeviceValue.CalculateCurrentDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent.Value);
			long deviceMotionMotorMaximumCurrent = MapToDeviceValue.CalculateCurrentDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Motor.Operation.MotorCurrent.MaximumCurrent.Value);

			long pluginMotionMotorHoldForce = MapToDeviceValue.CalculateCurrentDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Motor.Operation.MotorCurrent.HoldForce.Value);
			long deviceMotionMotorHoldForce = MapToDeviceValue.CalculateCurrentDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Motor.Operation.MotorCurrent.HoldForce.Value);

			long pluginMotionMessages24VLower = MapToDeviceValue.CalculateVoltageDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit24VLow.Value);
			long deviceMotionMessages24VLower = MapToDeviceValue.CalculateVoltageDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit24VLow.Value);

			long pluginMotionMessages24VUpper = MapToDeviceValue.CalculateVoltageDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit24VHigh.Value);
			long deviceMotionMessages24VUpper = MapToDeviceValue.CalculateVoltageDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit24VHigh.Value);

			long pluginMotionMessages48VLower = MapToDeviceValue.CalculateVoltageDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit48VLow.Value);
			long deviceMotionMessages48VLower = MapToDeviceValue.CalculateVoltageDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit48VLow.Value);

			long pluginMotionMessages48VUpper = MapToDeviceValue.CalculateVoltageDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit48VHigh.Value);
			long deviceMotionMessages48VUpper = MapToDeviceValue.CalculateVoltageDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit48VHigh.Value);

			long pluginMotionMotorBrakeLockDelay = MapToDeviceValue.CalculateTimeDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Motor.BrakeControl.LockDelay.Value);
			long deviceMotionMotorBrakeLockDelay = MapToDeviceValue.CalculateTimeDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Motor.BrakeControl.LockDelay.Value);

			long pluginMotionMotorBrakeUnlockDelay = MapToDeviceValue.CalculateTimeDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Motor.BrakeControl.UnlockDelay.Value);
			long deviceMotionMotorBrakeUnlockDelay = MapToDeviceValue.CalculateTimeDeviceValue(base.ServiceProvider, Params.CmmoBase.Device.Motor.BrakeControl.UnlockDelay.Value);

			long pluginAxisSearchVelocity = MapToDeviceValue.CalculateVelocityDeviceValue(base.ServiceProvider, Params.CmmoBase.Data.Axis.Homing.Parameters.SearchVelocity.Value);

			// Controller EncoderResolution
			if(!(Params.CmmoBase.Data.Configuration.Controller.EncoderResolution.Value ==
				Params.CmmoBase.Device.Configuration.Controller.EncoderResolution.Value))
			{
				// The checks form one else-if chain, so only the first differing pair is reported,
				// in this fixed order. Values are formatted with the current culture, so decimals
				// use the user's separator, for example a comma in German.
				errorCode = 91;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalEncoderResolutionDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Controller.EncoderResolution.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Controller.EncoderResolution.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Motor TypeId
			else if (!(Params.CmmoBase.Data.Configuration.Motor.TypeID.Value ==
				Params.CmmoBase.Device.Configuration.Motor.TypeID.Value))
			{
				// Identifiers, counts, flags and ratios are compared raw; only physical quantities
				// go through the device-value conversion computed above.
				errorCode = 145;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Motor.TypeID.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Motor.TypeID.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Motor PolePairs
			else if (!(Params.CmmoBase.Data.Configuration.Motor.PolePairs.Value ==
				Params.CmmoBase.Device.Configuration.Motor.PolePairs.Value))
			{
				errorCode = 196;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalPolpairsDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Motor.PolePairs.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Motor.PolePairs.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Motor I2TUp
			else if (!(pluginMotorI2TUp ==
				deviceMotorI2TUp))
			{
				// I2T up and down are converted with the time mapping before they are compared.
				errorCode = 155;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalI2TUpDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Motor.I2TUp.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Motor.I2TUp.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Motor I2TDown
			else if (!(pluginMotorI2TDown ==
				deviceMotorI2TDown))
			{
				errorCode = 156;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalI2TDownDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Motor.I2TDown.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Motor.I2TDown.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Motor RatedCurrent
			else if (!(pluginMotorRatedCurrent ==
				deviceMotorRatedCurrent))
			{
				// Rated current is converted with the current mapping, as maximum current and hold
				// force are further down.
				errorCode = 32;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalRatedCurrentDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Motor.RatedCurrent.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Motor.RatedCurrent.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Motor Inductance
			else if (!(pluginMotorInductance ==
				deviceMotorInductance))
			{
				errorCode = 197;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorInductanceDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Motor.Inductance.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Motor.Inductance.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Motor Resistance
			else if (!(pluginMotorResistance ==
				deviceMotorResistance))
			{
				errorCode = 198;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorResistanceDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Motor.Resistance.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Motor.Resistance.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Motor CommutationAngle
			else if (!(Params.CmmoBase.Data.Configuration.Motor.Commutation.Angle.Value ==
				Params.CmmoBase.Device.Configuration.Motor.Commutation.Angle.Value))
			{
				errorCode = 223;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorCommutationAngleDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Motor.Commutation.Angle.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Motor.Commutation.Angle.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Motor CommutationStartVelocity
			else if (!(Params.CmmoBase.Data.Configuration.Motor.Commutation.StartVelocity.Value ==
				Params.CmmoBase.Device.Configuration.Motor.Commutation.StartVelocity.Value))
			{
				errorCode = 221;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorCommutationStartVelDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Motor.Commutation.StartVelocity.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Motor.Commutation.StartVelocity.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Motor CommutationMaxVelocity
			else if (!(Params.CmmoBase.Data.Configuration.Motor.Commutation.MaxVelocity.Value ==
				Params.CmmoBase.Device.Configuration.Motor.Commutation.MaxVelocity.Value))
			{
				errorCode = 222;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorCommutationMaxVelDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Motor.Commutation.MaxVelocity.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Motor.Commutation.MaxVelocity.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Motor GearId
			else if (!(Params.CmmoBase.Data.Configuration.Motor.GearID.Value ==
				Params.CmmoBase.Device.Configuration.Motor.GearID.Value))
			{
				errorCode = 148;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorGearIdDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Motor.GearID.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Motor.GearID.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Motor GearRatio_Numerator
			else if (!(Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value ==
				Params.CmmoBase.Device.Configuration.Motor.GearRatio.Numerator.Value))
			{
				// Both gear-ratio checks show the whole ratio through GetGearRatioString,
				// whichever half differs. For example, numerator 3 and denominator 1 give '
				// (3:1)', so the user sees both halves.
				errorCode = 92;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorGearRatioDescription.ID);
				pluginValue = GetGearRatioString(Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value, Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value);
				deviceValue = GetGearRatioString(Params.CmmoBase.Device.Configuration.Motor.GearRatio.Numerator.Value, Params.CmmoBase.Device.Configuration.Motor.GearRatio.Denominator.Value);
			}
			// Motor GearRatio_Denominator
			else if (!(Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value ==
				Params.CmmoBase.Device.Configuration.Motor.GearRatio.Denominator.Value))
			{
				errorCode = 93;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorGearRatioDescription.ID);
				pluginValue = GetGearRatioString(Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value, Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value);
				deviceValue = GetGearRatioString(Params.CmmoBase.Device.Configuration.Motor.GearRatio.Numerator.Value, Params.CmmoBase.Device.Configuration.Motor.GearRatio.Denominator.Value);
			}
			// Axis AxisId
			else if (!(Params.CmmoBase.Data.Configuration.Axis.TypeID.Value ==
				Params.CmmoBase.Device.Configuration.Axis.TypeID.Value))
			{
				errorCode = 146;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalAxisIdDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Axis.TypeID.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Axis.TypeID.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Axis Unlimited
			else if (!(Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value ==
				Params.CmmoBase.Device.Configuration.Axis.Unlimited.Value))
			{
				errorCode = 149;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalAxisUnlimtedDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Axis.Unlimited.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Axis ExtGearRatio_Numerator
			else if (!(Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value ==
				Params.CmmoBase.Device.Configuration.Axis.ExternalGearRatio.Numerator.Value))
			{
				// The external gear ratio is reported like the motor gear ratio, as the full ratio
				// on both sides, with code 201 for the numerator and 202 for the denominator.
				errorCode = 201;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalExtGearRatioDescription.ID);
				pluginValue = this.GetGearRatioString(Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value, Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value);
				deviceValue = this.GetGearRatioString(Params.CmmoBase.Device.Configuration.Axis.ExternalGearRatio.Numerator.Value, Params.CmmoBase.Device.Configuration.Axis.ExternalGearRatio.Denominator.Value);
			}
			// Axis ExtGearRatio_Denominator
			else if (!(Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value ==
				Params.CmmoBase.Device.Configuration.Axis.ExternalGearRatio.Denominator.Value))
			{
				errorCode = 202;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalExtGearRatioDescription.ID);
				pluginValue = this.GetGearRatioString(Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value, Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value);
				deviceValue = this.GetGearRatioString(Params.CmmoBase.Device.Configuration.Axis.ExternalGearRatio.Numerator.Value, Params.CmmoBase.Device.Configuration.Axis.ExternalGearRatio.Denominator.Value);
			}
			// Excm PolairtyInvers
			else if(!(Params.CmmoBase.Data.Configuration.Excm.PolarityInverse.Value ==
					  Params.CmmoBase.Device.Configuration.Excm.PolarityInverse.Value))
			{
				// This check alone formats with CurrentUICulture, while the others use
				// CurrentCulture.
				errorCode = 369;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalPolarityInverseDescription.ID);
				pluginValue = Params.CmmoBase.Data.Configuration.Excm.PolarityInverse.Value.ToString(System.Globalization.CultureInfo.CurrentUICulture);
				deviceValue = Params.CmmoBase.Device.Configuration.Excm.PolarityInverse.Value.ToString(System.Globalization.CultureInfo.CurrentUICulture);
			}
			// AxisBaseLoad
			else if (!(pluginAxisBaseLoad ==
				deviceAxisBaseLoad))
			{
				// The base load is converted with the mass mapping before it is compared.
				errorCode = 150;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalBaseLoadDescription.ID);
				pluginValue = Params.CmmoBase.Data.ApplicationData.Settings.Load.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.ApplicationData.Settings.Load.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}		
			// UseRecordTable
			else if (!(Params.CmmoBase.Data.ApplicationData.UsedFunctions.RecordSequence.Value ==
				Params.CmmoBase.Device.ApplicationData.UsedFunctions.RecordSequence.Value))
			{
				// All six used-function checks report code 147, so only the translated name tells
				// the user which function differs.
				errorCode = 147;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalUseRecordSequenceDescription.ID);
				pluginValue = Params.CmmoBase.Data.ApplicationData.UsedFunctions.RecordSequence.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.ApplicationData.UsedFunctions.RecordSequence.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// UseAsymmetricRamp
			else if (!(Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value ==
				Params.CmmoBase.Device.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value))
			{
				errorCode = 147;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalUseAsymmetricRampGeneratorDescription.ID);
				pluginValue = Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// UsePositionComparator
			else if (!(Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.Value ==
				Params.CmmoBase.Device.ApplicationData.UsedFunctions.PositionComparator.Value))
			{
				errorCode = 147;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalUsePositionComparatorDescription.ID);
				pluginValue = Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.ApplicationData.UsedFunctions.PositionComparator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// UseVelocityComparator
			else if (!(Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.Value ==
				Params.CmmoBase.Device.ApplicationData.UsedFunctions.VelocityComparator.Value))
			{
				errorCode = 147;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalUseVelocityComparatorDescription.ID);
				pluginValue = Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.ApplicationData.UsedFunctions.VelocityComparator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// UseTimeComparator
			else if (!(Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.Value ==
				Params.CmmoBase.Device.ApplicationData.UsedFunctions.TimeComparator.Value))
			{
				errorCode = 147;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalUseTimeComparatorDescription.ID);
				pluginValue = Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.ApplicationData.UsedFunctions.TimeComparator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// UseForceComparator
			else if (!(Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.Value ==
				Params.CmmoBase.Device.ApplicationData.UsedFunctions.ForceComparator.Value))
			{
				errorCode = 147;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalUseForceComparatorDescription.ID);
				pluginValue = Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.ApplicationData.UsedFunctions.ForceComparator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// MappingDout6
			else if (!(Params.CmmoBase.Data.ApplicationData.DigitalIO.DOUT6.Value ==	
				Params.CmmoBase.Device.ApplicationData.DigitalIO.DOUT6.Value))
			{
				// The digital-output mappings are formatted with plain ToString() and no culture,
				// and both report code 211.
				errorCode = 211;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMappingDout6Description.ID);
				pluginValue = Params.CmmoBase.Data.ApplicationData.DigitalIO.DOUT6.Value.ToString();
				deviceValue = Params.CmmoBase.Device.ApplicationData.DigitalIO.DOUT6.Value.ToString();
			}
			// MappingDout7
			else if (!(Params.CmmoBase.Data.ApplicationData.DigitalIO.DOUT7.Value ==
				Params.CmmoBase.Device.ApplicationData.DigitalIO.DOUT7.Value))
			{
				errorCode = 211;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMappingDout7Description.ID);
				pluginValue = Params.CmmoBase.Data.ApplicationData.DigitalIO.DOUT7.Value.ToString();
				deviceValue = Params.CmmoBase.Device.ApplicationData.DigitalIO.DOUT7.Value.ToString();
			}
			// AutomaticSaveAfterTeach
			else if (!(Params.CmmoBase.Data.ApplicationData.DigitalIO.AutomaticSaveAfterTeach.Value ==
				Params.CmmoBase.Device.ApplicationData.DigitalIO.AutomaticSaveAfterTeach.Value))
			{
				// AutomaticSaveAfterTeach is compared raw and reported with code 363.
				errorCode = 363;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalAutomaticSaveTeachDescription.ID);
				pluginValue = Params.CmmoBase.Data.ApplicationData.DigitalIO.AutomaticSaveAfterTeach.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.ApplicationData.DigitalIO.AutomaticSaveAfterTeach.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// SwitchConfiguration
			else if (!(Params.CmmoBase.Data.Axis.Options.SwitchConfiguration.Value ==
				Params.CmmoBase.Device.Axis.Options.SwitchConfiguration.Value))
			{
				// The switch configuration is compared raw; its value is formatted with the
				// current culture.
				errorCode = 210;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalSwitchConfigurationDescription.ID);
				pluginValue = Params.CmmoBase.Data.Axis.Options.SwitchConfiguration.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Axis.Options.SwitchConfiguration.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// HomingTarget
			else if (!(Params.CmmoBase.Data.Axis.Homing.Method.Target.Value ==
				Params.CmmoBase.Device.Axis.Homing.Method.Target.Value))
			{
				// Homing target and direction are compared raw and both report code 42, so the
				// translated name tells them apart.
				errorCode = 42;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalHomingTargetDescription.ID);
				pluginValue = Params.CmmoBase.Data.Axis.Homing.Method.Target.Value.ToString();
				deviceValue = Params.CmmoBase.Device.Axis.Homing.Method.Target.Value.ToString();
			}
			// HomingDirection
			else if (!(Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value ==
				Params.CmmoBase.Device.Axis.Homing.Method.Direction.Value))
			{
				errorCode = 42;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalHomingDirectionDescription.ID);
				pluginValue = Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value.ToString();
				deviceValue = Params.CmmoBase.Device.Axis.Homing.Method.Direction.Value.ToString();
			}
			// CrawlingVelocity
			else if (!(pluginAxisSearchVelocity ==
				pluginHomingCrawlingVelocity))
			{
				errorCode = 44;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalCrawlingVelocityDescription.ID);
				pluginValue = Params.CmmoBase.Data.Axis.Homing.Parameters.SearchVelocity.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Axis.Homing.ExtraParameters.CrawlingVelocity.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// DriveVelocity
			else if (!(pluginAxisSearchVelocity ==
				deviceHomingCrawlingVelocity))
			{
				errorCode = 45;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalDriveVelocityDescription.ID);
				pluginValue = Params.CmmoBase.Data.Axis.Homing.Parameters.SearchVelocity.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Axis.Homing.ExtraParameters.DriveVelocity.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// VelocityLimit
			else if (!(pluginHomingDriveVelocity ==
				deviceHomingDriveVelocity))
			{
				// The homing velocity limit is converted with the velocity mapping on both sides
				// before it is compared.
				errorCode = 48;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalVelocityLimitDescription.ID);
				pluginValue = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.VelocityLimit.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Axis.Homing.ExtraParameters.VelocityLimit.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// MessageDelay
			else if (!(pluginHomingMessageDelay ==
				deviceHomingMessageDelay))
			{
				// The message delay and, further down, the homing timeout are converted with the
				// time mapping.
				errorCode = 50;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMessageDelayDescription.ID);
				pluginValue = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.MessageDelay.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Axis.Homing.ExtraParameters.MessageDelay.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// GoToAxisZeroPoint
			else if (!(Params.CmmoBase.Data.Axis.Homing.ExtraParameters.GoToAxisZeroPoint.Value ==
				Params.CmmoBase.Device.Axis.Homing.ExtraParameters.GoToAxisZeroPoint.Value))
			{
				errorCode = 289;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalGoToAxisZeroPointDescription.ID);
				pluginValue = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.GoToAxisZeroPoint.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Axis.Homing.ExtraParameters.GoToAxisZeroPoint.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// AutomaticHoming
			else if (!(Params.CmmoBase.Data.Axis.Homing.ExtraParameters.AutomaticHoming.Value ==
				Params.CmmoBase.Device.Axis.Homing.ExtraParameters.AutomaticHoming.Value))
			{
				errorCode = 205;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalAutomaticHomingDescription.ID);
				pluginValue = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.AutomaticHoming.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Axis.Homing.ExtraParameters.AutomaticHoming.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// Timeout
			else if (!(pluginHomingTimeout ==
			    deviceHomingTimeout))
			{
				errorCode = 290;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalTimeoutDescription.ID);
				pluginValue = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.Timeout.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Axis.Homing.ExtraParameters.Timeout.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// AxisZeroPoint
			else if (!(pluginAxisZeroPoint ==
				deviceAxisZeroPoint))
			{
				errorCode = 47;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogAxisZeroPointDescription.ID);
				// The zero point is shown with two decimals ('F2') in the current culture. For
				// example, 12.3456 is displayed as 12.35.
				pluginValue = Params.CmmoBase.Data.Axis.Measurements.AxisZeroPoint.Value.ToString("F2");
				deviceValue = Params.CmmoBase.Device.Axis.Measurements.AxisZeroPoint.Value.ToString("F2");
			}
			// MotorOperationMode
			else if (!(Params.CmmoBase.Data.Motor.Operation.OperationMode.Value ==
				Params.CmmoBase.Device.Motor.Operation.OperationMode.Value))
			{
				// The operation mode is an enum, so ToString() shows its member name rather than a
				// number.
				errorCode = 229;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorOperationModeDescription.ID);
				pluginValue = Params.CmmoBase.Data.Motor.Operation.OperationMode.Value.ToString();
				deviceValue = Params.CmmoBase.Device.Motor.Operation.OperationMode.Value.ToString();
			}
			// MotorMaximumCurrent
			else if (!(pluginMotionMotorMaximumCurrent ==
				deviceMotionMotorMaximumCurrent))
			{
				errorCode = 86;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorMaximumCurrentDescription.ID);
				pluginValue = Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Motor.Operation.MotorCurrent.MaximumCurrent.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// MotorHoldForce
			else if (!(pluginMotionMotorHoldForce ==
				deviceMotionMotorHoldForce))
			{
				errorCode = 216;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorHoldForceDescription.ID);
				pluginValue = Params.CmmoBase.Data.Motor.Operation.MotorCurrent.HoldForce.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Motor.Operation.MotorCurrent.HoldForce.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// MotorVoltageLowerLimit 24V
			else if (!(pluginMotionMessages24VLower ==
				deviceMotionMessages24VLower))
			{
				// The voltage checks set subIndex to 0 for the 24 V limits and to 1 for the 48 V
				// limits, and add the voltage to the name. Lower limits report 73 and upper limits
				// 74. A 48 V lower-limit mismatch therefore ends up as '<name> 48 V (73.1)'.
				errorCode = 73;
				subIndex = 0;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorVoltageLowerLimitDescription.ID);
				objName = objName + " 24 V";
				pluginValue = Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit24VLow.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit24VLow.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// MotorVoltageUpperLimit 24V
			else if (!(pluginMotionMessages24VUpper ==
				deviceMotionMessages24VUpper))
			{
				errorCode = 74;
				subIndex = 0;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorVoltageUpperLimitDescription.ID);
				objName = objName + " 24 V";
				pluginValue = Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit24VHigh.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit24VHigh.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// MotorVoltageLowerLimit 48V
			else if (!(pluginMotionMessages48VLower ==
				deviceMotionMessages48VLower))
			{
				errorCode = 73;
				subIndex = 1;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorVoltageLowerLimitDescription.ID);
				objName = objName + " 48 V";
				pluginValue = Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit48VLow.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit48VLow.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// MotorVoltageUpperLimit 48V
			else if (!(pluginMotionMessages48VUpper ==
				deviceMotionMessages48VUpper))
			{
				errorCode = 74;
				subIndex = 1;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorVoltageUpperLimitDescription.ID);
				objName = objName + " 48 V";
				pluginValue = Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit48VHigh.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit48VHigh.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// MotorBrakeLockDelay
			else if (!(pluginMotionMotorBrakeLockDelay ==
				deviceMotionMotorBrakeLockDelay))
			{
				// Brake lock and unlock delays are converted with the time mapping and report 214
				// and 215.
				errorCode = 214;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorBrakeLockDelayDescription.ID);
				pluginValue = Params.CmmoBase.Data.Motor.BrakeControl.LockDelay.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Motor.BrakeControl.LockDelay.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// MotorBrakeUnlockDelay
			else if (!(pluginMotionMotorBrakeUnlockDelay ==
				deviceMotionMotorBrakeUnlockDelay))
			{
				errorCode = 215;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalMotorBrakeUnlockDelayDescription.ID);
				pluginValue = Params.CmmoBase.Data.Motor.BrakeControl.UnlockDelay.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Motor.BrakeControl.UnlockDelay.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// TFF BaseNumerator
			else if (!(Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Base.Numerator.Value ==
				Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Base.Numerator.Value))
			{
				// The torque feed-forward fractions are compared raw, numerator and denominator
				// separately, each with its own code from 352 to 355.
				errorCode = 352;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalTFFBaseNumDescription.ID);
				pluginValue = Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Base.Numerator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Base.Numerator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// TFF BaseDenominator
			else if (!(Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Base.Denominator.Value ==
				Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Base.Denominator.Value))
			{
				errorCode = 353;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalTFFBaseDenDescription.ID);
				pluginValue = Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Base.Denominator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Base.Denominator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// TFF VelCompensationNumerator
			else if (!(Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Numerator.Value ==
				Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Numerator.Value))
			{
				errorCode = 354;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalTFFBaseNumDescription.ID);
				pluginValue = Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Numerator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Numerator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}
			// TFF VelCompensationDenominator
			else if (!(Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Denominator.Value ==
				Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Denominator.Value))
			{
				errorCode = 355;
				objName = base.Plugin.GetTranslation(Translations.DialogDeviceDataSyncDialogInternalTFFBaseDenDescription.ID);
				pluginValue = Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Denominator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
				deviceValue = Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Denominator.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
			}

			// The code is appended in parentheses, followed by the sub-index if one was set. For
			// example, code 145 gives '<name> (145)', and code 74 with subIndex 1 gives '<name> 48
			// V (74.1)'.
			if (errorCode != 0)
			{
				if (subIndex == -1)
				{
					objName = objName + " (" + errorCode.ToString(System.Globalization.CultureInfo.CurrentCulture) + ")";
				}
				else
				{
					objName = objName + " (" + errorCode.ToString(System.Globalization.CultureInfo.CurrentCulture) + "." + subIndex.ToString(System.Globalization.CultureInfo.CurrentCulture) + ")";
				}
				return false;
			}
			else
			{
				return true;
			}
			#endregion
		}

		/// <summary>
		/// Validate device configuration.
		/// </summary>
		/// <returns>Is configuration valid.</returns>
		protected override bool IsDeviceConfigurationValid()
		{
			// configsEqual is set only inside the action switch below. A Cancel action and every
			// early return leave the result false.
			bool configsEqual = false;

			// Read Excm configuration
			this.ExecuteSyncMethod("ReadExcmConfiguration");
			// Read Fieldbus configuration
			this.ExecuteSyncMethod("ReadDeviceFieldbusData");
			// Read Fieldbus status
			this.ExecuteSyncMethod("ReadActualFieldbusStatus");


			// The hidden-parameter comparison runs up front. Its result counts only if every
			// earlier check in the decision chain below finds no difference.
			string objName, pluginValue, deviceValue;
			bool isHiddenValid = this.IsHiddenConfigurationValid(out objName, out pluginValue, out deviceValue);

			// This is integer or rational division of the device feed constant, and it assumes the
			// denominator read from the device is nonzero. The device's feed constants are in its decimal places.
			this.ExecuteSyncMethod("ReadDeviceAccuracy");
			Params.CmmoBase.Device.Configuration.Axis.FeedM1.Value = MapToDisplayValue.CalculatePositionDeviceDisplayValue(base.ServiceProvider, Params.CmmoBase.Device.ValueMapping.FeedConstantM1.Numerator.Value / Params.CmmoBase.Device.ValueMapping.FeedConstantM1.Denominator.Value);
			Params.CmmoBase.Device.Configuration.Axis.FeedM2.Value = MapToDisplayValue.CalculatePositionDeviceDisplayValue(base.ServiceProvider, Params.CmmoBase.Device.ValueMapping.FeedConstantM2.Numerator.Value / Params.CmmoBase.Device.ValueMapping.FeedConstantM2.Denominator.Value);
			// ExternalGear is true unless both halves of the device ratio are 1. For example, 1:1
			// gives false, while 2:1 and 1:2 give true.
			Params.CmmoBase.Device.Configuration.Axis.ExternalGear.Value = Params.CmmoBase.Device.Configuration.Axis.ExternalGearRatio.Numerator.Value != 1 || Params.CmmoBase.Device.Configuration.Axis.ExternalGearRatio.Denominator.Value != 1;
			

			// A device name that differs from the plug-in name is accepted only if the plug-in
			// reports it as valid and unique. The comparison ignores case, so 'Axis1' and 'AXIS1'
			// count as the same name.
			String nameDevice = ((IDrivesVarsT)Params).Drives.Device.Data.DeviceName.Value;

			String namePlugin = base.Plugin.PluginName;

			bool sameNames = String.Compare(nameDevice, namePlugin, true, System.Globalization.CultureInfo.CurrentCulture) == 0;

			bool deviceNameValid = sameNames || base.Plugin.CheckPlugInNameIsValidAndUnique(nameDevice);
			// The result is stored in a runtime variable and is used again after an upload, to
			// warn about the name and to decide the result.
			Params.CmmoBase.Runtime.Configuration.DeviceNameValid.Value = deviceNameValid;

			// The reads above can lose the connection; the check then stops before any repository
			// work or dialogs.
			if (this.IsOnline() == false)
				return false;

			// A device index of -1 marks the type code as unreadable below. Indices 0 to 3 choose
			// the unit system in the upload branch.
			Int32 systemOfMeasurementsIndexDevice = Params.CmmoBase.Device.SystemOfMeasurements.Index.Value;
			Int32 systemOfMeasurementsIndexPlugin = Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value;

			RepositoryFactory rf = this.RepositoryFactory;
			IControllerRepository controllerRepository = rf.GetControllerRepository();
			IMotorRepository motorRepository = rf.GetMotorRepository();
			IAxisRepository axisRepository = rf.GetAxisRepository();


			// The controller code comes from the product-type mapping. An unmapped product gives
			// an empty code, and if the repository finds no controller for it, the 'unknown
			// device' message follows.
			String controllerTypeCodeDevice = this.GetControllerTypeCode();
			String excmTypeCodeDevice = this.GetExcmTypeCodeDevice();

			Controller controllerDevice = controllerRepository.GetController(controllerTypeCodeDevice);
			Motor motorDevice = null;

			// The motor is looked up only for a known controller. A ConstraintException from that
			// lookup makes the device count as unknown, because both values are set to null.
			if (controllerDevice != null)
			{
				try
				{
					motorDevice = GetMotorDevice(motorRepository, this.GetControllerType(), null);
				}
				catch (System.Data.ConstraintException)
				{
					controllerDevice = null;
					motorDevice = null;
				}
			}

			// Plugin-side objects come from the ids stored in the project; device-side ones come
			// from the ids read from the device.
			Controller controllerPlugin = controllerRepository.GetControllerById((int)Params.CmmoBase.Data.Configuration.Controller.TypeID.Value);
			Motor motorPlugin = motorRepository.GetMotorById(controllerPlugin, Params.CmmoBase.Data.Configuration.Motor.TypeID.Value);

			Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Axis axisDevice = axisRepository.GetAxisById(Params.CmmoBase.Device.Configuration.Axis.TypeID.Value);
			Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Axis axisPlugin = axisRepository.GetAxisById(Params.CmmoBase.Data.Configuration.Axis.TypeID.Value);
			Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Gear gearDevice = motorRepository.GetGearById(Params.CmmoBase.Device.Configuration.Motor.GearID.Value);

			Int64 gearRatioNumeratorDevice = Params.CmmoBase.Device.Configuration.Motor.GearRatio.Numerator.Value;
			Int64 gearRatioDenominatorDevice = Params.CmmoBase.Device.Configuration.Motor.GearRatio.Denominator.Value;

			// For an inch device (index 1), the axis catalogue's stroke and feed constant are
			// divided by 25.4, the number of millimetres in an inch. For example, 100 becomes
			// about 3.937, so the values match the device's unit when they are used on upload.
			if (systemOfMeasurementsIndexDevice == 1 && axisDevice != null)
			{
				axisDevice.WorkingStroke = axisDevice.WorkingStroke / 25.4;
				axisDevice.FeedConstant = axisDevice.FeedConstant / 25.4;
			}

			bool unlimitedDevice = Params.CmmoBase.Device.Configuration.Axis.Unlimited.Value;
			bool parallelMountDevice = Params.CmmoBase.Device.Configuration.Axis.ParallelMount.Value;

			// The device and measured feed constants are compared further down with a tolerance of
			// 1e-4. On upload, the device values are copied into the project.
			double feedM1Device = Params.CmmoBase.Device.Configuration.Axis.FeedM1.Value;
			double feedMeasuredM1 = Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value;
			double feedM2Device = Params.CmmoBase.Device.Configuration.Axis.FeedM2.Value;
			double feedMeasuredM2 = Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM2.Value;
			Int64 externalRatioNumeratorDevice = Params.CmmoBase.Device.Configuration.Axis.ExternalGearRatio.Numerator.Value;
			Int64 externalRatioDenominatorDevice = Params.CmmoBase.Device.Configuration.Axis.ExternalGearRatio.Denominator.Value;
			CMMOBaseVarsT.ControlInterfacesEnum controlInterfaceDevice = Params.CmmoBase.Device.Configuration.Controller.ControlInterface.Value;
			CMMOBaseVarsT.ControlInterfacesEnum controlInterfacePlugin = Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value;
			CMMOBaseVarsT.PointOfOriginEnum originDevice = Params.CmmoBase.Device.Axis.Measurements.PointOfOrigin.Value;
			CMMOBaseVarsT.PointOfOriginEnum originPlugin = Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.Value;
			CMMOBaseVarsT.FhppProfilesEnum fieldbusProfile = Params.CmmoBase.Device.Controller.Fieldbus.Profile.Value;
			CMMOBaseVarsT.MotorOperationModesEnum operationMode = Params.CmmoBase.Device.Motor.Operation.OperationMode.Value;
			CMMOBaseVarsT.ControllerLoadVoltagesEnum ikvInDevice = Params.CmmoBase.Device.Configuration.Controller.LoadVoltage.Value;
			CMMOBaseVarsT.ControllerLoadVoltagesEnum ikvInPlugin = Params.CmmoBase.Data.Configuration.Controller.LoadVoltage.Value;
			DeviceDataSyncDialog.DialogAction action = DeviceDataSyncDialog.DialogAction.DoNothing;


			// The dialog object is created with upload, download and sync disabled but is not
			// shown here. The decisions below go through DeviceDataSyncDialogs.
			DeviceDataSyncDialog frm = new DeviceDataSyncDialog();
			frm.ServiceProvider = base.ServiceProvider;
			frm.UploadEnabled = false;
			frm.DownloadEnabled = false;
			frm.SyncEnabled = false;

			// An unknown controller ends the check with a message; no sync dialog is offered.
			if (controllerDevice == null)
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(Translations.DialogErrorMessagesUnknownDevice.ID, Translations.DialogErrorMessagesTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// The device type code counts as unreadable when the motor or axis lookup failed or
			// the unit index is -1. The plugin counts as uninitialised when its motor or axis is
			// missing.
			bool couldNotGetTypecodeFromDevice = motorDevice == null || axisDevice == null || systemOfMeasurementsIndexDevice == -1;
			bool pluginNotInitialized = motorPlugin == null || axisPlugin == null;

			// The chain picks the first case that applies, in this order, and asks the user once.
			// When nothing differs, action stays DoNothing and the configuration counts as equal.
			if (couldNotGetTypecodeFromDevice && pluginNotInitialized)
			{
				action = DeviceDataSyncDialogs.ShowPlugInAndDeviceNotInitialized((CmmoBasePlugIn)base.Plugin);
			}
			else if (pluginNotInitialized)
			{
				action = DeviceDataSyncDialogs.ShowPlugInNotInitialized((CmmoBasePlugIn)base.Plugin, excmTypeCodeDevice);
			}
			else if (controlInterfacePlugin == CMMOBaseVarsT.ControlInterfacesEnum.Modbus && !Params.CmmoBase.Device.FirmwareSupportedFeatures.Modbus.Value)
			{
				action = DeviceDataSyncDialogs.ShowFeatureNotSupported((CmmoBasePlugIn)base.Plugin, controlInterfaceDevice, controlInterfacePlugin, couldNotGetTypecodeFromDevice);
			}
			else if (couldNotGetTypecodeFromDevice)
			{
				action = DeviceDataSyncDialogs.ShowDeviceNotInitialized((CmmoBasePlugIn)base.Plugin, Params.CmmoBase.Runtime.Configuration.ExcmTypeCode.Value);
			}
			else if (systemOfMeasurementsIndexDevice != systemOfMeasurementsIndexPlugin)
			{
				action = DeviceDataSyncDialogs.ShowSystemOfMeasurementsDiffers((CmmoBasePlugIn)base.Plugin, systemOfMeasurementsIndexDevice, systemOfMeasurementsIndexPlugin);
			}
			else if (excmTypeCodeDevice != Params.CmmoBase.Runtime.Configuration.ExcmTypeCode.Value)
			{
				action = DeviceDataSyncDialogs.ShowTypecodeDiffers((CmmoBasePlugIn)base.Plugin, excmTypeCodeDevice, Params.CmmoBase.Runtime.Configuration.ExcmTypeCode.Value);
			}
			else if (ikvInDevice != ikvInPlugin)
			{
				action = DeviceDataSyncDialogs.ShowIntermediateCircuitVoltageDiffers((CmmoBasePlugIn)base.Plugin, ikvInDevice, ikvInPlugin);
			}
			else if (controlInterfaceDevice != controlInterfacePlugin)
			{
				action = DeviceDataSyncDialogs.ShowControlInterfaceDiffers((CmmoBasePlugIn)base.Plugin, controlInterfaceDevice, controlInterfacePlugin);
			}
			else if (Math.Abs(feedM1Device - feedMeasuredM1) > 1E-4)
			{
				action = DeviceDataSyncDialogs.ShowFeedConstantDiffers((CmmoBasePlugIn)base.Plugin, feedM1Device, feedMeasuredM1, true);
			}
			else if (Math.Abs(feedM2Device - feedMeasuredM2) > 1E-4)
			{
				action = DeviceDataSyncDialogs.ShowFeedConstantDiffers((CmmoBasePlugIn)base.Plugin, feedM2Device, feedMeasuredM2, false);
			}
			else if (originDevice != originPlugin)
			{
				action = DeviceDataSyncDialogs.ShowPointOfOriginDiffers((CmmoBasePlugIn)base.Plugin, originDevice, originPlugin);
			}
			else if (isHiddenValid == false)
			{
				action = DeviceDataSyncDialogs.ShowInternalParametersDiffers((CmmoBasePlugIn)base.Plugin, objName, pluginValue, deviceValue);
			}
			else if (sameNames == false)
			{
				action = DeviceDataSyncDialogs.ShowNameDiffers((CmmoBasePlugIn)base.Plugin, nameDevice, namePlugin);
			}

			// Cancel leaves configsEqual false; every other action sets it inside the switch.
			if (action != DeviceDataSyncDialog.DialogAction.Cancel)
			{
				switch (action)
				{
					case Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction.Upload:
						// flag to do some workarounds in synchronization
						Params.CmmoBase.Plugin.Configuration.Uploading.Value = true;
						// Upload is sent twice: once here, and again after the project
						// configuration has been rebuilt from device data below. The Uploading
						// flag set just before is not reset in this method.
						base.ServiceProvider.SendCommand("UploadCommand", CommandEventArgs.Empty);

						if (!deviceNameValid)
						{
							String message = base.Plugin.GetTranslation(this.Translations.MessageDialogWrongDeviceName.ID);
							message = String.Format(System.Globalization.CultureInfo.CurrentCulture, message, nameDevice);

							base.Plugin.DrivesGuiManager.ShowMessageBox(message, this.Translations.MessageDialogWrongDeviceNameTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}

						// Indices 0 and 1 set the linear unit system, 2 and 3 the rotative one.
						// Any other value leaves both unchanged.
						switch (systemOfMeasurementsIndexDevice)
						{
							case 0: Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value = CMMOBaseVarsT.LinearMeasurementsEnum.Metric; break;
							case 1: Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value = CMMOBaseVarsT.LinearMeasurementsEnum.Inch; break;
							case 2: Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.Value = CMMOBaseVarsT.RotativeMeasurementsEnum.Revolutions; break;
							case 3: Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.Value = CMMOBaseVarsT.RotativeMeasurementsEnum.Degree; break;
						}

						// The project's controller, motor and axis are replaced by those found for
						// the device. SetMotor, the type-code strings and the axis id all come
						// from these lookups.
						Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = controllerDevice.Id;

						ConfigurationHelper.SetMotor(Params, controllerDevice, motorDevice);

						String motorTypeCode = motorDevice.TypeCode;

						Params.CmmoBase.Runtime.Configuration.MotorDescription.Value = motorTypeCode;
						Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value = this.GetControllerType();

						// Without a known device gear, the project gets gear id -1 and the ratio
						// 1:1.
						if (gearDevice != null)
						{
							Params.CmmoBase.Data.Configuration.Motor.GearID.Value = gearDevice.Id;
							Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value = gearRatioNumeratorDevice;
							Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value = gearRatioDenominatorDevice;
						}
						else
						{
							Params.CmmoBase.Data.Configuration.Motor.GearID.Value = -1;
							Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value = 1;
							Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value = 1;
						}

						Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = axisDevice.Id;
						Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value = unlimitedDevice;
						Params.CmmoBase.Data.Configuration.Axis.ParallelMount.Value = parallelMountDevice;
						Params.CmmoBase.Data.Configuration.Axis.ParallelMountRatio.Numerator.Value = 1;
						Params.CmmoBase.Data.Configuration.Axis.ParallelMountRatio.Denominator.Value = 1;
						// the data manager loads this motor and axis and sets what follows from them, as after a configuration change
						base.ServiceProvider.SendCommand("UpdateOnConfigurationChanged", CommandEventArgs.Empty);

						// read accuracy and feed constant from device
						this.ExecuteSyncMethod("ReadDeviceAccuracy");
						// Accuracy and feed constant are read again after
						// UpdateOnConfigurationChanged. The device's feed fractions are then
						// copied over the plugin's value mapping for both M1 and M2.
						this.ExecuteSyncMethod("ReadDeviceFeedConstant");

						Params.CmmoBase.Plugin.ValueMapping.FeedConstantM1.Numerator.Value = Params.CmmoBase.Device.ValueMapping.FeedConstantM1.Numerator.Value;
						Params.CmmoBase.Plugin.ValueMapping.FeedConstantM1.Denominator.Value = Params.CmmoBase.Device.ValueMapping.FeedConstantM1.Denominator.Value;

						Params.CmmoBase.Plugin.ValueMapping.FeedConstantM2.Numerator.Value = Params.CmmoBase.Device.ValueMapping.FeedConstantM2.Numerator.Value;
						Params.CmmoBase.Plugin.ValueMapping.FeedConstantM2.Denominator.Value = Params.CmmoBase.Device.ValueMapping.FeedConstantM2.Denominator.Value;

						Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value = feedM1Device;
						Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM2.Value = feedM2Device;
						
						// A catalogue axis that has a feed constant supplies the feed. A
						// user-defined axis, or one without a value, gets the feed read from the
						// device for M1.
						if (axisDevice.FeedConstant != null && axisDevice.IsUserDefinedAxis == false)
						{
							Params.CmmoBase.Data.Configuration.Axis.Feed.Value = axisDevice.FeedConstant.Value;
						}
						else
						{
							Params.CmmoBase.Data.Configuration.Axis.Feed.Value = feedM1Device;
						}

						Params.CmmoBase.Plugin.SystemOfMeasurements.Accuracy.Value = Params.CmmoBase.Device.SystemOfMeasurements.Accuracy.Value;
						Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value = externalRatioNumeratorDevice;
						Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value = externalRatioDenominatorDevice;

						// Same rule as for the device-side ExternalGear flag above: a 1:1 ratio
						// means no external gear.
						if (externalRatioNumeratorDevice == 1 && externalRatioDenominatorDevice == 1)
						{
							Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value = false;
						}
						else
						{
							Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value = true;
						}

						Params.CmmoBase.Data.Configuration.Axis.Linear.Value = axisDevice.Linear;
						Params.CmmoBase.Data.Motor.Operation.OperationMode.Value = operationMode;
						Params.CmmoBase.Data.Controller.Fieldbus.Profile.Value = fieldbusProfile;

						base.ServiceProvider.GlobalVariables.ResumeValueChangedEvents(true);

						base.ServiceProvider.SendCommand("UploadCommand", CommandEventArgs.Empty);
						this.ServiceProvider.SendCommand("UpdateTorqueFeedForeward", CommandEventArgs.Empty);

						// refresh ProjectIdentifier in tthe plugin
						this.ExecuteSyncMethod("ReadProjectIdentifier");
						// The project takes the device's project identifier. IsProjectUpToDate
						// then finds the two equal, as long as neither changes and the identifier
						// isn't empty.
						Params.CmmoBase.Data.ProjectIdentifier.Value = Params.CmmoBase.Device.ProjectIdentifier.Value;

						// An upload counts as success only if the device name was valid and the
						// shared last-operation flag reports success.
						configsEqual = deviceNameValid && ((IDrivesVarsT)Params).Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value;
						break;
					// Download and Sync are started by command and judged by the same shared
					// success flag.
					case Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction.Download:
						base.ServiceProvider.SendCommand("DownloadCommand", CommandEventArgs.Empty);						
						configsEqual = ((IDrivesVarsT)Params).Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value;
						break;
					case Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction.Sync:
						base.ServiceProvider.SendCommand("SyncCommand", CommandEventArgs.Empty);
						configsEqual = ((IDrivesVarsT)Params).Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value;
						break;
					// The user chose to keep both sides as they are, or no difference was found;
					// the configuration counts as equal.
					case Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction.DoNothing:
						configsEqual = true;
						break;
				}
			}

			return configsEqual;
		}

		/// <summary>
		/// Maps the device product type number to a controller type code. An unknown number gives
		/// an empty string, and then the repository lookup finds no controller.
		/// </summary>
		/// <summary>
		/// The controller type name of the connected device; the device plug-ins append the segments of their family to
		/// the base's type code.
		/// </summary>
		protected virtual string GetControllerType()
		{
			return GetControllerTypeCode();
		}

		/// <summary>
		/// Hands the device's control to the FHPP profile (the channel file's ActivateFhpp); false if the device refuses.
		/// </summary>
		protected bool TryToActivateFhpp()
		{
			try
			{
				this.ExecuteSyncMethod("ActivateFhpp");
				return true;
			}
			catch (Exception)
			{
				// Any exception gives false, not only a refusal by the device.
				return false;
			}
		}

		/// <summary>
		/// The motor the connected device reports: the motor id the device holds, for the controller of the name (the device
		/// plug-ins look it up by their drive system or identcode).
		/// </summary>
		protected virtual Motor GetMotorDevice(IMotorRepository motorRepository, string controllerName, DriveSystem driveSystemDevice)
		{
			Controller controllerDevice = this.RepositoryFactory.GetControllerRepository().GetController(controllerName);
			// Null when the controller name isn't in the repository. The driveSystemDevice
			// argument is not used here.
			return controllerDevice != null ? motorRepository.GetMotorById(controllerDevice, Params.CmmoBase.Device.Configuration.Motor.TypeID.Value) : null;
		}

		/// <summary>The FHPP+ monitor's communication methods of a device plug-in (the base has none).</summary>
		protected virtual void RegisterFhppPlusMonitorCommunicationMethods()
		{
		}

		/// <summary>
		/// Counterpart of RegisterFhppPlusMonitorCommunicationMethods; it is also empty in this
		/// class.
		/// </summary>
		protected virtual void UnregisterFhppPlusMonitorCommunicationMethods()
		{
		}

		/// <summary>
		/// Whether the firmware of the connected device can be used (checked after the plug-in version; the base takes
		/// every firmware).
		/// </summary>
		protected virtual bool IsFirmwareCompatible()
		{
			return true;
		}

		/// <summary>
		/// Asks the user what to do with a device that is not initialized (or not set up as the project).
		/// </summary>
		protected virtual DeviceDataSyncDialog.DialogAction ShowDeviceNotInitializedDialog(Controller controllerDevice, Motor motorPlugIn, Motor motorDevice, bool isPlugInNotInitialized, bool controllersNotEqual)
		{
			// The base ignores every parameter and shows the plain 'not initialised' dialog with
			// the project's EXCM type code.
			return DeviceDataSyncDialogs.ShowDeviceNotInitialized((CmmoBasePlugIn)base.Plugin, Params.CmmoBase.Runtime.Configuration.ExcmTypeCode.Value);
		}

		/// <summary>
		/// Four product type numbers are mapped and anything else gives an empty string. Device
		/// plug-ins can override the mapping. GetControllerType returns this same string unless it
		/// is overridden.
		/// </summary>
		protected virtual String GetControllerTypeCode()
		{
			//added for EMCA / CMXH
			switch(Params.CmmoBase.Device.Identification.ProductType.Value)
			{   
				case 117703432:
					return "CMXH";
				case 34144525:
					return "EXCM";
				case 117702927:
					return "CMMO";
				case 34079233:
					return "EMCA";	
			}

			return "";
		}

		/// <summary>
		/// Builds an EXCM type code from the device's EXCM configuration: the size number, X and Y
		/// workspace, then segments chosen by size, brake and motor position. Each switch appends
		/// nothing for a value it doesn't list. For example, size Entry10 with X 100, Y 200, no
		/// brake and the motor at the bottom gives 'EXCM-&lt;size number&gt;-100-200-GF-ST-B...'.
		/// </summary>
		private string GetExcmTypeCodeDevice()
		{
			String typeCode = "EXCM-";
			
			typeCode += Params.CmmoBase.Device.Configuration.Excm.Size.IntValue;

			typeCode += "-";
			typeCode += Params.CmmoBase.Device.Configuration.Excm.WorkspaceX.Value;

			typeCode += "-";
			typeCode += Params.CmmoBase.Device.Configuration.Excm.WorkspaceY.Value;

			typeCode += "-";
			switch (Params.CmmoBase.Device.Configuration.Excm.Size.Value)
			{
				case CMMOBaseVarsT.ExcmSizesEnum.Entry10: typeCode += "GF-"; break;
				case CMMOBaseVarsT.ExcmSizesEnum.Entry30:
				case CMMOBaseVarsT.ExcmSizesEnum.Entry40: typeCode += "KF-"; break;
			}

			switch (Params.CmmoBase.Device.Configuration.Excm.BrakeAvailable.Value)
			{
				case CMMOBaseVarsT.VariantBrakeAvailableEnum.SWithoutBrake: typeCode += "ST-"; break;
				case CMMOBaseVarsT.VariantBrakeAvailableEnum.BWithBrake: typeCode += "SB-"; break;
			}

			switch (Params.CmmoBase.Device.Configuration.Excm.MotorPosition.Value)
			{
				case CMMOBaseVarsT.MotorPositionsEnum.Bottom: typeCode += "B..."; break;
				case CMMOBaseVarsT.MotorPositionsEnum.Top: typeCode += "T..."; break;
			}

			return typeCode;
		}

		/// <summary>
		/// validate the plugin version against the firmware version
		/// </summary>
		/// <returns>true if plugin version is compatible</returns>
		protected override bool IsPluginVersionCompatible()
		{
			try
			{
				Version pluginVersion = new Version(this.PluginVersion);
				Version firmwareVersion = new Version(Params.CmmoBase.Device.Information.MinimalPlugInVersion.Value);

				// Version compares component by component, so plug-in 2.1 against a minimum of
				// 2.10 is older (1 < 10) and is refused.
				if (pluginVersion < firmwareVersion)
				{
					String message = String.Format( System.Globalization.CultureInfo.CurrentCulture, ((TranslationTable)ServiceProvider.TransTable).Translate(this.Translations.DialogPluginVersionNotCompatibleEx.ID), firmwareVersion);

					// The title is passed as a translation key string rather than through the
					// typed table.
					this.Plugin.DrivesGuiManager.ShowMessageBox(message, "MessageDialog.PluginVersionNotCompatibleTitle", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			catch (Exception)
			{ }
			
			return IsFirmwareCompatible();
		}

		/// <summary>
		/// Writes the hidden parameter groups to the device in this fixed order, motor and axis
		/// configuration first. DownloadHiddenParameters calls it only while the device reports
		/// TORNETOR control.
		/// </summary>
		protected virtual void DownloadInternalParameters()
		{
			this.ExecuteSyncMethod("DownloadMotorAndAxisConfiguration");
			this.ExecuteSyncMethod("DownloadAxisOptionsHidden");
			this.ExecuteSyncMethod("DownloadHomingHidden");
			this.ExecuteSyncMethod("DownloadMeasurementsHidden");
			this.ExecuteSyncMethod("DownloadControllerHidden");
		}

		/// <summary>
		/// Always true for this device family.
		/// </summary>
		protected override bool UseNewProgressDialog
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Checksum handling does nothing for this family, because both overrides are empty.
		/// </summary>
		protected override void EnableChecksum()
		{ }

		protected override void DisableChecksum()
		{ }

		/// <summary>
		/// Copies the project's interface, operation mode and fieldbus profile into the device
		/// variables and creates a new Motion object. It then probes the Ethernet interface before
		/// it calls base.GoOnline. Each probe failure shows a message and returns false without
		/// calling the base. After a successful base call it sets up timeout monitoring and starts
		/// polling.
		/// </summary>
		public override bool GoOnline()
		{
			Params.CmmoBase.Device.Configuration.Controller.ControlInterface.Value = Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value;
			Params.CmmoBase.Device.Motor.Operation.OperationMode.Value = Params.CmmoBase.Data.Motor.Operation.OperationMode.Value;
			Params.CmmoBase.Device.Controller.Fieldbus.Profile.Value = Params.CmmoBase.Data.Controller.Fieldbus.Profile.Value;

			// A new IMotion replaces the old one on every attempt, including attempts that fail
			// later.
			_motion = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Motion((CmmoBasePlugIn)base.Plugin);

			this.SetTimeout(5000, 5000, 5000, 1);

			try
			{
				// The first Ethernet port found becomes the active port; an empty or null list
				// keeps the previous one.
				string[] ports = this.GetListOfPorts("Ethernet");
				if (ports != null && ports.Length > 0)
				{
					((IDrivesVarsT)Params).Drives.Plugin.Configuration.ActiveComport.Value = ports[0];
				}
			}
			catch (NoComInterfaceException)
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox("MessageDialog.NoInterfacesAvailable", "MessageDialog.CommunicationError", MessageBoxButtons.OK, MessageBoxIcon.Error);
				base.Plugin.WriteToOutputWindow(OutputMessageType.Error, base.Plugin.GetTranslation("MessageDialog.NoInterfacesAvailable"));
				return false;
			}

			try
			{
				// Opening and closing the interface once is a probe. It turns a missing device or
				// a busy or unavailable port into one of the exceptions caught below before the
				// base connects.
				this.OpenInterface();
				this.CloseInterface();
			}
			catch (OpenCommException)
			{
				base.Plugin.WriteToOutputWindow(OutputMessageType.Warning, base.Plugin.GetTranslation("OutputWindows.NoDeviceConnected"));
				base.Plugin.DrivesGuiManager.ShowMessageBox("MessageDialog.NoDeviceConnected", "MessageDialog.Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Only the 'no device' path closes the interface again before returning.
				this.CloseInterface();
				return false;
			}
			catch (NoComInterfaceException)
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox("MessageDialog.NoInterfacesAvailable", "MessageDialog.CommunicationError", MessageBoxButtons.OK, MessageBoxIcon.Error);
				base.Plugin.WriteToOutputWindow(OutputMessageType.Error, base.Plugin.GetTranslation("MessageDialog.NoInterfacesAvailable"));
				return false;
			}
			catch (ComportInUseException)
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox("MessageDialog.NoDeviceConnected", "MessageDialog.CommunicationError", MessageBoxButtons.OK, MessageBoxIcon.Error);
				base.Plugin.WriteToOutputWindow(OutputMessageType.Error, base.Plugin.GetTranslation("OutputWindows.NoDeviceConnected"));
				return false;
			}
			catch (ComportNotAvailableException)
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox("MessageDialog.ComportNotAvailable", "MessageDialog.CommunicationError", MessageBoxButtons.OK, MessageBoxIcon.Error);
				base.Plugin.WriteToOutputWindow(OutputMessageType.Error, base.Plugin.GetTranslation("MessageDialog.ComportNotAvailable"));
				return false;
			}

			if (base.GoOnline())
			{
				// read IP settings
				this.ServiceProvider.SendCommand("ReadCurrentNetworkSettings", CommandEventArgs.Empty);

				// With monitoring enabled, one status read is timed and sets the device's
				// connection timeout before monitoring is activated. The same setting decides in
				// GoOffline whether monitoring is deactivated.
				if (!Params.CmmoBase.Plugin.Configuration.DeactivateTimeoutMonitoring.Value)
				{
					DateTime dt1 = DateTime.Now;
					this.ExecuteSyncMethod("ReadStatus");
					DateTime dt2 = DateTime.Now;

					TimeSpan ts = dt2 - dt1;

					// The timeout is one status read plus 1000 ms. The whole duration is used, so
					// a read of 1.2 s gives 1200 + 1000 = 2200.
					Params.CmmoBase.Runtime.ConnectionTimeout.Value = (int)ts.TotalMilliseconds + 1000;
					this.ExecuteSyncMethod("ActivateTimeoutMonitoring");
				}

				// Polling starts only after a successful connection: status every 100 ms, and
				// trace status, permanent trace values and dynamic data every 1000 ms.
				this.AddCyclicAsyncCall("ReadStatus", 100);
				this.AddCyclicAsyncCall("ReadTraceStatus", 1000);
				this.AddCyclicAsyncCall("ReadPermanentTraceValues", 1000);
				this.AddCyclicAsyncCall("ReadDynamicData", 1000);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Resets the trace, synchronised and restart-parameter state, and asks the device whether
		/// it still holds TORNETOR control. If it does, operation is disabled. Polling stops and
		/// the control word is cleared before base.GoOffline is called.
		/// </summary>
		public override void GoOffline()
		{
			Params.CmmoBase.Data.Trace.Configuration.TraceActive.Value = false;
			Params.CmmoBase.Plugin.Configuration.Synchronized.Value = false;
			Params.CmmoBase.Plugin.Configuration.RestartParameter.Value = CMMOBaseVarsT.RestartParametersEnum.None;
			// The control status is read right before the flag is tested below, so that the
			// operation-disable step uses a fresh value.
			this.ExecuteSyncMethod("CheckTORNETORControlStatus");

			// Deactivate timeout monitoring (even internal)
			if (!Params.CmmoBase.Plugin.Configuration.DeactivateTimeoutMonitoring.Value)
			{
				// Deactivated only under the same setting under which GoOnline activated it.
				this.ExecuteSyncMethod("DeactivateTimeoutMonitoring");
			}

			if (((IDrivesVarsT)Params).Drives.Device.Status.TORNETORControl.Value)
			{
				this.ExecuteSyncMethod("WriteOperationDisable");
				((IDrivesVarsT)Params).Drives.Plugin.Configuration.EnableOperationDesired.Value = false;
			}

			this.RemoveAllCyclicAsyncCalls();

			// The control word is cleared only in the local variable; nothing is written to the
			// device here.
			Params.CmmoBase.Runtime.ControlWord.Value = 0x0000;

			base.GoOffline();
		}

		/// <summary>
		/// Always reports a device; the presence check is the open and close probe in GoOnline.
		/// </summary>
		protected override bool IsDeviceConnected()
		{
			return true;
		}

		/// <summary>
		/// Full name of the CmmoBase.Interface variable. AfterOpen appends '.IP' and '.Port' to it
		/// to read the stored address.
		/// </summary>
		public override string ComSettingsVariableName
		{
			get { return base.ServiceProvider.GlobalVariables["CmmoBase.Interface"].FullName; }
		}

		/// <summary>
		/// After base initialisation, adds an entry to the terminal's communication-object list for
		/// each Fedp communication object.
		/// </summary>
		protected override void AfterInit()
		{
			base.AfterInit();

			ReadCommunicationObjects();
		}

		/// <summary>
		/// Registers every command handler of this class, hooks the trace-state watcher and
		/// restricts the interface to Ethernet. BeforeClose must unregister the same set, or the
		/// handlers stay attached to the service provider.
		/// </summary>
		protected override void AfterOpen()
		{
			base.AfterOpen();

			this.ServiceProvider.RegCommandHandler("AcknowledgeErrorCommand", new Zallevia.EditorSDK.CommandEventHandler(this.AcknowledgeError));
			this.ServiceProvider.RegCommandHandler("UpdateProjectIdentifier", new Zallevia.EditorSDK.CommandEventHandler(this.UpdateProjectIdentifier));
			this.ServiceProvider.RegCommandHandler("SynchronizeTornetor", new Zallevia.EditorSDK.CommandEventHandler(this.SynchronizeTornetor));
			this.ServiceProvider.RegCommandHandler("DownloadHiddenParameters", new Zallevia.EditorSDK.CommandEventHandler(this.DownloadHiddenParameters));
			this.ServiceProvider.RegCommandHandler("StartBlockTransfer", new Zallevia.EditorSDK.CommandEventHandler(this.StartBlockTransfer));
			this.ServiceProvider.RegCommandHandler("EndBlockTransfer", new Zallevia.EditorSDK.CommandEventHandler(this.EndBlockTransfer));
			this.ServiceProvider.RegCommandHandler("ReadExcmConfiguration", new Zallevia.EditorSDK.CommandEventHandler(this.ReadExcmConfiguration));
			this.ServiceProvider.RegCommandHandler("ReadFieldbusStatus", new Zallevia.EditorSDK.CommandEventHandler(this.ReadFieldbusStatus));
			this.ServiceProvider.RegCommandHandler("StartHoming", new Zallevia.EditorSDK.CommandEventHandler(this.StartHoming));
			this.ServiceProvider.RegCommandHandler("StartPositioning", new Zallevia.EditorSDK.CommandEventHandler(this.StartPositioning));
			this.ServiceProvider.RegCommandHandler("StartTestMode", new Zallevia.EditorSDK.CommandEventHandler(this.StartTestMode));
			this.ServiceProvider.RegCommandHandler("StartTestModePositioning", new Zallevia.EditorSDK.CommandEventHandler(this.StartTestModePositioning));
			this.ServiceProvider.RegCommandHandler("StartJogLeftX", new Zallevia.EditorSDK.CommandEventHandler(this.StartJogLeftX));
			this.ServiceProvider.RegCommandHandler("StartJogRightX", new Zallevia.EditorSDK.CommandEventHandler(this.StartJogRightX));
			this.ServiceProvider.RegCommandHandler("StartJogLeftY", new Zallevia.EditorSDK.CommandEventHandler(this.StartJogLeftY));
			this.ServiceProvider.RegCommandHandler("StartJogRightY", new Zallevia.EditorSDK.CommandEventHandler(this.StartJogRightY));
			this.ServiceProvider.RegCommandHandler("StartSingleStep", new Zallevia.EditorSDK.CommandEventHandler(this.StartSingleStep));
			this.ServiceProvider.RegCommandHandler("StopCommand", new Zallevia.EditorSDK.CommandEventHandler(this.Stop));
			this.ServiceProvider.RegCommandHandler("RestoreFactorySettings", new Zallevia.EditorSDK.CommandEventHandler(this.RestoreFactorySettings));
			this.ServiceProvider.RegCommandHandler("FirmwareUpdate", new Zallevia.EditorSDK.CommandEventHandler(this.UpdateFirmware));
			this.ServiceProvider.RegCommandHandler("BackupRecovery", new Zallevia.EditorSDK.CommandEventHandler(this.BackupRecovery));
			this.ServiceProvider.RegCommandHandler("BackupDeviceData", new Zallevia.EditorSDK.CommandEventHandler(this.BackupDeviceData));
			this.ServiceProvider.RegCommandHandler("RestoreDeviceData", new Zallevia.EditorSDK.CommandEventHandler(this.RestoreDeviceData));
			this.ServiceProvider.RegCommandHandler("ImportDeviceData", new Zallevia.EditorSDK.CommandEventHandler(this.ImportDeviceData));
			this.ServiceProvider.RegCommandHandler("ReadDiagnosticMemory", new Zallevia.EditorSDK.CommandEventHandler(this.ReadDiagnosticMemory));
			this.ServiceProvider.RegCommandHandler("DeleteDiagnosticMemory", new Zallevia.EditorSDK.CommandEventHandler(this.DeleteDiagnosticMemory));
			this.ServiceProvider.RegCommandHandler("ReadCurrentNetworkSettings", new Zallevia.EditorSDK.CommandEventHandler(this.ReadCurrentNetworkSettings));
			this.ServiceProvider.RegCommandHandler("UploadIpConfiguration", new Zallevia.EditorSDK.CommandEventHandler(this.UploadIpConfiguration));
			this.ServiceProvider.RegCommandHandler("DownloadIpConfiguration", new Zallevia.EditorSDK.CommandEventHandler(this.DownloadIpConfiguration));
			this.ServiceProvider.RegCommandHandler("ReadCustomParameter", new Zallevia.EditorSDK.CommandEventHandler(this.ReadCustomParameter));
			this.ServiceProvider.RegCommandHandler("WriteCustomParameter", new Zallevia.EditorSDK.CommandEventHandler(this.WriteCustomParameter));
			this.ServiceProvider.RegCommandHandler("StartTrace", new Zallevia.EditorSDK.CommandEventHandler(this.StartTrace));
			this.ServiceProvider.RegCommandHandler("StopTrace", new Zallevia.EditorSDK.CommandEventHandler(this.StopTrace));
			this.ServiceProvider.RegCommandHandler("UploadTrace", new Zallevia.EditorSDK.CommandEventHandler(this.UploadTrace));
			this.ServiceProvider.RegCommandHandler("EnableBrake", new Zallevia.EditorSDK.CommandEventHandler(this.EnableBrake));
			this.ServiceProvider.RegCommandHandler("DisableBrake", new Zallevia.EditorSDK.CommandEventHandler(this.DisableBrake));
			this.ServiceProvider.RegCommandHandler("CheckPasswordProtection", new Zallevia.EditorSDK.CommandEventHandler(this.CheckPasswordProtection));
			this.ServiceProvider.RegCommandHandler("WriteTORNETORPassword", new Zallevia.EditorSDK.CommandEventHandler(this.WriteTORNETORPassword));
			this.ServiceProvider.RegCommandHandler("CheckTORNETORPassword", new Zallevia.EditorSDK.CommandEventHandler(this.CheckTORNETORPassword));
			this.ServiceProvider.RegCommandHandler("ResetTORNETORPassword", new Zallevia.EditorSDK.CommandEventHandler(this.ResetTORNETORPassword));
			this.ServiceProvider.RegCommandHandler("DownloadFirmware", new Zallevia.EditorSDK.CommandEventHandler(this.DownloadFirmware));
			this.ServiceProvider.RegCommandHandler("ReadProjectZeroPoint", new Zallevia.EditorSDK.CommandEventHandler(this.ReadProjectZeroPoint));

			((Zallevia.EditorSDK.Data.Variable)Params.CmmoBase.Runtime.TraceState).AsyncValueChanged += new EventHandler(TraceState_ValueChanged);

			((IDrivesVarsT)Params).Drives.Plugin.Configuration.UsesEthernet.Value = true;
			((IDrivesVarsT)Params).Drives.Plugin.Configuration.UsesUSB.Value = false;
			((IDrivesVarsT)Params).Drives.Plugin.Configuration.UsesRS232.Value = false;

			// Same port probe as in GoOnline. Without an interface, the active port and its
			// description are set to a text built from the stored IP, formatted with the library's
			// IP format, and port, as 'Ethernet (<ip>:<port>)'; then an error is shown.
			try
			{
				string[] ports = this.GetListOfPorts("Ethernet");
				if (ports != null && ports.Length > 0)
				{
					((IDrivesVarsT)Params).Drives.Plugin.Configuration.ActiveComport.Value = ports[0];
				}
			}
			catch (NoComInterfaceException)
			{
				uint ip = base.ServiceProvider.GlobalVariables[base.Plugin.DrivesCommManager.ComSettingsVariableName + ".IP"].Value.UIntValue;
				string port = base.ServiceProvider.GlobalVariables[base.Plugin.DrivesCommManager.ComSettingsVariableName + ".Port"].Value.StringValue;
				string comport = string.Format(EditorSDK.Data.VariantFormat.DefaultFormat, "{0:IP}", ip);

				((IDrivesVarsT)Params).Drives.Plugin.Configuration.ActiveComportDescription.Value = string.Format("Ethernet ({0}:{1})", comport, port);
				((IDrivesVarsT)Params).Drives.Plugin.Configuration.ActiveComport.Value = string.Format("Ethernet ({0}:{1})", comport, port);
				base.Plugin.DrivesGuiManager.ShowMessageBox("MessageDialog.NoInterfacesAvailable", "MessageDialog.CommunicationError", MessageBoxButtons.OK, MessageBoxIcon.Error);
				base.Plugin.WriteToOutputWindow(OutputMessageType.Error, base.Plugin.GetTranslation("MessageDialog.NoInterfacesAvailable"));
			}
		}

		/// <summary>
		/// Undoes AfterOpen before the base closes. The trace-state handler can be removed with a
		/// new delegate because delegates with the same target and method compare equal.
		/// </summary>
		protected override void BeforeClose()
		{
			this.ServiceProvider.UnregCommandHandler("AcknowledgeErrorCommand", new Zallevia.EditorSDK.CommandEventHandler(this.AcknowledgeError));
			this.ServiceProvider.UnregCommandHandler("UpdateProjectIdentifier", new Zallevia.EditorSDK.CommandEventHandler(this.UpdateProjectIdentifier));
			this.ServiceProvider.UnregCommandHandler("SynchronizeTornetor", new Zallevia.EditorSDK.CommandEventHandler(this.SynchronizeTornetor));
			this.ServiceProvider.UnregCommandHandler("DownloadHiddenParameters", new Zallevia.EditorSDK.CommandEventHandler(this.DownloadHiddenParameters));
			this.ServiceProvider.UnregCommandHandler("StartBlockTransfer", new Zallevia.EditorSDK.CommandEventHandler(this.StartBlockTransfer));
			this.ServiceProvider.UnregCommandHandler("EndBlockTransfer", new Zallevia.EditorSDK.CommandEventHandler(this.EndBlockTransfer));
			this.ServiceProvider.UnregCommandHandler("ReadExcmConfiguration", new Zallevia.EditorSDK.CommandEventHandler(this.ReadExcmConfiguration));
			this.ServiceProvider.UnregCommandHandler("ReadFieldbusStatus", new Zallevia.EditorSDK.CommandEventHandler(this.ReadFieldbusStatus));
			this.ServiceProvider.UnregCommandHandler("StartHoming", new Zallevia.EditorSDK.CommandEventHandler(this.StartHoming));
			this.ServiceProvider.UnregCommandHandler("StartPositioning", new Zallevia.EditorSDK.CommandEventHandler(this.StartPositioning));
			this.ServiceProvider.UnregCommandHandler("StartTestMode", new Zallevia.EditorSDK.CommandEventHandler(this.StartTestMode));
			this.ServiceProvider.UnregCommandHandler("StartTestModePositioning", new Zallevia.EditorSDK.CommandEventHandler(this.StartTestModePositioning));
			this.ServiceProvider.UnregCommandHandler("StartJogLeftX", new Zallevia.EditorSDK.CommandEventHandler(this.StartJogLeftX));
			this.ServiceProvider.UnregCommandHandler("StartJogRightX", new Zallevia.EditorSDK.CommandEventHandler(this.StartJogRightX));
			this.ServiceProvider.UnregCommandHandler("StartJogLeftY", new Zallevia.EditorSDK.CommandEventHandler(this.StartJogLeftY));
			this.ServiceProvider.UnregCommandHandler("StartJogRightY", new Zallevia.EditorSDK.CommandEventHandler(this.StartJogRightY));
			this.ServiceProvider.UnregCommandHandler("StartSingleStep", new Zallevia.EditorSDK.CommandEventHandler(this.StartSingleStep));
			this.ServiceProvider.UnregCommandHandler("StopCommand", new Zallevia.EditorSDK.CommandEventHandler(this.Stop));
			this.ServiceProvider.UnregCommandHandler("RestoreFactorySettings", new Zallevia.EditorSDK.CommandEventHandler(this.RestoreFactorySettings));
			this.ServiceProvider.UnregCommandHandler("FirmwareUpdate", new Zallevia.EditorSDK.CommandEventHandler(this.UpdateFirmware));
			this.ServiceProvider.UnregCommandHandler("BackupRecovery", new Zallevia.EditorSDK.CommandEventHandler(this.BackupRecovery));
			this.ServiceProvider.UnregCommandHandler("BackupDeviceData", new Zallevia.EditorSDK.CommandEventHandler(this.BackupDeviceData));
			this.ServiceProvider.UnregCommandHandler("RestoreDeviceData", new Zallevia.EditorSDK.CommandEventHandler(this.RestoreDeviceData));
			this.ServiceProvider.UnregCommandHandler("ImportDeviceData", new Zallevia.EditorSDK.CommandEventHandler(this.ImportDeviceData));
			this.ServiceProvider.UnregCommandHandler("ReadDiagnosticMemory", new Zallevia.EditorSDK.CommandEventHandler(this.ReadDiagnosticMemory));
			this.ServiceProvider.UnregCommandHandler("DeleteDiagnosticMemory", new Zallevia.EditorSDK.CommandEventHandler(this.DeleteDiagnosticMemory));
			this.ServiceProvider.UnregCommandHandler("ReadCurrentNetworkSettings", new Zallevia.EditorSDK.CommandEventHandler(this.ReadCurrentNetworkSettings));
			this.ServiceProvider.UnregCommandHandler("UploadIpConfiguration", new Zallevia.EditorSDK.CommandEventHandler(this.UploadIpConfiguration));
			this.ServiceProvider.UnregCommandHandler("DownloadIpConfiguration", new Zallevia.EditorSDK.CommandEventHandler(this.DownloadIpConfiguration));
			this.ServiceProvider.UnregCommandHandler("ReadCustomParameter", new Zallevia.EditorSDK.CommandEventHandler(this.ReadCustomParameter));
			this.ServiceProvider.UnregCommandHandler("WriteCustomParameter", new Zallevia.EditorSDK.CommandEventHandler(this.WriteCustomParameter));
			this.ServiceProvider.UnregCommandHandler("StartTrace", new Zallevia.EditorSDK.CommandEventHandler(this.StartTrace));
			this.ServiceProvider.UnregCommandHandler("StopTrace", new Zallevia.EditorSDK.CommandEventHandler(this.StopTrace));
			this.ServiceProvider.UnregCommandHandler("UploadTrace", new Zallevia.EditorSDK.CommandEventHandler(this.UploadTrace));
			this.ServiceProvider.UnregCommandHandler("EnableBrake", new Zallevia.EditorSDK.CommandEventHandler(this.EnableBrake));
			this.ServiceProvider.UnregCommandHandler("DisableBrake", new Zallevia.EditorSDK.CommandEventHandler(this.DisableBrake));
			this.ServiceProvider.UnregCommandHandler("CheckPasswordProtection", new Zallevia.EditorSDK.CommandEventHandler(this.CheckPasswordProtection));
			this.ServiceProvider.UnregCommandHandler("WriteTORNETORPassword", new Zallevia.EditorSDK.CommandEventHandler(this.WriteTORNETORPassword));
			this.ServiceProvider.UnregCommandHandler("CheckTORNETORPassword", new Zallevia.EditorSDK.CommandEventHandler(this.CheckTORNETORPassword));
			this.ServiceProvider.UnregCommandHandler("ResetTORNETORPassword", new Zallevia.EditorSDK.CommandEventHandler(this.ResetTORNETORPassword));
			this.ServiceProvider.UnregCommandHandler("DownloadFirmware", new Zallevia.EditorSDK.CommandEventHandler(this.DownloadFirmware));
			this.ServiceProvider.UnregCommandHandler("ReadProjectZeroPoint", new Zallevia.EditorSDK.CommandEventHandler(this.ReadProjectZeroPoint));

			((Zallevia.EditorSDK.Data.Variable)Params.CmmoBase.Runtime.TraceState).AsyncValueChanged -= new EventHandler(TraceState_ValueChanged);
			
			base.BeforeClose();
		}

		/// <summary>
		/// Both BeforeUpload and BeforeSync refresh the device accuracy first and then return
		/// whatever the base decides.
		/// </summary>
		protected override bool BeforeUpload()
		{
			// Workaround: device-specific value to plugin
			this.ExecuteSyncMethod("ReadDeviceAccuracy");
			return base.BeforeUpload();
		}

		protected override bool BeforeSync()
		{
			// Workaround: device-specific value to plugin
			this.ExecuteSyncMethod("ReadDeviceAccuracy");
			return base.BeforeSync();
		}
		
		/// <summary>
		/// WriteLastPlugInVersion runs after the base's post-download work, as it does in
		/// AfterSync.
		/// </summary>
		protected override void AfterDownload()
		{
			this.ExecuteSyncMethod("ReadExcmConfiguration");	// read necessary to write EXCM correctly
			base.AfterDownload();
			this.ExecuteSyncMethod("WriteLastPlugInVersion");
		}

		protected override void AfterSync()
		{
			base.AfterSync();
			this.ExecuteSyncMethod("WriteLastPlugInVersion");
		}

		/// <summary>
		/// Delegates to the Motion object. Any failure, including a null _motion before the first
		/// GoOnline, only goes to the output window.
		/// </summary>
		protected override void EnableOperationInDevice()
		{
			try
			{
				_motion.SetEnableOperationInDevice(true);
			}
			catch (Exception ex)
			{
				base.Plugin.WriteToOutputWindow(OutputMessageType.Error, ex.Message);
			}
		}

		protected override void DisableOperationInDevice()
		{
			try
			{
				_motion.SetEnableOperationInDevice(false);
			}
			catch (Exception ex)
			{
				base.Plugin.WriteToOutputWindow(OutputMessageType.Error, ex.Message);
			}
		}

		/// <summary>
		/// Adds the error message on top of ExecuteStoreDataInDevice; the factory-reset and restore
		/// paths use the bool directly.
		/// </summary>
		protected override void StoreDataInDevice()
		{
			if (!this.ExecuteStoreDataInDevice())
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogStoreDataInDeviceError.ID, this.Translations.DialogStoreDataInDeviceTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// True only when the device call neither failed nor timed out.
		/// </summary>
		protected bool ExecuteStoreDataInDevice()
		{
			CommunicationMethod method = GetCommunicationMethod("StoreDataInDevice");

			SyncMethodCallResult result = this.ExecuteSyncCustomMethod(method);

			if (result.Error || result.Timeout)
			{
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// FEDP protocol errors get a translated message with the function name, the return-code
		/// text, and the error and service ids. Parameter errors also get the index and sub-index.
		/// Any other error falls back to the base display.
		/// </summary>
		protected override void ShowCommunicationError(CommStatus commStatus, string message, CallErrorEventArgs callErrorEventArgs)
		{
			if (callErrorEventArgs != null && callErrorEventArgs.Error is FedpErrorDescription)
			{
				FedpErrorDescription error = (FedpErrorDescription)callErrorEventArgs.Error;

				// The function name is looked up under 'Dialog_FatalCommunicationError_Service_'
				// followed by the function value.
				string functionName = ((TranslationTable)ServiceProvider.TransTable).Translate("Dialog_FatalCommunicationError_Service_" + error.Function);
				// The return-code text is null for services without their own table; String.Format
				// then puts an empty string in its place.
				string returnCodeDescription = GetReturnCodeTranslationKey(error);
				string formatedMessage = String.Format(
					System.Globalization.CultureInfo.CurrentCulture,
					Translations.DialogFatalCommunicationErrorTemplate.TranslatedMsg,
					error.ErrorId,
					returnCodeDescription,
					error.ServiceId,
					functionName);

				FedpParameterErrorDescription paramError = error as FedpParameterErrorDescription;
				if (paramError != null)
				{
					formatedMessage += Environment.NewLine + String.Format(
						System.Globalization.CultureInfo.CurrentCulture,
						Translations.DialogFatalCommunicationErrorParameterTemplate.TranslatedMsg,
						paramError.Index,
						paramError.SubIndex);
				}

				// append original error message in case of debug version
				if (!((CmmoBasePlugIn)base.Plugin).IsBuildServerGenerated())
				{
					// The raw message is appended only when IsBuildServerGenerated returns false.
					formatedMessage += Environment.NewLine + Environment.NewLine;
					formatedMessage += "Debug-Error: " + message;
				}

				// show this dialog async to keep the transaction logic running
				UI.Dialogs.FatalCommunicationErrorDialog.ShowDialogAsync(this.Plugin.DrivesGuiManager.FrameworkForm, this.ServiceProvider, formatedMessage);
			}
			else
			{
				// use original error message if not FedpError
				if (message == "")
				{
					// An empty message is replaced by the first line of the error description, so
					// 'Timeout\nDetails' becomes 'Timeout'. This branch dereferences
					// callErrorEventArgs without a null check.
					Int32 firstEmpty = callErrorEventArgs.Error.Description.IndexOf('\n');
					message = firstEmpty >= 0 ? callErrorEventArgs.Error.Description.Substring(0, firstEmpty) : callErrorEventArgs.Error.Description;
				}

				base.ShowCommunicationError(commStatus, message, callErrorEventArgs);
			}
		}

		/// <summary>
		/// Each call creates a new password algorithm bound to this service provider.
		/// </summary>
		public override IPassword CreatePasswordAlgorithm()
		{
			return new CmmoBasePasswordAlgorithm(this.ServiceProvider);
		}
		
		/// <summary>
		/// Returns the translated return-code text. Error ids below 0x80 use the common table;
		/// higher ids use a table chosen by service (object access, parameter file or trace), and
		/// any other service gives null. For example, id 5 gives the translation of
		/// 'Communication_ReturnCodes_Common_5', and id 0x81 from the trace service gives that of
		/// 'Communication_ReturnCodes_Trace_129'.
		/// </summary>
		private string GetReturnCodeTranslationKey(FedpErrorDescription error)
		{
			if (error.ErrorId < 0x80)
			{
				return ((TranslationTable)ServiceProvider.TransTable).Translate("Communication_ReturnCodes_Common_" + error.ErrorId);
			}

			switch (error.ServiceId)
			{
				// Data Upload/Download
				case ServiceId.SR_RS_OBJECT_WRITE:
				case ServiceId.SR_RC_OBJECT_READ:
				// Memory Services
				case ServiceId.SR_MEM_OBJECT_ACCESS:
					return ((TranslationTable)ServiceProvider.TransTable).Translate("Communication_ReturnCodes_ObjectAccess_" + error.ErrorId);

				// Parameter Upload/Download to/from File
				case ServiceId.SR_RC_FILE_READ:
				case ServiceId.SR_RC_FILE_WRITE:
					return ((TranslationTable)ServiceProvider.TransTable).Translate("Communication_ReturnCodes_ParameterFile_" + error.ErrorId);

				case ServiceId.SR_TRACE:
					return ((TranslationTable)ServiceProvider.TransTable).Translate("Communication_ReturnCodes_Trace_" + error.ErrorId);
			}
			return null;
		}

		/// <summary>
		/// Is only called when GoOffline occurred in Online-Mode
		/// </summary>
		protected override void DisableTornetorControl()
		{
			// Outside an Active connection nothing is sent to the device and the base is not
			// called, so the control state is left as it is.
			if(Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active)
			{
				this.ExecuteSyncMethod("WriteOperationDisable");
				((IDrivesVarsT)Params).Drives.Plugin.Configuration.EnableOperationDesired.Value = false;
				base.DisableTornetorControl();
			}
		}

		/// <summary>
		/// Runs whenever TraceState changes while a trace is active. A cyclic trace (Normal trigger
		/// mode, set in StartTrace) is cancelled on Error, restarted on Idle and uploaded on
		/// Finish, and stays active. A single-shot trace is uploaded once on Finish, and then
		/// TraceActive is cleared, so later states are ignored.
		/// </summary>
		private void TraceState_ValueChanged(object sender, EventArgs e)
		{
			if (Params.CmmoBase.Runtime.CyclicTraceStarted.Value && Params.CmmoBase.Data.Trace.Configuration.TraceActive.Value)
			{
				switch (Params.CmmoBase.Runtime.TraceState.Value)
				{
					case CMMOBaseVarsT.TraceStatesEnum.Error:		// Trace finished with an error.
						this.ExecuteSyncMethod("CancelTrace");
						break;
					case CMMOBaseVarsT.TraceStatesEnum.Idle:		// No trace recorded right now. Configuration is done.
						// start trace only after a valid configuration
						this.ExecuteSyncMethod("StartTrace");
						break;
					case CMMOBaseVarsT.TraceStatesEnum.Finish:		// Recording succesfully finished. Ready for uploading data.
						this.ServiceProvider.SendCommand("UploadTrace", CommandEventArgs.Empty);
						break;
				}
			}
			else
			{
				if (Params.CmmoBase.Data.Trace.Configuration.TraceActive.Value)
				{
					switch (Params.CmmoBase.Runtime.TraceState.Value)
					{
						case CMMOBaseVarsT.TraceStatesEnum.Error:		// Trace finished with an error.
							this.ExecuteSyncMethod("CancelTrace");
							break;
						case CMMOBaseVarsT.TraceStatesEnum.Finish:		// Recording succesfully finished. Ready for uploading data.
							this.ServiceProvider.SendCommand("UploadTrace", CommandEventArgs.Empty);
							Params.CmmoBase.Data.Trace.Configuration.TraceActive.Value = false;
							break;		
					}
				}
			}
		}

		/// <summary>
		/// Acknowledge the device error.
		/// </summary>
		/// <param name="sender">The sender object.</param>
		/// <param name="args">Event arguments.</param>
		private void AcknowledgeError(string sender, CommandEventArgs args)
		{
			try
			{
				int errorCode = ((IDrivesVarsT)Params).Drives.Device.Data.ErrorCode.Value;

				// Only error codes listed in the error-group mapping and marked acknowledgeable
				// are passed to the motion object. Unknown codes get the 'not acknowledgeable'
				// message, and any exception gets the general acknowledge error.
				if (this.ErrorGroupMapping.Contains(errorCode) && this.ErrorGroupMapping[errorCode].ErrorAcknowledgeable)
				{
					if (((CmmoBasePlugIn)this.Plugin).CheckAcknowledgeErrorIsPossible())
					{
						this._motion.AcknowledgeError();
					}					
				}
				else
				{
					base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesErrorNotAcknowlegeable.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			catch (Exception)
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesAcknowledgeError.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// After a successful transfer, gives the project a new identifier (a GUID as 32 hex
		/// digits, format 'N'), writes it to the device and clears the change tracking.
		/// IsProjectUpToDate later compares the two identifiers. A failed transfer leaves
		/// everything unchanged.
		/// </summary>
		private void UpdateProjectIdentifier(string sender, CommandEventArgs args)
		{
			if (((IDrivesVarsT)Params).Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value)
			{
				Params.CmmoBase.Data.ProjectIdentifier.Value = System.Guid.NewGuid().ToString("N");

				// Write ProjectIdentifier into device file
				this.ExecuteSyncMethod("WriteProjectIdentifier");

				// Reset all DataChanged-States because now device is up to date
				((CmmoBaseDataManager)this.ServiceProvider).DataChangeObserver.ResetDataChanged();

				Params.CmmoBase.Plugin.Configuration.Synchronized.Value = true;
			}
		}

		/// <summary>
		/// Reads the EXCM configuration, fieldbus data and fieldbus status in the same order as
		/// IsDeviceConfigurationValid.
		/// </summary>
		private void ReadExcmConfiguration(string sender, CommandEventArgs args)
		{
			this.ExecuteSyncMethod("ReadExcmConfiguration");
			// Read Fieldbus configuration
			this.ExecuteSyncMethod("ReadDeviceFieldbusData");
			// Read Fieldbus status
			this.ExecuteSyncMethod("ReadActualFieldbusStatus");
		}

		/// <summary>
		/// Runs only ReadDeviceFieldbusData, not the fieldbus status read.
		/// </summary>
		private void ReadFieldbusStatus(string sender, CommandEventArgs args)
		{
			this.ExecuteSyncMethod("ReadDeviceFieldbusData");
		}
		
		/// <summary>
		/// Runs the device method UploadProjectZeroPoint.
		/// </summary>
		private void ReadProjectZeroPoint(string sender, CommandEventArgs args)
		{
			this.ExecuteSyncMethod("UploadProjectZeroPoint");
		}

		/// <summary>
		/// Download the hidden parameters.
		/// </summary>
		/// <param name="sender">The sender object.</param>
		/// <param name="args">Event arguments.</param>
		private void DownloadHiddenParameters(string sender, CommandEventArgs args)
		{
			// Only download irrelevant parameters if sync was ok.
			if (((IDrivesVarsT)Params).Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value)
			{
				// Depending on the tornetor-control flag of the device, hidden parameters are only allowed to be written if this flag is set.
				this.ExecuteSyncMethod("CheckTORNETORControlStatus");

				if (((IDrivesVarsT)Params).Drives.Device.Status.TORNETORControl.Value)
				{
					// download hidden parameter
					this.DownloadInternalParameters();

					// After the device write, the Device-side variables are set to the project
					// values, so they match what was just written without another upload.
					Params.CmmoBase.Device.Configuration.Controller.EncoderResolution.Value = Params.CmmoBase.Data.Configuration.Controller.EncoderResolution.Value;
					Params.CmmoBase.Device.Configuration.Motor.TypeID.Value = Params.CmmoBase.Data.Configuration.Motor.TypeID.Value;
					Params.CmmoBase.Device.Configuration.Motor.PolePairs.Value = Params.CmmoBase.Data.Configuration.Motor.PolePairs.Value;
					Params.CmmoBase.Device.Configuration.Motor.I2TUp.Value = Params.CmmoBase.Data.Configuration.Motor.I2TUp.Value;
					Params.CmmoBase.Device.Configuration.Motor.I2TDown.Value = Params.CmmoBase.Data.Configuration.Motor.I2TDown.Value;
					Params.CmmoBase.Device.Configuration.Motor.RatedCurrent.Value = Params.CmmoBase.Data.Configuration.Motor.RatedCurrent.Value;
					Params.CmmoBase.Device.Configuration.Motor.Inductance.Value = Params.CmmoBase.Data.Configuration.Motor.Inductance.Value;
					Params.CmmoBase.Device.Configuration.Motor.Resistance.Value = Params.CmmoBase.Data.Configuration.Motor.Resistance.Value;
					Params.CmmoBase.Device.Configuration.Motor.Commutation.Angle.Value = Params.CmmoBase.Data.Configuration.Motor.Commutation.Angle.Value;
					Params.CmmoBase.Device.Configuration.Motor.Commutation.StartVelocity.Value = Params.CmmoBase.Data.Configuration.Motor.Commutation.StartVelocity.Value;
					Params.CmmoBase.Device.Configuration.Motor.Commutation.MaxVelocity.Value = Params.CmmoBase.Data.Configuration.Motor.Commutation.MaxVelocity.Value;
					Params.CmmoBase.Device.Configuration.Motor.GearID.Value = Params.CmmoBase.Data.Configuration.Motor.GearID.Value;
					Params.CmmoBase.Device.Configuration.Motor.GearRatio.Numerator.Value = Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value;
					Params.CmmoBase.Device.Configuration.Motor.GearRatio.Denominator.Value = Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value;
					Params.CmmoBase.Device.Configuration.Axis.TypeID.Value = Params.CmmoBase.Data.Configuration.Axis.TypeID.Value;
					Params.CmmoBase.Device.Configuration.Axis.Unlimited.Value = Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value;
					Params.CmmoBase.Device.Configuration.Axis.ExternalGearRatio.Numerator.Value = Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value;
					Params.CmmoBase.Device.Configuration.Axis.ExternalGearRatio.Denominator.Value = Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value;
					Params.CmmoBase.Device.Configuration.Excm.PolarityInverse.Value = Params.CmmoBase.Data.Configuration.Excm.PolarityInverse.Value;
					Params.CmmoBase.Device.ApplicationData.Settings.Load.Value = Params.CmmoBase.Data.ApplicationData.Settings.Load.Value;
					Params.CmmoBase.Device.ApplicationData.UsedFunctions.RecordSequence.Value = Params.CmmoBase.Data.ApplicationData.UsedFunctions.RecordSequence.Value;
					Params.CmmoBase.Device.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value = Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value;
					Params.CmmoBase.Device.ApplicationData.UsedFunctions.PositionComparator.Value = Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.Value;
					Params.CmmoBase.Device.ApplicationData.UsedFunctions.VelocityComparator.Value = Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.Value;
					Params.CmmoBase.Device.ApplicationData.UsedFunctions.TimeComparator.Value = Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.Value;
					Params.CmmoBase.Device.ApplicationData.UsedFunctions.ForceComparator.Value = Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.Value;
					Params.CmmoBase.Device.ApplicationData.DigitalIO.DOUT6.Value = Params.CmmoBase.Data.ApplicationData.DigitalIO.DOUT6.Value;
					Params.CmmoBase.Device.ApplicationData.DigitalIO.DOUT7.Value = Params.CmmoBase.Data.ApplicationData.DigitalIO.DOUT7.Value;
					Params.CmmoBase.Device.ApplicationData.DigitalIO.AutomaticSaveAfterTeach.Value = Params.CmmoBase.Data.ApplicationData.DigitalIO.AutomaticSaveAfterTeach.Value;
					Params.CmmoBase.Device.Axis.Options.SwitchConfiguration.Value = Params.CmmoBase.Data.Axis.Options.SwitchConfiguration.Value;
					Params.CmmoBase.Device.Axis.Homing.Method.Target.Value = Params.CmmoBase.Data.Axis.Homing.Method.Target.Value;
					Params.CmmoBase.Device.Axis.Homing.Method.Direction.Value = Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value;
					Params.CmmoBase.Device.Axis.Homing.ExtraParameters.CrawlingVelocity.Value = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.CrawlingVelocity.Value;
					Params.CmmoBase.Device.Axis.Homing.ExtraParameters.DriveVelocity.Value = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.DriveVelocity.Value;
					Params.CmmoBase.Device.Axis.Homing.ExtraParameters.VelocityLimit.Value = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.VelocityLimit.Value;
					Params.CmmoBase.Device.Axis.Homing.ExtraParameters.MessageDelay.Value = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.MessageDelay.Value;
					Params.CmmoBase.Device.Axis.Homing.ExtraParameters.GoToAxisZeroPoint.Value = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.GoToAxisZeroPoint.Value;
					Params.CmmoBase.Device.Axis.Homing.ExtraParameters.AutomaticHoming.Value = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.AutomaticHoming.Value;
					Params.CmmoBase.Device.Axis.Homing.ExtraParameters.Timeout.Value = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.Timeout.Value;
					Params.CmmoBase.Device.Axis.Measurements.AxisZeroPoint.Value = Params.CmmoBase.Data.Axis.Measurements.AxisZeroPoint.Value;
					Params.CmmoBase.Device.Motor.Operation.OperationMode.Value = Params.CmmoBase.Data.Motor.Operation.OperationMode.Value;
					Params.CmmoBase.Device.Motor.Operation.MotorCurrent.MaximumCurrent.Value = Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent.Value;
					Params.CmmoBase.Device.Motor.Operation.MotorCurrent.HoldForce.Value = Params.CmmoBase.Data.Motor.Operation.MotorCurrent.HoldForce.Value;
					Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit24VLow.Value = Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit24VLow.Value;
					Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit24VHigh.Value = Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit24VHigh.Value;
					Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit48VLow.Value = Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit48VLow.Value;
					Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit48VHigh.Value = Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit48VHigh.Value;
					Params.CmmoBase.Device.Motor.BrakeControl.LockDelay.Value = Params.CmmoBase.Data.Motor.BrakeControl.LockDelay.Value;
					Params.CmmoBase.Device.Motor.BrakeControl.UnlockDelay.Value = Params.CmmoBase.Data.Motor.BrakeControl.UnlockDelay.Value;
					Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Base.Numerator.Value = Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Base.Numerator.Value;
					Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Base.Denominator.Value = Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Base.Denominator.Value;
					Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Numerator.Value = Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Numerator.Value;
					Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Denominator.Value = Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Denominator.Value;
				}
			}
		}

		/// <summary>
		/// Start a DeviceInformationBlockTransfer.
		/// </summary>
		/// <param name="sender">The sender object.</param>
		/// <param name="args">Event arguments.</param>
		private void StartBlockTransfer(string sender, CommandEventArgs args)
		{
			// Depending on the tornetor-control flag of the device, hidden parameters are only allowed to be written if this flag is set.
			this.ExecuteSyncMethod("CheckTORNETORControlStatus");

			if (((IDrivesVarsT)Params).Drives.Device.Status.TORNETORControl.Value)
			{
				// Without TORNETOR control this handler, like EndBlockTransfer, does nothing and
				// reports nothing.
				this.ExecuteSyncMethod("StartBlockTransfer");
			}
		}

		/// <summary>
		/// End a DeviceInformationBlockTransfer.
		/// </summary>
		/// <param name="sender">The sender object.</param>
		/// <param name="args">Event arguments.</param>
		private void EndBlockTransfer(string sender, CommandEventArgs args)
		{
			// Depending on the tornetor-control flag of the device, hidden parameters are only allowed to be written if this flag is set.
			this.ExecuteSyncMethod("CheckTORNETORControlStatus");

			if (((IDrivesVarsT)Params).Drives.Device.Status.TORNETORControl.Value)
			{
				this.ExecuteSyncMethod("EndBlockTransfer");
			}
		}

		/// <summary>
		/// Open the Synronisation Dialog
		/// </summary>
		/// <param name="sender">The sender object.</param>
		/// <param name="args">Event arguments.</param>
		private void SynchronizeTornetor(string sender, CommandEventArgs args)
		{
			// Matching project identifiers mean no transfer is needed. Synchronized is set and the
			// success flag is forced to true without any transfer.
			if (this.IsProjectUpToDate())
			{
				Params.CmmoBase.Plugin.Configuration.Synchronized.Value = true;
				// IsProjectUpToDate return true then set Last is success to true
				// to fake LastOperationSucceeded is false. Faking this to get status message correct.
				((IDrivesVarsT)Params).Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value = true;
			}
			else
			{
				// Show the dialog
				bool done = false;
				// Any dialog result other than the three transfers leaves done false, and so
				// clears the control flag below.
				switch (SynchronizationDialog.ShowDialog(this.Plugin.DrivesGuiManager.FrameworkForm, this.ServiceProvider))
				{
					case SynchronizationDialogResult.Upload:
						this.ServiceProvider.SendCommand("UploadCommand", CommandEventArgs.Empty);
						done = ((IDrivesVarsT)Params).Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value;
						break;
					case SynchronizationDialogResult.Download:
						this.ServiceProvider.SendCommand("DownloadCommand", CommandEventArgs.Empty);
						done = ((IDrivesVarsT)Params).Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value;
						break;
					case SynchronizationDialogResult.Sync:
						this.ServiceProvider.SendCommand("SyncCommand", CommandEventArgs.Empty);
						done = ((IDrivesVarsT)Params).Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value;
						break;
				}

				// Reset TORNETORControl-flag if any operation doesn't terminates successfully
				if (!done)
					this.Plugin.DrivesDataManager.SetTORNETORControlInDevice(false);
			}
		}

		/// <summary>
		/// Each motion handler follows one pattern: PrepareMotionStart may download the project and
		/// must report enabled operation before the action starts. Any exception shows that
		/// motion's error message.
		/// </summary>
		private void StartHoming(string sender, CommandEventArgs args)
		{
			try
			{
				if (!this.PrepareMotionStart(false))
					return;

				this._motion.Start(new HomingAction());
			}
			catch(Exception )
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesStartHoming.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void StartPositioning(string sender, CommandEventArgs args)
		{
			try
			{
				if (!this.PrepareMotionStart(false))
					return;

				this._motion.Start(new PositionAction());
			}
			catch (Exception )
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesStartPositioning.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Only prepares the start; the result goes back through args.ReturnValue, and no motion is
		/// started here.
		/// </summary>
		private void StartTestMode(string sender, CommandEventArgs args)
		{
			try
			{
                args.ReturnValue = (Boolean)this.PrepareMotionStart(false);
			}
			catch (Exception )
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesStartTestMode.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Unlike the other motion handlers, this one runs no preparation before Start.
		/// </summary>
		private void StartTestModePositioning(string sender, CommandEventArgs args)
		{
			try
			{
				this._motion.Start(new IndexPositioningAction());
			}
			catch (Exception )
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesStartTestModePositioning.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void StartJogLeftX(string sender, CommandEventArgs args)
		{
			try
			{
				// Jog handlers pass true, so a start that needed a download first returns false
				// and the jog doesn't run.
				if (!this.PrepareMotionStart(true))
					return;

				this._motion.Start(new JogLeftXAction());
			}
			catch (Exception )
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesStartJog.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void StartJogRightX(string sender, CommandEventArgs args)
		{
			try
			{
				if (!this.PrepareMotionStart(true))
					return;

				this._motion.Start(new JogRightXAction());
			}
			catch (Exception )
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesStartJog.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void StartJogLeftY(string sender, CommandEventArgs args)
		{
			try
			{
				if (!this.PrepareMotionStart(true))
					return;

				this._motion.Start(new JogLeftYAction());
			}
			catch (Exception )
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesStartJog.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void StartJogRightY(string sender, CommandEventArgs args)
		{
			try
			{
				if (!this.PrepareMotionStart(true))
					return;

				this._motion.Start(new JogRightYAction());
			}
			catch (Exception )
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesStartJog.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Single step passes false, so it can start right after an automatic download if operation
		/// is enabled.
		/// </summary>
		private void StartSingleStep(string sender, CommandEventArgs args)
		{
			try
			{
				if (!this.PrepareMotionStart(false))
					return;

				this._motion.Start(new SingleStepAction());
			}
			catch (Exception )
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesStartSingleStep.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Acts only with write access and a connection that isn't Passive. The Moving status picks
		/// Stop for a moving axis and Abort otherwise.
		/// </summary>
		private void Stop(string sender, CommandEventArgs args)
		{
			try
			{
				bool writeAccess = ((IDrivesVarsT)Params).Drives.Plugin.Status.WriteAccess.Value;
				bool passiveConn = Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Passive;

				if (this._motion != null && writeAccess && !passiveConn)
				{
					if (Params.CmmoBase.Plugin.Status.Motion.Moving.Value)
						this._motion.Stop();
					else
						this._motion.Abort();
				}
			}
			catch (Exception)
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesStop.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// When online, it restarts the device, goes offline and back online, and reports whether
		/// the reconnection worked. When offline, it calls GoOnline with _onlyRestartController
		/// set, so IsValidDeviceConnected does the restart and drops the connection. Only
		/// CommunicationMethodExecutionException is caught here.
		/// </summary>
		public void RestartController()
		{
			try
			{
				if (this.IsOnline())							// if going online was successfull
				{
					this.RemoveAllCyclicAsyncCalls();

					this.ExecuteSyncMethodExtended("RestartController");
					base.Plugin.DrivesDataManager.SetTORNETORControlInDevice(false);
					this.GoOffline();
					
					if (!this.IsOnline())
					{
						this.GoOnline();
					}

					if (this.IsOnline())
					{
						base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogRestartControllerSuccess.ID,this.Translations.DialogRestartControllerTitle.ID,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
					}
					else
					{
						base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogRestartControllerNotOnline.ID,this.Translations.DialogRestartControllerTitle.ID,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
					}
				}
				else
				{
					try
					{
						this._onlyRestartController = true;
						this.GoOnline();
					}
					finally
					{
						// has been already raised through Goffline, but to make sure
						this._onlyRestartController = false;
					}
				}
			}
			catch (CommunicationMethodExecutionException )
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesRestartController.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void RestoreFactorySettings(string sender, CommandEventArgs args)
		{
			try
			{
				if (Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active)
				{
					// The question defaults to No (Button2), so pressing Enter doesn't reset the
					// device.
					DialogResult result = base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogRestoreFactorySettingsQuestion.ID, this.Translations.DialogRestoreFactorySettingsTitle.ID, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);

					if (result == System.Windows.Forms.DialogResult.Yes)
					{
						if (((IDrivesVarsT)Params).Drives.Device.Status.Online.Value)
						{
							// When online, the reset runs in place, with polling removed first. If
							// the device call fails, the plug-in stays online without polling. A
							// successful call is followed by storing, clearing the control flag
							// and going offline.
							if (((CmmoBasePlugIn)this.Plugin).CheckRestoreFactorySettingsIsPossible())
							{
								this.RemoveAllCyclicAsyncCalls();

								SyncMethodCallResult callResult = this.ExecuteSyncCustomMethod(GetCommunicationMethod("RestoreFactorySettings"));

								if (callResult.Error || callResult.Timeout)
								{
									base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesRestoreFactorySettings.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								}
								else
								{
									if (this.ExecuteStoreDataInDevice())
									{
										base.Plugin.DrivesDataManager.SetTORNETORControlInDevice(false);
										this.GoOffline();

										base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogRestoreFactorySettingsSuccess.ID, this.Translations.DialogRestoreFactorySettingsTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
									}
									else
									{
										base.Plugin.DrivesDataManager.SetTORNETORControlInDevice(false);
										this.GoOffline();
										base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogStoreDataInDeviceError.ID, this.Translations.DialogStoreDataInDeviceTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
									}
								}
							}
						}
						else
						{
							// When offline, the same steps run through GoOnline and
							// IsValidDeviceConnected with _onlyRestoreFactorySettings set.
							try
							{
								this._onlyRestoreFactorySettings = true;
								this.GoOnline();
							}
							finally
							{
								// has been already raised through Goffline, but to make sure
								this._onlyRestoreFactorySettings = false;
							}
						}
					}
				}
				else
				{
					base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogRestoreFactorySettingsNotPossibleInPassiveConnectionStatus.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			catch (CommunicationMethodExecutionException )
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesRestoreFactorySettings.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			catch (Exception )
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesRestoreFactorySettings.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void UpdateFirmware(string sender, CommandEventArgs args)
		{
			// When online, the firmware UI opens only on an Active connection. When offline,
			// GoOnline runs with _onlyFirmwareUpdate set, and IsValidDeviceConnected opens the UI.
			if (((IDrivesVarsT)Params).Drives.Device.Status.Online.Value)
			{
				if(Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active)
				{
					base.ServiceProvider.SendCommand("ShowFirmwareDownload", CommandEventArgs.Empty);
				}
				else
				{
					base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogFirmwareDownloadNotPossibleInPassiveConnectionStatus.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			else
			{
				try
				{
					this._onlyFirmwareUpdate = true;
					this.GoOnline();
				}
				finally
				{
					// has been already raised through Goffline, but to make sure
					this._onlyFirmwareUpdate = false;
				}
			}
		}

		private void BackupRecovery(string sender, CommandEventArgs args)
		{
			// Online or offline, the backup dialog opens. When offline, the connection is opened
			// only for that and dropped right after, with no Active check.
			if (((IDrivesVarsT)Params).Drives.Device.Status.Online.Value)
			{
				base.ServiceProvider.SendCommand("ShowBackupRecoveryDialog", CommandEventArgs.Empty);
			}
			else
			{
				try
				{
					this._onlyBackupRecovery = true;
					this.GoOnline();
				}
				finally
				{
					// has been already raised through Goffline, but to make sure
					this._onlyBackupRecovery = false;
				}
			}
		}

		/// <summary>
		/// The device's data of a parameter file as one method on the variable clone: the methods named, then the upload or
		/// download methods of every page.
		/// </summary>
		private GenericMultiParameterFedpCommunicationMethod DeviceDataMethod(bool upload, params string[] methods)
		{
			var names = new System.Collections.Generic.List<string>(methods);
			foreach (Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter adapter in base.Plugin.DrivesGuiManager.GetCommunicationAdapters())
			{
				// Adapters are asked in the order GetCommunicationAdapters returns them, and
				// duplicate method names are not removed.
				names.AddRange(upload ? adapter.GetUploadMethods() : adapter.GetDownloadMethods());
			}
			// The names are merged into one temporary entry of the clone method list, fetched and
			// removed again, so the entry doesn't stay in the list between calls.
			base.CloneMethodList.Merge("DynamicDeviceDataMethod", names.ToArray());
			var method = (GenericMultiParameterFedpCommunicationMethod)base.CloneMethodList["DynamicDeviceDataMethod"];
			base.CloneMethodList.Remove("DynamicDeviceDataMethod");
			return method;
		}

		/// <summary>
		/// Saves the device's data in a parameter file (the command's parameter: its name): every page is uploaded into the
		/// variable clone, so the project keeps its values, and written with the configuration (the project's, which the
		/// device has while online).
		/// </summary>
		private void BackupDeviceData(string command, CommandEventArgs e)
		{
			CmmoBaseDataManager data = (CmmoBaseDataManager)base.Plugin.DataManager;
			try
			{
				// The clone must hold the project's values before the device's pages are uploaded
				// into it.
				data.CopyValuesToClone();
				SyncMethodCallResult result = this.ExecuteSyncCustomMethod(this.DeviceDataMethod(true));
				if (!result.Success)
				{
					// A failed upload is shown like any communication error, and no file is
					// written.
					this.ShowCommunicationError(result.Timeout ? CommStatus.TimeOut : CommStatus.Error, result.ErrorDescription.Description, new CallErrorEventArgs(result.ErrorDescription));
					return;
				}
				// The file is built from the download side of the same pages plus three
				// configuration methods, and takes the clone values just uploaded.
				var entries = this.DeviceDataMethod(false, "DownloadComponentDescriptions", "DownloadMotorAndAxisConfiguration", "DownloadMotorParameter").Export();
				data.ParameterFileManager.Export(entries, (string)e.Parameter, ((IDrivesVarsT)Params).Drives.Device.Data.DeviceName.Value);
			}
			catch (NotSupportedException)
			{
				// NotSupportedException gets the 'empty project' message; any other exception gets
				// the general export error.
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesExportDeviceDataEmptyProject.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			catch (Exception)
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogErrorMessagesExportDeviceData.ID, this.Translations.DialogErrorMessagesTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes the pages of a parameter file (the command's parameter: its name) into the device and stores them there;
		/// the file's values go through the variable clone, so the project keeps its values until the user uploads them.
		/// </summary>
		private void RestoreDeviceData(string command, CommandEventArgs e)
		{
			if (!((CmmoBasePlugIn)this.Plugin).CheckRestoreDeviceDataIsPossible())
			{
				return;
			}

			CmmoBaseDataManager data = (CmmoBaseDataManager)base.Plugin.DataManager;
			try
			{
				// The file is imported before the clone is refreshed, so an unreadable file fails
				// before anything is sent to the device.
				ZalleviaParameterFile document = data.ParameterFileManager.Import((string)e.Parameter).Document;
				data.CopyValuesToClone();
				// The file's entries go into the clone through the upload methods' import, and
				// then the download methods send the clone to the device.
				this.DeviceDataMethod(true).Import(document.ExportEntries);
				SyncMethodCallResult result = this.ExecuteSyncCustomMethod(this.DeviceDataMethod(false));
				if (!result.Success)
				{
					this.ShowCommunicationError(result.Timeout ? CommStatus.TimeOut : CommStatus.Error, result.ErrorDescription.Description, new CallErrorEventArgs(result.ErrorDescription));
					return;
				}
				if (!this.ExecuteStoreDataInDevice())
				{
					base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogStoreDataInDeviceError.ID, this.Translations.DialogStoreDataInDeviceTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}
			}
			catch (Exception ex)
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(ex.Message, this.Translations.DialogDeviceDataImportImportErrorCaption.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}

			// Only a full success reaches this dialog. Choosing Upload there takes the device's
			// new data into the project.
			if (RecoverySuccessDialog.ShowDialog(base.Plugin.DrivesGuiManager.FrameworkForm, base.ServiceProvider) == RecoverySuccessDialogResult.Upload)
			{
				base.ServiceProvider.SendCommand("UploadCommand", CommandEventArgs.Empty);
			}
		}

		/// <summary>
		/// Takes the device data of a parameter file (the command's parameter: its name) into the project as an upload takes
		/// the device's: the configuration, then every page; ReturnValue is the exception when the file can't be taken.
		/// </summary>
		private void ImportDeviceData(string command, CommandEventArgs e)
		{
			try
			{
				// No device call is made. The device configuration is read from the file into the
				// Device-side variables first, then the pages go into the clone, and
				// TakeCloneValues moves them into the project.
				CmmoBaseDataManager data = (CmmoBaseDataManager)base.Plugin.DataManager;
				ZalleviaParameterFile document = data.ParameterFileManager.Import((string)e.Parameter).Document;
				this.ReadDeviceConfigurationFromImport(document);
				data.CopyValuesToClone();
				this.DeviceDataMethod(true).Import(document.ExportEntries);
				data.TakeCloneValues();
			}
			catch (Exception ex)
			{
				// Exceptions go back to the caller through ReturnValue instead of being shown;
				// ReturnValue is untouched on success.
				e.ReturnValue = ex;
			}
		}

		/// <summary>
		/// Runs the method under a progress dialog; DeleteDiagnosticMemory uses the same bitmap
		/// with its own title and message.
		/// </summary>
		private void ReadDiagnosticMemory(string sender, CommandEventArgs args)
		{
			Zallevia.TORNETOR.PlugInBase.Drives.Dialog.ProgressHandler p = new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.ProgressHandler(this.Plugin);
			CommunicationMethod method = GetCommunicationMethod("ReadDiagnosticMemory");
			System.Drawing.Bitmap iso = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.ProgressDialog_ReadDiagnosticMemory;
			p.ShowProgressDialog(method, Translations.ProgressHandlerReadDiagnosticMemoryTitle.ID, Translations.ProgressHandlerReadDiagnosticMemoryMessage.ID, iso, false);
		}

		private void DeleteDiagnosticMemory(string sender, CommandEventArgs args)
		{
			Zallevia.TORNETOR.PlugInBase.Drives.Dialog.ProgressHandler p = new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.ProgressHandler(this.Plugin);
			CommunicationMethod method = GetCommunicationMethod("DeleteDiagnosticMemory");
			System.Drawing.Bitmap iso = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.ProgressDialog_ReadDiagnosticMemory;
			p.ShowProgressDialog(method, Translations.ProgressHandlerDeleteDiagnosticMemoryTitle.ID, Translations.ProgressHandlerDeleteDiagnosticMemoryMessage.ID, iso, false);
		}

		private void ReadCurrentNetworkSettings(string command, CommandEventArgs e)
		{
			this.ExecuteSyncMethod("ReadCurrentNetworkSettings");
		}

		private void UploadIpConfiguration(string command, CommandEventArgs e)
		{
			this.ExecuteSyncMethod("UploadIpConfiguration");
		}

		private void DownloadIpConfiguration(string command, CommandEventArgs e)
		{
			this.ExecuteSyncMethod("DownloadIpConfiguration");
		}

		private void ReadCustomParameter(string command, CommandEventArgs e)
		{
			// The terminal's index picks a communication object. Its Index and Type are copied
			// onto the placeholder object 'Tornetor_CustomObject', which the ReadCustomParameter
			// method then reads. An unknown index shows a plain, untranslated message box.
			int index = (int)Params.CmmoBase.Plugin.Terminal.Index.Value;
			Para commObject = GetCommunicationObjectByIndex(index);
			if (commObject != null)
			{
				Para customObject = GetCommunicationObjectByName("Tornetor_CustomObject");
				customObject["Index"].Value = commObject["Index"].Value ;
				customObject["Type"].Value = commObject["Type"].Value;
				this.ExecuteSyncMethod("ReadCustomParameter");
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(String.Format(System.Globalization.CultureInfo.CurrentCulture, "Object with index {0} cannot be found!", index), "Error");
			}
		}

		private void WriteCustomParameter(string command, CommandEventArgs e)
		{
			// Same lookup and placeholder copy as ReadCustomParameter, followed by the
			// WriteCustomParameter device method.
			int index = (int)Params.CmmoBase.Plugin.Terminal.Index.Value;
			Para commObject = GetCommunicationObjectByIndex(index);
			if (commObject != null)
			{
				Para customObject = GetCommunicationObjectByName("Tornetor_CustomObject");
				customObject["Index"].Value = commObject["Index"].Value;
				customObject["Type"].Value = commObject["Type"].Value;
				this.ExecuteSyncMethod("WriteCustomParameter");
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(String.Format(System.Globalization.CultureInfo.CurrentCulture, "Object with index {0} cannot be found!", index), "Error");
			}
		}

		/// <summary>
		/// Reads the device configuration values from calculated values and write it into device specific variables.
		/// </summary>
		/// <param name="document">Used plugIn file document which includes values for configuration parameters.</param>
		protected virtual void ReadDeviceConfigurationFromImport(ZalleviaParameterFile document)
		{
			// The file's entries go into the method that uploads motor and axis configuration from
			// the device, so they land in the same variables that upload fills.
			GenericMultiParameterFedpCommunicationMethod method = (GenericMultiParameterFedpCommunicationMethod)base.MethodList["UploadMotorAndAxisConfigurationDevice"];
			method.Import(document.ExportEntries);
		}

		private void DownloadFirmware(string command, CommandEventArgs e)
		{
			// Starts true and turns false when offline, when the file is missing, when the
			// plug-in's check refuses, or on any exception. The finally block always reports the
			// result through WizardDownloadFirmwareFinished.
			bool success = true;

			try
			{
				if (this.IsOnline())
				{
					// copy the contents into memory and pass to the device
					string fileName = ((string)e.Parameter);
					if (System.IO.File.Exists(fileName))
					{
						using (System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
						{
							Int32 lengthRead = 0;
							// The file is copied into memory in 16 KiB chunks, so the method's
							// Data holds the whole image as one byte array.
							byte[] readBuffer = new byte[16384];
							using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
							{
								while ((lengthRead = fileStream.Read(readBuffer, 0, readBuffer.Length)) > 0)
								{
									memoryStream.Write(readBuffer, 0, lengthRead);
								}

								GenericMultiParameterFedpCommunicationMethod com = (GenericMultiParameterFedpCommunicationMethod)base.MethodList["WriteFirmwareFile"];
								com.Data = memoryStream.ToArray();

								// set a timeout value for this function - flash time about 25 secs
								((CommunicationMethod)com).SentTimeout = 40000;
								((CommunicationMethod)com).ReceivedTimeout = 40000;
								((CommunicationMethod)com).StreamReceiveTimeout = 40000;

								// Only after the plug-in's check allows it is the image written
								// and the controller restarted, with polling stopped in between.
								if (((CmmoBasePlugIn)this.Plugin).CheckFirmwareUpdateIsPossible())
								{
									// write firmware file into device
									this.ExecuteSyncMethodExtended(com);

									// make sure nothing is updated anymore
									this.RemoveAllCyclicAsyncCalls();

									// restart controller now
									this.ExecuteSyncMethodExtended("RestartController");

									// online or offline communication established before?
									if (((IDrivesVarsT)Params).Drives.Device.Status.Online.Value)
									{
										// set TORNETOR-control status flag to false to avoid the status dialog
										this.Plugin.DrivesDataManager.SetTORNETORControlInDevice(false);
										this.GoOffline();
									}
									else
									{
										// Without an established online state, only the interface
										// is closed; otherwise control is cleared and GoOffline
										// runs.
										this.CloseInterface();
									}
								}
								else
								{
									success = false;
								}
							}
						}
					}
					else
					{
						// cannot find file
						base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogFirmwareDownloadFailed.ID, this.Translations.DialogFirmwareDownloadFileNotExist.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						success = false;
					}
				}
				else
				{
					success = false;
				}
			}
			catch (Exception)
			{
				success = false;
			}
			finally
			{
				base.ServiceProvider.SendCommand("WizardDownloadFirmwareFinished", new CommandEventArgs(success));
			}
		}

		/// <summary>
		/// Only an Idle trace starts; CyclicTraceStarted is set for Normal trigger mode, which
		/// makes TraceState_ValueChanged restart the trace each time. In the Finish state the old
		/// trace is cancelled and a warning is shown. ResetMemory only warns, and other states do
		/// nothing.
		/// </summary>
		private void StartTrace(string command, CommandEventArgs e)
		{
			this.ExecuteSyncMethod("ReadTraceStatus");		// read TraceState first
			
			if (Params.CmmoBase.Runtime.TraceState.Value == CMMOBaseVarsT.TraceStatesEnum.Idle)
			{
				Params.CmmoBase.Runtime.CyclicTraceStarted.Value = Params.CmmoBase.Data.Trace.Configuration.Trigger.Mode.Value == CMMOBaseVarsT.TraceTriggerModesEnum.Normal;
				Params.CmmoBase.Data.Trace.Configuration.TraceActive.Value = true;

				this.ExecuteSyncMethod("DownloadTraceConfiguration");
				this.ExecuteSyncMethod("StartTrace");
			}
			else if (Params.CmmoBase.Runtime.TraceState.Value == CMMOBaseVarsT.TraceStatesEnum.Finish)
			{
				// delete the old trace - otherwise a new trace cannot be started
				this.ExecuteAsyncMethod("CancelTrace");
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogDeleteTraceMessage.ID, this.Translations.DialogDeleteTraceTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
			else if (Params.CmmoBase.Runtime.TraceState.Value == CMMOBaseVarsT.TraceStatesEnum.ResetMemory)
			{
				base.Plugin.DrivesGuiManager.ShowMessageBox(this.Translations.DialogDeleteTraceMessage.ID, this.Translations.DialogDeleteTraceTitle.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// A Pretrigger trace is cancelled and a finished one stopped. In every state both trace
		/// flags are cleared, so TraceState_ValueChanged stops acting.
		/// </summary>
		private void StopTrace(string command, CommandEventArgs e)
		{
			switch (Params.CmmoBase.Runtime.TraceState.Value)
			{
				case CMMOBaseVarsT.TraceStatesEnum.Pretrigger:
					this.ExecuteSyncMethod("CancelTrace");
					break;
				case CMMOBaseVarsT.TraceStatesEnum.Finish:
					this.ExecuteSyncMethod("StopTrace");
					break;
			}
			Params.CmmoBase.Data.Trace.Configuration.TraceActive.Value = false;
			Params.CmmoBase.Runtime.CyclicTraceStarted.Value = false;
		}

		/// <summary>
		/// Reads the trace data and shows the trace page only if data came back. In every case the
		/// trace is then cancelled asynchronously, so a new one can be started.
		/// </summary>
		private void UploadTrace(string command, CommandEventArgs e)
		{
			GenericMultiParameterFedpCommunicationMethod method = (GenericMultiParameterFedpCommunicationMethod)base.MethodList["ReadTraceData"];

			this.ExecuteSyncMethod(method);
			if (method.Data != null)
			{
				base.ServiceProvider.SendCommand("ShowTrace", new CommandEventArgs(method.Data));
				base.ServiceProvider.SendCommand("SelectTracePage", CommandEventArgs.Empty);
			}
			this.ExecuteAsyncMethod("CancelTrace");
		}

		/// <summary>
		/// Each brake and password handler runs the device method of the same name and does nothing
		/// else.
		/// </summary>
		private void EnableBrake(string command, CommandEventArgs e)
		{
			this.ExecuteSyncMethod("EnableBrake");
		}

		private void DisableBrake(string command, CommandEventArgs e)
		{
			this.ExecuteSyncMethod("DisableBrake");
		}

		private void CheckPasswordProtection(string command, CommandEventArgs e)
		{
			this.ExecuteSyncMethod("CheckPasswordProtection");
		}

		private void WriteTORNETORPassword(string command, CommandEventArgs e)
		{
			this.ExecuteSyncMethod("WriteTORNETORPassword");
		}

		private void CheckTORNETORPassword(string command, CommandEventArgs e)
		{
			this.ExecuteSyncMethod("CheckTORNETORPassword");
		}

		private void ResetTORNETORPassword(string command, CommandEventArgs e)
		{
			this.ExecuteSyncMethod("ResetTORNETORPassword");
		}

		/// <summary>
		/// Includes a leading space: 5 and 2 give ' (5:2)'.
		/// </summary>
		private string GetGearRatioString(Int64 gearRatioNumerator, Int64 gearRatioDenominator)
		{
			return String.Format(" ({0}:{1})", gearRatioNumerator, gearRatioDenominator);
		}

		/// <summary>
		/// Reads the device identifier fresh. An empty project identifier always means not up to
		/// date, so a new project never matches a device that also has an empty one.
		/// </summary>
		private bool IsProjectUpToDate()
		{
			this.ExecuteSyncMethod("ReadProjectIdentifier");

			return Params.CmmoBase.Data.ProjectIdentifier.Value.Length > 0 && 
				   Params.CmmoBase.Device.ProjectIdentifier.Value == Params.CmmoBase.Data.ProjectIdentifier.Value;
		}
		 
		/// <summary>
		/// Must run on the UI thread; calls from another thread are marshalled with Invoke and wait
		/// for the result. If the project differs from the device, the user is warned (unless the
		/// warning is suppressed) and the project is downloaded, either just the record table or
		/// all of it. Returns whether operation is enabled, except that after a download
		/// preventStartIfDownload forces false.
		/// </summary>
		private bool PrepareMotionStart(bool preventStartIfDownload)
		{
			if (this.Plugin.DrivesGuiManager.FrameworkForm.InvokeRequired)
			{
				return (bool)this.Plugin.DrivesGuiManager.FrameworkForm.Invoke(new PrepareMotionStartHandler(this.PrepareMotionStart),new object[] {preventStartIfDownload});
			}

			if (!this.IsProjectUpToDate() || ((CmmoBaseDataManager)this.ServiceProvider).DataChangeObserver.IsDataChanged)
			{
				if (!Params.CmmoBase.Plugin.Configuration.SupressAutomaticDownloadWarning.Value)
				{
					// pop up windows with infos about the download
					DialogResult result = AutomaticDownloadWarningDialog.ShowDialog(this.Plugin.DrivesGuiManager.FrameworkForm, this.ServiceProvider);

					if (result == System.Windows.Forms.DialogResult.Cancel)
					{
						return false;
					}
				}

				// something changed, but only a vaild record table -> do a silent record table download
				if (Params.CmmoBase.Plugin.Configuration.Synchronized.Value &&
					((CmmoBaseDataManager)this.ServiceProvider).DataChangeObserver.IsOnlyRecordTableChanged)
				{
					// The record-table shortcut needs the Synchronized flag. It then refreshes the
					// project identifier, so the next check finds the project up to date.
					this.ExecuteSyncMethod("DownloadRecordTable");
					this.ServiceProvider.SendCommand("UpdateProjectIdentifier", CommandEventArgs.Empty);
				}
				else
				{
					this.ServiceProvider.SendCommand("DownloadCommand", CommandEventArgs.Empty);

					if (!((IDrivesVarsT)Params).Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value)
					{
						return false;
					}
				}

				// For example, a jog (preventStartIfDownload true) after any download returns
				// false, while homing returns the device's enable-operation state.
				return !preventStartIfDownload && ((IDrivesVarsT)Params).Drives.Device.Status.EnableOperation.Value;
			}
			else
			{
				return ((IDrivesVarsT)Params).Drives.Device.Status.EnableOperation.Value;
			}
		}

		/// <summary>
		/// Adds one terminal list entry per Fedp communication object, holding its index and name;
		/// nothing is removed first.
		/// </summary>
		private void ReadCommunicationObjects()
		{
			ParaList methodList = base.MethodList.GetCommunicationObjects("Fedp").CommunicationObjects;

			CMMOBaseVarsT.CmmoBaseT.PluginT.TerminalT.CommunicationObjectsT arcoT = Params.CmmoBase.Plugin.Terminal.CommunicationObjects.GetVar();

			foreach (Para item in methodList)
			{
				CMMOBaseVarsT.ICommunicationObjectItemT commIT = (CMMOBaseVarsT.ICommunicationObjectItemT)((ArrayVar)arcoT).AddNew();
				commIT.Index.Value = item["Index"].Value;
				commIT.Name.Value = item.Name;
			}
		}

		/// <summary>
		/// The index is matched against its invariant decimal text, so 8193 matches '8193'. The
		/// first match wins, and the placeholder 'Tornetor_CustomObject' is skipped, so it is never
		/// picked as the source.
		/// </summary>
		private Para GetCommunicationObjectByIndex(int index)
		{
			ParaList methodList = base.MethodList.GetCommunicationObjects("Fedp").CommunicationObjects;

			foreach (Para item in methodList)
			{
				if (item["Index"].Value == index.ToString(System.Globalization.CultureInfo.InvariantCulture))
				{
					if (item.Name != "Tornetor_CustomObject")
					{
						return item;
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Returns the first object whose name matches exactly and case-sensitively, or null.
		/// </summary>
		private Para GetCommunicationObjectByName(string name)
		{
			ParaList methodList = base.MethodList.GetCommunicationObjects("Fedp").CommunicationObjects;

			foreach (Para item in methodList)
			{
				if (item.Name == name)
				{
					return item;
				}
			}
			return null;
		}
	}
}
