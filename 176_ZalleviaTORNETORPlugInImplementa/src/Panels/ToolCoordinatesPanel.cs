/*
 * Supplies the shared coordinates panel with the full variable names of the tool coordinate
 * system: the X, Y and Z displacements and the A, B and C orientation angles. The help file is
 * keyed by the class name, and the panel's validity is decided entirely by the tool coordinates
 * parameter group.
 */
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.DataBindings;

using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Tracing;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.BasePanels;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	/// <summary>
	/// Coordinate system panel.
	/// </summary>
	public class ToolCoordinatesPanel : CoordinatesPanel
	{
		public ToolCoordinatesPanel()
		{
			this.HelpInfo.HelpFile = this.GetType().Name;

			this.CoordinateXVariable = Constants.Params.Cmxr.Coordinates.Tool.Displacements.X.Fullname;
			this.CoordinateYVariable = Constants.Params.Cmxr.Coordinates.Tool.Displacements.Y.Fullname;
			this.CoordinateZVariable = Constants.Params.Cmxr.Coordinates.Tool.Displacements.Z.Fullname;

			this.RotationAVariable = Constants.Params.Cmxr.Coordinates.Tool.OrientationAngle.A.Fullname;
			this.RotationBVariable = Constants.Params.Cmxr.Coordinates.Tool.OrientationAngle.B.Fullname;
			this.RotationCVariable = Constants.Params.Cmxr.Coordinates.Tool.OrientationAngle.C.Fullname;
		}

		public override bool IsValid()
		{
			// The check goes to the parameter group through the service provider instead of
			// looking at the six bound fields.
			return Constants.Params.Cmxr.Coordinates.Tool.IsValid(this.ServiceProvider);
		}
	}
}
