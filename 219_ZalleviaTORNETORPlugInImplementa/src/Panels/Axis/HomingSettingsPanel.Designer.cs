using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Axis
{
	internal partial class HomingSettingsPanel
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxControlGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.checkBoxEncoderEmulation = new Zallevia.EditorSDK.Forms.CheckBox();
			this.checkBoxCommutationCheck = new Zallevia.EditorSDK.Forms.CheckBox();
			this.checkBoxSyncCheck = new Zallevia.EditorSDK.Forms.CheckBox();
			this.checkBoxIndexPulseCheck = new Zallevia.EditorSDK.Forms.CheckBox();
			this.checkBoxGotoZero = new Zallevia.EditorSDK.Forms.CheckBox();
			this.checkBoxHomingAtEnable = new Zallevia.EditorSDK.Forms.CheckBox();
			this.valuePanelAxisType = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxLimitsGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelSearchLimitValue = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.checkBoxSearchLimitCheck = new Zallevia.EditorSDK.Forms.CheckBox();
			this.valuePanelTimeoutValue = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.checkBoxTimeoutWatchCheck = new Zallevia.EditorSDK.Forms.CheckBox();
			this.methodPicture = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
			this.groupBoxTorque = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelTorqueTime = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelTorqueThreshold = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxControlGroup.SuspendLayout();
			this.groupBoxLimitsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.methodPicture)).BeginInit();
			this.groupBoxTorque.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxControlGroup
			// 
			this.groupBoxControlGroup.ComponentsEnabled = true;
			this.groupBoxControlGroup.Controls.Add(this.checkBoxEncoderEmulation);
			this.groupBoxControlGroup.Controls.Add(this.checkBoxCommutationCheck);
			this.groupBoxControlGroup.Controls.Add(this.checkBoxSyncCheck);
			this.groupBoxControlGroup.Controls.Add(this.checkBoxIndexPulseCheck);
			this.groupBoxControlGroup.Controls.Add(this.checkBoxGotoZero);
			this.groupBoxControlGroup.Controls.Add(this.checkBoxHomingAtEnable);
			this.groupBoxControlGroup.Location = new System.Drawing.Point(8, 40);
			this.groupBoxControlGroup.Name = "groupBoxControlGroup";
			this.groupBoxControlGroup.Size = new System.Drawing.Size(400, 176);
			this.groupBoxControlGroup.TabIndex = 1;
			this.groupBoxControlGroup.TabStop = false;
			this.groupBoxControlGroup.Text = "groupBoxControlGroup";
			this.groupBoxControlGroup.TranslationKey = null;
			// 
			// checkBoxEncoderEmulation
			// 
			this.checkBoxEncoderEmulation.CheckedVarLink = null;
			this.checkBoxEncoderEmulation.Location = new System.Drawing.Point(8, 120);
			this.checkBoxEncoderEmulation.Name = "checkBoxEncoderEmulation";
			this.checkBoxEncoderEmulation.Size = new System.Drawing.Size(376, 24);
			this.checkBoxEncoderEmulation.TabIndex = 5;
			this.checkBoxEncoderEmulation.Text = "checkBoxEncoderEmulation";
			// 
			// checkBoxCommutationCheck
			// 
			this.checkBoxCommutationCheck.CheckedVarLink = null;
			this.checkBoxCommutationCheck.Location = new System.Drawing.Point(8, 72);
			this.checkBoxCommutationCheck.Name = "checkBoxCommutationCheck";
			this.checkBoxCommutationCheck.Size = new System.Drawing.Size(376, 24);
			this.checkBoxCommutationCheck.TabIndex = 2;
			this.checkBoxCommutationCheck.Text = "checkBoxCommutationCheck";
			// 
			// checkBoxSyncCheck
			// 
			this.checkBoxSyncCheck.CheckedVarLink = null;
			this.checkBoxSyncCheck.Location = new System.Drawing.Point(8, 96);
			this.checkBoxSyncCheck.Name = "checkBoxSyncCheck";
			this.checkBoxSyncCheck.Size = new System.Drawing.Size(376, 24);
			this.checkBoxSyncCheck.TabIndex = 3;
			this.checkBoxSyncCheck.Text = "checkBoxSyncCheck";
			// 
			// checkBoxIndexPulseCheck
			// 
			this.checkBoxIndexPulseCheck.CheckedVarLink = null;
			this.checkBoxIndexPulseCheck.Location = new System.Drawing.Point(8, 144);
			this.checkBoxIndexPulseCheck.Name = "checkBoxIndexPulseCheck";
			this.checkBoxIndexPulseCheck.Size = new System.Drawing.Size(376, 24);
			this.checkBoxIndexPulseCheck.TabIndex = 4;
			this.checkBoxIndexPulseCheck.Text = "checkBoxIndexPulseCheck";
			// 
			// checkBoxGotoZero
			// 
			this.checkBoxGotoZero.CheckedVarLink = null;
			this.checkBoxGotoZero.Location = new System.Drawing.Point(8, 24);
			this.checkBoxGotoZero.Name = "checkBoxGotoZero";
			this.checkBoxGotoZero.Size = new System.Drawing.Size(376, 24);
			this.checkBoxGotoZero.TabIndex = 0;
			this.checkBoxGotoZero.Text = "checkBoxGotoZero";
			// 
			// checkBoxHomingAtEnable
			// 
			this.checkBoxHomingAtEnable.CheckedVarLink = null;
			this.checkBoxHomingAtEnable.Location = new System.Drawing.Point(8, 48);
			this.checkBoxHomingAtEnable.Name = "checkBoxHomingAtEnable";
			this.checkBoxHomingAtEnable.Size = new System.Drawing.Size(376, 24);
			this.checkBoxHomingAtEnable.TabIndex = 1;
			this.checkBoxHomingAtEnable.Text = "checkBoxHomingAtEnable";
			// 
			// valuePanelAxisType
			// 
			this.valuePanelAxisType.AutoHeight = true;
			this.valuePanelAxisType.Command = null;
			this.valuePanelAxisType.DisplayFormat.FormatString = "CF1";
			this.valuePanelAxisType.DisplayFormat.ReadOnly = false;
			this.valuePanelAxisType.Editable = false;
			this.valuePanelAxisType.EditFormat.FormatString = "CF1";
			this.valuePanelAxisType.EditFormat.ReadOnly = false;
			this.valuePanelAxisType.LabelText = "valuePanelAxisType";
			this.valuePanelAxisType.LabelWidth = 144;
			this.valuePanelAxisType.LinkedVar = null;
			this.valuePanelAxisType.Location = new System.Drawing.Point(16, 16);
			this.valuePanelAxisType.MaxValue = 0;
			this.valuePanelAxisType.MinValue = 0;
			this.valuePanelAxisType.Name = "valuePanelAxisType";
			this.valuePanelAxisType.ShowUnit = false;
			this.valuePanelAxisType.Size = new System.Drawing.Size(392, 20);
			this.valuePanelAxisType.TabIndex = 0;
			this.valuePanelAxisType.TabStop = false;
			this.valuePanelAxisType.Tag = "";
			this.valuePanelAxisType.UnitWidth = 56;
			this.valuePanelAxisType.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelAxisType.ValueText = "";
			this.valuePanelAxisType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelAxisType.ValueTranslate = false;
			// 
			// groupBoxLimitsGroup
			// 
			this.groupBoxLimitsGroup.ComponentsEnabled = true;
			this.groupBoxLimitsGroup.Controls.Add(this.valuePanelSearchLimitValue);
			this.groupBoxLimitsGroup.Controls.Add(this.checkBoxSearchLimitCheck);
			this.groupBoxLimitsGroup.Controls.Add(this.valuePanelTimeoutValue);
			this.groupBoxLimitsGroup.Controls.Add(this.checkBoxTimeoutWatchCheck);
			this.groupBoxLimitsGroup.Location = new System.Drawing.Point(8, 224);
			this.groupBoxLimitsGroup.Name = "groupBoxLimitsGroup";
			this.groupBoxLimitsGroup.Size = new System.Drawing.Size(400, 80);
			this.groupBoxLimitsGroup.TabIndex = 2;
			this.groupBoxLimitsGroup.TabStop = false;
			this.groupBoxLimitsGroup.Text = "groupBoxLimitsGroup";
			this.groupBoxLimitsGroup.TranslationKey = null;
			// 
			// valuePanelSearchLimitValue
			// 
			this.valuePanelSearchLimitValue.Command = null;
			this.valuePanelSearchLimitValue.DisplayFormat.ReadOnly = false;
			this.valuePanelSearchLimitValue.EditFormat.ReadOnly = false;
			this.valuePanelSearchLimitValue.LabelText = "valuePanelSearchLimitValue";
			this.valuePanelSearchLimitValue.LabelWidth = 96;
			this.valuePanelSearchLimitValue.LinkedVar = null;
			this.valuePanelSearchLimitValue.Location = new System.Drawing.Point(192, 48);
			this.valuePanelSearchLimitValue.MaxValue = 0;
			this.valuePanelSearchLimitValue.MinValue = 0;
			this.valuePanelSearchLimitValue.Name = "valuePanelSearchLimitValue";
			this.valuePanelSearchLimitValue.Size = new System.Drawing.Size(200, 24);
			this.valuePanelSearchLimitValue.TabIndex = 3;
			this.valuePanelSearchLimitValue.UnitWidth = 40;
			this.valuePanelSearchLimitValue.ValueText = "";
			// 
			// checkBoxSearchLimitCheck
			// 
			this.checkBoxSearchLimitCheck.CheckedVarLink = null;
			this.checkBoxSearchLimitCheck.Location = new System.Drawing.Point(8, 48);
			this.checkBoxSearchLimitCheck.Name = "checkBoxSearchLimitCheck";
			this.checkBoxSearchLimitCheck.Size = new System.Drawing.Size(176, 24);
			this.checkBoxSearchLimitCheck.TabIndex = 2;
			this.checkBoxSearchLimitCheck.Text = "checkBoxSearchLimitCheck";
			// 
			// valuePanelTimeoutValue
			// 
			this.valuePanelTimeoutValue.Command = null;
			this.valuePanelTimeoutValue.DisplayFormat.ReadOnly = false;
			this.valuePanelTimeoutValue.EditFormat.ReadOnly = false;
			this.valuePanelTimeoutValue.LabelText = "valuePanelTimeoutValue";
			this.valuePanelTimeoutValue.LabelWidth = 96;
			this.valuePanelTimeoutValue.LinkedVar = null;
			this.valuePanelTimeoutValue.Location = new System.Drawing.Point(192, 24);
			this.valuePanelTimeoutValue.MaxValue = 0;
			this.valuePanelTimeoutValue.MinValue = 0;
			this.valuePanelTimeoutValue.Name = "valuePanelTimeoutValue";
			this.valuePanelTimeoutValue.Size = new System.Drawing.Size(200, 24);
			this.valuePanelTimeoutValue.TabIndex = 1;
			this.valuePanelTimeoutValue.UnitWidth = 40;
			this.valuePanelTimeoutValue.ValueText = "";
			// 
			// checkBoxTimeoutWatchCheck
			// 
			this.checkBoxTimeoutWatchCheck.CheckedVarLink = null;
			this.checkBoxTimeoutWatchCheck.Location = new System.Drawing.Point(8, 24);
			this.checkBoxTimeoutWatchCheck.Name = "checkBoxTimeoutWatchCheck";
			this.checkBoxTimeoutWatchCheck.Size = new System.Drawing.Size(176, 24);
			this.checkBoxTimeoutWatchCheck.TabIndex = 0;
			this.checkBoxTimeoutWatchCheck.Text = "checkBoxTimeoutWatchCheck";
			// 
			// methodPicture
			// 
			this.methodPicture.BackColor = System.Drawing.Color.White;
			this.methodPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.methodPicture.Location = new System.Drawing.Point(416, 45);
			this.methodPicture.Name = "methodPicture";
			this.methodPicture.Size = new System.Drawing.Size(192, 120);
			this.methodPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.methodPicture.TabIndex = 55;
			this.methodPicture.TabStop = false;
			// 
			// groupBoxTorque
			// 
			this.groupBoxTorque.ComponentsEnabled = true;
			this.groupBoxTorque.Controls.Add(this.valuePanelTorqueTime);
			this.groupBoxTorque.Controls.Add(this.valuePanelTorqueThreshold);
			this.groupBoxTorque.Location = new System.Drawing.Point(416, 224);
			this.groupBoxTorque.Name = "groupBoxTorque";
			this.groupBoxTorque.Size = new System.Drawing.Size(240, 80);
			this.groupBoxTorque.TabIndex = 4;
			this.groupBoxTorque.TabStop = false;
			this.groupBoxTorque.Text = "groupBoxTorque";
			this.groupBoxTorque.TranslationKey = null;
			// 
			// valuePanelTorqueTime
			// 
			this.valuePanelTorqueTime.AutoHeight = true;
			this.valuePanelTorqueTime.Command = null;
			this.valuePanelTorqueTime.DisplayFormat.ReadOnly = false;
			this.valuePanelTorqueTime.EditFormat.ReadOnly = false;
			this.valuePanelTorqueTime.LabelText = "valuePanelTorqueTime";
			this.valuePanelTorqueTime.LabelWidth = 120;
			this.valuePanelTorqueTime.LinkedVar = null;
			this.valuePanelTorqueTime.Location = new System.Drawing.Point(8, 48);
			this.valuePanelTorqueTime.MaxValue = 0;
			this.valuePanelTorqueTime.MinValue = 0;
			this.valuePanelTorqueTime.Name = "valuePanelTorqueTime";
			this.valuePanelTorqueTime.Size = new System.Drawing.Size(224, 20);
			this.valuePanelTorqueTime.TabIndex = 1;
			this.valuePanelTorqueTime.UnitWidth = 40;
			this.valuePanelTorqueTime.ValueText = "";
			// 
			// valuePanelTorqueThreshold
			// 
			this.valuePanelTorqueThreshold.AutoHeight = true;
			this.valuePanelTorqueThreshold.Command = null;
			this.valuePanelTorqueThreshold.DisplayFormat.ReadOnly = false;
			this.valuePanelTorqueThreshold.EditFormat.ReadOnly = false;
			this.valuePanelTorqueThreshold.LabelText = "valuePanelTorqueThreshold";
			this.valuePanelTorqueThreshold.LabelWidth = 120;
			this.valuePanelTorqueThreshold.LinkedVar = null;
			this.valuePanelTorqueThreshold.Location = new System.Drawing.Point(8, 24);
			this.valuePanelTorqueThreshold.MaxValue = 0;
			this.valuePanelTorqueThreshold.MinValue = 0;
			this.valuePanelTorqueThreshold.Name = "valuePanelTorqueThreshold";
			this.valuePanelTorqueThreshold.Size = new System.Drawing.Size(224, 20);
			this.valuePanelTorqueThreshold.TabIndex = 0;
			this.valuePanelTorqueThreshold.UnitWidth = 40;
			this.valuePanelTorqueThreshold.ValueText = "";
			// 
			// HomingSettingsPanel
			// 
			this.Controls.Add(this.groupBoxTorque);
			this.Controls.Add(this.methodPicture);
			this.Controls.Add(this.groupBoxLimitsGroup);
			this.Controls.Add(this.groupBoxControlGroup);
			this.Controls.Add(this.valuePanelAxisType);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "HomingSettingsPanel";
			this.Size = new System.Drawing.Size(1248, 875);
			this.groupBoxControlGroup.ResumeLayout(false);
			this.groupBoxLimitsGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.methodPicture)).EndInit();
			this.groupBoxTorque.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components;

        private Zallevia.EditorSDK.Forms.CheckBox checkBoxGotoZero;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAxisType;

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxControlGroup;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxLimitsGroup;

        private Zallevia.EditorSDK.Forms.CheckBox checkBoxTimeoutWatchCheck;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelTimeoutValue;

        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSearchLimitValue;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxSearchLimitCheck;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxIndexPulseCheck;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxSyncCheck;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxCommutationCheck;
        private Zallevia.EditorSDK.Forms.IndexedPictureBox methodPicture;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTorque;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelTorqueThreshold;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelTorqueTime;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxEncoderEmulation;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxHomingAtEnable;
    }
}
