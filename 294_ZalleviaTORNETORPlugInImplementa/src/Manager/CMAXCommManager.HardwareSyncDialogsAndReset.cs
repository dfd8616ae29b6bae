using System;
using System.Globalization;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.Common.Logging;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Storage;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.ParameterSpecification;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.Author;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.ControlAndDiagnostic;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.DeviceParameters;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.Parameterization;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.Commissioning;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.DiagnosticManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Properties;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Interfaces.Plugin;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager.PluginManagement;
using Zallevia.EditorSDK.Forms.Grid.DataBinding;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.ParameterManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.ChannelManagement;
using Zallevia.TORNETOR.PlugInBase.Communication.CPXPARProtocol;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.ResetDevice;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.WrongTerminalManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.Logging;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.ChangeHandler;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
	/// <summary>
	/// This class handles the communication between application and device
	/// </summary>
	public partial class CMAXCommManager : DrivesCommManager
	{
		#region Implemented methods

		/// <summary>
		/// A nonzero auto-identified value must also equal the configuration. Zero means the
		/// hardware reported nothing, so only the device value is compared. For example, with auto
		/// 0, device 40 and configuration 40 the result is true. With auto 32, device 40 and
		/// configuration 40 the result is false.
		/// </summary>
		private static bool IsHardwareConfigurationValueSynchronized(int autoHardwareValue, int deviceHardwareValue, int configurationValue)
		{
			bool condition1 = true;
			if(autoHardwareValue != 0) {
				condition1 = configurationValue == autoHardwareValue;
			}
			return condition1 && configurationValue == deviceHardwareValue;
		}

		/// <summary>
		/// This is the unsigned twin of the int overload and follows the same rule. An auto value
		/// of 0 skips the auto check, and the configuration must always equal the device value.
		/// </summary>
		private static bool IsHardwareConfigurationValueSynchronized(uint autoHardwareValue, uint deviceHardwareValue, uint configurationValue)
		{
			bool condition1 = true;
			if(autoHardwareValue != 0) {
				condition1 = configurationValue == autoHardwareValue;
			}
			return condition1 && configurationValue == deviceHardwareValue;
		}

		/// <summary>
		/// Set the current device hardware configuration to the current axis configuration
		/// </summary>
		private void SetDataFromDeviceHardwareConfiguration(string command, CommandEventArgs e)
		{
		    ((CMAXGuiManager)plugin.GUIManager).DisableAskUser++;
            // Device type and interface
			Params.CMAX.Axis[0].Configuration.Cylinder.Type.Value	= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;

			// Hardware configuration
			Params.CMAX.Axis[0].Configuration.Cylinder.Diameter.Value			= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value;
			Params.CMAX.Axis[0].Configuration.Cylinder.Length.Value				= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Cylinder.Length.Value;	
			Params.CMAX.Axis[0].Configuration.Cylinder.LengthFixed.Value		= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Cylinder.LengthFixed.Value;	
			Params.CMAX.Axis[0].Configuration.Cylinder.PistonRodDiameter.Value	= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value;	

			Params.CMAX.Axis[0].Configuration.Sensor.Type.Value					= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Sensor.Type.Value;
			Params.CMAX.Axis[0].Configuration.Sensor.Length.Value					= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Sensor.Length.Value;
			Params.CMAX.Axis[0].Configuration.Sensor.LengthFixed.Value					= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Sensor.LengthFixed.Value;
			Params.CMAX.Axis[0].Configuration.Sensor.SerialNumber.Value				= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Sensor.SerialNumber.Value;	
			Params.CMAX.Axis[0].Configuration.Valve.Type.Value						= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Valve.Type.Value;
			Params.CMAX.Axis[0].Configuration.Valve.SerialNumber.Value				= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Valve.SerialNumber.Value;	
			// Only axis 0 is copied here, unlike the indexed variant below.
			Params.CMAX.Axis[0].Configuration.DoubleAxis.Value							= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.DoubleAxis.Value;
			Params.CMAX.Axis[0].Configuration.InstalledClampingUnit.Value						= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.InstalledClampingUnit.Value;
			Params.CMAX.Axis[0].Configuration.Cylinder.ThroughPistonRod.Value								= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Cylinder.ThroughPistonRod.Value;		
			Params.CMAX.Axis[0].Configuration.IntegratedClampingUnit.Value						= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.IntegratedClampingUnit.Value;		
			Params.CMAX.Axis[0].Configuration.AdditionalSlideOnLeft.Value						= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.AdditionalSlideOnLeft.Value;		
			Params.CMAX.Axis[0].Configuration.AdditionalSlideOnRight.Value						= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.AdditionalSlideOnRight.Value;		
			Params.CMAX.Axis[0].Configuration.LubricationAdapter.Value						= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.LubricationAdapter.Value;		
			Params.CMAX.Axis[0].Configuration.ProtectedRecirculatingBallBearingGuide.Value			= Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value;				
            ((CMAXGuiManager)plugin.GUIManager).DisableAskUser--;
		}
		
		/// <summary>
		/// Set the current new hardware configuration to the current axis configuration
		/// </summary>
		private void SetDataFromNewHardwareConfiguration(int axisIndex)
		{
			// Device type and interface
			Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value	= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.Type.Value;

			// Hardware configuration
			Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.Value					= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.Diameter.Value;
			Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.Value						= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.Length.Value;	
			Params.CMAX.Axis[axisIndex].Configuration.Cylinder.LengthFixed.Value				= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.LengthFixed.Value;	
			Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value			= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.PistonRodDiameter.Value;	

			Params.CMAX.Axis[axisIndex].Configuration.Sensor.Type.Value							= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Sensor.Type.Value;
			Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.Value						= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Sensor.Length.Value;
			Params.CMAX.Axis[axisIndex].Configuration.Sensor.LengthFixed.Value					= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Sensor.LengthFixed.Value;
			Params.CMAX.Axis[axisIndex].Configuration.Sensor.SerialNumber.Value					= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Sensor.SerialNumber.Value;	
			Params.CMAX.Axis[axisIndex].Configuration.Valve.Type.Value							= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Valve.Type.Value;
			Params.CMAX.Axis[axisIndex].Configuration.Valve.SerialNumber.Value					= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Valve.SerialNumber.Value;
			Params.CMAX.Axis[axisIndex].Configuration.InstalledClampingUnit.Value							= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.InstalledClampingUnit.Value;

			Params.CMAX.Axis[axisIndex].Configuration.DoubleAxis.Value							= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.DoubleAxis.Value;
			Params.CMAX.Axis[axisIndex].Configuration.Cylinder.ThroughPistonRod.Value								= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.ThroughPistonRod.Value;		
			Params.CMAX.Axis[axisIndex].Configuration.IntegratedClampingUnit.Value						= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.IntegratedClampingUnit.Value;		
			Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.Value						= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.AdditionalSlideOnLeft.Value;		
			Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.Value						= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.AdditionalSlideOnRight.Value;		
			Params.CMAX.Axis[axisIndex].Configuration.LubricationAdapter.Value							= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.LubricationAdapter.Value;		
			Params.CMAX.Axis[axisIndex].Configuration.ProtectedRecirculatingBallBearingGuide.Value			= Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value;		
		}

		/// <summary>
		/// Check if the hardware is supported by software
		/// </summary>
		/// <param name="axisIndex">Index of the axis which should be checked</param>
		/// <returns>True if the hardware is supported</returns>
		private bool IsHardwareSupported(int axisIndex)
		{
			bool b = true;
			// All three components are checked without stopping at the first failure. The user
			// sees one message for each unsupported part, and the result is false if any part
			// fails.
			if(!Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.Type.Valid) {
				this.plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxUnsupportedHardwareFoundCylinder.ID, Translations.MessageBoxUnsupportedHardwareFoundTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				b = false;
			}

			if(!Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.Type.Valid) {
				this.plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxUnsupportedHardwareFoundSensor.ID, Translations.MessageBoxUnsupportedHardwareFoundTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				b = false;
			}

			if(!Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Valve.Type.Valid) {
				this.plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxUnsupportedHardwareFoundValve.ID, Translations.MessageBoxUnsupportedHardwareFoundTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				b = false;
			}

			return b;
		}

		/// <summary>
		/// Download the configuration and the runtime parameter to the CMAX device.
		/// </summary>
		private void DownloadProject(string command, CommandEventArgs e)
		{
		    // The return value is 0 until the download is confirmed. It becomes 1 only when the
		    // last sync operation succeeded and -1 on a communication error. Other exceptions
		    // propagate with 0 still set.
		    using (new AutoMethodLogger(logger, "DownloadProject"))
		    {
		        try
			    {
					e.ReturnValue = 0;

					// Set the values for the diameter the length and the serial numbers to the device hardware. (These values are not displayed in the axis configuration.)
					Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Cylinder.Diameter.       Value   = Params.CMAX.Axis[0].Configuration.Cylinder.Diameter.Value;
					Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Cylinder.Length.         Value	= Params.CMAX.Axis[0].Configuration.Cylinder.Length.Value;
					Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.     Value	= Params.CMAX.Axis[0].Configuration.Cylinder.PistonRodDiameter.Value;
					Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Sensor.Length.           Value	= Params.CMAX.Axis[0].Configuration.Sensor.Length.Value;
					Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Sensor.SerialNumber.     Value   = Params.CMAX.Axis[0].Device.AutoHardwareIdentification.Sensor.SerialNumber.Value;
					Params.CMAX.Axis[0].Device.DeviceHardwareConfiguration.Valve.SerialNumber.      Value   = Params.CMAX.Axis[0].Device.AutoHardwareIdentification.Valve.SerialNumber.Value;

                    // Write the hardware configuration lengths and diameter
                    ServiceProvider.SendCommand("WriteHardwareConfigurationLengthsAndDiameterCommand", CommandEventArgs.Empty);
						
					// Set the configuration serial numers
					Params.CMAX.Axis[0].Configuration.Sensor.SerialNumber.Value   = Params.CMAX.Axis[0].Device.AutoHardwareIdentification.Sensor.SerialNumber.Value;
					Params.CMAX.Axis[0].Configuration.Valve.SerialNumber.Value    = Params.CMAX.Axis[0].Device.AutoHardwareIdentification.Valve.SerialNumber.Value;

					// Download
					ServiceProvider.SendCommand("DownloadCommand", CommandEventArgs.Empty);
					if (((IDrivesVarsT)Params).Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value)
                        e.ReturnValue = 1;
				}
				catch(CommunicationMethodExecutionException ex)
				{
				    logger.Error("Method DownloadProject aborted because of communication error.", ex);
				    e.ReturnValue = -1;
			    }
		    }
		}
        private bool DownloadConfiguration()
        {
            using (new AutoMethodLogger(logger, "DownloadConfiguration"))
            {
                // An invalid configuration for axis 0 is never sent. The user only gets the
                // validation message and the method returns false.
                if (((CMAXGuiManager)plugin.GUIManager).IsConfigurationValid(0))
                {
                    try
                    {
                        // The Downloading flag is raised for the whole attempt. The finally block
                        // lowers it on every exit, including the early returns.
                        Params.Runtime.Mode.Downloading.Value = true;
                        
                        // The page is created only to get the communication adapter for axis X and
                        // its translated name for the output window.
                        ConfigurationXPage configurationXPage = new ConfigurationXPage();
                        configurationXPage.ServiceProvider = ServiceProvider;
                        CommunicationAdapter communicationAdapter = configurationXPage.CommunicationAdapter;
                        plugin.WriteToOutputWindow("Download " + ServiceProvider.TransTable[communicationAdapter.TranslationKey].TranslatedMsg);
                        
                        if (!plugin.CheckDownloadIsPossible(true, false))
                        {
                            return false;
                        }
                        else
                        {
                            if (BeforeSpecialDownload(true))
                            {
                                bool userCanceled = false;
                                try
                                {
                                    Download(new CommunicationAdapter[] { communicationAdapter });
                                }
                                catch (CancelCommunicationMethodException ex)
                                {
                                    logger.InfoFormat("User cancelled the {0}", ex.Message);
                                    userCanceled = true;
                                }
                                // AfterSpecialDownload runs even when the user cancelled, so the
                                // state set up by BeforeSpecialDownload is always undone.
                                AfterSpecialDownload(true);
                                
                                if (!userCanceled)
                                {
                                    // The page change state is reset only when the tool holds
                                    // TORNETORControl. The project identifier is updated only if no
                                    // further download is pending.
                                    if (((IDrivesVarsT)Params).Drives.Device.Status.TORNETORControl.Value)
                                    {
                                        ((CMAXDataManager)plugin.DataManager).PageDataChangeObserver.ResetDataChanged(typeof(ConfigurationXPage));
                                        if (!plugin.IsDownloadNeeded)
                                        {
                                            UpdateProjectIdentifier();
                                        }
                                    }
                                    ServiceProvider.SendCommand("AfterSynchronizeCommand", CommandEventArgs.Empty);
                                    // True means the download ran without a cancel. The device may
                                    // still have rejected parts, because this method does not
                                    // check the result.
                                    return true;
                                }
                            }
                            return false;
                        }
                    }
                    catch (CommunicationMethodExecutionException ex)
                    {
                        logger.Error("Method DownloadConfiguration aborted because of communication error.", ex);
                        return false;
                    }
                    finally
                    {
                        Params.Runtime.Mode.Downloading.Value = false;
                    }
                }
                else
                {
                    ((CMAXGuiManager)plugin.GUIManager).ShowMessageBox(Translations.MessageDialogValidationErrorsExit.ID, Translations.MessageDialogValidationErrorTitle.ID, 
                                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
        }
		/// <summary>
		/// Check the system of measurement settings
		/// </summary>
		/// <param name="axisIndex">Index of the axis which should be checked</param>
		/// <returns></returns>
		private bool IsSystemOfUnitsSynchronized(int axisIndex)
		{
		    // The device unit system is read fresh before comparing, so a stale cached value is
		    // never used.
		    ExecuteSyncMethodExtended("ReadDeviceSystemOfUnits");

		    CMAXVarsT.SystemOfUnitsEnum deviceSU = Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.
		        SystemOfUnits.Value;
		    CMAXVarsT.SystemOfUnitsEnum systemOfUnitsConfigurateJobTool = Params.CMAX.Axis[axisIndex].
		        SystemOfMeasurement.SystemOfUnits.Value;
		    // An unknown device unit system never counts as synchronized, even if the project
		    // value is also unknown.
		    if (deviceSU == CMAXVarsT.SystemOfUnitsEnum.Unkown)
		    {
		        return false;
		    }
		    return deviceSU == systemOfUnitsConfigurateJobTool;
		}

        /// <summary>
		/// This method only returns the stacktrace of the method, which tracks down the executing method.
		/// </summary>
		/// <returns>Method which calls</returns>
		private static string WhoCalledMe()
		{
			StackTrace stackTrace = new StackTrace();
			// Frame 0 is this method and frame 1 is the error-dialog method that called it. Frame
			// 2 is therefore the method whose failure is being reported, and its name goes into
			// the message.
			StackFrame frame = stackTrace.GetFrame(2);
			MethodBase method = frame.GetMethod();
			return method.Name;
		}

		/// <summary>
		/// Show the appropriate default error message for the given type of error.
		/// </summary>
		/// <param name="exception">Error info for the message</param>
		private void ShowErrorDialog(Exception exception)
		{
            CommunicationMethodExecutionException cmmException = exception as CommunicationMethodExecutionException;
            ExecuteMotionException emException = exception as ExecuteMotionException;

		    if (cmmException != null)
			{
				// WhoCalledMe is evaluated here, inside this method. The frame it returns is the
				// caller of ShowErrorDialog(Exception), so the dialog names the failing operation.
				ShowCommunicationErrorDialog(cmmException, WhoCalledMe());
			}
			else if (emException != null)
			{
                ShowExecuteMotionErrorDialog(emException);
			}
			else
			{
				// The message format receives the caller name as {0} and the exception text as
				// {1}. The translated string must accept both placeholders.
				ShowErrorDialog(string.Format(CultureInfo.InvariantCulture, Translations.ErrorDialogCommandMessage.TranslatedMsg, WhoCalledMe(), exception.Message), exception);
			}
		}

        private void ShowExecuteMotionErrorDialog(ExecuteMotionException exception)
        {
            ShowErrorDialog(exception.Message, exception);
        }

		private void ShowCommunicationErrorDialog(CommunicationMethodExecutionException exception, string caller)
		{
			ShowErrorDialog(string.Format(CultureInfo.InvariantCulture, Translations.ErrorDialogCommandMessage.TranslatedMsg, caller, exception.Error.Description), exception);
		}

		/// <summary>
		/// Show an error message to the user within a MessageBox
		/// </summary>
		/// <param name="message">Additional information for the error with an exception occurred</param>
		/// <param name="exception">Exception generating the error message</param>
		public void ShowCommunicationErrorDialog(string message, CommunicationMethodExecutionException exception)
		{
			ShowCommunicationErrorDialog(plugin.DrivesGuiManager.FrameworkForm, message, exception);
		}

		/// <summary>
		/// Show an error message to the user within a MessageBox
		/// </summary>
		/// <param name="message">Additional information for the error with an exception occurred</param>
		/// <param name="exception">Exception generating the error message</param>
		public void ShowErrorDialog(string message, Exception exception)
		{
			ShowErrorDialog(plugin.DrivesGuiManager.FrameworkForm, message, exception);
		}

		/// <summary>
		/// Asynchronously show an error message to the user within a MessageBox
		/// </summary>
		/// <param name="message"></param>
		/// <param name="exception"></param>
		public void ShowErrorDialogAsync(string message, Exception exception)
		{
            plugin.WriteToOutputWindow(OutputMessageType.Error, message);
		    // The message is logged first, then shown without blocking the caller.
		    plugin.DrivesGuiManager.ShowMessageBoxAsync(message, Translations.ErrorDialogTitle.TranslatedMsg, MessageBoxIcon.Stop);
		}

		/// <summary>
		/// Show an error message to the user within a MessageBox, containing more detailed information about the error occurred.
		/// </summary>
		/// <param name="owner">Sets the parent window for the modal box</param>
		/// <param name="message">Additional information for the error with an exception occurred</param>
		/// <param name="exception">Exception generating the error message</param>
		public void ShowCommunicationErrorDialog(IWin32Window owner, string message, CommunicationMethodExecutionException exception)
		{
			// Only command execution errors carry a code, a function and the sent and received
			// data for the detailed dialog. Other error descriptions get a plain message box.
			CommandExecutionErrorDescription commandErrorDesc = exception.Error as CommandExecutionErrorDescription;

            plugin.WriteToOutputWindow(OutputMessageType.Error, message);
			if(commandErrorDesc != null)
			{
				string exceptionMessage = string.Format(CultureInfo.InvariantCulture, Translations.ErrorDialogCommandErrorDetails.TranslatedMsg, commandErrorDesc.ErrorCode, commandErrorDesc.ErrorMessage, commandErrorDesc.Function, commandErrorDesc.SendDataString, commandErrorDesc.ReceivedDataString);
			
				ErrorDialog.ShowDialog(owner, ServiceProvider, message, exceptionMessage);
			}
			else
			{
				MessageBox.Show(owner, message, Translations.ErrorDialogTitle.TranslatedMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Show an error message to the user within a MessageBox
		/// </summary>
		/// <param name="owner">The window the MessageBox belongs to.</param>
		/// <param name="message">Message within the MessageBox</param>
		/// <param name="exception">Exception to identify the type of MessageBox</param>
		public void ShowErrorDialog(IWin32Window owner, string message, Exception exception)
		{
		    CommunicationMethodExecutionException cmmException = exception as CommunicationMethodExecutionException;

		    // Communication errors are routed to the detailed dialog. Every other exception gets a
		    // plain message box and is also logged to the output window.
		    if (cmmException != null)
			{
				ShowCommunicationErrorDialog(owner, message, cmmException);
			}
		    else
		    {
                plugin.WriteToOutputWindow(OutputMessageType.Error, message);
                MessageBox.Show(owner, message, Translations.ErrorDialogTitle.TranslatedMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
		}

        /// <summary>
        /// Reset the cpx terminal parameters of the parameter host if a device is plugged with
        /// an avail cpx-terminal in the cpx-field-bus-node.
        /// </summary>
        /// <param name="command">command string, appraises the clicked control of the ribbon</param>
        /// <param name="e">status arguments</param>
        private void ResetCpxTerminal(string command, CommandEventArgs e)
        {
            try
            {
                if (((IDrivesVarsT) Params).Drives.Device.Status.Online.Value) // Online
                {
                    // Passing true tells the check that the call came from ResetDeviceData. That
                    // method calls this one after it has already reset device data.
                    if (CanResetCpxTerminal(command == "ResetDeviceDataCommand"))
                    {
                        plugin.OutputTab.SelectedIndex = 0;

                        if (((IDrivesVarsT) Params).Drives.Device.Status.TORNETORControl.Value) // TORNETORControl
                        {
                            // TORNETORControl is cleared in the device before suspending cyclic calls
                            // and resetting. Otherwise the terminal would be reset while this tool
                            // still holds control.
                            plugin.DrivesDataManager.SetTORNETORControlInDevice(false); // Set controlbit back to false
                            // Note:	Because the communication settings of the switched off slave module aren't 
                            //			cleared by the field bus master in every case, the uploaded TORNETORControl value  
                            //			remains perhaps equal true after the reset of the cpx terminal parameterization. 
                            //			Therefore the TORNETORControl bit is set back manually in the download method.
                        }

                        // Cyclic calls stay suspended from here on. This method does not resume
                        // them, and GoOffline follows.
                        SuspendCyclicAsyncCalls(); // Suspend cyclic server calls while resetting procedure

                        try
                        {
                            // The module code is read at the master position. The code values
                            // select which reset method is sent: 208 and 212 get special methods
                            // only over the CPXPAR Ethernet interface, and every other combination
                            // uses the plain SoftwareReset.
                            int slaveModuleCode = Params.Runtime.CPXModules[Params.Runtime.CPXMasterPosition.Value].ModuleCode.Value; // Get the module code of the cpx-slave

                            if (slaveModuleCode == 208 && SendReceiveMode == SendReceiveInterfaceMode.CPXPAREthernet) // Ethernet module has a special protected mode configuration
                            {
                                ((GenericCICommunicationMethod)GetCommunicationMethod("SoftwareResetatFECoverEthernet")).Prefix = String.Empty; // Remove prefix of the circular command because the circular addressing isn't supported by our drives.
                                // The prefix is cleared on the shared communication method object
                                // before it executes. Every later use of
                                // "SoftwareResetatFECoverEthernet" therefore also runs without a
                                // prefix. The call waits 1000 ms.
                                ExecuteSyncCustomMethod(GetCommunicationMethod("SoftwareResetatFECoverEthernet"), 1000); // Set CPXFECoversSoftwareReset if the connected field bus is Ethernet
                            }
                            else if (slaveModuleCode == 212 && SendReceiveMode == SendReceiveInterfaceMode.CPXPAREthernet) // Profinet industrial Ethernet
                            {
                                ExecuteSyncCustomMethod(GetCommunicationMethod("SoftwareResetWithoutProtectedMode"), 1000);
                            }
                            else
                            {
                                ExecuteSyncCustomMethod(GetCommunicationMethod("SoftwareReset"), 1000); // Reset parameterization of the cpx terminal with communication
                            }
                        }
                        catch (OpenCommTimeoutException exception)
                        {
                            // A timeout here is only logged, not rethrown. The reset can drop the
                            // Ethernet connection before a reply arrives, and the procedure still
                            // continues to wait, switch to CI mode and go offline.
                            logger.Error(@"Error during SoftwareReset, possible not responding cpx-node with ethernet communication.", exception);
                        }

                        Cursor.Current = Cursors.WaitCursor;
                        // This blocks the UI thread for five seconds. The fieldbus restarts during
                        // this time and the CI interface reopens before terminal mode is
                        // restarted. The wait cursor set above stays visible during the pause.
                        System.Threading.Thread.Sleep(5000); // Wait until the field bus will be restarted after the reset and wait until the ci interface is open after the procedure (needed for Communication Interface via Ethernet)

                        // Switch back to CI terminal mode, because the cpx terminal is switched to an other parameter host now
                        StartCITerminalMode();

                        // This method goes offline after a reset and does not go back online. The
                        // user has to reconnect.
                        GoOffline(); // Set the online-state of the application back to 'offline'

                        Cursor.Current = Cursors.Default;
                        plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxResetCpxTerminalSuccess.ID,
                                                        Translations.MessageBoxResetCpxTerminalTitle.ID,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else // Offline
                {
                    try
                    {
                        // The flag is raised only for the duration of GoOnline. The going-online
                        // path can then see that it should perform just the terminal reset, and
                        // the finally block clears it even when connecting throws.
                        onlyResetCpxTerminal = true;
                        GoOnline(); // Set the online/offline-state of the application to 'online'
                    }
                    finally
                    {
                        onlyResetCpxTerminal = false;
                    }
                }
            }
            catch (CommunicationMethodExecutionException ex)
            {
                logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Show the selection dialog to the user and decide on the next step.
        /// </summary>
        /// <param name="command">What command was used</param>
        /// <param name="e">EventArgs for the command</param>
        private void ShowResetDialog(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ShowResetDialog"))
            {
                // The dialog result selects a command. All three axis variants send the same
                // ResetAxisDataCommand, and any other result sends nothing.
                ResetDialog.ResetType resetType = ResetDialog.ShowDialog(((CMAXGuiManager)plugin.GUIManager).FrameworkForm, ServiceProvider);
                try
                {
                    switch (resetType)
                    {
                        case ResetDialog.ResetType.ResetDeviceData: ServiceProvider.SendCommand("ResetDeviceDataCommand", CommandEventArgs.Empty); break;
                        case ResetDialog.ResetType.ResetAxisX:      // fall through to ResetAxisY
                        case ResetDialog.ResetType.ResetAxisY:      // fall through to ResetAxisXY
                        case ResetDialog.ResetType.ResetAxisXY:     ServiceProvider.SendCommand("ResetAxisDataCommand", CommandEventArgs.Empty); break;
                        default: break;
                    }
                }
                finally
                {
                        // This clears the axis-only flag after the dialog's command has run,
                        // including when the command throws.
                        onlyResetAxisData = false;
                }
            }
        }

        /// <summary>
        /// Reset device data, like error list, counters, parameterization of the cpx terminal.
        /// Afterwards reset the cpx terminal communication.
        /// </summary>
        /// <param name="command">Which command initiate the call of this method</param>
        /// <param name="e">EventArgs for the command</param>
        private void ResetDeviceData(string command, CommandEventArgs e)
        {
            try
            {
                if (((IDrivesVarsT)Params).Drives.Device.Status.Online.Value)   // Online
                {
                    if (CanResetDeviceData())
                    {
                        if (((IDrivesVarsT)Params).Drives.Device.Status.TORNETORControl.Value)
                        {
                            plugin.DrivesDataManager.SetTORNETORControlInDevice(false);
                        }

                        plugin.OutputTab.SelectedIndex = 0;

                        // Cyclic polling must stop before the reset. Otherwise its requests would
                        // interleave with the reset commands.
                        SuspendCyclicAsyncCalls(); // Suspend cyclic server calls while resetting procedure

                        ExecuteSyncMethodExtended("ResetDeviceData"); // Reset device data

                        // Reset cpx terminal parameters if an avail cpx terminal is plugged in the cpx node
                        ResetCpxTerminal(command, e);
                    }
                }
                else    // Offline
                {
                    try
                    {
                        // This follows the same pattern as the CPX reset. The flag tells the
                        // connect sequence that only device data should be reset, and it is always
                        // cleared afterwards.
                        onlyResetDeviceData = true;
                        GoOnline(); // Set the online/offline-state of the application to 'online'
                    }
                    finally
                    {
                        onlyResetDeviceData = false;
                    }
                }
            }
            catch (CommunicationMethodExecutionException ex)
            {
                logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reset Axis data, like configuration etc.
        /// Applying different if online or offline
        /// </summary>
        /// <param name="command"></param>
        /// <param name="e"></param>
        private void ResetAxisData(string command, CommandEventArgs e)
        {
            try
            {
                // The user must confirm first. Answering No leaves both the device and the
                // application state untouched.
                if (plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxResetAxisData.ID, Translations.MessageBoxResetAxisDataTitle.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    if (((IDrivesVarsT) Params).Drives.Device.Status.Online.Value) // Online
                    {
                        if (plugin.CheckResetAxisDataIsPossible())
                        {
                            plugin.OutputTab.SelectedIndex = 0;

                            SuspendCyclicAsyncCalls(); // Suspend cyclic server calls while resetting procedure

                            // Write the two mode of operation bits in the Output Word 1
                            IOBytesParameterManager ioBytesParameterManager = new IOBytesParameterManager(ServiceProvider, 0);
                            // The mode bits are only set locally here. The WriteOutputData call
                            // below sends them, and it must precede ResetData so the device is in
                            // commissioning mode when the reset arrives.
                            ioBytesParameterManager.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.Commissioning);

                            ExecuteSyncMethodExtended("WriteOutputData"); // Update the device data
                            ExecuteSyncMethodExtended("ResetData");       // Write the reset to the device

                            // The reset deliberately stops communication, so the application state
                            // is set offline before offering to reconnect.
                            GoOffline(); // Set the online-state of the application back to 'offline', because the communication is dedicated stopped by the reset
                            if (plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxDataResetText.ID,
                                                            Translations.MessageBoxDataResetTitle.ID,
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                GoOnline(); // Set the online/offline-state of the application to 'online'
                            }
                        }
                    }
                    else  // Offline
                    {
                        try
                        {
                            // This follows the same pattern for axis data. The flag is only true
                            // while GoOnline runs.
                            onlyResetAxisData = true;
                            GoOnline(); // Set the online/offline-state of the application to 'online'
                        }
                        finally
                        {
                            onlyResetAxisData = false;
                        }
                    }
                }
            }
            catch (CommunicationMethodExecutionException ex)
            {
                logger.Error(ex.Message, ex);
            }
        }

		#endregion
	}
}
