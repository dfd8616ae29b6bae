/*
 * Binds the shared analog input panel to analog input 1: its three value fields and the
 * calibration command point at AnalogInput1 parameters. The same three parameters are described
 * for upload and download through CommunicationAdapter, and validity is read from the AnalogInput1
 * variable.
 */
using System.Collections;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms.Layouts;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
	/// <summary>
	/// Panel to configure analog input 1.
	/// </summary>
	public class AnalogInputPanel1 : AnalogInputPanel
	{


		#region Init

		protected override void SetupDataBinding()
		{
	  	// Each assignment goes through a base property that writes the full parameter name
	  	// straight into the matching child control.
	  	SetPointTorqueValueVar = Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput1.SetPointTorque.FullName;
			SetpointVelocityValueVar = Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput1.SetpointVelocity.FullName;
  		OffsetValueVar = Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput1.Offset.FullName;
			AutomaticOffsetCalibrationCommand = Commands.CalibrateOffsetAnalogInput1;
		}

		#endregion Init

		#region CommunicationAdapter

		/// <summary>
		/// Each read builds a new adapter with three synchronisation units, ordered torque,
		/// velocity, offset.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				ArrayList synchronisationUnits = new ArrayList();
	
				// Only the torque setpoint is added as read-only. ArrayList.ToArray with the
				// SynchronisationUnit type throws InvalidCastException unless every element is
				// assignable to that type, so this read-only unit must derive from it.
				synchronisationUnits.Add(new SynchronisationUnitReadOnly(
					Translations.IOConfigurationAnalogInputsSetpointTorque.ID,
					Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput1.SetPointTorque.FullName,
					"Torque"));
				synchronisationUnits.Add(new SynchronisationUnit(
					Translations.IOConfigurationAnalogInputsSetpointVelocity.ID,
					Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput1.SetpointVelocity.FullName,
					"Velocity"));
				// The offset unit is passed as the translation ID for voltage, whereas the two
				// setpoints use plain unit strings.
				synchronisationUnits.Add(new SynchronisationUnit(
					Translations.IOConfigurationAnalogInputsOffset.ID,
					Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput1.Offset.FullName,
					Translations.UnitVoltage.ID));
				// Exactly one upload page and one download page, both named after analog input 1.
				return new CommunicationAdapter
					(
					Translations.TreeViewAnalogInputs.ID,
					new string[] {"UploadPageAnalogInputsAnalogInput1"},
					new string[] {"DownloadPageAnalogInputsAnalogInput1"},
					(SynchronisationUnit[]) synchronisationUnits.ToArray(typeof(SynchronisationUnit))
					);
			}
		}
		#endregion CommunicationAdapter

		#region IsValid

		/// <summary>
		/// Validity reflects the AnalogInput1 variable as a whole, not each of the three parameters
		/// separately.
		/// </summary>
		public override bool IsValid()
		{
			return Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput1.GetVar().Valid;
		}

		#endregion IsValid
	}

}
