/*
 * Lays out seven command buttons in a single column inside a bordered panel that fills the
 * control. Every button carries a command name and has ExtendParentCmd set. Apart from that
 * designer setup, the class only disposes its components.
 */
namespace Zallevia.EditorSDK.Forms
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// Summary description for ControlPanel.
	/// </summary>
	public class ControlPanel : UserControl {
		private Button btnContinue;
		private Button btnUpload;
		private Button btnDownload;
		private Button btnSync;
		private Button btnSave;
		private Button btnHelp;
		private Panel panel1;
		/// <summary>
		/// Declared last but placed at y=184, between Save and Help.
		/// </summary>
		private Button btnLoad;
		private System.ComponentModel.IContainer components = null;

		public ControlPanel() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnContinue = new Button();
			this.btnUpload = new Button();
			this.btnDownload = new Button();
			this.btnSync = new Button();
			this.btnSave = new Button();
			this.btnHelp = new Button();
			this.panel1 = new Panel();
			this.btnLoad = new Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnContinue
			// 
			this.btnContinue.Command = "Continue";
			this.btnContinue.ExtendParentCmd = true;
			this.btnContinue.Location = new System.Drawing.Point(16, 8);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.TabIndex = 0;
			this.btnContinue.Text = "Continue >";
			// 
			// btnUpload
			// 
			this.btnUpload.Command = "Upload";
			this.btnUpload.ExtendParentCmd = true;
			this.btnUpload.Location = new System.Drawing.Point(16, 56);
			this.btnUpload.Name = "btnUpload";
			this.btnUpload.TabIndex = 0;
			this.btnUpload.Text = "Upload";
			// 
			// btnDownload
			// 
			this.btnDownload.Command = "Download";
			this.btnDownload.ExtendParentCmd = true;
			this.btnDownload.Location = new System.Drawing.Point(16, 88);
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.TabIndex = 0;
			this.btnDownload.Text = "Download";
			// 
			// btnSync
			// 
			this.btnSync.Command = "Sync";
			this.btnSync.ExtendParentCmd = true;
			this.btnSync.Location = new System.Drawing.Point(16, 120);
			this.btnSync.Name = "btnSync";
			this.btnSync.TabIndex = 0;
			this.btnSync.Text = "Sync";
			// 
			// btnSave
			// 
			this.btnSave.Command = "Save";
			this.btnSave.ExtendParentCmd = true;
			this.btnSave.Location = new System.Drawing.Point(16, 152);
			this.btnSave.Name = "btnSave";
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "Save";
			// 
			// btnHelp
			// 
			this.btnHelp.Command = "Help";
			this.btnHelp.ExtendParentCmd = true;
			this.btnHelp.Location = new System.Drawing.Point(16, 232);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 0;
			this.btnHelp.Text = "Help";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnLoad);
			this.panel1.Controls.Add(this.btnContinue);
			this.panel1.Controls.Add(this.btnHelp);
			this.panel1.Controls.Add(this.btnUpload);
			this.panel1.Controls.Add(this.btnDownload);
			this.panel1.Controls.Add(this.btnSync);
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.ServiceProvider = null;
			this.panel1.Size = new System.Drawing.Size(104, 288);
			this.panel1.TabIndex = 1;
			// 
			// btnLoad
			// 
			this.btnLoad.Command = "Load";
			this.btnLoad.ExtendParentCmd = true;
			this.btnLoad.Location = new System.Drawing.Point(16, 184);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.TabIndex = 1;
			this.btnLoad.Text = "Load";
			// 
			// ControlPanel
			// 
			this.Controls.Add(this.panel1);
			this.Name = "ControlPanel";
			this.Size = new System.Drawing.Size(104, 288);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
