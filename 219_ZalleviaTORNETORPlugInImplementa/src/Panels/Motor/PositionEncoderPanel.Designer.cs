using Zallevia.EditorSDK.ComponentModel;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Motor
{
    partial class PositionEncoderPanel
    {
        #region components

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

        #endregion components
        #region Windows-Formular-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.valuePanelMotorName = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.gBCommutationParameter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.vPScalingTestCurrent = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vPSearchSpeed = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vPCheckThreshold = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vPSearchRange = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vPSettlingTime = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.cBCommutationType = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.buttonDefaultValues = new Zallevia.EditorSDK.Forms.Button();
            this.buttonEnableEditing = new Zallevia.EditorSDK.Forms.Button();
            this.vPRotateProtection = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.gBCommutationParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelMotorName
            // 
            this.valuePanelMotorName.Command = null;
            this.valuePanelMotorName.Editable = false;
            this.valuePanelMotorName.LabelText = "valuePanelMotorName";
            this.valuePanelMotorName.LabelWidth = 144;
            this.valuePanelMotorName.LinkedVar = null;
            this.valuePanelMotorName.Location = new System.Drawing.Point(16, 16);
            this.valuePanelMotorName.MaxValue = 0;
            this.valuePanelMotorName.MinValue = 0;
            this.valuePanelMotorName.Name = "valuePanelMotorName";
            this.valuePanelMotorName.ShowUnit = false;
            this.valuePanelMotorName.Size = new System.Drawing.Size(384, 24);
            this.valuePanelMotorName.TabIndex = 0;
            this.valuePanelMotorName.TabStop = false;
            this.valuePanelMotorName.UnitWidth = 40;
            this.valuePanelMotorName.ValueText = "";
            this.valuePanelMotorName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelMotorName.ValueTranslate = false;
            // 
            // gBCommutationParameter
            // 
            this.gBCommutationParameter.ComponentsEnabled = true;
            this.gBCommutationParameter.Controls.Add(this.vPRotateProtection);
            this.gBCommutationParameter.Controls.Add(this.vPScalingTestCurrent);
            this.gBCommutationParameter.Controls.Add(this.vPSearchSpeed);
            this.gBCommutationParameter.Controls.Add(this.vPCheckThreshold);
            this.gBCommutationParameter.Controls.Add(this.vPSearchRange);
            this.gBCommutationParameter.Controls.Add(this.vPSettlingTime);
            this.gBCommutationParameter.Controls.Add(this.cBCommutationType);
            this.gBCommutationParameter.Location = new System.Drawing.Point(8, 40);
            this.gBCommutationParameter.Name = "gBCommutationParameter";
            this.gBCommutationParameter.Size = new System.Drawing.Size(392, 200);
            this.gBCommutationParameter.TabIndex = 1;
            this.gBCommutationParameter.TabStop = false;
            this.gBCommutationParameter.Text = "gBCommutationParameter";
            // 
            // vPScalingTestCurrent
            // 
            this.vPScalingTestCurrent.AutoHeight = true;
            this.vPScalingTestCurrent.Command = null;
            this.vPScalingTestCurrent.LabelText = "vPScalingTestCurrent";
            this.vPScalingTestCurrent.LabelWidth = 144;
            this.vPScalingTestCurrent.LinkedVar = null;
            this.vPScalingTestCurrent.Location = new System.Drawing.Point(8, 168);
            this.vPScalingTestCurrent.MaxValue = 0;
            this.vPScalingTestCurrent.MinValue = 0;
            this.vPScalingTestCurrent.Name = "vPScalingTestCurrent";
            this.vPScalingTestCurrent.Size = new System.Drawing.Size(264, 20);
            this.vPScalingTestCurrent.TabIndex = 6;
            this.vPScalingTestCurrent.UnitWidth = 56;
            this.vPScalingTestCurrent.ValueMaxLength = 30;
            this.vPScalingTestCurrent.ValueText = "";
            // 
            // vPSearchSpeed
            // 
            this.vPSearchSpeed.AutoHeight = true;
            this.vPSearchSpeed.Command = null;
            this.vPSearchSpeed.LabelText = "vPSearchSpeed";
            this.vPSearchSpeed.LabelWidth = 144;
            this.vPSearchSpeed.LinkedVar = null;
            this.vPSearchSpeed.Location = new System.Drawing.Point(8, 120);
            this.vPSearchSpeed.MaxValue = 0;
            this.vPSearchSpeed.MinValue = 0;
            this.vPSearchSpeed.Name = "vPSearchSpeed";
            this.vPSearchSpeed.Size = new System.Drawing.Size(264, 20);
            this.vPSearchSpeed.TabIndex = 5;
            this.vPSearchSpeed.UnitWidth = 56;
            this.vPSearchSpeed.ValueMaxLength = 30;
            this.vPSearchSpeed.ValueText = "";
            // 
            // vPCheckThreshold
            // 
            this.vPCheckThreshold.AutoHeight = true;
            this.vPCheckThreshold.Command = null;
            this.vPCheckThreshold.LabelText = "vPCheckThreshold";
            this.vPCheckThreshold.LabelWidth = 144;
            this.vPCheckThreshold.LinkedVar = null;
            this.vPCheckThreshold.Location = new System.Drawing.Point(8, 96);
            this.vPCheckThreshold.MaxValue = 0;
            this.vPCheckThreshold.MinValue = 0;
            this.vPCheckThreshold.Name = "vPCheckThreshold";
            this.vPCheckThreshold.Size = new System.Drawing.Size(264, 20);
            this.vPCheckThreshold.TabIndex = 4;
            this.vPCheckThreshold.UnitWidth = 56;
            this.vPCheckThreshold.ValueMaxLength = 30;
            this.vPCheckThreshold.ValueText = "";
            // 
            // vPSearchRange
            // 
            this.vPSearchRange.AutoHeight = true;
            this.vPSearchRange.Command = null;
            this.vPSearchRange.LabelText = "vPSearchRange";
            this.vPSearchRange.LabelWidth = 144;
            this.vPSearchRange.LinkedVar = null;
            this.vPSearchRange.Location = new System.Drawing.Point(8, 72);
            this.vPSearchRange.MaxValue = 0;
            this.vPSearchRange.MinValue = 0;
            this.vPSearchRange.Name = "vPSearchRange";
            this.vPSearchRange.Size = new System.Drawing.Size(264, 20);
            this.vPSearchRange.TabIndex = 3;
            this.vPSearchRange.UnitWidth = 56;
            this.vPSearchRange.ValueMaxLength = 30;
            this.vPSearchRange.ValueText = "";
            // 
            // vPSettlingTime
            // 
            this.vPSettlingTime.AutoHeight = true;
            this.vPSettlingTime.Command = null;
            this.vPSettlingTime.LabelText = "vPSettlingTime";
            this.vPSettlingTime.LabelWidth = 144;
            this.vPSettlingTime.LinkedVar = null;
            this.vPSettlingTime.Location = new System.Drawing.Point(8, 48);
            this.vPSettlingTime.MaxValue = 0;
            this.vPSettlingTime.MinValue = 0;
            this.vPSettlingTime.Name = "vPSettlingTime";
            this.vPSettlingTime.Size = new System.Drawing.Size(264, 20);
            this.vPSettlingTime.TabIndex = 2;
            this.vPSettlingTime.UnitWidth = 56;
            this.vPSettlingTime.ValueMaxLength = 30;
            this.vPSettlingTime.ValueText = "";
            // 
            // cBCommutationType
            // 
            this.cBCommutationType.ComboBoxFilter = null;
            this.cBCommutationType.Command = null;
            this.cBCommutationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBCommutationType.LabelText = "cBCommutationType";
            this.cBCommutationType.LabelWidth = 144;
            this.cBCommutationType.LinkedVar = null;
            this.cBCommutationType.Location = new System.Drawing.Point(8, 24);
            this.cBCommutationType.Name = "cBCommutationType";
            this.cBCommutationType.SelectedIndex = -1;
            this.cBCommutationType.SelectedItem = null;
            this.cBCommutationType.SelectedValue = null;
            this.cBCommutationType.Size = new System.Drawing.Size(344, 24);
            this.cBCommutationType.TabIndex = 1;
            // 
            // buttonDefaultValues
            // 
            this.buttonDefaultValues.Command = null;
            this.buttonDefaultValues.Location = new System.Drawing.Point(192, 248);
            this.buttonDefaultValues.MouseDownCommand = null;
            this.buttonDefaultValues.MouseUpCommand = null;
            this.buttonDefaultValues.Name = "buttonDefaultValues";
            this.buttonDefaultValues.Size = new System.Drawing.Size(170, 27);
            this.buttonDefaultValues.TabIndex = 9;
            this.buttonDefaultValues.Text = "buttonDefaultValues";
            this.buttonDefaultValues.Visible = false;
            // 
            // buttonEnableEditing
            // 
            this.buttonEnableEditing.Command = null;
            this.buttonEnableEditing.Location = new System.Drawing.Point(16, 248);
            this.buttonEnableEditing.MouseDownCommand = null;
            this.buttonEnableEditing.MouseUpCommand = null;
            this.buttonEnableEditing.Name = "buttonEnableEditing";
            this.buttonEnableEditing.Size = new System.Drawing.Size(170, 27);
            this.buttonEnableEditing.TabIndex = 8;
            this.buttonEnableEditing.Text = "buttonEnableEditing";
            this.buttonEnableEditing.Click += new System.EventHandler(this.buttonEnableEditing_Click);
            // 
            // vPRotateProtection
            // 
            this.vPRotateProtection.AutoHeight = true;
            this.vPRotateProtection.Command = null;
            this.vPRotateProtection.LabelText = "vPRotateProtection";
            this.vPRotateProtection.LabelWidth = 144;
            this.vPRotateProtection.LinkedVar = null;
            this.vPRotateProtection.Location = new System.Drawing.Point(8, 144);
            this.vPRotateProtection.MaxValue = 0;
            this.vPRotateProtection.MinValue = 0;
            this.vPRotateProtection.Name = "vPRotateProtection";
            this.vPRotateProtection.Size = new System.Drawing.Size(264, 20);
            this.vPRotateProtection.TabIndex = 7;
            this.vPRotateProtection.UnitWidth = 56;
            this.vPRotateProtection.ValueMaxLength = 30;
            this.vPRotateProtection.ValueText = "";
            // 
            // PositionEncoderPanel
            // 
            this.Controls.Add(this.buttonDefaultValues);
            this.Controls.Add(this.buttonEnableEditing);
            this.Controls.Add(this.gBCommutationParameter);
            this.Controls.Add(this.valuePanelMotorName);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "PositionEncoderPanel";
            this.Size = new System.Drawing.Size(1127, 656);
            this.gBCommutationParameter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Windows-Formular-Designer generierter Code

        #region Designer declarations

        private ValuePanel valuePanelMotorName;
        private GroupBox gBCommutationParameter;
        private ComboPanel cBCommutationType;
        private ValuePanel vPSettlingTime;
        private ValuePanel vPSearchRange;
        private ValuePanel vPCheckThreshold;
        private ValuePanel vPSearchSpeed;
        private ValuePanel vPScalingTestCurrent;
        private Button buttonDefaultValues;
        private Button buttonEnableEditing;
        private ValuePanel vPRotateProtection;
                
        #endregion
    }
}
