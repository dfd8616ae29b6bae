namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.MotorData
{
    partial class MotorOperationPage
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
            this.components = new System.ComponentModel.Container();
            this.groupBoxMotorCurrent = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.lbNominalMotorCurrent = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelBasisCurrent = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelMaximumCurrent = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.lbMaximumMotorCurrent = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxMessages = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelUnderVoltage = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.editabilityUserControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseEditabilityUserControl();
            this.groupBoxMotorCurrent.SuspendLayout();
            this.groupBoxMessages.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMotorCurrent
            // 
            this.groupBoxMotorCurrent.ComponentsEnabled = true;
            this.groupBoxMotorCurrent.Controls.Add(this.lbNominalMotorCurrent);
            this.groupBoxMotorCurrent.Controls.Add(this.valuePanelBasisCurrent);
            this.groupBoxMotorCurrent.Controls.Add(this.valuePanelMaximumCurrent);
            this.groupBoxMotorCurrent.Controls.Add(this.lbMaximumMotorCurrent);
            this.groupBoxMotorCurrent.Location = new System.Drawing.Point(10, 63);
            this.groupBoxMotorCurrent.Name = "groupBoxMotorCurrent";
            this.groupBoxMotorCurrent.Size = new System.Drawing.Size(554, 81);
            this.groupBoxMotorCurrent.TabIndex = 1;
            this.groupBoxMotorCurrent.TabStop = false;
            this.groupBoxMotorCurrent.Text = "Motorstrom";
            this.groupBoxMotorCurrent.TranslationKey = null;
            // 
            // lbNominalMotorCurrent
            // 
            this.lbNominalMotorCurrent.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNominalMotorCurrent.DisplayFormat.ReadOnly = false;
            this.lbNominalMotorCurrent.Location = new System.Drawing.Point(268, 51);
            this.lbNominalMotorCurrent.Name = "lbNominalMotorCurrent";
            this.lbNominalMotorCurrent.Size = new System.Drawing.Size(265, 24);
            this.lbNominalMotorCurrent.TabIndex = 27;
            this.lbNominalMotorCurrent.Text = "lbNominalMotorCurrent";
            this.lbNominalMotorCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNominalMotorCurrent.TextVarLink = null;
            this.lbNominalMotorCurrent.Translate = false;
            // 
            // valuePanelBasisCurrent
            // 
            this.valuePanelBasisCurrent.Command = null;
            this.valuePanelBasisCurrent.LabelText = "Basiswert Strom:";
            this.valuePanelBasisCurrent.LabelWidth = 144F;
            this.valuePanelBasisCurrent.LinkedVar = null;
            this.valuePanelBasisCurrent.Location = new System.Drawing.Point(6, 51);
            this.valuePanelBasisCurrent.Margin = new System.Windows.Forms.Padding(4);
            this.valuePanelBasisCurrent.Name = "valuePanelBasisCurrent";
            this.valuePanelBasisCurrent.Size = new System.Drawing.Size(264, 24);
            this.valuePanelBasisCurrent.TabIndex = 26;
            this.valuePanelBasisCurrent.UnitText = "";
            this.valuePanelBasisCurrent.UnitWidth = 56F;
            this.valuePanelBasisCurrent.ValueText = "";
            // 
            // valuePanelMaximumCurrent
            // 
            this.valuePanelMaximumCurrent.Command = null;
            this.valuePanelMaximumCurrent.LabelText = "Maximal Strom:";
            this.valuePanelMaximumCurrent.LabelWidth = 144F;
            this.valuePanelMaximumCurrent.LinkedVar = null;
            this.valuePanelMaximumCurrent.Location = new System.Drawing.Point(6, 19);
            this.valuePanelMaximumCurrent.Margin = new System.Windows.Forms.Padding(4);
            this.valuePanelMaximumCurrent.Name = "valuePanelMaximumCurrent";
            this.valuePanelMaximumCurrent.Size = new System.Drawing.Size(264, 24);
            this.valuePanelMaximumCurrent.TabIndex = 2;
            this.valuePanelMaximumCurrent.UnitText = "";
            this.valuePanelMaximumCurrent.UnitWidth = 56F;
            this.valuePanelMaximumCurrent.ValueText = "";
            // 
            // lbMaximumMotorCurrent
            // 
            this.lbMaximumMotorCurrent.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMaximumMotorCurrent.DisplayFormat.ReadOnly = false;
            this.lbMaximumMotorCurrent.Location = new System.Drawing.Point(268, 19);
            this.lbMaximumMotorCurrent.Name = "lbMaximumMotorCurrent";
            this.lbMaximumMotorCurrent.Size = new System.Drawing.Size(265, 24);
            this.lbMaximumMotorCurrent.TabIndex = 25;
            this.lbMaximumMotorCurrent.Text = "lbMaximumMotorCurrent";
            this.lbMaximumMotorCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMaximumMotorCurrent.TextVarLink = null;
            // 
            // groupBoxMessages
            // 
            this.groupBoxMessages.ComponentsEnabled = true;
            this.groupBoxMessages.Controls.Add(this.valuePanelUnderVoltage);
            this.groupBoxMessages.Location = new System.Drawing.Point(10, 150);
            this.groupBoxMessages.Name = "groupBoxMessages";
            this.groupBoxMessages.Size = new System.Drawing.Size(554, 50);
            this.groupBoxMessages.TabIndex = 2;
            this.groupBoxMessages.TabStop = false;
            this.groupBoxMessages.Text = "Nachrichten";
            this.groupBoxMessages.TranslationKey = null;
            // 
            // valuePanelUnderVoltage
            // 
            this.valuePanelUnderVoltage.Command = null;
            this.valuePanelUnderVoltage.LabelText = "Unterspannungsüberw.:";
            this.valuePanelUnderVoltage.LabelWidth = 144F;
            this.valuePanelUnderVoltage.LinkedVar = null;
            this.valuePanelUnderVoltage.Location = new System.Drawing.Point(6, 19);
            this.valuePanelUnderVoltage.Margin = new System.Windows.Forms.Padding(4);
            this.valuePanelUnderVoltage.Name = "valuePanelUnderVoltage";
            this.valuePanelUnderVoltage.Size = new System.Drawing.Size(264, 24);
            this.valuePanelUnderVoltage.TabIndex = 2;
            this.valuePanelUnderVoltage.UnitText = "";
            this.valuePanelUnderVoltage.UnitWidth = 56F;
            this.valuePanelUnderVoltage.ValueText = "";
            // 
            // editabilityUserControl
            // 
            this.editabilityUserControl.Command = null;
            this.editabilityUserControl.LinkedVar = null;
            this.editabilityUserControl.Location = new System.Drawing.Point(10, 206);
            this.editabilityUserControl.Margin = new System.Windows.Forms.Padding(5);
            this.editabilityUserControl.MinimumSize = new System.Drawing.Size(300, 79);
            this.editabilityUserControl.Name = "editabilityUserControl";
            this.editabilityUserControl.Size = new System.Drawing.Size(554, 79);
            this.editabilityUserControl.TabIndex = 11;
            this.editabilityUserControl.EditableChanged += new System.Windows.Forms.MethodInvoker(this.EditabilityUserControl_EditableChanged);
            this.editabilityUserControl.ResetToDefaults += new System.Windows.Forms.MethodInvoker(this.EditabilityUserControl_ResetToDefaults);
            // 
            // MotorOperationPage
            // 
            this.Controls.Add(this.groupBoxMotorCurrent);
            this.Controls.Add(this.groupBoxMessages);
            this.Controls.Add(this.editabilityUserControl);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "MotorOperationPage";
            this.Size = new System.Drawing.Size(1500, 713);
            this.Controls.SetChildIndex(this.editabilityUserControl, 0);
            this.Controls.SetChildIndex(this.groupBoxMessages, 0);
            this.Controls.SetChildIndex(this.groupBoxMotorCurrent, 0);
            this.groupBoxMotorCurrent.ResumeLayout(false);
            this.groupBoxMessages.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EditorSDK.Forms.GroupBox groupBoxMotorCurrent;
        private CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelMaximumCurrent;
        private EditorSDK.Forms.Label lbMaximumMotorCurrent;
        private EditorSDK.Forms.GroupBox groupBoxMessages;
        private CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelUnderVoltage;
        private CmmoBase.UI.Controls.CmmoBaseEditabilityUserControl editabilityUserControl;
        private CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelBasisCurrent;
        private EditorSDK.Forms.Label lbNominalMotorCurrent;


    }
}
