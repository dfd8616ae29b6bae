using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

using Zallevia.CPX.Control;
using Zallevia.DeviceEditorCPX.Installer;

namespace Zallevia.DeviceEditorCPX.Installer
{
    /// <summary>
    /// Container class to show the newly crafted debug installer through a windows form.
    /// Because CoDeSys cannot deal with new WPF windows.
    /// </summary>
    public class DebugInstallerContainer : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Integration.ElementHost elementHost1;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public DebugInstallerContainer(CPXSystem system)
        {
            InitializeComponent();
            DebugInstaller installer = new DebugInstaller(system);
            installer.CloseEvent += d_CloseEvent;
            this.elementHost1.Child = installer;
        }

        /// <summary>
        /// Standard event handler for closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void d_CloseEvent(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// if needed dispose of all used resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize all controls.
        /// auto generated.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(384, 512);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // DebugInstallerContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 512);
            this.ControlBox = false;
            this.Controls.Add(this.elementHost1);
            this.Name = "DebugInstallerContainer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Debug CPX module installer";
            this.ResumeLayout(false);
        }
    }
}
