namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
    partial class OptimizeDataChangedDialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnAccept = new Zallevia.EditorSDK.Forms.Button();
            this._btnReset = new Zallevia.EditorSDK.Forms.Button();
            this._mucMessage = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.MessageUserControl();
            this.SuspendLayout();
            // 
            // _btnAccept
            // 
            this._btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnAccept.Command = null;
            this._btnAccept.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this._btnAccept.HelpInfo.Bookmark = "AcceptButton";
            this._btnAccept.Location = new System.Drawing.Point(194, 72);
            this._btnAccept.MouseDownCommand = null;
            this._btnAccept.MouseUpCommand = null;
            this._btnAccept.Name = "_btnAccept";
            this._btnAccept.Size = new System.Drawing.Size(104, 23);
            this._btnAccept.TabIndex = 0;
            this._btnAccept.Text = "Accept";
            // 
            // _btnReset
            // 
            this._btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnReset.Command = null;
            this._btnReset.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnReset.HelpInfo.Bookmark = "ResetButton";
            this._btnReset.Location = new System.Drawing.Point(306, 72);
            this._btnReset.MouseDownCommand = null;
            this._btnReset.MouseUpCommand = null;
            this._btnReset.Name = "_btnReset";
            this._btnReset.Size = new System.Drawing.Size(104, 23);
            this._btnReset.TabIndex = 1;
            this._btnReset.Text = "Reset";
            // 
            // _mucMessage
            // 
            this._mucMessage.BackColor = System.Drawing.SystemColors.Window;
            this._mucMessage.Command = null;
            this._mucMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this._mucMessage.LinkedVar = (object)null;
            this._mucMessage.Location = new System.Drawing.Point(0, 0);
            this._mucMessage.MessageText = "";
            this._mucMessage.MessageTextFontSize = 8.25F;
            this._mucMessage.MessageTranslationKey = null;
            this._mucMessage.MessageType = Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.MessageUserControl.MessageTypes.CriticalWarning;
            this._mucMessage.Name = "_mucMessage";
            this._mucMessage.Size = new System.Drawing.Size(420, 60);
            this._mucMessage.TabIndex = 2;
            this._mucMessage.Translate = true;
            // 
            // OptimizeDataChangedDialog
            // 
            this.AcceptButton = this._btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this._btnReset;
            this.ClientSize = new System.Drawing.Size(420, 103);
            this.ControlBox = false;
            this.Controls.Add(this._mucMessage);
            this.Controls.Add(this._btnReset);
            this.Controls.Add(this._btnAccept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpInfo.Bookmark = "OptimizeUserControl";
            this.HelpInfo.HelpFile = "OptimizeUserControl";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptimizeDataChangedDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Optimierte Daten";
            this.ResumeLayout(false);

        }

        #endregion

        private Zallevia.EditorSDK.Forms.Button _btnReset;
        private Zallevia.EditorSDK.Forms.Button _btnAccept;
        private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.MessageUserControl _mucMessage;
    }
}
