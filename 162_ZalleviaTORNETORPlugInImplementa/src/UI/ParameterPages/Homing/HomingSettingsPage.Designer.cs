namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Homing
{
	partial class HomingSettingsPage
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			groupBoxOptions = new EditorSDK.Forms.GroupBox(components);
			checkBoxAutomaticHoming = new EditorSDK.Forms.CheckBox();
			checkBoxGoToAxisZeroPoint = new EditorSDK.Forms.CheckBox();
			groupBoxTimeoutMonitoring = new EditorSDK.Forms.GroupBox(components);
			valuePanelTimeout = new CmmoBase.UI.Controls.CmmoBaseValuePanel();
			groupBoxOptions.SuspendLayout();
			groupBoxTimeoutMonitoring.SuspendLayout();
			SuspendLayout();
			// 
			// groupBoxOptions
			// 
			groupBoxOptions.ComponentsEnabled = true;
			groupBoxOptions.Controls.Add(checkBoxAutomaticHoming);
			groupBoxOptions.Controls.Add(checkBoxGoToAxisZeroPoint);
			groupBoxOptions.Location = new System.Drawing.Point(10, 63);
			groupBoxOptions.Name = "groupBoxOptions";
			groupBoxOptions.Size = new System.Drawing.Size(400, 83);
			groupBoxOptions.TabIndex = 3;
			groupBoxOptions.TabStop = false;
			groupBoxOptions.Text = "Optionen";
			groupBoxOptions.TranslationKey = null;
			// 
			// checkBoxAutomaticHoming
			// 
			checkBoxAutomaticHoming.CheckedVarLink = null;
			checkBoxAutomaticHoming.Location = new System.Drawing.Point(5, 49);
			checkBoxAutomaticHoming.Name = "checkBoxAutomaticHoming";
			checkBoxAutomaticHoming.Size = new System.Drawing.Size(389, 24);
			checkBoxAutomaticHoming.TabIndex = 2;
			checkBoxAutomaticHoming.Text = "Automatische Referenzfahrt";
			checkBoxAutomaticHoming.UseVisualStyleBackColor = true;
			// 
			// checkBoxGoToAxisZeroPoint
			// 
			checkBoxGoToAxisZeroPoint.CheckedVarLink = null;
			checkBoxGoToAxisZeroPoint.Location = new System.Drawing.Point(5, 19);
			checkBoxGoToAxisZeroPoint.Name = "checkBoxGoToAxisZeroPoint";
			checkBoxGoToAxisZeroPoint.Size = new System.Drawing.Size(389, 24);
			checkBoxGoToAxisZeroPoint.TabIndex = 1;
			checkBoxGoToAxisZeroPoint.Text = "Fahrt auf Achsennullpunkt nach Referenzfahrt";
			checkBoxGoToAxisZeroPoint.UseVisualStyleBackColor = true;
			// 
			// groupBoxTimeoutMonitoring
			// 
			groupBoxTimeoutMonitoring.ComponentsEnabled = true;
			groupBoxTimeoutMonitoring.Controls.Add(valuePanelTimeout);
			groupBoxTimeoutMonitoring.Location = new System.Drawing.Point(10, 152);
			groupBoxTimeoutMonitoring.Name = "groupBoxTimeoutMonitoring";
			groupBoxTimeoutMonitoring.Size = new System.Drawing.Size(400, 49);
			groupBoxTimeoutMonitoring.TabIndex = 15;
			groupBoxTimeoutMonitoring.TabStop = false;
			groupBoxTimeoutMonitoring.Text = "Timeout-Überwachung";
			groupBoxTimeoutMonitoring.TranslationKey = null;
			// 
			// valuePanelTimeout
			// 
			valuePanelTimeout.Command = null;
			valuePanelTimeout.LabelText = "Timeout-Dauer:";
			valuePanelTimeout.LabelWidth = 144F;
			valuePanelTimeout.LinkedVar = null;
			valuePanelTimeout.Location = new System.Drawing.Point(6, 19);
			valuePanelTimeout.Name = "valuePanelTimeout";
			valuePanelTimeout.Size = new System.Drawing.Size(264, 24);
			valuePanelTimeout.TabIndex = 6;
			valuePanelTimeout.UnitText = "";
			valuePanelTimeout.UnitWidth = 56F;
			valuePanelTimeout.ValueText = "";
			// 
			// HelpInfo 
			// 
			HelpInfo.Bookmark = "";
			HelpInfo.HelpFile = null;
			// 
			// HomingSettingsPage
			// 
			Controls.Add(groupBoxTimeoutMonitoring);
			Controls.Add(groupBoxOptions);
			Name = "HomingSettingsPage";
			Size = new System.Drawing.Size(1500, 534);
			Controls.SetChildIndex(groupBoxOptions, 0);
			Controls.SetChildIndex(groupBoxTimeoutMonitoring, 0);
			groupBoxOptions.ResumeLayout(false);
			groupBoxTimeoutMonitoring.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private EditorSDK.Forms.GroupBox groupBoxOptions;
		private EditorSDK.Forms.CheckBox checkBoxGoToAxisZeroPoint;
		private EditorSDK.Forms.CheckBox checkBoxAutomaticHoming;
		private EditorSDK.Forms.GroupBox groupBoxTimeoutMonitoring;
		private CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelTimeout;
	}
}
