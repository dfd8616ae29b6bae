/*
 * Places a dynamic data panel beside an additional-states panel and adds an optional dock/undock
 * label in the top-right corner. Setting UndockedVar subscribes to the BoolVar, shows the label
 * and picks its icon. Clicking the label toggles the variable, and each change of the variable
 * refreshes the icon and tooltip. The constructor loads both icons and points the help file of
 * both child panels to this control's help topic.
 */
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;

using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Constants;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
    public partial class DockableOperateControl : CmmpAsUserControl
    {
        #region Components
        private AdditionalStatesControl additionalStatesControl;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.DynamicDataControl dynamicDataControl;
        private System.Windows.Forms.Label labelDocking;
        private ToolTipProvider toolTipProvider;
        #endregion

        #region Variables
        /// <summary>
        /// Loaded once in the constructor from embedded resources and disposed in Dispose.
        /// </summary>
        private System.Drawing.Image imageDock = null;
        private System.Drawing.Image imageUndock = null;

        /// <summary>
        /// Set only while a non-null UndockedVar is assigned; it controls the label's visibility.
        /// </summary>
        private bool undockable;
        private BoolVar undockedVar = null;
        #endregion

        #region Properties
        public BoolVar UndockedVar
        {
            get
            {
                return undockedVar;
            }
            set
            {
                // Unsubscribing the old variable stops a replaced one from updating this label; a
                // null assignment hides the label.
                if (undockedVar != null)
                {
                    undockedVar.ValueChanged -= undockedVar_ValueChanged;
                    undockable = false;
                }
                undockedVar = value;
                if (undockedVar != null)
                {
                    undockedVar.ValueChanged += undockedVar_ValueChanged;
                    undockable = true;
                    UpdateLabelDocking();
                }
                // Called on each assignment; the label sits 15 pixels in from the right edge, e.g.
                // at x = 405 for a width of 420.
                UpdateLabelDockingVisible();
            }
        }

        #endregion

        #region DDM
        public DockableOperateControl()
        {
            InitializeComponent();
            imageDock = System.Drawing.Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Drives.UI.Icons.Dock.png"));
            imageUndock = System.Drawing.Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Drives.UI.Icons.Undock.png"));
            // Replaces the help file names that InitializeComponent set on the child panels.
            dynamicDataControl.HelpInfo.HelpFile = "DockableOperateControl";
            additionalStatesControl.HelpInfo.HelpFile = "DockableOperateControl";
        }

        #endregion

        #region Callbacks
        private void labelDocking_Click(object sender, EventArgs e)
        {
            // Without an assigned variable the click does nothing.
            if (undockedVar != null)
                undockedVar.Value = !undockedVar.Value;
        }

        private void undockedVar_ValueChanged(object sender, EventArgs e)
        {
            UpdateLabelDocking();
        }

        #endregion

        #region Methods
        private void UpdateLabelDockingVisible()
        {
            labelDocking.Location = new System.Drawing.Point(base.Width - 15, 3);
            labelDocking.Visible = undockable;
            labelDocking.BringToFront();
        }

        private void UpdateLabelDocking()
        {
            // True means undocked, so the dock icon and tooltip are shown; false shows the undock
            // ones.
            if (undockedVar.Value)
            {
                labelDocking.Image = imageDock;
                toolTipProvider.SetToolTip(labelDocking, Translations.LabelDockingDock.ID);
            }
            else
            {
                labelDocking.Image = imageUndock;
                toolTipProvider.SetToolTip(labelDocking, Translations.LabelDockingUndock.ID);
            }
        }
        #endregion
    }
}
