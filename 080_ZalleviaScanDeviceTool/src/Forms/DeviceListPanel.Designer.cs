using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms;
using Qios.DevSuite.Components;
using WeifenLuo.WinFormsUI.Docking;

namespace Zallevia.Scan.DeviceTool.Forms
{
    partial class DeviceListPanel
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
            devices.SelectionChanged -= DeviceListSelectionChanged;
            devices.OnDeviceFwDragDrop -= DevicesOnDeviceFwDragDrop;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceListPanel));
            this.devices = new ScanUserControlDeviceList();
            this.SuspendLayout();
            // 
            // devices
            // 
            this.devices.Command = null;
            this.devices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devices.EnableMultiSelection = true;
            this.devices.LinkedVar = null;
            this.devices.Location = new System.Drawing.Point(0, 0);
            this.devices.Name = "devices";
            this.devices.ScanHandlerContainer = null;
            this.devices.ShowToolTips = true;
            this.devices.Size = new System.Drawing.Size(284, 262);
            this.devices.TabIndex = 0;
            // 
            // DeviceListPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.CloseButton = false;
            this.Controls.Add(this.devices);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DeviceListPanel";
            this.Text = "List";
            this.CloseButtonVisible = false;
            this.ResumeLayout(false);

        }

        #endregion
        private ScanUserControlDeviceList devices;
    }
}
