using System;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInBase.Communication.CMMPPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;
using static Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Commands;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.DataAccess;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.CamPositionSmall;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.CamSlavePositionSmall;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.VelocityFormat;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Variables.Parameters;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.CAMEdit
{
	public class CamLoader
	{
		#region private fields

		/// <summary>
		/// Register written with the number of cams; writing 0 to it is how the cams on the drive
		/// are deleted.
		/// </summary>
		private const string CamCount = "OW:04B4:";
		private IEditorServiceProvider serviceProvider;

		/// <summary>
		/// only counts for the second part, when the data downloaded via downloadmessages!
		/// </summary>
		private double	camProgressCount = 0.0;
		
		/// <summary>
		/// Number of elements already downloaded
		/// </summary>
		private double	processedCounts = 0.0;

		/// <summary>
		/// interval for updating the progress bar
		/// </summary>
		private int		countUpdates;
		
		private bool	camLoadSuccess;
		#endregion

		#region Constructors

		public CamLoader(IEditorServiceProvider serviceProvider)
		{
			this.serviceProvider = serviceProvider;
		}

		#endregion

		#region Properties

		protected CmmpAsDataManager DataManager
		{
			get { return (CmmpAsDataManager)this.serviceProvider; }
		}

		protected CmmpAsCommManager CommManager
		{
			get { return (CmmpAsCommManager)this.DataManager.Plugin.CommManager; }
		}

		protected CMMPASTranslationTable Translations
		{
			get { return (CMMPASTranslationTable)this.serviceProvider.TransTable; }
		}

		protected ICMMPASVarsT Params
		{
			get { return (ICMMPASVarsT)this.serviceProvider.GlobalVariables; }
		}

		#endregion

		#region public methods

		/// <summary>
		/// Downloads the SCD data in a Zallevia-specific format 
		/// into the motion plan's owner servo components
		/// </summary>
		/// <param name="cD">The cam designer</param>
		/// <returns>True in case of success.</returns>
		public bool DownloadCamData(CamDesigner cD)
		{
			// Stays false unless SendCamData runs and every write succeeds, so closing the dialog
			// without the command firing reports failure.
			this.camLoadSuccess = false;

			// first we count the progress of the 16-byte commands
			this.camProgressCount = GetProgressCount(GetCamCount());
			this.processedCounts = 0.0;

			// set a valid value for countUpdates!
			this.countUpdates = (int)this.camProgressCount / 50;
			// Integer division gives 0 below 50 commands, and a modulo by 0 in ExecuteCamMethod
			// would throw, so at least 1 is kept. Example: 430 commands give 8, so progress is
			// reported about every 8 writes.
			this.countUpdates = Math.Max(this.countUpdates, 1);

			// second we measure the progress of the car download
			using (CamProgressDialog dlg = new CamProgressDialog())
			{
				dlg.ServiceProvider = serviceProvider;
				// dlg will start the download!
				this.serviceProvider.RegCommandHandler(Commands.CamSendData, SendCamData);

				// ShowDialog blocks until the dialog has sent CamSendData on its first activation
				// and closed, so the handler must be registered before this call and removed after
				// it.
				dlg.ShowDialog();

				this.serviceProvider.UnregCommandHandler(Commands.CamSendData, SendCamData);
			}
			// second we stop the progress of the 16 bytes commands
			this.camProgressCount = 0.0;

			return this.camLoadSuccess;
		}

		/// <summary>
		/// Runs inside the dialog's Activated handler. Cyclic async calls are suspended for the
		/// whole download and resumed at the end, even when a write fails.
		/// </summary>
		private void SendCamData(string command, CommandEventArgs e)
		{
			int camCount = this.GetCamCount();
			this.CommManager.SuspendCyclicAsyncCalls();

			this.DataManager.SendCommand(Commands.CamDownloadProgress, new CommandEventArgs(0.0));

			this.DataManager.SendCommand(Commands.CamDeactivate);
		
			// 1. send number of cams to cmmp
			this.camLoadSuccess = SendCamCount();
			// 2. SC2Es
			for (int cam = 0; cam < camCount; cam++)
			{
				// After the first failed write the remaining cams are skipped, but the loop still
				// runs to the end so the cleanup below is always reached.
				if (this.camLoadSuccess)
				{
					this.camLoadSuccess = WriteCamData(cam);
				}
			}

			Params.CamMotionPlanData.CamDeviceCount.Value = 0;

			this.CommManager.ResumeCyclicAsyncCalls();
		}

		#endregion

		#region private methods

		/// <summary>
		/// Count only the 16-byte commands.
		/// The other command, which cannot be progressed, have to be subtracted afterwards
		/// </summary>
		/// <param name="count"></param>
		/// <returns></returns>
		private int GetProgressCount(int count)
		{
			// Estimates the number of register writes used as the progress total. Example: one cam
			// with 10 disc points gives 10*5+1 + 42, plus 2, so 95.
			int noOfCommands = 0;

			for (int i = 0; i < count; i++)
			{
				// comm. 1 for each SC2E
				noOfCommands += this.DataManager.CamData.CamDataPoints[i].CamDiscPoints.Length * 5 + 1;
				// 1 comm command for each of the 16 bytes
				noOfCommands += 7 + 35;
			}

			// + 2 is for last two commands of the cams
			noOfCommands += 2;
			return noOfCommands;
		}

		/// <summary>
		/// The cam count is first cleared to 0 and only then set to the real count; if the clear
		/// fails, the count is not sent.
		/// </summary>
		private bool SendCamCount()
		{
			string received = "";
			bool success = this.DeleteCams();

			if (success)
			{
				success = this.ExecuteCamMethod(CamCount, this.GetCamCount(), out received);
			}
			return success;
		}

		private bool DeleteCams()
		{
			string received = "";
			return this.ExecuteCamMethod(CamCount, 0, out received);
		}

		/// <summary>
		/// Returns the number of the used CAMs
		/// </summary>
		/// <returns></returns>
		public int GetCamCount()
		{
			// Returns the index of the highest valid cam plus one, so invalid slots below it are
			// still counted. Example: only slots 0 and 3 valid gives 4.
			int camCount = 0;
			for (int i = 0; i < CamData.MaxNumberOfCams; i++)
			{
				if (this.Params.CamMotionPlanData.CamTable.CamList[i].ValidCourse.Value == (int)CMMPASVarsT.ValidCourseEnum.Course)
				{
					camCount = i + 1;
				}
			}
			return camCount;
		}

		private bool WriteCamData(int index)
		{
			bool success = true;

			long cmmpVelExp	   = 1;	// exponent of the velocity of the source motion source to transform the values into a 32-bit range
			long cmmpPosExp1   = 1;	// Exponent of the position of the source motion to fit into a 32 Bit range
			long cmmpPosExp2   = 1;	// Exponent of the position of the source motion to fit into a 32 Bit range
			long cmmpPosExp3   = 65536;	// Exponent of the position of the source motion to fit into a 32 Bit range

			long cmmpVelChg		= 1;	// Velocity change used to transform values into 32-bit range
			long cmmpVelChgInv  = 1;	// Inverted scaling of the velocity change
			long cmmpAccExp     = 1;	// Used by ..Camxx to transform the Acceleration into a 32-Bit range.
			long cmmpPosExp	   = 65536;	// Used by ..Camxx to transform the SC2EPosition into a 32-Bit range

			long cmdMin;
			long cmdMax;

			string received = "";

			// Find the boundaries of the master parameter so it can be transformed into a
			// 32-Bit range.
			cmdMin = 0;
			// Both bounds start at 0, so the range always includes zero even when all three values
			// are positive or all negative.
			cmdMin = Math.Min(cmdMin, MapCamPositionSmall.CalculateDeviceValue(serviceProvider, this.Params.CamMotionPlanData.CamTable.CamList[index].Offset.Value));
			cmdMin = Math.Min(cmdMin, MapCamPositionSmall.CalculateDeviceValue(serviceProvider, this.Params.CamMotionPlanData.CamTable.CamList[index].MasterNominalValue.Value));
			cmdMin = Math.Min(cmdMin, MapCamPositionSmall.CalculateDeviceValue(serviceProvider, this.Params.CamMotionPlanData.CamTable.CamList[index].MaxPosition.Value));
			cmdMax = 0;
			cmdMax = Math.Max(cmdMax, MapCamPositionSmall.CalculateDeviceValue(serviceProvider, this.Params.CamMotionPlanData.CamTable.CamList[index].Offset.Value));
			cmdMax = Math.Max(cmdMax, MapCamPositionSmall.CalculateDeviceValue(serviceProvider, this.Params.CamMotionPlanData.CamTable.CamList[index].MasterNominalValue.Value));
			cmdMax = Math.Max(cmdMax, MapCamPositionSmall.CalculateDeviceValue(serviceProvider, this.Params.CamMotionPlanData.CamTable.CamList[index].MaxPosition.Value));

			// Now scale the value to fit into a 32-Bit range.
			while (cmdMax > Int32.MaxValue || cmdMin < Int32.MinValue)
			{
				// Each halving doubles the master scaling; a value V is later sent as V /
				// cmmpPosExp2, which fits in 32 bits. Example: a maximum of 3e9 needs one halving,
				// giving a scale of 2.
				cmdMax /= 2;
				cmdMin /= 2;

				// Reducing the command values must be stored in cmmpPosition
				cmmpPosExp2 *= 2;
				cmmpVelExp *= 2;
			}

			// Find the boundaries of the slave parameter so it can be transformed into a
			// 32-Bit range.
			cmdMin = 0;
			cmdMax = 0;

			// The same min/max search is done for the slave disc points, and its scale goes into
			// cmmpVelChg and cmmpAccExp.
			for (int i = 0; i < this.DataManager.CamData.CamDataPoints[index].CamDiscPoints.Length; i++)
			{
				this.Params.Runtime.Device.Cam.TempPosition.Value = this.DataManager.CamData.CamDataPoints[index].CamDiscPoints[i] / CamData.CamDiscPointMultiplicator;
				
				cmdMin = Math.Min(cmdMin, MapCamSlavePositionSmall.CalculateDeviceValue(serviceProvider,  this.Params.Runtime.Device.Cam.TempPosition.Value));
				cmdMax = Math.Max(cmdMax, MapCamSlavePositionSmall.CalculateDeviceValue(serviceProvider,  this.Params.Runtime.Device.Cam.TempPosition.Value));
			}

			while (cmdMax > Int32.MaxValue || cmdMin < Int32.MinValue)
			{
				cmdMax /= 2;
				cmdMin /= 2;

				// Reducing the command values must be stored in cmmpPosition
				cmmpAccExp *= 2;
				cmmpVelChg *= 2;
			}

			if (success)
			{
				success = this.ExecuteCamMethod("OW:04B5:", index, out received);
			}
			if (success)
			{
				// 2. Anzahl SC2E durchgeben
				success = this.ExecuteCamMethod("OW:04B8:", this.DataManager.CamData.PointLength(index), out received);
			}
			if (success)
			{
				// 3. Startindex der SC2Es
				success = this.ExecuteCamMethod("OW:04B9:", 0, out received);
			}
		
			// 3. Skalierung
			if (success)
			{
				success = this.ExecuteCamMethod("OW:04BE:", cmmpPosExp2, out received);
			}
			if (success)
			{
				// 5. Skalierung nach unten
				success = this.ExecuteCamMethod("OW:04BF:", cmmpPosExp1, out received);
			}
			if (success)
			{
				success = this.ExecuteCamMethod("OW:04C0:", 0, out received);
			}
			if (success)
			{
				// 6. Skalierung
				success = this.ExecuteCamMethod("OW:04C1:", cmmpVelChg, out received);
			}
			if (success)
			{
				// 7. Skalierung invertiert 
				success = this.ExecuteCamMethod("OW:04C2:", cmmpVelChgInv, out received);
			}
			if (success)
			{
				// 8. Skalierung invertiert 
				success = this.ExecuteCamMethod("OW:04C3:", 0, out received);
			}

			if (success)
			{
				// 14. Anfangsfunktion
				success = this.ExecuteCamMethod("OW:04C4:", (uint)CamPointTypes.ADD, out received);
			} 
			if (success)
			{
				// 15. Offset
				success = this.ExecuteCamMethod("OW:04C5:", 0xfffffffd, out received); //Allways 0xfffffffd
			} 
			if (success)
			{
				// 16. Endfunktion
				success = this.ExecuteCamMethod("OW:04C6:", (uint)CamPointTypes.ADD, out received);
			} 
			if (success)
			{
				// 17. Offset
				success = this.ExecuteCamMethod("OW:04C7:", 0xfffffffd, out received); //Allways 0xfffffffd
			} 
			//0x000004C8: CamMastScalingHi 
			if (success)
			{
				success = this.ExecuteCamMethod("OW:04C8:", cmmpPosExp2, out received);
			}
			//0x000004c9: CamMastScalingLo 
			if (success)
			{
				success = this.ExecuteCamMethod("OW:04C9:", cmmpPosExp3, out received);
			}
			//0x000004CA: CamSlavScalingHi 
			if (success)
			{
				success = this.ExecuteCamMethod("OW:04CA:", cmmpAccExp, out received);
			}
			//0x000004CB: CamSlavScalingLo
			if (success)
			{
				success = this.ExecuteCamMethod("OW:04CB:", cmmpPosExp, out received);
			}
			//0x000004CD: CamDefMasterval
			if (success)
			{
				success = this.ExecuteCamMethod("OW:04CD:", MapCamPositionSmall.CalculateDeviceValue(serviceProvider, this.Params.CamMotionPlanData.CamTable.CamList[index].MasterNominalValue.Value) / cmmpPosExp2, out received);
			}
			//0x000004CE: CamDefOffsVal
			if (success)
			{
				success = this.ExecuteCamMethod("OW:04CE:", MapCamPositionSmall.CalculateDeviceValue(serviceProvider, this.Params.CamMotionPlanData.CamTable.CamList[index].Offset.Value) / cmmpPosExp2, out received);
			}
			//0x000004CF: CamDefCAMScalingpoints 
			if (success)
			{
				success = this.ExecuteCamMethod("OW:04CF:", 0, out received);
			}

			//0x000004d0: CamActivateCAM
			if (success)
			{
				success = this.ExecuteCamMethod("OW:04D0:", 0, out received);
			}
			////////////
			// Now download the SC2Es into the cmmp:
			////////////

			// Write the name
			if (success)
			{
				// The name is the 1-based cam number as ASCII, padded with spaces to 36
				// characters, but only the first 32 are sent, as 8 words of 4 characters each.
				int[] cmmpName = new int[36];
				string captionString = (index+1).ToString();
				for (int i = 0; i < cmmpName.Length; i++)
				{
					if (i < captionString.Length)
					{
						cmmpName[i] = (byte)captionString[i];
					}
					else
					{
						cmmpName[i] = ' ';
					}
				}
				// Send the Name
				for (int i = 0; i < 8; i++)
				{
					if (success)
					{
						success = this.ExecuteCamMethod("OW:04BA:", i, out received);
					}
					if (success)
					{
						// Packs four characters big-endian into one 32-bit word. Example: "1   "
						// becomes 0x31202020.
						int sc2cap = cmmpName[i * 4] << 24;
						sc2cap += cmmpName[1 + i * 4] << 16;
						sc2cap += cmmpName[2 + i * 4] << 8;
						sc2cap += cmmpName[3 + i * 4];

						success = this.ExecuteCamMethod("OW:04BB:", sc2cap , out received);
					}
				}
			}

			// Download the SC2Es
			for (int i = 0; i < this.DataManager.CamData.CamDataPoints[index].CamDiscPoints.Length; i++)
			{
				if (success)
				{
					success = this.ExecuteCamMethod("OW:04DA:", i, out received);
				}
		
				if (success)
				{
					if (this.DataManager.CamData.PointLength(index) == 1) // should not happen
					{
						success = this.ExecuteCamMethod("OW:04DB:", 1, out received);
					}
					else
					{
						// Master position of point i, evenly spaced from 0 to MaxPosition and
						// divided by the master scale. Example: MaxPosition 1000, 11 points, i 3
						// gives 100*3 = 300 before scaling.
						success = this.ExecuteCamMethod("OW:04DB:", MapCamPositionSmall.CalculateDeviceValue(serviceProvider, this.Params.CamMotionPlanData.CamTable.CamList[index].MaxPosition.Value) / (this.DataManager.CamData.PointLength(index) - 1) * i / (int)cmmpPosExp2, out received);
					}
				}

				if (success)
				{
					// Scale the value with invert of cmmpPos
					this.Params.Runtime.Device.Cam.TempPosition.Value = this.DataManager.CamData.CamDataPoints[index].CamDiscPoints[i] / CamData.CamDiscPointMultiplicator;
					success = this.ExecuteCamMethod("OW:04DC:", MapCamSlavePositionSmall.CalculateDeviceValue(serviceProvider, this.Params.Runtime.Device.Cam.TempPosition.Value) / cmmpVelChg, out received);
				}

				if (success)
				{
										// Scale the value with invert of cmmpPos (only 24 Bits on drive)
					this.Params.Runtime.Device.Cam.TempPosition.Value = this.DataManager.CamData.CamDataPoints[index].CamDiscPoints[i] / CamData.CamDiscPointMultiplicator;
					success = this.ExecuteCamMethod("OW:04DD:", MapCamSlavePositionSmall.CalculateDeviceValue(serviceProvider, this.Params.Runtime.Device.Cam.TempPosition.Value) / cmmpVelChg, out received);
				}
				
				if (success)
				{
					//Start-/Endpunktfunktion
					uint pointType = (uint)this.DataManager.CamData.CamDataPoints[index].LobePoints[i];
					// Copies the low byte into the second byte, so start and end point function
					// carry the same type. Example: type 2 becomes 0x0202.
					pointType |= (pointType << 8);
					success = this.ExecuteCamMethod("OW:04DE:",(uint)(pointType), out received);
				}

				// Stops at the first failed write so the rest of the points are not sent.
				if (!success)
				{
					break;
				}
			}

			return success;
		}

		/// <summary>
		/// Executes the CAM syntax method.
		/// </summary>
		/// <param name="command">A string in the form: "OW:01290002:"</param>
		/// <returns>True if response "OK" was received</returns>
		private bool ExecuteCamMethod(string command, long value, out string received)
		{
			bool success = false;
			string realCommand = command;
			byte checkSum;
			int i;

			received = "";
			
			if (command.StartsWith("OW:"))
			{
				realCommand = command + String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:X8}:", (int)value);
			}

			// Summate all ASCII command letters.
			checkSum = 0;
			for (i = 0; i < realCommand.Length; i++)
			{
				checkSum += (byte)realCommand[i];
			}

			// Add the checksum to the end of the command string.
			realCommand = String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}{1:X2}", realCommand, checkSum);

			RawDataCommunicationMethod parMethod = this.CommManager.CreateRawDataCommunicationMethod(realCommand, this.CommManager.DeviceValidationSendTimeout, this.CommManager.DeviceValidationReceiveTimeout);

			try
			{
				// Execute the command
				SyncMethodCallResult syncMethodCallResult = this.CommManager.ExecuteSyncCustomMethod(parMethod);

				if (this.camProgressCount > 0.0)
				{
					// 2. this for the cam progress bar:
					int count = ((int)(this.camProgressCount - this.processedCounts)) % this.countUpdates;
					if (count == 0)
					{
						this.DataManager.SendCommand(Commands.CamDownloadProgress, new CommandEventArgs(this.processedCounts/this.camProgressCount));
					}
				
					// count commands
					this.processedCounts++;
				}

				// Is the received answer part of the protocol?
				if (!syncMethodCallResult.Error)
				{
					if (command.StartsWith("OW:"))
					{
						const string ok = "OK!";
						// A write counts as done only if the answer is exactly "OK!"; a read
						// counts as done only if the answer has 16 characters.
						if (syncMethodCallResult.Answer.Length == 3
							&& syncMethodCallResult.Answer.StartsWith(ok))
						{
							success = true;
						}
					}
					else
					{
						if (syncMethodCallResult.Answer.Length == 8 * 2)
						{
							received = syncMethodCallResult.Answer;
							success = true;
						}
					}
				}
			}
			catch (OpenCommTimeoutException)
			{
			}
			catch (OpenCommException)
			{
			}

			return success;
		}

		#endregion

		public void AskForCamDiscLoading()
		{
			// If cams are unused or none is valid, the drive's cams are cleared without asking the
			// user.
			if (!(Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.Value && GetCamCount() > 0))
			{
				// no disk loading needed => delete Cams on the cmmp
				DeleteCams();
				return;
			}

			if( DataManager.Plugin.DrivesGuiManager.ShowMessageBox(
				Translations.CamDownloadDialog.ID, 
				Translations.MessageDialogDownloadTitle.ID, 
				MessageBoxButtons.YesNo, 
				MessageBoxIcon.Question
				) == System.Windows.Forms.DialogResult.Yes)
			{
				DownloadCamData(DataManager.CamDesigner);
			}
		}
	}
}
