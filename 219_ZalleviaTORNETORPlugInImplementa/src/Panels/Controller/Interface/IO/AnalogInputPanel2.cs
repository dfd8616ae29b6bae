/*
 * Binds the shared analog input panel to analog input 2. It differs from the analog input 1 panel
 * only in its AnalogInput2 parameter paths, the calibration command and the page names used for
 * upload and download.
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
	/// Panel to configure analog input 2.
	/// </summary>
	public class AnalogInputPanel2 : AnalogInputPanel
	{

		#region Init

		protected override void SetupDataBinding()
		{
 			// The three value fields and the button command are routed through base properties
 			// into the child controls.
 			SetPointTorqueValueVar = Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput2.SetPointTorque.FullName;
			SetpointVelocityValueVar = Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput2.SetpointVelocity.FullName;
			OffsetValueVar = Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput2.Offset.FullName;
			AutomaticOffsetCalibrationCommand = Commands.CalibrateOffsetAnalogInput2;
		}

		#endregion Init

		#region CommunicationAdapter

		/// <summary>
		/// A new adapter is built on every read and is not cached, so each caller gets a fresh set
		/// of units.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				ArrayList synchronisationUnits = new ArrayList();

				// The torque setpoint is wrapped as read-only, while velocity and offset use the
				// writable unit type.
				synchronisationUnits.Add(new SynchronisationUnitReadOnly(
					Translations.IOConfigurationAnalogInputsSetpointTorque.ID,
					Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput2.SetPointTorque.FullName, "Torque"));
				synchronisationUnits.Add(new SynchronisationUnit(
					Translations.IOConfigurationAnalogInputsSetpointVelocity.ID,
					Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput2.SetpointVelocity.FullName,
					"Velocity"));
				// The unit for the offset is given as the voltage translation ID rather than a
				// literal unit string.
				synchronisationUnits.Add(new SynchronisationUnit(
					Translations.IOConfigurationAnalogInputsOffset.ID,
					Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput2.Offset.FullName,
					Translations.UnitVoltage.ID));

				// The page names "UploadPageAnalogInputsAnalogInput2" and
				// "DownloadPageAnalogInputsAnalogInput2" identify this input's single upload page
				// and single download page.
				return new CommunicationAdapter
					(
					Translations.TreeViewAnalogInputs.ID,
					new string[] {"UploadPageAnalogInputsAnalogInput2"},
					new string[] {"DownloadPageAnalogInputsAnalogInput2"},
					(SynchronisationUnit[]) synchronisationUnits.ToArray(typeof(SynchronisationUnit))
					);
			}
		}
		#endregion CommunicationAdapter

		#region IsValid

		/// <summary>
		/// Returns the Valid flag of the whole AnalogInput2 variable.
		/// </summary>
		public override bool IsValid()
		{
			return Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput2.GetVar().Valid;
		}

		#endregion IsValid
	}
}
