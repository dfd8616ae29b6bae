namespace Zallevia.Scan.WhereAreYou.Forms.Devices.CPX_FB34
{
    partial class DeviceInformation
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
            this.device = new Zallevia.EditorSDK.Forms.TextBox();
            this.deviceLabel = new Zallevia.EditorSDK.Forms.Label();
            this.hwType = new Zallevia.EditorSDK.Forms.TextBox();
            this.hwTypeLabel = new Zallevia.EditorSDK.Forms.Label();
            this.macLabel = new Zallevia.EditorSDK.Forms.Label();
            this.mac = new Zallevia.EditorSDK.Forms.TextBox();
            this.label1 = new Zallevia.EditorSDK.Forms.Label();
            this.date = new Zallevia.EditorSDK.Forms.TextBox();
            this.SuspendLayout();
            // 
            // device
            // 
            this.device.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.device.BackColor = System.Drawing.SystemColors.Control;
            this.device.Location = new System.Drawing.Point(73, 6);
            this.device.Name = "device";
            this.device.ReadOnly = true;
            this.device.Size = new System.Drawing.Size(150, 20);
            this.device.TabIndex = 44;
            this.device.TabStop = false;
            this.device.ToolTipText = "The name of the device the firmware downloader is connected to.";
            this.device.Translate = true;
            this.device.ValueVarLink = null;
            // 
            // deviceLabel
            // 
            this.deviceLabel.Location = new System.Drawing.Point(0, 6);
            this.deviceLabel.Name = "deviceLabel";
            this.deviceLabel.Size = new System.Drawing.Size(81, 20);
            this.deviceLabel.TabIndex = 43;
            this.deviceLabel.Text = "Geräte-Name:";
            this.deviceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deviceLabel.TextVarLink = null;
            this.deviceLabel.TranslationKey = "Device-Name:";
            // 
            // hwType
            // 
            this.hwType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hwType.BackColor = System.Drawing.SystemColors.Control;
            this.hwType.Location = new System.Drawing.Point(459, 7);
            this.hwType.Name = "hwType";
            this.hwType.ReadOnly = true;
            this.hwType.Size = new System.Drawing.Size(90, 20);
            this.hwType.TabIndex = 40;
            this.hwType.TabStop = false;
            this.hwType.ToolTipText = "The type of the device the firmware downloader is connected to.";
            this.hwType.Translate = true;
            this.hwType.ValueVarLink = null;
            // 
            // hwTypeLabel
            // 
            this.hwTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hwTypeLabel.Location = new System.Drawing.Point(380, 6);
            this.hwTypeLabel.Name = "hwTypeLabel";
            this.hwTypeLabel.Size = new System.Drawing.Size(73, 20);
            this.hwTypeLabel.TabIndex = 39;
            this.hwTypeLabel.Text = "Geräte-Typ:";
            this.hwTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.hwTypeLabel.TextVarLink = null;
            this.hwTypeLabel.TranslationKey = "Device-Type:";
            // 
            // macLabel
            // 
            this.macLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.macLabel.Location = new System.Drawing.Point(223, 6);
            this.macLabel.Name = "macLabel";
            this.macLabel.Size = new System.Drawing.Size(43, 20);
            this.macLabel.TabIndex = 45;
            this.macLabel.Text = "MAC:";
            this.macLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.macLabel.TextVarLink = null;
            this.macLabel.Translate = false;
            // 
            // mac
            // 
            this.mac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mac.BackColor = System.Drawing.SystemColors.Control;
            this.mac.Location = new System.Drawing.Point(272, 6);
            this.mac.Name = "mac";
            this.mac.ReadOnly = true;
            this.mac.Size = new System.Drawing.Size(102, 20);
            this.mac.TabIndex = 46;
            this.mac.TabStop = false;
            this.mac.ToolTipText = "The type of the device the firmware downloader is connected to.";
            this.mac.Translate = true;
            this.mac.ValueVarLink = null;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(554, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 20);
            this.label1.TabIndex = 47;
            this.label1.Text = "Releasedate:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.TextVarLink = null;
            this.label1.TranslationKey = "Releasedate:";
            // 
            // date
            // 
            this.date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.date.BackColor = System.Drawing.SystemColors.Control;
            this.date.Location = new System.Drawing.Point(645, 6);
            this.date.Name = "date";
            this.date.ReadOnly = true;
            this.date.Size = new System.Drawing.Size(152, 20);
            this.date.TabIndex = 48;
            this.date.TabStop = false;
            this.date.ValueVarLink = null;
            // 
            // DeviceInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.date);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mac);
            this.Controls.Add(this.macLabel);
            this.Controls.Add(this.device);
            this.Controls.Add(this.deviceLabel);
            this.Controls.Add(this.hwType);
            this.Controls.Add(this.hwTypeLabel);
            this.Name = "DeviceInformation";
            this.Size = new System.Drawing.Size(800, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Zallevia.EditorSDK.Forms.TextBox device;
        private Zallevia.EditorSDK.Forms.Label deviceLabel;
        private Zallevia.EditorSDK.Forms.TextBox hwType;
        private Zallevia.EditorSDK.Forms.Label hwTypeLabel;
        private Zallevia.EditorSDK.Forms.Label macLabel;
        private Zallevia.EditorSDK.Forms.TextBox mac;
        private Zallevia.EditorSDK.Forms.Label label1;
        private Zallevia.EditorSDK.Forms.TextBox date;
    }
}
