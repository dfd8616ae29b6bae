using Zallevia.Common;
using Zallevia.EditorSDK.Forms;
using Label = Zallevia.EditorSDK.Forms.Label;
using Zallevia.EditorSDK.Restrictions;
using Zallevia.EditorSDK.Trace;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls
{
    /// <summary>
    /// Base class for user controls which can be undocked.
    /// </summary>
    public class UndockableControl : Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.CmmpAsUserControl
    {
        private bool undockable = false;
        private BoolVar undockedVar = null;

        /// <summary>
        /// tells if this control is undockable (has undockedVar property connected with control)
        /// </summary>
        protected bool Undockable
        {
            get { return undockable; }
        }
        private IContainer components = null;
        private Label labelDocking;
        private ImageList imageList;
        private ToolTipProvider toolTipProvider;

        /// <summary>
        /// Variable that defines if this user control is undocked to other window.
        /// </summary>
        public BoolVar UndockedVar
        {
            get
            {
                return undockedVar;
            }
            set
            {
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

                UpdateLabelDockingVisible();
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public UndockableControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads data from ServiceProvider
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            toolTipProvider.ServiceProvider = ServiceProvider;
        }

        /// <summary>
        /// Called when underlaying ServiceProvider object is disposed
        /// </summary>
        protected override void CleanupSP()
        {
            UndockedVar = null;
            base.CleanupSP();
        }

        /// <summary>
        /// Switches between docked and undocked states (changes undockedVar if this contol is undockable).
        /// </summary>
        private void labelDocking_Click(object sender, EventArgs e)
        {
            if (undockedVar != null)
                undockedVar.Value = !undockedVar.Value;
        }

        /// <summary>
        /// Updates UI if undocked state of this control is changed.
        /// </summary>
        private void undockedVar_ValueChanged(object sender, EventArgs e)
        {
            UpdateLabelDocking();
            OnUndockedVarValueChanged();
        }

        /// <summary>
        /// Called when value of undockedVar has been changed.
        /// Does nothing in base class.
        /// </summary>
        protected virtual void OnUndockedVarValueChanged()
        {
        }

        /// <summary>
        /// Sets proper visibility of docking label.
        /// </summary>
        private void UpdateLabelDockingVisible()
        {
            labelDocking.Location = new System.Drawing.Point(this.Width - 15, 3);
            labelDocking.Visible = undockable;
            labelDocking.BringToFront();
        }

        /// <summary>
        /// Sets proper state of docking label.
        /// </summary>
        private void UpdateLabelDocking()
        {
            if (undockedVar.Value)
            {
                labelDocking.ImageIndex = 1/*bmpDock*/;
                // retranslate according to current culture
                toolTipProvider.SetToolTip(labelDocking, Translations.LabelDockingDock.ID);
            }
            else
            {
                labelDocking.ImageIndex = 0/*bmpUndock*/;
                // retranslate according to current culture
                toolTipProvider.SetToolTip(labelDocking, Translations.LabelDockingUndock.ID);
            }
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UndockableControl));
            this.labelDocking = new Zallevia.EditorSDK.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
            this.SuspendLayout();
            // 
            // labelDocking
            // 
            this.labelDocking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDocking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDocking.ImageIndex = 0;
            this.labelDocking.ImageList = this.imageList;
            this.labelDocking.Location = new System.Drawing.Point(85, 3);
            this.labelDocking.Name = "labelDocking";
            this.labelDocking.Size = new System.Drawing.Size(12, 12);
            this.labelDocking.TabIndex = 2;
            this.labelDocking.Visible = false;
            this.labelDocking.Click += new System.EventHandler(this.labelDocking_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Icon.Undock.png");
            this.imageList.Images.SetKeyName(1, "Icon.Dock.png");
            // 
            // UndockableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.labelDocking);
            this.HelpInfo.HelpFile = "UndockableControl";
            this.Name = "UndockableControl";
            this.Size = new System.Drawing.Size(100, 100);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
