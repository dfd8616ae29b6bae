/*
 * A base user control that shows a small clickable icon in its top-right corner to toggle a bound
 * boolean undocked state. UndockedVar is the shared state: clicking the icon flips it, and its
 * change event swaps the icon and calls the virtual OnUndockedVarChanged for subclasses. With no
 * variable bound, the icon is hidden.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Label = System.Windows.Forms.Label;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    public class UndockableUserControl : CmmoBaseUserControl
    {
        private readonly Image iconDock;
        private readonly Image iconUndock;

        /// <summary>
        /// While null, the docking label is hidden and clicks on it do nothing.
        /// </summary>
        private BoolVar undockedVar;

        private Label labelDocking;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BoolVar UndockedVar
        {
            get
            {
                return undockedVar;
            }
            set
            {
                if (undockedVar != null)
                    undockedVar.ValueChanged -= undockedVar_ValueChanged;

                undockedVar = value;

                if (undockedVar != null)
                {
                    undockedVar.ValueChanged += undockedVar_ValueChanged;
                    // Subclasses are notified of the initial state as soon as a variable is bound,
                    // not only on later changes. Unbinding to null does not call this.
                    OnUndockedVarChanged();
                }

                UpdateLabelDocking();
            }
        }

        protected UndockableUserControl()
        {
            this.InitializeComponent();

            // Copying into a new Bitmap lets both the stream and the decoded image be disposed
            // here. An image created by Image.FromStream depends on its stream staying open.
            using (System.IO.Stream stream = typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Drives.UI.Icons.Dock.png"))
            using (Image image = Image.FromStream(stream))
                iconDock = new Bitmap(image);
            using (System.IO.Stream stream = typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Drives.UI.Icons.Undock.png"))
            using (Image image = Image.FromStream(stream))
                iconUndock = new Bitmap(image);

            // Must come after InitializeComponent, which creates labelDocking. With no variable
            // bound yet, this only hides the label.
            UpdateLabelDocking();
        }

        protected override void CleanupSP()
        {
            UndockedVar = null;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                // The icon bitmaps are owned by this control and are disposed only on the
                // disposing path.
                iconDock.Dispose();
                iconUndock.Dispose();
            }
        }

        private void UndockableUserControl_Load(object sender, System.EventArgs e)
        {
            // Recomputes the x position from the actual width; for example, a width of 250 gives
            // 235, the designer value. BringToFront keeps the icon above child controls that
            // subclasses add.
            this.labelDocking.Location = new Point(this.Width - 15, 3);
            this.labelDocking.BringToFront();
        }

        private void undockedVar_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateLabelDocking();
            OnUndockedVarChanged();
        }

        private void labelUndock_Click(object sender, System.EventArgs e)
        {
            if (undockedVar != null)
                undockedVar.Value = !undockedVar.Value;
        }

        protected virtual void OnUndockedVarChanged()
        {
        }

        private void UpdateLabelDocking()
        {
            if (undockedVar != null)
            {
                // A true value shows the dock icon and false shows the undock icon.
                if (undockedVar.Value)
                    labelDocking.Image = iconDock;
                else
                    labelDocking.Image = iconUndock;
            }

            labelDocking.Visible = undockedVar != null;
        }

        private void InitializeComponent()
        {
            this.labelDocking = new Label();
            this.SuspendLayout();
            // 
            // labelDocking
            // 
            this.labelDocking.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelDocking.Cursor = Cursors.Hand;
            this.labelDocking.Location = new Point(235, 3);
            this.labelDocking.Name = "labelDocking";
            this.labelDocking.Size = new Size(12, 12);
            this.labelDocking.TabIndex = 0;
            this.labelDocking.Click += new System.EventHandler(this.labelUndock_Click);
            // 
            // UndockableUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.labelDocking);
            this.Name = "UndockableUserControl";
            this.Size = new Size(250, 250);
            this.Load += new System.EventHandler(this.UndockableUserControl_Load);
            this.ResumeLayout(false);
        }
    }
}
