namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls {
    partial class CmxrCommandUserControl {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
			this.buttonUpload = new Zallevia.EditorSDK.Forms.Button();
			this.buttonDownload = new Zallevia.EditorSDK.Forms.Button();
			this.buttonPrevious = new Zallevia.EditorSDK.Forms.Button();
			this.buttonNext = new Zallevia.EditorSDK.Forms.Button();
			this.panelCommand = new Zallevia.EditorSDK.Forms.Panel();
			this.buttonReset = new Zallevia.EditorSDK.Forms.Button();
			this.buttonCompile = new Zallevia.EditorSDK.Forms.Button();
			this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
			this.panelCommand.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonHelp
			// 
			this.buttonHelp.Command = null;
			this.buttonHelp.Location = new System.Drawing.Point(10, 284);
			this.buttonHelp.MouseDownCommand = null;
			this.buttonHelp.MouseUpCommand = null;
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(85, 23);
			this.buttonHelp.TabIndex = 303;
			this.buttonHelp.Text = "buttonHelp";
			// 
			// buttonUpload
			// 
			this.buttonUpload.Command = null;
			this.buttonUpload.Location = new System.Drawing.Point(10, 83);
			this.buttonUpload.MouseDownCommand = null;
			this.buttonUpload.MouseUpCommand = null;
			this.buttonUpload.Name = "buttonUpload";
			this.buttonUpload.Size = new System.Drawing.Size(85, 23);
			this.buttonUpload.TabIndex = 103;
			this.buttonUpload.Text = "buttonUpload";
			this.buttonUpload.Click += new System.EventHandler(this.UploadButton_Click);
			// 
			// buttonDownload
			// 
			this.buttonDownload.Command = null;
			this.buttonDownload.Location = new System.Drawing.Point(10, 112);
			this.buttonDownload.MouseDownCommand = null;
			this.buttonDownload.MouseUpCommand = null;
			this.buttonDownload.Name = "buttonDownload";
			this.buttonDownload.Size = new System.Drawing.Size(85, 23);
			this.buttonDownload.TabIndex = 104;
			this.buttonDownload.Text = "buttonDownload";
			this.buttonDownload.Click += new System.EventHandler(this.DownloadButton_Click);
			// 
			// buttonPrevious
			// 
			this.buttonPrevious.Command = null;
			this.buttonPrevious.Location = new System.Drawing.Point(10, 39);
			this.buttonPrevious.MouseDownCommand = null;
			this.buttonPrevious.MouseUpCommand = null;
			this.buttonPrevious.Name = "buttonPrevious";
			this.buttonPrevious.Size = new System.Drawing.Size(85, 23);
			this.buttonPrevious.TabIndex = 102;
			this.buttonPrevious.Text = "buttonPrevious";
			// 
			// buttonNext
			// 
			this.buttonNext.Command = null;
			this.buttonNext.Location = new System.Drawing.Point(10, 10);
			this.buttonNext.MouseDownCommand = null;
			this.buttonNext.MouseUpCommand = null;
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(85, 23);
			this.buttonNext.TabIndex = 101;
			this.buttonNext.Text = "buttonNext";
			// 
			// panelCommand
			// 
			this.panelCommand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelCommand.Controls.Add(this.buttonHelp);
			this.panelCommand.Controls.Add(this.buttonUpload);
			this.panelCommand.Controls.Add(this.buttonDownload);
			this.panelCommand.Controls.Add(this.buttonPrevious);
			this.panelCommand.Controls.Add(this.buttonNext);
			this.panelCommand.Controls.Add(this.buttonReset);
			this.panelCommand.Controls.Add(this.buttonCompile);
			this.panelCommand.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelCommand.Location = new System.Drawing.Point(0, 0);
			this.panelCommand.Name = "panelCommand";
			this.panelCommand.Size = new System.Drawing.Size(105, 379);
			this.panelCommand.TabIndex = 99;
			this.panelCommand.TabStop = true;
			// 
			// buttonReset
			// 
			this.buttonReset.Command = null;
			this.buttonReset.Location = new System.Drawing.Point(10, 156);
			this.buttonReset.MouseDownCommand = null;
			this.buttonReset.MouseUpCommand = null;
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(85, 43);
			this.buttonReset.TabIndex = 302;
			this.buttonReset.Text = "buttonReset";
			// 
			// buttonCompile
			// 
			this.buttonCompile.Command = null;
			this.buttonCompile.Location = new System.Drawing.Point(10, 220);
			this.buttonCompile.MouseDownCommand = null;
			this.buttonCompile.MouseUpCommand = null;
			this.buttonCompile.Name = "buttonCompile";
			this.buttonCompile.Size = new System.Drawing.Size(85, 43);
			this.buttonCompile.TabIndex = 301;
			this.buttonCompile.Text = "buttonCompile";
			// 
			// CmxrCommandUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.panelCommand);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = "CommandButtons";
			this.Name = "CmxrCommandUserControl";
			this.panelCommand.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
        private Zallevia.EditorSDK.Forms.Button buttonHelp;
        private Zallevia.EditorSDK.Forms.Button buttonUpload;
        private Zallevia.EditorSDK.Forms.Button buttonDownload;
        private Zallevia.EditorSDK.Forms.Button buttonPrevious;
        private Zallevia.EditorSDK.Forms.Button buttonNext;
        private Zallevia.EditorSDK.Forms.ToolTipProvider toolTipProvider;
        private Zallevia.EditorSDK.Forms.Panel panelCommand;
        private Zallevia.EditorSDK.Forms.Button buttonReset;
        private Zallevia.EditorSDK.Forms.Button buttonCompile;
		}
}
