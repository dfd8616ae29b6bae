/*
 * This is the designer half of the digital I/O online page. It adds input and output controls to
 * the right of the inherited device-state control. The help file "OnlinePageDeviceStatus" set here
 * is replaced by "OnlinePageDigitalIO" in the constructor.
 */
using System.ComponentModel;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.OnlinePages
{
    public partial class DigitalIOOnlinePage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitSP in the other part of the class links these controls to the docking variables.
        /// </summary>
        private Controls.DigitalInputsUserControl digitalInputsUserControl;
        private Controls.DigitalOutputsUserControl digitalOutputsUserControl;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here, and only on explicit disposal.
            if (disposing && components != null)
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
            digitalInputsUserControl = new Controls.DigitalInputsUserControl();
            digitalOutputsUserControl = new Controls.DigitalOutputsUserControl();
            SuspendLayout();
            // 
            // deviceStateUserControl
            // 
            deviceStateUserControl.HelpInfo.Bookmark = "";
            deviceStateUserControl.HelpInfo.HelpFile = "DeviceStateUserControl";
            // 
            // digitalInputsUserControl
            // 
            digitalInputsUserControl.Command = null;
            digitalInputsUserControl.LinkedVar = null;
            digitalInputsUserControl.Location = new System.Drawing.Point(385, 0);
            digitalInputsUserControl.Name = "digitalInputsUserControl";
            digitalInputsUserControl.Size = new System.Drawing.Size(322, 216);
            digitalInputsUserControl.TabIndex = 12;
            // 
            // digitalOutputsUserControl
            // 
            digitalOutputsUserControl.Command = null;
            digitalOutputsUserControl.LinkedVar = null;
            digitalOutputsUserControl.Location = new System.Drawing.Point(713, 0);
            digitalOutputsUserControl.Name = "digitalOutputsUserControl";
            digitalOutputsUserControl.Size = new System.Drawing.Size(180, 216);
            digitalOutputsUserControl.TabIndex = 13;
            // 
            // DigitalIOOnlinePage
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.SystemColors.Control;
            Controls.Add(digitalInputsUserControl);
            Controls.Add(digitalOutputsUserControl);
            HelpInfo.Bookmark = "";
            HelpInfo.HelpFile = "OnlinePageDeviceStatus";
            Name = "DigitalIOOnlinePage";
            Size = new System.Drawing.Size(1000, 216);
            Controls.SetChildIndex(digitalOutputsUserControl, 0);
            Controls.SetChildIndex(digitalInputsUserControl, 0);
            Controls.SetChildIndex(deviceStateUserControl, 0);
            ResumeLayout(false);
        }

        #endregion
    }
}
