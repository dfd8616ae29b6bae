using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms;
using Qios.DevSuite.Components;
using WeifenLuo.WinFormsUI.Docking;

namespace Zallevia.Scan.DeviceTool.Forms
{
    partial class DeviceGraphicPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            deviceDrawer.SelectionChanged -= DeviceGraphicSelectionChanged;
            deviceDrawer.OnDeviceFwDragDrop -= DeviceDrawerOnDeviceFwDragDrop;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceGraphicPanel));
            this.deviceDrawer = new ScanUserControlDeviceGraphic();
            this.SuspendLayout();
            // 
            // deviceDrawer
            // 
            this.deviceDrawer.AutoScroll = true;
            this.deviceDrawer.BackColor = System.Drawing.Color.White;
            this.deviceDrawer.Command = null;
            this.deviceDrawer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceDrawer.EnableMultiSelection = false;
            this.deviceDrawer.LinkedVar = null;
            this.deviceDrawer.Location = new System.Drawing.Point(0, 0);
            this.deviceDrawer.Name = "deviceDrawer";
            this.deviceDrawer.ScanHandlerContainer = null;
            this.deviceDrawer.ShowToolTips = false;
            this.deviceDrawer.Size = new System.Drawing.Size(284, 262);
            this.deviceDrawer.TabIndex = 3;

            // 
            // DeviceGraphicPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.CloseButton = false;
            this.Controls.Add(this.deviceDrawer);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DeviceGraphicPanel";
            this.Text = "Graphic";
            this.CloseButtonVisible = false;
            this.ResumeLayout(false);

        }

        #endregion
        private ScanUserControlDeviceGraphic deviceDrawer;
    }
}
