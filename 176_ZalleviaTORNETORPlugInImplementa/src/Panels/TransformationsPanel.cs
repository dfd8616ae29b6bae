/*
 * A transformations page with three tabs for axis-link kinematics: DH tables for the main axes and
 * the wrist axes, and a separate tripod transformation panel. InitSP creates the tabs. Which tabs
 * are visible depends on the handling type and the wrist axis count, and is recalculated whenever
 * KinematicAxesCount, WristAxesCount or HandlingType changes. CleanupSP removes the same three
 * subscriptions. For copy and paste, the page offers no variables and ignores any that are pasted.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms.BaseFormControls;
using Zallevia.TORNETOR.PlugInBase.Drives.Kinematics;
using Zallevia.TORNETOR.PlugInBase.Drives.Signals;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Firmware;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculations;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Firmware;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    /// <summary>
    /// Summary description for TransformationsPanel.
    /// </summary>
    public class TransformationsPanel : TabableCmxrMainPage
    {
        #region Fields

        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage mainAxesPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage mainTripodAxesPage;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage wristAxesPage;

        /// <summary>
        /// Created empty in InitializeComponent and disposed together with the panel.
        /// </summary>
        private Container components = null;
		#endregion

		public TransformationsPanel()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

        #region methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void InitSP()
        {
            base.InitSP();

			// The main axes DH tab is bound to the main axes variable and gets null in place of an
			// offset parameter. The wrist tab gets WristAxisOffset there.
			mainAxesPage = AddTabPage(Translations.AxisLinkKinematicAxes.ID, typeof(DHPanel), new AxisLinkPanelConfiguration(
				Params.Cmxr.Transformations.DH.MainAxes.GetVar(), null));
            wristAxesPage = AddTabPage(Translations.AxisLinkWristAxes.ID, typeof(DHPanel), new AxisLinkPanelConfiguration(
                Params.Cmxr.Transformations.DH.WristAxes.GetVar(), Params.Runtime.Gui.WristAxisOffset));
            // The tripod tab reuses the kinematic axes caption. UpdateTabsVisibility never shows
            // it at the same time as the main axes tab, so only one tab with that label is ever
            // visible.
            mainTripodAxesPage = AddTabPage(Translations.AxisLinkKinematicAxes.ID, typeof(TripodTransformationsPanel));

            Params.Cmxr.Handling.KinematicAxesCount.ValueChanged += AxesCount_ValueChanged;
            Params.Cmxr.Handling.WristAxesCount.ValueChanged += AxesCount_ValueChanged;
            Params.Cmxr.Handling.HandlingType.ValueChanged += HandlingType_ValueChanged;
            // Applies the current values once, because the handlers fire only on later changes.
            UpdateTabsVisibility();
        }

        protected override void CleanupSP()
        {
            Params.Cmxr.Handling.KinematicAxesCount.ValueChanged -= AxesCount_ValueChanged;
            Params.Cmxr.Handling.WristAxesCount.ValueChanged -= AxesCount_ValueChanged;
            Params.Cmxr.Handling.HandlingType.ValueChanged -= HandlingType_ValueChanged;
            base.CleanupSP();
        }
        #endregion
        

        #region Designer Code

        /// <summary>
        /// Required method for Designer support - don't modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion

        /// <summary>
        /// Tripod handling shows only the tripod tab. Any other handling type shows the main axes
        /// tab, plus the wrist tab only if WristAxesCount is not zero; for example, 0 wrist axes
        /// hides it and 2 shows it.
        /// </summary>
        private void UpdateTabsVisibility()
        {
            if (Params.Cmxr.Handling.HandlingType.Value == CMXRC2VarsT.HandlingTypeEnum.Tripod)
            {
                mainTripodAxesPage.Visible = true;
                mainAxesPage.Visible = false;
                wristAxesPage.Visible = false;
            }
            else
            {
                mainAxesPage.Visible = true;
                mainTripodAxesPage.Visible = false;
                wristAxesPage.Visible = Params.Cmxr.Handling.WristAxesCount.Value != 0;
            }
        }

        /// <summary>
        /// Both axis count parameters share this handler. Each change recalculates the visibility
        /// of all three tabs.
        /// </summary>
        private void AxesCount_ValueChanged(object sender, EventArgs e)
        {
            UpdateTabsVisibility();
        }

        private void HandlingType_ValueChanged(object sender, EventArgs e)
        {
            UpdateTabsVisibility();
        }

        #region Copy / Paste

        /// <summary>
        /// Returns null rather than an empty array, so callers get no copy variables from this
        /// page.
        /// </summary>
        public override Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste.CopyPasteVariable[] GetCopyVariables()
        {
            return null;
        }

        /// <summary>
        /// Pasted variables are ignored, and the page keeps its current values.
        /// </summary>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
        }

        #endregion
    }
}
