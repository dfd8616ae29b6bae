/*
 * Coordinates panel for the tool. InitSP, after base initialization, links the tool's X, Y and Z
 * displacement variables and its A, B and C orientation angles to the inherited coordinate and
 * rotation properties. IsValid reports the Valid flag of the whole tool coordinates variable
 * rather than of each single value.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	using TORNETOR.PlugInImplementation.CMXR.Panels.BasePanels;

	public class ToolCoordinatesPanel : CoordinatesPanel
	{
		/// <summary>
		///     Initializes all components of the panel.
		/// </summary>
		public ToolCoordinatesPanel()
		{
			HelpInfo.HelpFile = GetType().Name;
		}

		#region Overridden methods

		/// <summary>
		///     Initializes the panel.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			CoordinateXVariable = Params.Cmxr.Coordinates.Tool.Displacements.X;
			CoordinateYVariable = Params.Cmxr.Coordinates.Tool.Displacements.Y;
			CoordinateZVariable = Params.Cmxr.Coordinates.Tool.Displacements.Z;

			RotationAVariable = Params.Cmxr.Coordinates.Tool.OrientationAngle.A;
			RotationBVariable = Params.Cmxr.Coordinates.Tool.OrientationAngle.B;
			RotationCVariable = Params.Cmxr.Coordinates.Tool.OrientationAngle.C;
		}

		public override bool IsValid()
		{
			return Params.Cmxr.Coordinates.Tool.GetVar().Valid;
		}

		#endregion
	}
}
