/*
 * Online page that shows a device state control. The constructor points the page's help file to
 * its own topic and passes the same file on to the embedded control.
 */
using System.Windows.Forms;
using System.Drawing;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages
{
    public class DeviceStatusOnlinePage : CmmoBaseOnlinePage
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Protected so that derived pages such as TerminalOnlinePage can set this control's
        /// properties in their own layout code.
        /// </summary>
        protected DeviceStateControl deviceStateUserControl;
        
		public DeviceStatusOnlinePage()
		{
			InitializeComponent();

			this.HelpInfo.HelpFile = "OnlinePageDeviceStatus";
			// Runs after InitializeComponent, so it replaces the control's own help file set
			// there.
			this.deviceStateUserControl.HelpInfo.HelpFile = this.HelpInfo.HelpFile;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose ();
            }

			base.Dispose (disposing);
        }

		#region Component Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.deviceStateUserControl = new DeviceStateControl();
			this.SuspendLayout();
			// 
			// deviceStateUserControl
			// 
			this.deviceStateUserControl.Command = null;
			this.deviceStateUserControl.HelpInfo.HelpFile = "DeviceStateUserControl";
			this.deviceStateUserControl.LinkedVar = null;
			this.deviceStateUserControl.Location = new System.Drawing.Point(4, 0);
			this.deviceStateUserControl.Name = "deviceStateUserControl";
			this.deviceStateUserControl.Size = new System.Drawing.Size(375, 216);
			this.deviceStateUserControl.TabIndex = 0;
			// 
			// DeviceStatusOnlinePage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.deviceStateUserControl);
			this.Name = "CmmoBaseOnlinePage";
			this.Size = new System.Drawing.Size(800, 216);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
