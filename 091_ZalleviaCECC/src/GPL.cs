/*
 * Modal dialog showing read-only license text from resources. Its close button serves as both
 * accept and cancel and returns OK. Its copy button puts the text on the clipboard, where it stays
 * after the application exits.
 */
using System;
using System.Windows.Forms;

namespace Zallevia.CECC
{
	public class GPL : Form
	{
		private System.ComponentModel.IContainer components;
		private RichTextBox licenseTextBox;
		private Button closeButton;
		private Button copyButton;
		private ImageList icons;
		private ToolTip toolTip;

		public GPL()
		{
			InitializeComponent();
		}

		private void copyButton_Click(object sender, EventArgs e)
		{
			Clipboard.SetDataObject(licenseTextBox.Text, true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GPL));
			this.licenseTextBox = new RichTextBox();
			this.closeButton = new Button();
			this.copyButton = new Button();
			this.icons = new ImageList(this.components);
			this.toolTip = new ToolTip(this.components);
			this.SuspendLayout();
			// 
			// licenseTextBox
			// 
			resources.ApplyResources(this.licenseTextBox, "licenseTextBox");
			this.licenseTextBox.Name = "licenseTextBox";
			this.licenseTextBox.ReadOnly = true;
			// 
			// closeButton
			// 
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.DialogResult = DialogResult.OK;
			this.closeButton.Name = "closeButton";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// copyButton
			// 
			resources.ApplyResources(this.copyButton, "copyButton");
			this.copyButton.ImageList = this.icons;
			this.copyButton.Name = "copyButton";
			this.toolTip.SetToolTip(this.copyButton, resources.GetString("copyButton.ToolTip"));
			this.copyButton.UseVisualStyleBackColor = true;
			this.copyButton.Click += new EventHandler(this.copyButton_Click);
			// 
			// icons
			// 
			this.icons.ImageStream = (ImageListStreamer)resources.GetObject("icons.ImageStream");
			this.icons.TransparentColor = System.Drawing.Color.Transparent;
			this.icons.Images.SetKeyName(0, "copy.ico");
			// 
			// GPL
			// 
			this.AcceptButton = this.closeButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.Controls.Add(this.copyButton);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.licenseTextBox);
			this.Name = "GPL";
			this.ResumeLayout(false);
		}
	}
}
