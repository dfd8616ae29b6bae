namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Dialogs
{
	partial class CompatibleDeviceSubstitutionDialog
	{
		private System.ComponentModel.IContainer components;
		private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl iconbox;
		private Zallevia.EditorSDK.Forms.Label labelMessage;
		private System.Windows.Forms.Panel panelContext;
		private Zallevia.EditorSDK.Forms.Label labelSeparatorTop;
		private Zallevia.EditorSDK.Forms.ComboPanel comboBoxPanelOptionSlotExt3;
		private Zallevia.EditorSDK.Forms.Label labelFieldbusCompatibilityMode;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxFieldbusCompatibilityModeEnabled;
		private Zallevia.EditorSDK.Forms.Label labelSeparatorBottom;
		private Zallevia.EditorSDK.Forms.Button buttonOk;
		private Zallevia.EditorSDK.Forms.Button buttonCancel;
		private Zallevia.EditorSDK.Forms.Button buttonHelp;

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

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			buttonCancel = new Zallevia.EditorSDK.Forms.Button();
			labelSeparatorBottom = new Zallevia.EditorSDK.Forms.Label();
			buttonHelp = new Zallevia.EditorSDK.Forms.Button();
			labelMessage = new Zallevia.EditorSDK.Forms.Label();
			labelSeparatorTop = new Zallevia.EditorSDK.Forms.Label();
			iconbox = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
			checkBoxFieldbusCompatibilityModeEnabled = new Zallevia.EditorSDK.Forms.CheckBox();
			labelFieldbusCompatibilityMode = new Zallevia.EditorSDK.Forms.Label();
			comboBoxPanelOptionSlotExt3 = new Zallevia.EditorSDK.Forms.ComboPanel();
			buttonOk = new Zallevia.EditorSDK.Forms.Button();
			panelContext = new System.Windows.Forms.Panel();
			panelContext.SuspendLayout();
			SuspendLayout();
			// 
			// buttonCancel
			// 
			buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buttonCancel.Command = null;
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.Location = new System.Drawing.Point(290, 91);
			buttonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
			buttonCancel.MouseDownCommand = null;
			buttonCancel.MouseUpCommand = null;
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(90, 23);
			buttonCancel.TabIndex = 2;
			buttonCancel.Text = "Abbrechen";
			// 
			// labelSeparatorBottom
			// 
			labelSeparatorBottom.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			labelSeparatorBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			labelSeparatorBottom.DisplayFormat.ReadOnly = false;
			labelSeparatorBottom.Location = new System.Drawing.Point(0, 81);
			labelSeparatorBottom.Name = "labelSeparatorBottom";
			labelSeparatorBottom.Size = new System.Drawing.Size(391, 2);
			labelSeparatorBottom.TabIndex = 5;
			labelSeparatorBottom.TextVarLink = null;
			// 
			// buttonHelp
			// 
			buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			buttonHelp.Command = null;
			buttonHelp.Location = new System.Drawing.Point(12, 91);
			buttonHelp.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
			buttonHelp.MouseDownCommand = null;
			buttonHelp.MouseUpCommand = null;
			buttonHelp.Name = "buttonHelp";
			buttonHelp.Size = new System.Drawing.Size(90, 23);
			buttonHelp.TabIndex = 6;
			buttonHelp.Text = "Hilfe...";
			buttonHelp.Click += new System.EventHandler(buttonHelp_Click);
			// 
			// labelMessage
			// 
			labelMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			labelMessage.DisplayFormat.ReadOnly = false;
			labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			labelMessage.ForeColor = System.Drawing.Color.Red;
			labelMessage.Location = new System.Drawing.Point(57, 9);
			labelMessage.Name = "labelMessage";
			labelMessage.Size = new System.Drawing.Size(320, 131);
			labelMessage.TabIndex = 8;
			labelMessage.Text = "Hinweis- / Warnungsmeldung\r\n# mit mehren Zeilen\r\n# mit vielen Zeilen\r\n#....";
			labelMessage.TextVarLink = null;
			labelMessage.TextWrap = true;
			labelMessage.Translate = false;
			// 
			// labelSeparatorTop
			// 
			labelSeparatorTop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			labelSeparatorTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			labelSeparatorTop.DisplayFormat.ReadOnly = false;
			labelSeparatorTop.Location = new System.Drawing.Point(0, 0);
			labelSeparatorTop.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
			labelSeparatorTop.Name = "labelSeparatorTop";
			labelSeparatorTop.Size = new System.Drawing.Size(391, 2);
			labelSeparatorTop.TabIndex = 9;
			labelSeparatorTop.TextVarLink = null;
			// 
			// iconbox
			// 
			iconbox.Command = null;
			iconbox.Icon = System.Drawing.SystemIcons.Information;
			iconbox.LinkedVar = null;
			iconbox.Location = new System.Drawing.Point(12, 9);
			iconbox.Margin = new System.Windows.Forms.Padding(10);
			iconbox.Name = "iconbox";
			iconbox.Size = new System.Drawing.Size(32, 32);
			iconbox.TabIndex = 10;
			// 
			// checkBoxFieldbusCompatibilityModeEnabled
			// 
			checkBoxFieldbusCompatibilityModeEnabled.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			checkBoxFieldbusCompatibilityModeEnabled.AutoSize = true;
			checkBoxFieldbusCompatibilityModeEnabled.CheckedVarLink = null;
			checkBoxFieldbusCompatibilityModeEnabled.Location = new System.Drawing.Point(177, 51);
			checkBoxFieldbusCompatibilityModeEnabled.Name = "checkBoxFieldbusCompatibilityModeEnabled";
			checkBoxFieldbusCompatibilityModeEnabled.Size = new System.Drawing.Size(62, 19);
			checkBoxFieldbusCompatibilityModeEnabled.TabIndex = 12;
			checkBoxFieldbusCompatibilityModeEnabled.Text = "aktiviert";
			checkBoxFieldbusCompatibilityModeEnabled.UseVisualStyleBackColor = true;
			// 
			// labelFieldbusCompatibilityMode
			// 
			labelFieldbusCompatibilityMode.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			labelFieldbusCompatibilityMode.AutoSize = true;
			labelFieldbusCompatibilityMode.DisplayFormat.ReadOnly = false;
			labelFieldbusCompatibilityMode.Location = new System.Drawing.Point(12, 52);
			labelFieldbusCompatibilityMode.Name = "labelFieldbusCompatibilityMode";
			labelFieldbusCompatibilityMode.Size = new System.Drawing.Size(148, 13);
			labelFieldbusCompatibilityMode.TabIndex = 14;
			labelFieldbusCompatibilityMode.Text = "Kompatibilitätsmodus Feldbus:";
			labelFieldbusCompatibilityMode.TextVarLink = null;
			// 
			// comboBoxPanelOptionSlotExt3
			// 
			comboBoxPanelOptionSlotExt3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			comboBoxPanelOptionSlotExt3.ComboBoxFilter = null;
			comboBoxPanelOptionSlotExt3.Command = null;
			comboBoxPanelOptionSlotExt3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxPanelOptionSlotExt3.LabelText = "Optionsschacht Ext 3:";
			comboBoxPanelOptionSlotExt3.LabelWidth = 165;
			comboBoxPanelOptionSlotExt3.LinkedVar = null;
			comboBoxPanelOptionSlotExt3.Location = new System.Drawing.Point(12, 16);
			comboBoxPanelOptionSlotExt3.Name = "comboBoxPanelOptionSlotExt3";
			comboBoxPanelOptionSlotExt3.SelectedIndex = -1;
			comboBoxPanelOptionSlotExt3.SelectedItem = null;
			comboBoxPanelOptionSlotExt3.SelectedValue = null;
			comboBoxPanelOptionSlotExt3.Size = new System.Drawing.Size(360, 24);
			comboBoxPanelOptionSlotExt3.TabIndex = 15;
			// 
			// buttonOk
			// 
			buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buttonOk.Command = null;
			buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOk.Location = new System.Drawing.Point(194, 91);
			buttonOk.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
			buttonOk.MouseDownCommand = null;
			buttonOk.MouseUpCommand = null;
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new System.Drawing.Size(90, 23);
			buttonOk.TabIndex = 16;
			buttonOk.Text = "OK";
			buttonOk.Click += new System.EventHandler(buttonOk_Click);
			// 
			// panelContext
			// 
			panelContext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			panelContext.BackColor = System.Drawing.SystemColors.Control;
			panelContext.Controls.Add(labelSeparatorTop);
			panelContext.Controls.Add(buttonOk);
			panelContext.Controls.Add(comboBoxPanelOptionSlotExt3);
			panelContext.Controls.Add(checkBoxFieldbusCompatibilityModeEnabled);
			panelContext.Controls.Add(buttonHelp);
			panelContext.Controls.Add(labelFieldbusCompatibilityMode);
			panelContext.Controls.Add(buttonCancel);
			panelContext.Controls.Add(labelSeparatorBottom);
			panelContext.Location = new System.Drawing.Point(0, 143);
			panelContext.Name = "panelContext";
			panelContext.Size = new System.Drawing.Size(390, 124);
			panelContext.TabIndex = 17;
			// 
			// CompatibleDeviceSubstitutionDialog
			// 
			BackColor = System.Drawing.Color.White;
			ClientSize = new System.Drawing.Size(389, 267);
			Controls.Add(panelContext);
			Controls.Add(labelMessage);
			Controls.Add(iconbox);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			HelpButton = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CompatibleDeviceSubstitutionDialog";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Kompatibler Gerätetausch";
			panelContext.ResumeLayout(false);
			panelContext.PerformLayout();
			ResumeLayout(false);
		}
	}
}
