namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus
{
  partial class EtherCatParametersPage
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if ( disposing )
      {
        if ( components != null )
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
      Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
      this._groupBoxParameter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this._comboPanelProfile = new Zallevia.EditorSDK.Forms.ComboPanel();
      this._groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this._readOnlyValuePanelProfileController = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
      this._readOnlyValuePanelCycleTimeController = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
      this.warningResetRequired = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl();
      this._groupBoxParameter.SuspendLayout();
      this._groupBoxControllerSettings.SuspendLayout();
      this.SuspendLayout();
      // 
      // _groupBoxParameter
      // 
      this._groupBoxParameter.ComponentsEnabled = true;
      this._groupBoxParameter.Controls.Add( this._comboPanelProfile );
      this._groupBoxParameter.Location = new System.Drawing.Point( 10, 88 );
      this._groupBoxParameter.Margin = new System.Windows.Forms.Padding( 10, 3, 3, 3 );
      this._groupBoxParameter.Name = "_groupBoxParameter";
      this._groupBoxParameter.Size = new System.Drawing.Size( 310, 80 );
      this._groupBoxParameter.TabIndex = 1;
      this._groupBoxParameter.TabStop = false;
      this._groupBoxParameter.Text = "groupBoxParameter";
      this._groupBoxParameter.TranslationKey = null;
      // 
      // _comboPanelProfile
      // 
      this._comboPanelProfile.ComboBoxFilter = null;
      this._comboPanelProfile.Command = null;
      this._comboPanelProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._comboPanelProfile.LabelText = "comboPanelProfile";
      this._comboPanelProfile.LabelWidth = 144;
      this._comboPanelProfile.LinkedVar = null;
      this._comboPanelProfile.Location = new System.Drawing.Point( 8, 19 );
      this._comboPanelProfile.Name = "_comboPanelProfile";
      this._comboPanelProfile.SelectedIndex = -1;
      this._comboPanelProfile.SelectedItem = null;
      this._comboPanelProfile.SelectedValue = null;
      this._comboPanelProfile.Size = new System.Drawing.Size( 292, 24 );
      this._comboPanelProfile.TabIndex = 3;
      // 
      // _groupBoxControllerSettings
      // 
      this._groupBoxControllerSettings.ComponentsEnabled = true;
      this._groupBoxControllerSettings.Controls.Add( this._readOnlyValuePanelProfileController );
      this._groupBoxControllerSettings.Controls.Add( this._readOnlyValuePanelCycleTimeController );
      this._groupBoxControllerSettings.Location = new System.Drawing.Point( 326, 88 );
      this._groupBoxControllerSettings.Name = "_groupBoxControllerSettings";
      this._groupBoxControllerSettings.Size = new System.Drawing.Size( 310, 80 );
      this._groupBoxControllerSettings.TabIndex = 32;
      this._groupBoxControllerSettings.TabStop = false;
      this._groupBoxControllerSettings.Text = "groupBoxControllerSettings";
      this._groupBoxControllerSettings.TranslationKey = null;
      // 
      // _readOnlyValuePanelProfileController
      // 
      this._readOnlyValuePanelProfileController.Command = null;
      this._readOnlyValuePanelProfileController.EnumBinding = true;
      this._readOnlyValuePanelProfileController.LabelText = "roValuePanelProfileController";
      this._readOnlyValuePanelProfileController.LabelWidth = 144F;
      this._readOnlyValuePanelProfileController.LinkedVar = null;
      this._readOnlyValuePanelProfileController.Location = new System.Drawing.Point( 7, 19 );
      this._readOnlyValuePanelProfileController.Name = "_readOnlyValuePanelProfileController";
      this._readOnlyValuePanelProfileController.PanelUnitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
      this._readOnlyValuePanelProfileController.Size = new System.Drawing.Size( 298, 20 );
      this._readOnlyValuePanelProfileController.TabIndex = 6;
      this._readOnlyValuePanelProfileController.TabStop = false;
      this._readOnlyValuePanelProfileController.UnitText = "";
      this._readOnlyValuePanelProfileController.UnitWidth = 36F;
      variantFormat1.ReadOnly = false;
      this._readOnlyValuePanelProfileController.ValueDisplayFormat = variantFormat1;
      this._readOnlyValuePanelProfileController.ValueForeColor = System.Drawing.SystemColors.WindowText;
      this._readOnlyValuePanelProfileController.ValueText = "";
      this._readOnlyValuePanelProfileController.ValueTranslate = true;
      // 
      // _readOnlyValuePanelCycleTimeController
      // 
      this._readOnlyValuePanelCycleTimeController.Command = null;
      this._readOnlyValuePanelCycleTimeController.EnumBinding = true;
      this._readOnlyValuePanelCycleTimeController.LabelText = "roValuePanelCycleTimeController";
      this._readOnlyValuePanelCycleTimeController.LabelWidth = 224F;
      this._readOnlyValuePanelCycleTimeController.LinkedVar = null;
      this._readOnlyValuePanelCycleTimeController.Location = new System.Drawing.Point( 7, 46 );
      this._readOnlyValuePanelCycleTimeController.Name = "_readOnlyValuePanelCycleTimeController";
      this._readOnlyValuePanelCycleTimeController.PanelUnitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
      this._readOnlyValuePanelCycleTimeController.Size = new System.Drawing.Size( 298, 20 );
      this._readOnlyValuePanelCycleTimeController.TabIndex = 5;
      this._readOnlyValuePanelCycleTimeController.TabStop = false;
      this._readOnlyValuePanelCycleTimeController.UnitText = "";
      this._readOnlyValuePanelCycleTimeController.UnitWidth = 36F;
      variantFormat2.ReadOnly = false;
      this._readOnlyValuePanelCycleTimeController.ValueDisplayFormat = variantFormat2;
      this._readOnlyValuePanelCycleTimeController.ValueForeColor = System.Drawing.SystemColors.WindowText;
      this._readOnlyValuePanelCycleTimeController.ValueText = "";
      // 
      // warningResetRequired
      // 
      this.warningResetRequired.Command = null;
      this.warningResetRequired.LinkedVar = null;
      this.warningResetRequired.Location = new System.Drawing.Point( 10, 174 );
      this.warningResetRequired.Margin = new System.Windows.Forms.Padding( 0, 3, 0, 3 );
      this.warningResetRequired.MessageText = "ResetRequiredWarning";
      this.warningResetRequired.MessageTranslationKey = null;
      this.warningResetRequired.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.Warning;
      this.warningResetRequired.Name = "warningResetRequired";
      this.warningResetRequired.Size = new System.Drawing.Size( 626, 66 );
      this.warningResetRequired.TabIndex = 88;
      this.warningResetRequired.Translate = true;
      // 
      // EtherCatParametersPage
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add( this.warningResetRequired );
      this.Controls.Add( this._groupBoxParameter );
      this.Controls.Add( this._groupBoxControllerSettings );
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = "EtherCatParametersPage";
      this.Name = "EtherCatParametersPage";
      this.Size = new System.Drawing.Size( 1443, 704 );
      this.Controls.SetChildIndex( this._groupBoxControllerSettings, 0 );
      this.Controls.SetChildIndex( this._groupBoxParameter, 0 );
      this.Controls.SetChildIndex( this.warningResetRequired, 0 );
      this._groupBoxParameter.ResumeLayout( false );
      this._groupBoxControllerSettings.ResumeLayout( false );
      this.ResumeLayout( false );

    }

    #endregion

    private Zallevia.EditorSDK.Forms.GroupBox _groupBoxParameter;
    private Zallevia.EditorSDK.Forms.ComboPanel _comboPanelProfile;
    private Zallevia.EditorSDK.Forms.GroupBox _groupBoxControllerSettings;
    private PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel _readOnlyValuePanelProfileController;
    private PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel _readOnlyValuePanelCycleTimeController;
    private PlugInBase.Drives.UI.UserControls.MessageUserControl warningResetRequired;
  }
}
