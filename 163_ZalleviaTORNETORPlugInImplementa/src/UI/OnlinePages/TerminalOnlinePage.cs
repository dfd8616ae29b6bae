/*
 * Terminal page that extends the device status page with a terminal control placed to the right of
 * the inherited state control. Page and terminal control share one help file.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages
{
    public class TerminalOnlinePage : DeviceStatusOnlinePage
    {
        private TerminalControl ciTerminalControl1;
        private IContainer components = null;

        public TerminalOnlinePage()
		{
			// The base constructor has already created deviceStateUserControl, which this
			// InitializeComponent reuses. It sets that control's help file and moves it to the
			// front of the child order.
			InitializeComponent();

			this.HelpInfo.HelpFile = "OnlinePageTerminal";
			// This overrides the help file the base constructor gave the page, but the inherited
			// state control keeps the one set in InitializeComponent.
			this.ciTerminalControl1.HelpInfo.HelpFile = this.HelpInfo.HelpFile;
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
            this.components = new System.ComponentModel.Container();
            this.ciTerminalControl1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.TerminalControl();
            this.SuspendLayout();
            // 
            // deviceStateUserControl
            // 
            this.deviceStateUserControl.HelpInfo.HelpFile = "DeviceStateUserControl";
            // 
            // ciTerminalControl1
            // 
            this.ciTerminalControl1.Command = null;
            this.ciTerminalControl1.LinkedVar = null;
            this.ciTerminalControl1.Location = new System.Drawing.Point(385, 0);
            this.ciTerminalControl1.Name = "ciTerminalControl1";
            this.ciTerminalControl1.Size = new System.Drawing.Size(333, 216);
            this.ciTerminalControl1.TabIndex = 1;
            // 
            // TerminalOnlinePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.ciTerminalControl1);
            this.Name = "TerminalOnlinePage";
            this.Controls.SetChildIndex(this.ciTerminalControl1, 0);
            this.Controls.SetChildIndex(this.deviceStateUserControl, 0);
            this.ResumeLayout(false);

        }
        #endregion
        
    }
}
