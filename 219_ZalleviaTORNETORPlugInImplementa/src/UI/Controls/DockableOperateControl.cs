/*
 * A composite control places a dynamic data panel and an additional states panel side by side,
 * with a small clickable icon label in the top-right corner for docking and undocking. The label
 * appears only once a BoolVar is assigned to UndockedVar. That setter subscribes to the variable's
 * ValueChanged event and sets the icon and tooltip. A click inverts the variable's value, and each
 * ValueChanged notification swaps the icon and tooltip to match. Dispose detaches the handler and
 * releases the two icons that the constructor loads.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Label = Zallevia.EditorSDK.Forms.Label;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls
{
    /// <summary>
    /// Provides a control for operating a positioning drive using a graphical controller mask.
    /// Offers undocking functionality for easier operation.
    /// </summary>
    internal class DockableOperateControl : CmmpAsUserControl
    {
        // Private variables

        private IContainer components;
        private AdditionalStatesControl additionalStatesControl;
        private DynamicDataControl dynamicDataControl;
        private Label labelDocking;
        private ToolTipProvider toolTipProvider;

        /// <summary>
        /// Both icons are created once in the constructor, are owned by this control and are
        /// disposed in Dispose.
        /// </summary>
        private readonly Image imageDock;
        private readonly Image imageUndock;
        /// <summary>
        /// True only while a non-null UndockedVar is assigned, and it alone decides whether the
        /// docking label is visible.
        /// </summary>
        private bool undockable;

        private BoolVar undockedVar;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching here stops the variable's event from keeping a reference to this
                // disposed control.
                if (this.undockedVar != null)
                    this.undockedVar.ValueChanged -= new EventHandler(undockedVar_ValueChanged);
                if (components != null)
                    components.Dispose();
                if (imageDock != null)
                    imageDock.Dispose();
                if (imageUndock != null)
                    imageUndock.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelDocking = new Zallevia.EditorSDK.Forms.Label();
            this.additionalStatesControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.AdditionalStatesControl();
            this.dynamicDataControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.DynamicDataControl();
            this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
            this.SuspendLayout();
            // 
            // labelDocking
            // 
            this.labelDocking.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelDocking.BackColor = System.Drawing.SystemColors.Control;
            this.labelDocking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDocking.Location = new System.Drawing.Point(405, 3);
            this.labelDocking.Name = "labelDocking";
            this.labelDocking.Size = new System.Drawing.Size(12, 12);
            this.labelDocking.TabIndex = 2;
            this.labelDocking.Visible = false;
            this.labelDocking.Click += new System.EventHandler(this.labelDocking_Click);
            // 
            // additionalStatesControl
            // 
            this.additionalStatesControl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.additionalStatesControl.Command = null;
            this.additionalStatesControl.LinkedVar = null;
            this.additionalStatesControl.Location = new System.Drawing.Point(252, 0);
            this.additionalStatesControl.Name = "additionalStatesControl";
            this.additionalStatesControl.Size = new System.Drawing.Size(168, 208);
            this.additionalStatesControl.TabIndex = 1;
            // 
            // dynamicDataControl
            // 
            this.dynamicDataControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dynamicDataControl.Command = null;
            this.dynamicDataControl.HelpInfo.HelpFile = "DynamicDataUserControl";
            this.dynamicDataControl.LinkedVar = null;
            this.dynamicDataControl.Location = new System.Drawing.Point(0, 0);
            this.dynamicDataControl.Name = "dynamicDataControl";
            this.dynamicDataControl.Size = new System.Drawing.Size(248, 208);
            this.dynamicDataControl.TabIndex = 0;
            this.dynamicDataControl.UndockedVar = null;
            // 
            // DockableOperateControl
            // 
            this.Controls.Add(this.labelDocking);
            this.Controls.Add(this.dynamicDataControl);
            this.Controls.Add(this.additionalStatesControl);
            this.Name = "DockableOperateControl";
            this.Size = new System.Drawing.Size(420, 208);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Gets or set the bool variable that signals undocked/docked state of the control.
        /// </summary>
        public BoolVar UndockedVar
        {
            get
            {
                return this.undockedVar;
            }
            set
            {
                // The previous variable is detached first, so only the current one drives the
                // label. A new delegate instance removes the old handler because delegates compare
                // equal by target and method.
                if (this.undockedVar != null)
                {
                    this.undockedVar.ValueChanged -= new EventHandler(undockedVar_ValueChanged);
                    this.undockable = false;
                }

                this.undockedVar = value;
                if (this.undockedVar != null)
                {
                    this.undockedVar.ValueChanged += new EventHandler(undockedVar_ValueChanged);
                    this.undockable = true;
                    // UpdateLabelDocking reads Value, so it is called only when a variable is
                    // present.
                    this.UpdateLabelDocking();
                }
                // This also runs when the value is null, which hides the label once the variable
                // is cleared.
                this.UpdateLabelDockingVisible();
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DockableOperateControl()
        {
            InitializeComponent();

            // The icon streams come from the assembly that defines DrivesMainPage, not from this
            // control's assembly.
            imageDock = Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Drives.UI.Icons.Dock.png"));
            imageUndock = Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Drives.UI.Icons.Undock.png"));

            // Set help file for page and controls
            base.HelpInfo.HelpFile = "OperatePage";
            // The child panels take the page's help file, so help opens on the same topic from any
            // part of the control.
            this.dynamicDataControl.HelpFile = base.HelpInfo.HelpFile;
            this.additionalStatesControl.HelpInfo.HelpFile = base.HelpInfo.HelpFile;
        }

        // --------------------------------------------------------------
        // Private bits/functions
        // --------------------------------------------------------------

        /// <summary>
        /// One-click handling for docking
        /// </summary>
        private void labelDocking_Click(object sender, EventArgs e)
        {
            // With no variable bound the click does nothing, and the label is hidden in that state
            // anyway.
            if (this.undockedVar != null)
                this.undockedVar.Value = !this.undockedVar.Value;
        }

        private void undockedVar_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateLabelDocking();
        }

        private void UpdateLabelDockingVisible()
        {
            // The x position is derived from the current width. For example, a width of 420 gives
            // 405, which matches the designer location and leaves a 3-pixel margin beside the
            // 12-pixel label.
            this.labelDocking.Location = new Point(this.Width - 15, 3);
            this.labelDocking.Visible = this.undockable;
            // The label overlaps the additional states panel, so it must be on top to be seen and
            // clicked.
            this.labelDocking.BringToFront();
        }

        private void UpdateLabelDocking()
        {
            // True means undocked, so the icon and hint offer docking, and false offers undocking.
            if (this.undockedVar.Value)
            {
                this.labelDocking.Image = imageDock;
                this.toolTipProvider.SetToolTip(this.labelDocking, "CmmpAs.UI.Controls.UndockableControl.Hint.Dock");
            }
            else
            {
                this.labelDocking.Image = imageUndock;
                this.toolTipProvider.SetToolTip(this.labelDocking, "CmmpAs.UI.Controls.UndockableControl.Hint.Undock");
            }
        }
    }
}
