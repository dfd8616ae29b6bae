/*
 * Online page that shows the diagnostic memory control and, during InitSP, binds it to the
 * plugin's docking-status diagnostic memory variable.
 */
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages
{
    public class DiagnosisOnlinePage : CmmoBaseOnlinePage
    {
        private System.ComponentModel.IContainer components;
        private DiagnosticMemoryUserControl diagnosticMemoryUserControl;
        

		public DiagnosisOnlinePage()
		{
			InitializeComponent();

			this.HelpInfo.HelpFile = "OnlinePageDiagnosis";
			// The control gets the page's help file, so page and control open the same help topic.
			this.diagnosticMemoryUserControl.HelpFile = this.HelpInfo.HelpFile;
		}

        protected override void InitSP()
		{
			// base.InitSP also runs SetupCyclicCommands. This page does not override it, so the
			// page registers no cyclic commands. The binding below happens after that base
			// initialization.
			base.InitSP();

            // Connect the DiagnosticsControl with variable from the undocker
            this.diagnosticMemoryUserControl.UndockedVar = Params.CmmoBase.Plugin.Status.Docking.DiagnosticMemory;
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
            this.diagnosticMemoryUserControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.DiagnosticMemoryUserControl();
            this.SuspendLayout();
            // 
            // diagnosticMemoryUserControl
            // 
            this.diagnosticMemoryUserControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Left;
            this.diagnosticMemoryUserControl.Command = null;
            this.diagnosticMemoryUserControl.LinkedVar = null;
            this.diagnosticMemoryUserControl.Location = new System.Drawing.Point(4, 0);
            this.diagnosticMemoryUserControl.Name = "diagnosticMemoryUserControl";
            this.diagnosticMemoryUserControl.Size = new System.Drawing.Size(832, 216);
            this.diagnosticMemoryUserControl.TabIndex = 1;
            // 
            // DiagnosisOnlinePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.diagnosticMemoryUserControl);
            this.Name = "DiagnosisOnlinePage";
            this.Size = new System.Drawing.Size(847, 216);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
