/*
 * Shows a small dialog where the user picks one of the local communication interfaces and reports
 * which one was chosen. When the form loads it fills a combo box from
 * InterfaceType.LocalInterfaces and selects the first entry. OK and Cancel close the dialog
 * through their DialogResult values. The caller then reads SelectedComPort. Explicit interface
 * members pass close, closed, enabled and start position through to the underlying form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Zallevia.Scan;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Forms.View;

namespace Zallevia.Scan.Forms.Firmware
{
    public class ComPortSelection : DialogView, IComPortSelectionView
    {
        private System.Windows.Forms.ComboBox comPortsComboBox;
        private Zallevia.EditorSDK.Forms.Button okButton;
        private Zallevia.EditorSDK.Forms.Button cancelButton;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

	    public ComPortSelection(IModel model)
            : base(model)
	    {
		    InitializeComponent();
	    }

        protected override void OnLoad(EventArgs e)
        {
            // The list is read when the form loads, so interfaces that appear later are not
            // offered. Copying into an array lets AddRange add every entry in one call.
            Interface[] comPorts = new Interface[InterfaceType.LocalInterfaces.Count];
            InterfaceType.LocalInterfaces.CopyTo(comPorts, 0);

            this.comPortsComboBox.Items.AddRange(comPorts);

            // Preselecting the first entry means pressing OK at once still returns an interface.
            // With an empty list the index stays -1.
            if (this.comPortsComboBox.Items.Count > 0)
                this.comPortsComboBox.SelectedIndex = 0;

            base.OnLoad(e);
        }

        #region Properties
        public Interface SelectedComPort
        {
            get
            {
                // Returns null when nothing is selected, for example when no local interfaces
                // existed at load time.
                if (comPortsComboBox.SelectedIndex >= 0)
                    return (Interface)comPortsComboBox.SelectedItem;
                else
                    return null;
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comPortsComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new Zallevia.EditorSDK.Forms.Button();
            this.cancelButton = new Zallevia.EditorSDK.Forms.Button();
            this.SuspendLayout();
            // 
            // comPortsComboBox
            // 
            this.comPortsComboBox.FormattingEnabled = true;
            this.comPortsComboBox.Location = new System.Drawing.Point(41, 12);
            this.comPortsComboBox.Name = "comPortsComboBox";
            this.comPortsComboBox.Size = new System.Drawing.Size(121, 21);
            this.comPortsComboBox.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Command = null;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(12, 54);
            this.okButton.MouseDownCommand = null;
            this.okButton.MouseUpCommand = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Command = null;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(103, 54);
            this.cancelButton.MouseDownCommand = null;
            this.cancelButton.MouseUpCommand = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ComPortSelection
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(189, 94);
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.comPortsComboBox);
            this.Name = "ComPortSelection";
            this.Text = "COM port selection";
            this.ResumeLayout(false);

	    }

        #region IDialogView Members

        void IDialogView.Close()
        {
            this.Close();
        }

        event EventHandler IDialogView.Closed
        {
            add { this.Closed += value; }
            remove { this.Closed -= value; }
        }

        #endregion

        #region IView Members

        bool IView.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        DialogStartPosition IComPortSelectionView.StartPosition
        {
            // Both casts convert by numeric value, so each DialogStartPosition member must have
            // the same number as its FormStartPosition counterpart.
            get { return (DialogStartPosition)this.StartPosition; }
            set { this.StartPosition = (System.Windows.Forms.FormStartPosition)value; }
        }

        #endregion

        #region Settings
        public InterfaceType InterfaceType
        {
            get;
            set;
        }
        #endregion
    }
}
