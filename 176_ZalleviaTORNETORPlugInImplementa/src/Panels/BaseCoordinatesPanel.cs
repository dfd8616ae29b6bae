/*
 * A coordinates panel for the base frame. The constructor binds the six inherited coordinate
 * slots, by full name, to the base displacement X, Y, Z and orientation angle A, B, C parameters.
 * The parameter group decides whether the panel is valid.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using DrivesPluginBase = Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.BasePanels;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	public class BaseCoordinatesPanel : CoordinatesPanel
	{
		public BaseCoordinatesPanel()
		{
            // The help file key is the runtime type name, so a subclass gets its own help entry.
            HelpInfo.HelpFile = this.GetType().Name;
            CoordinateXVariable = Constants.Params.Cmxr.Coordinates.Base.Displacements.X.Fullname;
            CoordinateYVariable = Constants.Params.Cmxr.Coordinates.Base.Displacements.Y.Fullname;
            CoordinateZVariable = Constants.Params.Cmxr.Coordinates.Base.Displacements.Z.Fullname;
            RotationAVariable = Constants.Params.Cmxr.Coordinates.Base.OrientationAngle.A.Fullname;
            RotationBVariable = Constants.Params.Cmxr.Coordinates.Base.OrientationAngle.B.Fullname;
            RotationCVariable = Constants.Params.Cmxr.Coordinates.Base.OrientationAngle.C.Fullname;
		}

		#region Methods
        /// <summary>
        /// Validity comes from the parameter group, checked against this panel's service provider,
        /// and not from the panel's own fields.
        /// </summary>
        public override bool IsValid()
        {
            return Constants.Params.Cmxr.Coordinates.Base.IsValid(ServiceProvider);
        }
        #endregion
    }
}
