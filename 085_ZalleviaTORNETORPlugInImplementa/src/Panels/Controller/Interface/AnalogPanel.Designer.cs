namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface
{
  using System.ComponentModel;
  using System.Windows.Forms;

  partial class AnalogPanel
  {
    private Zallevia.EditorSDK.Forms.CheckBox checkBoxNumericOverflowLimitation;
    private Zallevia.EditorSDK.Forms.ComboPanel comboPanelAnalogOutputFunction;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Zallevia.EditorSDK.Forms.GroupBox groupBoxAnalogInput;
    private Zallevia.EditorSDK.Forms.GroupBox groupBoxAnalogOutput;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAnalogInOffset;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAnalogInSafeZero;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAnalogOutputOffset;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAnalogOutputScaling;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSpeedSetpoint;
    private Zallevia.EditorSDK.Forms.ValuePanel valuePanelTorqueSetpoint;
    private Zallevia.EditorSDK.Forms.Label labelDescription;
    private Label labelSeparator;

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.groupBoxAnalogInput = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.labelSeparator = new Label();
      this.labelDescription = new Zallevia.EditorSDK.Forms.Label();
      this.valuePanelTorqueSetpoint = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelAnalogInSafeZero = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelAnalogInOffset = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelSpeedSetpoint = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.groupBoxAnalogOutput = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.checkBoxNumericOverflowLimitation = new Zallevia.EditorSDK.Forms.CheckBox();
      this.valuePanelAnalogOutputOffset = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.valuePanelAnalogOutputScaling = new Zallevia.EditorSDK.Forms.ValuePanel();
      this.comboPanelAnalogOutputFunction = new Zallevia.EditorSDK.Forms.ComboPanel();
      this.groupBoxAnalogInput.SuspendLayout();
      this.groupBoxAnalogOutput.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBoxAnalogInput
      // 
      this.groupBoxAnalogInput.ComponentsEnabled = true;
      this.groupBoxAnalogInput.Controls.Add(this.labelSeparator);
      this.groupBoxAnalogInput.Controls.Add(this.labelDescription);
      this.groupBoxAnalogInput.Controls.Add(this.valuePanelTorqueSetpoint);
      this.groupBoxAnalogInput.Controls.Add(this.valuePanelAnalogInSafeZero);
      this.groupBoxAnalogInput.Controls.Add(this.valuePanelAnalogInOffset);
      this.groupBoxAnalogInput.Controls.Add(this.valuePanelSpeedSetpoint);
      this.groupBoxAnalogInput.Location = new System.Drawing.Point(8, 8);
      this.groupBoxAnalogInput.Name = "groupBoxAnalogInput";
      this.groupBoxAnalogInput.Size = new System.Drawing.Size(344, 159);
      this.groupBoxAnalogInput.TabIndex = 3;
      this.groupBoxAnalogInput.TabStop = false;
      this.groupBoxAnalogInput.Text = "groupBoxAnalogInput";
      this.groupBoxAnalogInput.TranslationKey = null;
      // 
      // labelSeparator
      // 
      this.labelSeparator.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.labelSeparator.BorderStyle = BorderStyle.Fixed3D;
      this.labelSeparator.Location = new System.Drawing.Point(9, 97);
      this.labelSeparator.Margin = new Padding(3);
      this.labelSeparator.Name = "labelSeparator";
      this.labelSeparator.Size = new System.Drawing.Size(327, 2);
      this.labelSeparator.TabIndex = 17;
      // 
      // labelDescription
      // 
      this.labelDescription.DisplayFormat.ReadOnly = false;
      this.labelDescription.Location = new System.Drawing.Point(6, 16);
      this.labelDescription.Name = "labelDescription";
      this.labelDescription.Size = new System.Drawing.Size(332, 24);
      this.labelDescription.TabIndex = 8;
      this.labelDescription.Text = "labelDescription";
      this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelDescription.TextVarLink = null;
      // 
      // valuePanelTorqueSetpoint
      // 
      this.valuePanelTorqueSetpoint.Command = null;
      this.valuePanelTorqueSetpoint.DisplayFormat.ReadOnly = false;
      this.valuePanelTorqueSetpoint.EditFormat.ReadOnly = false;
      this.valuePanelTorqueSetpoint.LabelText = "valuePanelTorqueSetpoint";
      this.valuePanelTorqueSetpoint.LabelWidth = 144;
      this.valuePanelTorqueSetpoint.LinkedVar = null;
      this.valuePanelTorqueSetpoint.Location = new System.Drawing.Point(9, 67);
      this.valuePanelTorqueSetpoint.MaxValue = 0;
      this.valuePanelTorqueSetpoint.MinValue = 0;
      this.valuePanelTorqueSetpoint.Name = "valuePanelTorqueSetpoint";
      this.valuePanelTorqueSetpoint.Size = new System.Drawing.Size(264, 24);
      this.valuePanelTorqueSetpoint.TabIndex = 7;
      this.valuePanelTorqueSetpoint.UnitWidth = 56;
      this.valuePanelTorqueSetpoint.ValueText = "";
      // 
      // valuePanelAnalogInSafeZero
      // 
      this.valuePanelAnalogInSafeZero.Command = null;
      this.valuePanelAnalogInSafeZero.DisplayFormat.ReadOnly = false;
      this.valuePanelAnalogInSafeZero.EditFormat.ReadOnly = false;
      this.valuePanelAnalogInSafeZero.LabelText = "valuePanelAnalogInSafeZero";
      this.valuePanelAnalogInSafeZero.LabelWidth = 144;
      this.valuePanelAnalogInSafeZero.LinkedVar = null;
      this.valuePanelAnalogInSafeZero.Location = new System.Drawing.Point(9, 129);
      this.valuePanelAnalogInSafeZero.MaxValue = 0;
      this.valuePanelAnalogInSafeZero.MinValue = 0;
      this.valuePanelAnalogInSafeZero.Name = "valuePanelAnalogInSafeZero";
      this.valuePanelAnalogInSafeZero.Size = new System.Drawing.Size(264, 24);
      this.valuePanelAnalogInSafeZero.TabIndex = 5;
      this.valuePanelAnalogInSafeZero.UnitWidth = 56;
      this.valuePanelAnalogInSafeZero.ValueText = "";
      // 
      // valuePanelAnalogInOffset
      // 
      this.valuePanelAnalogInOffset.Command = null;
      this.valuePanelAnalogInOffset.DisplayFormat.ReadOnly = false;
      this.valuePanelAnalogInOffset.EditFormat.ReadOnly = false;
      this.valuePanelAnalogInOffset.LabelText = "valuePanelAnalogInOffset";
      this.valuePanelAnalogInOffset.LabelWidth = 144;
      this.valuePanelAnalogInOffset.LinkedVar = null;
      this.valuePanelAnalogInOffset.Location = new System.Drawing.Point(9, 105);
      this.valuePanelAnalogInOffset.MaxValue = 0;
      this.valuePanelAnalogInOffset.MinValue = 0;
      this.valuePanelAnalogInOffset.Name = "valuePanelAnalogInOffset";
      this.valuePanelAnalogInOffset.Size = new System.Drawing.Size(264, 24);
      this.valuePanelAnalogInOffset.TabIndex = 4;
      this.valuePanelAnalogInOffset.UnitWidth = 56;
      this.valuePanelAnalogInOffset.ValueText = "";
      // 
      // valuePanelSpeedSetpoint
      // 
      this.valuePanelSpeedSetpoint.Command = null;
      this.valuePanelSpeedSetpoint.DisplayFormat.ReadOnly = false;
      this.valuePanelSpeedSetpoint.EditFormat.ReadOnly = false;
      this.valuePanelSpeedSetpoint.LabelText = "valuePanelSpeedSetpoint";
      this.valuePanelSpeedSetpoint.LabelWidth = 144;
      this.valuePanelSpeedSetpoint.LinkedVar = null;
      this.valuePanelSpeedSetpoint.Location = new System.Drawing.Point(9, 43);
      this.valuePanelSpeedSetpoint.MaxValue = 0;
      this.valuePanelSpeedSetpoint.MinValue = 0;
      this.valuePanelSpeedSetpoint.Name = "valuePanelSpeedSetpoint";
      this.valuePanelSpeedSetpoint.Size = new System.Drawing.Size(264, 24);
      this.valuePanelSpeedSetpoint.TabIndex = 3;
      this.valuePanelSpeedSetpoint.UnitWidth = 56;
      this.valuePanelSpeedSetpoint.ValueText = "";
      // 
      // groupBoxAnalogOutput
      // 
      this.groupBoxAnalogOutput.ComponentsEnabled = true;
      this.groupBoxAnalogOutput.Controls.Add(this.checkBoxNumericOverflowLimitation);
      this.groupBoxAnalogOutput.Controls.Add(this.valuePanelAnalogOutputOffset);
      this.groupBoxAnalogOutput.Controls.Add(this.valuePanelAnalogOutputScaling);
      this.groupBoxAnalogOutput.Controls.Add(this.comboPanelAnalogOutputFunction);
      this.groupBoxAnalogOutput.Location = new System.Drawing.Point(8, 173);
      this.groupBoxAnalogOutput.Name = "groupBoxAnalogOutput";
      this.groupBoxAnalogOutput.Size = new System.Drawing.Size(344, 128);
      this.groupBoxAnalogOutput.TabIndex = 5;
      this.groupBoxAnalogOutput.TabStop = false;
      this.groupBoxAnalogOutput.Text = "groupBoxAnalogOutput";
      this.groupBoxAnalogOutput.TranslationKey = null;
      // 
      // checkBoxNumericOverflowLimitation
      // 
      this.checkBoxNumericOverflowLimitation.CheckedVarLink = null;
      this.checkBoxNumericOverflowLimitation.Location = new System.Drawing.Point(8, 96);
      this.checkBoxNumericOverflowLimitation.Name = "checkBoxNumericOverflowLimitation";
      this.checkBoxNumericOverflowLimitation.Size = new System.Drawing.Size(264, 24);
      this.checkBoxNumericOverflowLimitation.TabIndex = 5;
      this.checkBoxNumericOverflowLimitation.Text = "checkBoxNumericOverflowLimitation";
      // 
      // valuePanelAnalogOutputOffset
      // 
      this.valuePanelAnalogOutputOffset.Command = null;
      this.valuePanelAnalogOutputOffset.DisplayFormat.ReadOnly = false;
      this.valuePanelAnalogOutputOffset.EditFormat.ReadOnly = false;
      this.valuePanelAnalogOutputOffset.LabelText = "valuePanelAnalogOutputOffset";
      this.valuePanelAnalogOutputOffset.LabelWidth = 144;
      this.valuePanelAnalogOutputOffset.LinkedVar = null;
      this.valuePanelAnalogOutputOffset.Location = new System.Drawing.Point(8, 72);
      this.valuePanelAnalogOutputOffset.MaxValue = 0;
      this.valuePanelAnalogOutputOffset.MinValue = 0;
      this.valuePanelAnalogOutputOffset.Name = "valuePanelAnalogOutputOffset";
      this.valuePanelAnalogOutputOffset.Size = new System.Drawing.Size(264, 24);
      this.valuePanelAnalogOutputOffset.TabIndex = 4;
      this.valuePanelAnalogOutputOffset.UnitWidth = 56;
      this.valuePanelAnalogOutputOffset.ValueText = "";
      // 
      // valuePanelAnalogOutputScaling
      // 
      this.valuePanelAnalogOutputScaling.Command = null;
      this.valuePanelAnalogOutputScaling.DisplayFormat.ReadOnly = false;
      this.valuePanelAnalogOutputScaling.EditFormat.ReadOnly = false;
      this.valuePanelAnalogOutputScaling.LabelText = "valuePanelAnalogOutputScaling";
      this.valuePanelAnalogOutputScaling.LabelWidth = 144;
      this.valuePanelAnalogOutputScaling.LinkedVar = null;
      this.valuePanelAnalogOutputScaling.Location = new System.Drawing.Point(8, 48);
      this.valuePanelAnalogOutputScaling.MaxValue = 0;
      this.valuePanelAnalogOutputScaling.MinValue = 0;
      this.valuePanelAnalogOutputScaling.Name = "valuePanelAnalogOutputScaling";
      this.valuePanelAnalogOutputScaling.Size = new System.Drawing.Size(264, 24);
      this.valuePanelAnalogOutputScaling.TabIndex = 3;
      this.valuePanelAnalogOutputScaling.UnitWidth = 56;
      this.valuePanelAnalogOutputScaling.ValueText = "";
      // 
      // comboPanelAnalogOutputFunction
      // 
      this.comboPanelAnalogOutputFunction.ComboBoxFilter = null;
      this.comboPanelAnalogOutputFunction.Command = null;
      this.comboPanelAnalogOutputFunction.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboPanelAnalogOutputFunction.LabelText = "comboPanelAnalogOutputFunction";
      this.comboPanelAnalogOutputFunction.LabelWidth = 144;
      this.comboPanelAnalogOutputFunction.LinkedVar = null;
      this.comboPanelAnalogOutputFunction.Location = new System.Drawing.Point(8, 24);
      this.comboPanelAnalogOutputFunction.Name = "comboPanelAnalogOutputFunction";
      this.comboPanelAnalogOutputFunction.SelectedIndex = -1;
      this.comboPanelAnalogOutputFunction.SelectedItem = null;
      this.comboPanelAnalogOutputFunction.SelectedValue = null;
      this.comboPanelAnalogOutputFunction.Size = new System.Drawing.Size(328, 24);
      this.comboPanelAnalogOutputFunction.TabIndex = 1;
      // 
      // AnalogPanel
      // 
      this.Controls.Add(this.groupBoxAnalogOutput);
      this.Controls.Add(this.groupBoxAnalogInput);
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = null;
      this.Name = "AnalogPanel";
      this.Size = new System.Drawing.Size(1165, 642);
      this.groupBoxAnalogInput.ResumeLayout(false);
      this.groupBoxAnalogOutput.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
