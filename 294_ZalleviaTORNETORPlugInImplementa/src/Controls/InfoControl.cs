/*
 * Small 16 by 16 hand-cursor control that draws a centered orange warning image and shows
 * TranslationKey as its tooltip.
 */
using Zallevia.EditorSDK.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class InfoControl : CMAXBaseUserControl
    {
        private ToolTipProvider _toolTipProvider;
        private string _translationKey;

        public string TranslationKey
        {
            get { return _translationKey; }
            set
            {
                _translationKey = value;
                // Requires _toolTipProvider, which InitializeComponent creates in the constructor.
                _toolTipProvider.SetToolTip(this, value);
            }
        }

        #region Original
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        public InfoControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this._toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
            this.SuspendLayout();
            // 
            // InfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.BackgroundImage = global::Zallevia.TORNETOR.PlugInImplementation.CMAX.Properties.Resources.WarningOrange_16x16;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Name = "InfoControl";
            this.Size = new System.Drawing.Size(16, 16);
            this.ResumeLayout(false);
        }
    }
}
