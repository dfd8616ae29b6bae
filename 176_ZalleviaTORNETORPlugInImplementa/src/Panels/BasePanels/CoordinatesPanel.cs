using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.BasePanels
{
    /// <summary>
    /// CMXR Coordinates Panel.
    /// </summary>
    public partial class CoordinatesPanel : DrivesMainPage
    {
        /// <summary>
        /// Gets or sets the coordinate-X variable for the CoordinateXVariable panel
        /// </summary>
        protected string CoordinateXVariable
        {
            get { return this.valuePanelXCoordinate.ValueVar; }
            set { this.valuePanelXCoordinate.ValueVar = value; }
        }

        /// <summary>
        /// Gets or sets the coordinate-Y variable for the CoordinateYVariable panel
        /// </summary>
        protected string CoordinateYVariable
        {
            get { return this.valuePanelYCoordinate.ValueVar; }
            set { this.valuePanelYCoordinate.ValueVar = value; }
        }


        /// <summary>
        /// Gets or sets the coordinate-Z variable for the CoordinateZVariable panel
        /// </summary>
        protected string CoordinateZVariable
        {
            get { return this.valuePanelZCoordinate.ValueVar; }
            set { this.valuePanelZCoordinate.ValueVar = value; }
        }


        /// <summary>
        /// Gets or sets the Rotation-A variable for the RotationAVariable panel
        /// </summary>
        protected string RotationAVariable
        {
            get { return this.valuePanelRotationA.ValueVar; }
            set { this.valuePanelRotationA.ValueVar = value; }
        }


        /// <summary>
        /// Gets or sets the Rotation-B variable for the RotationBVariable panel
        /// </summary>
        protected string RotationBVariable
        {
            get { return this.valuePanelRotationB.ValueVar; }
            set { this.valuePanelRotationB.ValueVar = value; }
        }


        /// <summary>
        /// Gets or sets the Rotation-C variable for the RotationCVariable panel
        /// </summary>
        protected string RotationCVariable
        {
            get { return this.valuePanelRotationC.ValueVar; }
            set { this.valuePanelRotationC.ValueVar = value; }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinatesPanel"/> class.
        /// </summary>
        public CoordinatesPanel()
        {
            InitializeComponent();

			//static entries//
            //static labels//
            this.valuePanelHandlingType.LabelTranslationKey = "HandlingType_HandlingType";
            //static captions/titles//
            this.groupBoxDisplacementsBox.TransKey = "Coordinates_Displacements";
            this.groupBoxOrientationAngleBox.TransKey = "Coordinates_OrientationAngles";

            //dynamic entries//
            //dynamic labels//
			this.valuePanelZCoordinate.LabelTranslationKey = "Coordinates_ZCoordinate";
			this.valuePanelYCoordinate.LabelTranslationKey = "Coordinates_YCoordinate";
			this.valuePanelXCoordinate.LabelTranslationKey = "Coordinates_XCoordinate";
			this.valuePanelRotationC.LabelTranslationKey = "Coordinates_TwistC";
			this.valuePanelRotationB.LabelTranslationKey = "Coordinates_TwistB";
			this.valuePanelRotationA.LabelTranslationKey = "Coordinates_TwistA";

            //set variables and help bookmarks//
            this.valuePanelHandlingType.ValueVar = CMXR.Constants.Params.Cmxr.Handling.HandlingType.Fullname;
			this.valuePanelHandlingType.HelpInfo.Bookmark = "HandlingType_HandlingType";
            this.valuePanelZCoordinate.HelpInfo.Bookmark = "Coordinates_ZCoordinate";
            this.valuePanelYCoordinate.HelpInfo.Bookmark = "Coordinates_YCoordinate";
            this.valuePanelXCoordinate.HelpInfo.Bookmark = "Coordinates_XCoordinate";
            this.valuePanelRotationC.HelpInfo.Bookmark = "Coordinates_TwistC";
            this.valuePanelRotationB.HelpInfo.Bookmark = "Coordinates_TwistB";
            this.valuePanelRotationA.HelpInfo.Bookmark = "Coordinates_TwistA";

			//set the unit type in the panels
			this.valuePanelZCoordinate.UnitType = "Length";
			this.valuePanelYCoordinate.UnitType = "Length";
			this.valuePanelXCoordinate.UnitType = "Length";
			this.valuePanelRotationC.UnitType = "Angle";
			this.valuePanelRotationB.UnitType = "Angle";
			this.valuePanelRotationA.UnitType = "Angle";

            this.pictureBoxCoordinates.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Coordinates.bmp"));
        }
    }
}
