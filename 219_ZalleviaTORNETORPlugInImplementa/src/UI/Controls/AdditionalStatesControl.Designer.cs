namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls
{
  partial class AdditionalStatesControl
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
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdditionalStatesControl));
      this.groupBoxAdditionalStates = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.ledExternalResistor = new Zallevia.EditorSDK.Forms.LEDStateControl();
      this.ledIndexedPictureBox = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
      this.ledSafeHalt = new Zallevia.EditorSDK.Forms.LEDStateControl();
      this.ledSwitchHigh = new Zallevia.EditorSDK.Forms.LEDStateControl();
      this.ledSwitchLow = new Zallevia.EditorSDK.Forms.LEDStateControl();
      this.ledPowerStageActive = new Zallevia.EditorSDK.Forms.LEDStateControl();
      this.ledHomingValid = new Zallevia.EditorSDK.Forms.LEDStateControl();
      this.groupBoxAdditionalStates.SuspendLayout();
      this.ledExternalResistor.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBoxAdditionalStates
      // 
      this.groupBoxAdditionalStates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.groupBoxAdditionalStates.ComponentsEnabled = true;
      this.groupBoxAdditionalStates.Controls.Add(this.ledExternalResistor);
      this.groupBoxAdditionalStates.Controls.Add(this.ledSafeHalt);
      this.groupBoxAdditionalStates.Controls.Add(this.ledSwitchHigh);
      this.groupBoxAdditionalStates.Controls.Add(this.ledSwitchLow);
      this.groupBoxAdditionalStates.Controls.Add(this.ledPowerStageActive);
      this.groupBoxAdditionalStates.Controls.Add(this.ledHomingValid);
      this.groupBoxAdditionalStates.Location = new System.Drawing.Point(0, 0);
      this.groupBoxAdditionalStates.Name = "groupBoxAdditionalStates";
      this.groupBoxAdditionalStates.Size = new System.Drawing.Size(168, 208);
      this.groupBoxAdditionalStates.TabIndex = 0;
      this.groupBoxAdditionalStates.TabStop = false;
      this.groupBoxAdditionalStates.Text = "groupBoxAdditionalStates";
      this.groupBoxAdditionalStates.TranslationKey = null;
      // 
      // ledExternalResistor
      // 
      this.ledExternalResistor.Command = null;
      this.ledExternalResistor.Controls.Add(this.ledIndexedPictureBox);
      this.ledExternalResistor.HelpInfo.Events.GotFocusEvent = false;
      this.ledExternalResistor.LabelText = "ledExternalResistor";
      this.ledExternalResistor.LabelTranslationKey = null;
      this.ledExternalResistor.LabelWidth = 128;
      this.ledExternalResistor.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
      this.ledExternalResistor.LEDLeftSide = true;
      this.ledExternalResistor.LEDOnOff = false;
      this.ledExternalResistor.LinkedVar = null;
      this.ledExternalResistor.Location = new System.Drawing.Point(12, 112);
      this.ledExternalResistor.Name = "ledExternalResistor";
      this.ledExternalResistor.Size = new System.Drawing.Size(136, 20);
      this.ledExternalResistor.TabIndex = 5;
      // 
      // ledIndexedPictureBox
      // 
      this.ledIndexedPictureBox.HelpInfo.Events.MouseDownEvent = true;
      this.ledIndexedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ledIndexedPictureBox.Image")));
      this.ledIndexedPictureBox.Location = new System.Drawing.Point(0, 0);
      this.ledIndexedPictureBox.Name = "ledIndexedPictureBox";
      this.ledIndexedPictureBox.Size = new System.Drawing.Size(16, 16);
      this.ledIndexedPictureBox.TabIndex = 1;
      this.ledIndexedPictureBox.TabStop = false;
      // 
      // ledSafeHalt
      // 
      this.ledSafeHalt.Command = null;
      this.ledSafeHalt.LabelText = "ledSafeHalt";
      this.ledSafeHalt.LabelTranslationKey = null;
      this.ledSafeHalt.LabelWidth = 128;
      this.ledSafeHalt.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
      this.ledSafeHalt.LEDLeftSide = true;
      this.ledSafeHalt.LEDOnOff = false;
      this.ledSafeHalt.LinkedVar = null;
      this.ledSafeHalt.Location = new System.Drawing.Point(12, 112);
      this.ledSafeHalt.Name = "ledSafeHalt";
      this.ledSafeHalt.Size = new System.Drawing.Size(136, 20);
      this.ledSafeHalt.TabIndex = 4;
      // 
      // ledSwitchHigh
      // 
      this.ledSwitchHigh.Command = null;
      this.ledSwitchHigh.HelpInfo.Events.GotFocusEvent = false;
      this.ledSwitchHigh.LabelText = "ledSwitchHigh";
      this.ledSwitchHigh.LabelTranslationKey = null;
      this.ledSwitchHigh.LabelWidth = 128;
      this.ledSwitchHigh.LEDLeftSide = true;
      this.ledSwitchHigh.LEDOnOff = false;
      this.ledSwitchHigh.LinkedVar = null;
      this.ledSwitchHigh.Location = new System.Drawing.Point(12, 88);
      this.ledSwitchHigh.Name = "ledSwitchHigh";
      this.ledSwitchHigh.Size = new System.Drawing.Size(136, 20);
      this.ledSwitchHigh.TabIndex = 3;
      // 
      // ledSwitchLow
      // 
      this.ledSwitchLow.Command = null;
      this.ledSwitchLow.HelpInfo.Events.GotFocusEvent = false;
      this.ledSwitchLow.LabelText = "ledSwitchLow";
      this.ledSwitchLow.LabelTranslationKey = null;
      this.ledSwitchLow.LabelWidth = 128;
      this.ledSwitchLow.LEDLeftSide = true;
      this.ledSwitchLow.LEDOnOff = false;
      this.ledSwitchLow.LinkedVar = null;
      this.ledSwitchLow.Location = new System.Drawing.Point(12, 64);
      this.ledSwitchLow.Name = "ledSwitchLow";
      this.ledSwitchLow.Size = new System.Drawing.Size(136, 20);
      this.ledSwitchLow.TabIndex = 2;
      // 
      // ledPowerStageActive
      // 
      this.ledPowerStageActive.Command = null;
      this.ledPowerStageActive.HelpInfo.Events.GotFocusEvent = false;
      this.ledPowerStageActive.LabelText = "ledPowerStageActive";
      this.ledPowerStageActive.LabelTranslationKey = null;
      this.ledPowerStageActive.LabelWidth = 128;
      this.ledPowerStageActive.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
      this.ledPowerStageActive.LEDLeftSide = true;
      this.ledPowerStageActive.LEDOnOff = false;
      this.ledPowerStageActive.LinkedVar = null;
      this.ledPowerStageActive.Location = new System.Drawing.Point(12, 40);
      this.ledPowerStageActive.Name = "ledPowerStageActive";
      this.ledPowerStageActive.Size = new System.Drawing.Size(136, 20);
      this.ledPowerStageActive.TabIndex = 1;
      // 
      // ledHomingValid
      // 
      this.ledHomingValid.Command = null;
      this.ledHomingValid.HelpInfo.Events.GotFocusEvent = false;
      this.ledHomingValid.LabelText = "ledHomingValid";
      this.ledHomingValid.LabelTranslationKey = null;
      this.ledHomingValid.LabelWidth = 128;
      this.ledHomingValid.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Green;
      this.ledHomingValid.LEDLeftSide = true;
      this.ledHomingValid.LEDOnOff = false;
      this.ledHomingValid.LinkedVar = null;
      this.ledHomingValid.Location = new System.Drawing.Point(12, 16);
      this.ledHomingValid.Name = "ledHomingValid";
      this.ledHomingValid.Size = new System.Drawing.Size(136, 20);
      this.ledHomingValid.TabIndex = 0;
      // 
      // AdditionalStatesControl
      // 
      this.Controls.Add(this.groupBoxAdditionalStates);
      this.Name = "AdditionalStatesControl";
      this.Size = new System.Drawing.Size(168, 208);
      this.groupBoxAdditionalStates.ResumeLayout(false);
      this.ledExternalResistor.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private Zallevia.EditorSDK.Forms.LEDStateControl ledPowerStageActive;
    private Zallevia.EditorSDK.Forms.LEDStateControl ledSwitchLow;
    private Zallevia.EditorSDK.Forms.LEDStateControl ledSwitchHigh;
    private Zallevia.EditorSDK.Forms.GroupBox groupBoxAdditionalStates;
    private Zallevia.EditorSDK.Forms.LEDStateControl ledSafeHalt;
    private Zallevia.EditorSDK.Forms.LEDStateControl ledHomingValid;
    private Zallevia.EditorSDK.Forms.LEDStateControl ledExternalResistor;
    private Zallevia.EditorSDK.Forms.LEDPictureBox ledIndexedPictureBox;
  }
}
