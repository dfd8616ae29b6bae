/*
 * Sets up a panel whose group box holds three value panels for path jerk, acceleration and speed.
 * Each value panel is bound to its path-limitation variable and given a label translation key, a
 * help bookmark and a unit type.
 */
using System.Windows.Forms;

using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    /// <summary>
    /// Parameter group panel for all general motion values
    /// </summary>
    public partial class PathLimitationsPanel : DrivesMainPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PathLimitationsPanel"/> class.
        /// </summary>
        public PathLimitationsPanel()
        {
            // The value panels are created here, so this call must come before any of the
            // assignments below.
            InitializeComponent();

            // Initializes UI elements with device dependent values...
            this.groupBoxPathLimitationsBox.TransKey = "PathLimitationsName";

            this.valuePanelJerk.LabelTranslationKey = "PathLimitations_Jerk";
            this.valuePanelAcceleration.LabelTranslationKey = "PathLimitations_Acceleration";
            this.valuePanelSpeed.LabelTranslationKey = "PathLimitations_Speed";

            // Each panel shows and edits the global variable named by the full name it is given.
            this.valuePanelJerk.ValueVar = Constants.Params.Cmxr.PathLimitations.Jerk.Fullname;
            this.valuePanelAcceleration.ValueVar = Constants.Params.Cmxr.PathLimitations.Acceleration.Fullname;
            this.valuePanelSpeed.ValueVar = Constants.Params.Cmxr.PathLimitations.Speed.Fullname;

            this.valuePanelJerk.HelpInfo.Bookmark = "PathLimitations_Jerk";
            this.valuePanelAcceleration.HelpInfo.Bookmark = "PathLimitations_Acceleration";
            this.valuePanelSpeed.HelpInfo.Bookmark = "PathLimitations_Speed";

            this.valuePanelJerk.UnitType = "Jerk";
            this.valuePanelAcceleration.UnitType = "Acceleration";
            // Speed uses a millimetre-based velocity unit, while the other two use their own unit
            // types.
            this.valuePanelSpeed.UnitType = "VelocityMillimeter";

            // Uses the runtime type's name, so a derived panel would point at its own help file.
            this.HelpInfo.HelpFile = this.GetType().Name;
        }
    }
}
