using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Translation;
using Zallevia.Common;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    /// <summary>
    /// Control which shows docking state on a tab control
    /// </summary>
    public class UndockableControl : OnlineAxisUserControl
    {
        /// <summary>
        /// True exactly while _undockedVar is non-null. The UndockedVar setter keeps the two in
        /// step.
        /// </summary>
        private bool _undockable;
        private BoolVar _undockedVar;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelDocking;
        private System.Windows.Forms.ImageList imageList;
        private Zallevia.EditorSDK.Forms.ToolTipProvider toolTipProvider;

        #region Constructor
        /// <summary>
        /// Initialises a new instance of the <see cref="UndockableControl"/> class.
        /// </summary>
        public UndockableControl()
        {
            InitializeComponent();
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the undocked bool variable.
        /// </summary>
        /// <value>The undocked bool variable.</value>
        public BoolVar UndockedVar
        {
            get
            {
                return _undockedVar;
            }
            set
            {
                // In case exist unregister old variable
                if (_undockedVar != null)
                {
                    // Unsubscribe from the old variable before replacing it, so the old variable
                    // no longer drives this control.
                    _undockedVar.ValueChanged -= new EventHandler(UndockedVarValueChanged);
                    _undockable = false;
                }

                // Set new variable
                _undockedVar = value;

                // In case variable is not null
                if (_undockedVar != null)
                {
                    // Register new variable
                    _undockedVar.ValueChanged += new EventHandler(UndockedVarValueChanged);
                    _undockable = true;

                    // Call variable changed method to update hmi
                    UpdateLabelDocking();
                }

                // Update visibility
                UpdateLabelDockingVisible();
            }
        }
        /// <summary>
        /// Gets if the control contains a valid undocking variable.
        /// </summary>
        /// <value>
        /// If the control contains a valid undocking variable.
        /// </value>
        protected bool Undockable
        {
            get { return _undockable; }
        }

        #endregion

        #region Serviceprovider
        /// <summary>
        /// Initializes the service provider
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            toolTipProvider.ServiceProvider = ServiceProvider;
        }
        /// <summary>
        /// Removes links to the serviceprovider
        /// </summary>
        protected override void CleanupSP()
        {
            // Clear variable
            UndockedVar = null;

            // The variable is cleared first, which unsubscribes its handler before the base
            // cleanup runs.
            base.CleanupSP();
        }
        #endregion

        #region overrides

        /// <summary>
        /// Called when the value of the undocked variable has changed.
        /// </summary>
        protected virtual void OnUndockedVarValueChanged() { }
        #endregion

        #region Event Methods

        /// <summary>
        /// Handles the LabelDockingClick.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> argument.</param>
        private void LabelDockingClick(object sender, EventArgs e)
        {
            if (_undockedVar != null)
            {
                // Toggling raises ValueChanged, which then updates the icon and calls the subclass
                // hook.
                _undockedVar.Value = !_undockedVar.Value;
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the UndockedVar variable.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> argument.</param>
        private void UndockedVarValueChanged(object sender, EventArgs e)
        {
            UpdateLabelDocking();
            // The icon is updated before the subclass reacts to the new docking state.
            OnUndockedVarValueChanged();
        }

        /// <summary>
        /// Updates the visibility of the docking indicator.
        /// </summary>
        private void UpdateLabelDockingVisible()
        {
            // Move to right upper corner
            labelDocking.Location = new Point(Width - 15, 3);

            // Only visible in case undockable
            labelDocking.Visible = _undockable;

            // Show image as foreground
            labelDocking.BringToFront();
        }

        /// <summary>
        /// Updates the docking indicator.
        /// </summary>
        private void UpdateLabelDocking()
        {
            // Update image
            if (_undockedVar.Value)
            {
                // Image 1 is the dock icon. While the control is undocked, the tooltip offers to
                // dock it.
                labelDocking.ImageIndex = 1;
                toolTipProvider.SetToolTip(labelDocking, Translations.DockingToolTipDock.ID);
            }
            else
            {
                // Image 0 is the undock icon, shown while the control is docked.
                labelDocking.ImageIndex = 0;
                toolTipProvider.SetToolTip(labelDocking, Translations.DockingToolTipUndock.ID);
            }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UndockableControl));
            this.labelDocking = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
            this.SuspendLayout();
            // 
            // labelDocking
            // 
            this.labelDocking.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelDocking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDocking.ImageIndex = 0;
            this.labelDocking.ImageList = this.imageList;
            this.labelDocking.Location = new Point(85, 3);
            this.labelDocking.Name = "labelDocking";
            this.labelDocking.Size = new Size(12, 12);
            this.labelDocking.TabIndex = 2;
            this.labelDocking.Visible = false;
            this.labelDocking.Click += new EventHandler(this.LabelDockingClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList.ImageStream");
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Icon.Undock.png");
            this.imageList.Images.SetKeyName(1, "Icon.Dock.png");
            // 
            // UndockableControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.labelDocking);
            this.HelpInfo.HelpFile = "UndockableControl";
            this.Name = "UndockableControl";
            this.Size = new Size(100, 100);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
