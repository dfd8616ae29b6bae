using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using SWF = System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    partial class DataResetDialog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataResetDialog));
            this.labelSeparatorTop = new Zallevia.EditorSDK.Forms.Label();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.buttonOK = new Zallevia.EditorSDK.Forms.Button();
            this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
            this.checkBoxDeletePositionTable = new Zallevia.EditorSDK.Forms.CheckBox();
            this.labelMessageText = new Zallevia.EditorSDK.Forms.Label();
            this.iconBox = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
            this.panelTop = new Zallevia.EditorSDK.Forms.Panel();
            this.labelResetText = new Zallevia.EditorSDK.Forms.Label();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSeparatorTop
            // 
            this.labelSeparatorTop.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelSeparatorTop.BackColor = System.Drawing.Color.Gray;
            this.labelSeparatorTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparatorTop.DisplayFormat.ReadOnly = false;
            this.labelSeparatorTop.Location = new System.Drawing.Point(0, 60);
            this.labelSeparatorTop.Name = "labelSeparatorTop";
            this.labelSeparatorTop.Size = new System.Drawing.Size(413, 2);
            this.labelSeparatorTop.TabIndex = 12;
            this.labelSeparatorTop.TextVarLink = null;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(325, 172);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonOK.Command = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.Location = new System.Drawing.Point(244, 172);
            this.buttonOK.MouseDownCommand = null;
            this.buttonOK.MouseUpCommand = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonHelp.Command = null;
            this.buttonHelp.Location = new System.Drawing.Point(12, 172);
            this.buttonHelp.MouseDownCommand = null;
            this.buttonHelp.MouseUpCommand = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 4;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // checkBoxDeletePositionTable
            // 
            this.checkBoxDeletePositionTable.CheckedVarLink = null;
            this.checkBoxDeletePositionTable.Location = new System.Drawing.Point(15, 126);
            this.checkBoxDeletePositionTable.Name = "checkBoxDeletePositionTable";
            this.checkBoxDeletePositionTable.Size = new System.Drawing.Size(300, 17);
            this.checkBoxDeletePositionTable.TabIndex = 3;
            this.checkBoxDeletePositionTable.Text = "Delete record table";
            this.checkBoxDeletePositionTable.UseVisualStyleBackColor = true;
            // 
            // labelMessageText
            // 
            this.labelMessageText.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right))));
            this.labelMessageText.BackColor = System.Drawing.Color.Transparent;
            this.labelMessageText.DisplayFormat.ReadOnly = false;
            this.labelMessageText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessageText.ForeColor = System.Drawing.Color.Red;
            this.labelMessageText.Location = new System.Drawing.Point(53, 9);
            this.labelMessageText.Name = "labelMessageText";
            this.labelMessageText.Size = new System.Drawing.Size(310, 40);
            this.labelMessageText.TabIndex = 13;
            this.labelMessageText.Text = "Attention: Changing the configuration of the Axis Motor Unit";
            this.labelMessageText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMessageText.TextVarLink = null;
            this.labelMessageText.TextWrap = true;
            // 
            // iconBox
            // 
            this.iconBox.Command = null;
            this.iconBox.Icon = ((System.Drawing.Icon)(resources.GetObject("iconBox.Icon")));
            this.iconBox.LinkedVar = null;
            this.iconBox.Location = new System.Drawing.Point(12, 12);
            this.iconBox.Name = "iconBox";
            this.iconBox.Size = new System.Drawing.Size(32, 32);
            this.iconBox.TabIndex = 19;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.White;
            this.panelTop.Controls.Add(this.iconBox);
            this.panelTop.Controls.Add(this.labelMessageText);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(412, 59);
            this.panelTop.TabIndex = 0;
            // 
            // labelResetText
            // 
            this.labelResetText.DisplayFormat.ReadOnly = false;
            this.labelResetText.Location = new System.Drawing.Point(12, 76);
            this.labelResetText.Name = "labelResetText";
            this.labelResetText.Size = new System.Drawing.Size(380, 47);
            this.labelResetText.TabIndex = 12;
            this.labelResetText.Text = "Reset all pages to their default values?";
            this.labelResetText.TextVarLink = null;
            this.labelResetText.TextWrap = true;
            // 
            // DataResetDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(412, 207);
            this.Controls.Add(this.labelResetText);
            this.Controls.Add(this.checkBoxDeletePositionTable);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelSeparatorTop);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataResetDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Reset";
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Zallevia.EditorSDK.Forms.Label labelSeparatorTop;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        private Zallevia.EditorSDK.Forms.Button buttonOK;
        private Zallevia.EditorSDK.Forms.Button buttonHelp;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxDeletePositionTable;
        private Zallevia.EditorSDK.Forms.Label labelMessageText;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl iconBox;
        private Zallevia.EditorSDK.Forms.Panel panelTop;
        private Zallevia.EditorSDK.Forms.Label labelResetText;
    }
}
