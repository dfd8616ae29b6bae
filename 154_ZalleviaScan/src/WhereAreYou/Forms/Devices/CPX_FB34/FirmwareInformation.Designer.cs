namespace Zallevia.Scan.WhereAreYou.Forms.Devices.CPX_FB34
{
    partial class FirmwareInformation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.release = new Zallevia.EditorSDK.Forms.TextBox();
            this.releaseLabel = new Zallevia.EditorSDK.Forms.Label();
            this.SuspendLayout();
            // 
            // release
            // 
            this.release.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.release.BackColor = System.Drawing.SystemColors.Control;
            this.release.Location = new System.Drawing.Point(95, 30);
            this.release.Name = "release";
            this.release.ReadOnly = true;
            this.release.Size = new System.Drawing.Size(655, 20);
            this.release.TabIndex = 52;
            this.release.TabStop = false;
            this.release.ToolTipText = "The production date of the firmware.";
            this.release.Translate = true;
            this.release.ValueVarLink = null;
            // 
            // releaseLabel
            // 
            this.releaseLabel.Location = new System.Drawing.Point(0, 30);
            this.releaseLabel.Name = "releaseLabel";
            this.releaseLabel.Size = new System.Drawing.Size(90, 20);
            this.releaseLabel.TabIndex = 51;
            this.releaseLabel.Text = "Releasedate:";
            this.releaseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.releaseLabel.TextVarLink = null;
            this.releaseLabel.TranslationKey = "Releasedate:";
            // 
            // FirmwareInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.release);
            this.Controls.Add(this.releaseLabel);
            this.MinimumSize = new System.Drawing.Size(750, 80);
            this.Name = "FirmwareInformation";
            this.Size = new System.Drawing.Size(750, 80);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Zallevia.EditorSDK.Forms.TextBox release;
        private Zallevia.EditorSDK.Forms.Label releaseLabel;
    }
}
