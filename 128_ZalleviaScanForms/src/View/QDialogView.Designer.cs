using Qios.DevSuite.Components.Ribbon;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms.View
{
	partial class QDialogView
	{
		private QRibbonCaption qRibbonCaption1;
		private Panel wizardPanel;
		private IContainer components = null;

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
			this.qRibbonCaption1 = new Qios.DevSuite.Components.Ribbon.QRibbonCaption();
			this.wizardPanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.qRibbonCaption1)).BeginInit();
			this.SuspendLayout();
			// 
			// qRibbonCaption1
			// 
			this.qRibbonCaption1.ColorScheme.CurrentTheme = "LunaSilver";
			this.qRibbonCaption1.ColorScheme.InheritCurrentThemeFromGlobal = false;
			this.qRibbonCaption1.Configuration.ButtonAreaConfiguration.MaximizeButtonConfiguration.Visible = ((Qios.DevSuite.Components.QTristateBool)(((Qios.DevSuite.Components.QTristateBool.OnWhenToggled | Qios.DevSuite.Components.QTristateBool.OnWhenChecked) 
            | Qios.DevSuite.Components.QTristateBool.OnWhenEmbedded)));
			this.qRibbonCaption1.Configuration.ButtonAreaConfiguration.MinimizeButtonConfiguration.Visible = ((Qios.DevSuite.Components.QTristateBool)(((Qios.DevSuite.Components.QTristateBool.OnWhenToggled | Qios.DevSuite.Components.QTristateBool.OnWhenChecked) 
            | Qios.DevSuite.Components.QTristateBool.OnWhenEmbedded)));
			this.qRibbonCaption1.Configuration.IconConfiguration.Visible = ((Qios.DevSuite.Components.QTristateBool)(((Qios.DevSuite.Components.QTristateBool.OnWhenToggled | Qios.DevSuite.Components.QTristateBool.OnWhenChecked) 
            | Qios.DevSuite.Components.QTristateBool.OnWhenEmbedded)));
			this.qRibbonCaption1.Location = new System.Drawing.Point(0, 0);
			this.qRibbonCaption1.Name = "qRibbonCaption1";
			this.qRibbonCaption1.Size = new System.Drawing.Size(594, 28);
			this.qRibbonCaption1.TabIndex = 0;
			this.qRibbonCaption1.Text = "Dialog View";
			// 
			// wizardPanel
			// 
			this.wizardPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardPanel.Location = new System.Drawing.Point(0, 28);
			this.wizardPanel.Name = "wizardPanel";
			this.wizardPanel.Size = new System.Drawing.Size(594, 366);
			this.wizardPanel.TabIndex = 1;
			// 
			// QDialogView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(594, 394);
			this.ColorScheme.CurrentTheme = "LunaSilver";
			this.ColorScheme.InheritCurrentThemeFromGlobal = false;
			this.Controls.Add(this.wizardPanel);
			this.Controls.Add(this.qRibbonCaption1);
			this.Name = "QDialogView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dialog View";
			((System.ComponentModel.ISupportInitialize)(this.qRibbonCaption1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
