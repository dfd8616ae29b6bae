using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    /// <summary>
    /// UI for the basic coordinates
    /// </summary>
    public class BaseCoordinatesPanel : BasePanels.CoordinatesPanel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseCoordinatesPanel"/> class.
        /// </summary>
        public BaseCoordinatesPanel()
        {
            // The help file is named after the runtime type, so subclasses get their own help
            // file.
            HelpInfo.HelpFile = GetType().Name;
        }

        /// <summary>
        /// Initializes the base coordinate panel.
        /// </summary>
        protected override void InitSP()
        {
            // The base call must run first: it sets labels, help bookmarks and the handling-type
            // link on the inherited value panels, and the base coordinate variables are then
            // linked to those same panels.
            base.InitSP();
            this.CoordinateXVariable = Params.Cmxr.Coordinates.Base.Displacements.X;
            this.CoordinateYVariable = Params.Cmxr.Coordinates.Base.Displacements.Y;
            this.CoordinateZVariable = Params.Cmxr.Coordinates.Base.Displacements.Z;
            this.RotationAVariable = Params.Cmxr.Coordinates.Base.OrientationAngle.A;
            this.RotationBVariable = Params.Cmxr.Coordinates.Base.OrientationAngle.B;
            this.RotationCVariable = Params.Cmxr.Coordinates.Base.OrientationAngle.C;
        }

        /// <summary>
        /// Returns, if datas are valid
        /// </summary>
        /// <returns>
        /// true if the data are valid, otherwise false.
        /// </returns>
        public override bool IsValid()
        {
            // Validity comes from the whole base coordinate group, so one invalid displacement or
            // angle marks the page invalid.
            return Params.Cmxr.Coordinates.Base.GetVar().Valid;
        }
    }
}
