using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Properties;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.Configuration
{
  /// <summary>
  /// This is the wizard page that let the user configure some options.
  /// This page is enabled or disabled depending on the type of device and
  /// whether the firmware has API version 1.
  /// </summary>
  public class OptionsPage : AxisInternalWizardPage
  {
    #region Members
    private bool configured;
    private Zallevia.EditorSDK.Forms.CheckBox cbxDoubleAxis;
    private Zallevia.EditorSDK.Forms.CheckBox cbxInstalledClampingUnit;
    private Zallevia.EditorSDK.Forms.CheckBox cbxThroughPistonRod;
    private bool additionalInfoIsProgrammed;
    private Zallevia.EditorSDK.Forms.GroupBox gbxDgciOptions;
    private Zallevia.EditorSDK.Forms.CheckBox cbxProtectedRecirculatingBallBearingGuide;
    private Zallevia.EditorSDK.Forms.CheckBox cbxLubricationAdapter;
    private Zallevia.EditorSDK.Forms.CheckBox cbxAdditionalSlideOnRight;
    private Zallevia.EditorSDK.Forms.CheckBox cbxAdditionalSlideOnLeft;
    private InfoControl infoControl0;
    private Zallevia.EditorSDK.Forms.CheckBox cbxIntegratedClampingUnit;
    private InfoControl infoControl1;
    private InfoControl infoControl4;
    private InfoControl infoControl3;
    private InfoControl infoControl2;
    private InfoControl infoControl5;
    private IContainer components;
    #endregion

    #region Construction and Initializing methods
    /// <summary>
    /// Constructor.
    /// </summary>
    public OptionsPage()
    {
      InitializeComponent();

      HelpInfo.HelpFile = @"ConfigurationWizard";
      HelpInfo.Bookmark = @"OptionsPage";

      Banner.HelpInfo.Bookmark = "OptionsPageBanner";
      cbxThroughPistonRod.HelpInfo.Bookmark = @"OptionsPageThroughPistonRod";
      cbxDoubleAxis.HelpInfo.Bookmark = @"OptionsPageDoubleAxis";
      cbxInstalledClampingUnit.HelpInfo.Bookmark = @"OptionsPageInstalledClampingUnit";
      cbxIntegratedClampingUnit.HelpInfo.Bookmark = @"OptionsPageIntegratedClampingUnit";
      cbxAdditionalSlideOnLeft.HelpInfo.Bookmark = @"OptionsPageAdditionalSlideOnLeft";
      cbxAdditionalSlideOnRight.HelpInfo.Bookmark = @"OptionsPageAdditionalSlideOnRight";
      cbxLubricationAdapter.HelpInfo.Bookmark = @"OptionsPageLubricationAdapter";
      cbxProtectedRecirculatingBallBearingGuide.HelpInfo.Bookmark = @"OptionsPageProtectedRecirculatingBallBearingGuide";
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required initializing method for the Designer
    /// </summary>
    /// <remarks>
    /// Do not edit the contents of this method with the code editor.
    /// </remarks>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsPage));
      this.cbxDoubleAxis = new Zallevia.EditorSDK.Forms.CheckBox();
      this.cbxInstalledClampingUnit = new Zallevia.EditorSDK.Forms.CheckBox();
      this.cbxThroughPistonRod = new Zallevia.EditorSDK.Forms.CheckBox();
      this.gbxDgciOptions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.infoControl0 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
      this.cbxIntegratedClampingUnit = new Zallevia.EditorSDK.Forms.CheckBox();
      this.cbxProtectedRecirculatingBallBearingGuide = new Zallevia.EditorSDK.Forms.CheckBox();
      this.cbxLubricationAdapter = new Zallevia.EditorSDK.Forms.CheckBox();
      this.cbxAdditionalSlideOnRight = new Zallevia.EditorSDK.Forms.CheckBox();
      this.cbxAdditionalSlideOnLeft = new Zallevia.EditorSDK.Forms.CheckBox();
      this.infoControl1 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
      this.infoControl4 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
      this.infoControl3 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
      this.infoControl2 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
      this.infoControl5 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
      this.gbxDgciOptions.SuspendLayout();
      this.SuspendLayout();
      // 
      // cbxDoubleAxis
      // 
      this.cbxDoubleAxis.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbxDoubleAxis.CheckedVarLink = null;
      this.cbxDoubleAxis.Location = new System.Drawing.Point(9, 90);
      this.cbxDoubleAxis.Name = "cbxDoubleAxis";
      this.cbxDoubleAxis.Size = new System.Drawing.Size(360, 24);
      this.cbxDoubleAxis.TabIndex = 3;
      this.cbxDoubleAxis.Text = "Double axis";
      // 
      // cbxInstalledClampingUnit
      // 
      this.cbxInstalledClampingUnit.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbxInstalledClampingUnit.CheckedVarLink = null;
      this.cbxInstalledClampingUnit.Location = new System.Drawing.Point(9, 114);
      this.cbxInstalledClampingUnit.Name = "cbxInstalledClampingUnit";
      this.cbxInstalledClampingUnit.Size = new System.Drawing.Size(360, 24);
      this.cbxInstalledClampingUnit.TabIndex = 2;
      this.cbxInstalledClampingUnit.Text = "Clamping unit installed";
      // 
      // cbxThroughPistonRod
      // 
      this.cbxThroughPistonRod.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbxThroughPistonRod.CheckedVarLink = null;
      this.cbxThroughPistonRod.Location = new System.Drawing.Point(9, 66);
      this.cbxThroughPistonRod.Name = "cbxThroughPistonRod";
      this.cbxThroughPistonRod.Size = new System.Drawing.Size(360, 24);
      this.cbxThroughPistonRod.TabIndex = 1;
      this.cbxThroughPistonRod.Text = "Through piston rod";
      // 
      // gbxDgciOptions
      // 
      this.gbxDgciOptions.ComponentsEnabled = true;
      this.gbxDgciOptions.Controls.Add(this.infoControl1);
      this.gbxDgciOptions.Controls.Add(this.infoControl4);
      this.gbxDgciOptions.Controls.Add(this.infoControl3);
      this.gbxDgciOptions.Controls.Add(this.infoControl2);
      this.gbxDgciOptions.Controls.Add(this.infoControl5);
      this.gbxDgciOptions.Controls.Add(this.infoControl0);
      this.gbxDgciOptions.Controls.Add(this.cbxIntegratedClampingUnit);
      this.gbxDgciOptions.Controls.Add(this.cbxProtectedRecirculatingBallBearingGuide);
      this.gbxDgciOptions.Controls.Add(this.cbxLubricationAdapter);
      this.gbxDgciOptions.Controls.Add(this.cbxAdditionalSlideOnRight);
      this.gbxDgciOptions.Controls.Add(this.cbxAdditionalSlideOnLeft);
      this.gbxDgciOptions.Location = new System.Drawing.Point(3, 139);
      this.gbxDgciOptions.Name = "gbxDgciOptions";
      this.gbxDgciOptions.Size = new System.Drawing.Size(426, 138);
      this.gbxDgciOptions.TabIndex = 36;
      this.gbxDgciOptions.TabStop = false;
      this.gbxDgciOptions.Text = "gbxDgciOptions";
      this.gbxDgciOptions.TranslationKey = null;
      // 
      // infoControl0
      // 
      this.infoControl0.AutoSize = true;
      this.infoControl0.BackgroundImage = global::Zallevia.TORNETOR.PlugInImplementation.CMAX.Properties.Resources.Info_16x16;
      this.infoControl0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.infoControl0.Command = null;
      this.infoControl0.Cursor = System.Windows.Forms.Cursors.Hand;
      this.infoControl0.LinkedVar = null;
      this.infoControl0.Location = new System.Drawing.Point(350, 0);
      this.infoControl0.Name = "infoControl0";
      this.infoControl0.Size = new System.Drawing.Size(16, 16);
      this.infoControl0.TabIndex = 13;
      this.infoControl0.TranslationKey = null;
      // 
      // cbxIntegratedClampingUnit
      // 
      this.cbxIntegratedClampingUnit.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbxIntegratedClampingUnit.CheckedVarLink = null;
      this.cbxIntegratedClampingUnit.Location = new System.Drawing.Point(6, 16);
      this.cbxIntegratedClampingUnit.Name = "cbxIntegratedClampingUnit";
      this.cbxIntegratedClampingUnit.Size = new System.Drawing.Size(360, 24);
      this.cbxIntegratedClampingUnit.TabIndex = 12;
      this.cbxIntegratedClampingUnit.Text = "Clamping unit (1H-PN)";
      // 
      // cbxProtectedRecirculatingBallBearingGuide
      // 
      this.cbxProtectedRecirculatingBallBearingGuide.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbxProtectedRecirculatingBallBearingGuide.CheckedVarLink = null;
      this.cbxProtectedRecirculatingBallBearingGuide.Location = new System.Drawing.Point(6, 112);
      this.cbxProtectedRecirculatingBallBearingGuide.Name = "cbxProtectedRecirculatingBallBearingGuide";
      this.cbxProtectedRecirculatingBallBearingGuide.Size = new System.Drawing.Size(360, 24);
      this.cbxProtectedRecirculatingBallBearingGuide.TabIndex = 8;
      this.cbxProtectedRecirculatingBallBearingGuide.Text = "Protected recirculating ball bearing guide (GP)";
      // 
      // cbxLubricationAdapter
      // 
      this.cbxLubricationAdapter.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbxLubricationAdapter.CheckedVarLink = null;
      this.cbxLubricationAdapter.Location = new System.Drawing.Point(6, 88);
      this.cbxLubricationAdapter.Name = "cbxLubricationAdapter";
      this.cbxLubricationAdapter.Size = new System.Drawing.Size(360, 24);
      this.cbxLubricationAdapter.TabIndex = 9;
      this.cbxLubricationAdapter.Text = "Lubrication (C)";
      // 
      // cbxAdditionalSlideOnRight
      // 
      this.cbxAdditionalSlideOnRight.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbxAdditionalSlideOnRight.CheckedVarLink = null;
      this.cbxAdditionalSlideOnRight.Location = new System.Drawing.Point(6, 64);
      this.cbxAdditionalSlideOnRight.Name = "cbxAdditionalSlideOnRight";
      this.cbxAdditionalSlideOnRight.Size = new System.Drawing.Size(360, 24);
      this.cbxAdditionalSlideOnRight.TabIndex = 10;
      this.cbxAdditionalSlideOnRight.Text = "Additional slide on right (KR)";
      // 
      // cbxAdditionalSlideOnLeft
      // 
      this.cbxAdditionalSlideOnLeft.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.cbxAdditionalSlideOnLeft.CheckedVarLink = null;
      this.cbxAdditionalSlideOnLeft.Location = new System.Drawing.Point(6, 40);
      this.cbxAdditionalSlideOnLeft.Name = "cbxAdditionalSlideOnLeft";
      this.cbxAdditionalSlideOnLeft.Size = new System.Drawing.Size(360, 24);
      this.cbxAdditionalSlideOnLeft.TabIndex = 11;
      this.cbxAdditionalSlideOnLeft.Text = "Additional slide on left (KL)";
      // 
      // infoControl1
      // 
      this.infoControl1.AutoSize = true;
      this.infoControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl1.BackgroundImage")));
      this.infoControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.infoControl1.Command = null;
      this.infoControl1.Cursor = System.Windows.Forms.Cursors.Hand;
      this.infoControl1.LinkedVar = null;
      this.infoControl1.Location = new System.Drawing.Point(372, 19);
      this.infoControl1.Name = "infoControl1";
      this.infoControl1.Size = new System.Drawing.Size(16, 16);
      this.infoControl1.TabIndex = 14;
      this.infoControl1.TranslationKey = null;
      // 
      // infoControl4
      // 
      this.infoControl4.AutoSize = true;
      this.infoControl4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl4.BackgroundImage")));
      this.infoControl4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.infoControl4.Command = null;
      this.infoControl4.Cursor = System.Windows.Forms.Cursors.Hand;
      this.infoControl4.LinkedVar = null;
      this.infoControl4.Location = new System.Drawing.Point(372, 91);
      this.infoControl4.Name = "infoControl4";
      this.infoControl4.Size = new System.Drawing.Size(16, 16);
      this.infoControl4.TabIndex = 18;
      this.infoControl4.TranslationKey = null;
      // 
      // infoControl3
      // 
      this.infoControl3.AutoSize = true;
      this.infoControl3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl3.BackgroundImage")));
      this.infoControl3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.infoControl3.Command = null;
      this.infoControl3.Cursor = System.Windows.Forms.Cursors.Hand;
      this.infoControl3.LinkedVar = null;
      this.infoControl3.Location = new System.Drawing.Point(372, 67);
      this.infoControl3.Name = "infoControl3";
      this.infoControl3.Size = new System.Drawing.Size(16, 16);
      this.infoControl3.TabIndex = 17;
      this.infoControl3.TranslationKey = null;
      // 
      // infoControl2
      // 
      this.infoControl2.AutoSize = true;
      this.infoControl2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl2.BackgroundImage")));
      this.infoControl2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.infoControl2.Command = null;
      this.infoControl2.Cursor = System.Windows.Forms.Cursors.Hand;
      this.infoControl2.LinkedVar = null;
      this.infoControl2.Location = new System.Drawing.Point(372, 43);
      this.infoControl2.Name = "infoControl2";
      this.infoControl2.Size = new System.Drawing.Size(16, 16);
      this.infoControl2.TabIndex = 16;
      this.infoControl2.TranslationKey = null;
      // 
      // infoControl5
      // 
      this.infoControl5.AutoSize = true;
      this.infoControl5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl5.BackgroundImage")));
      this.infoControl5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.infoControl5.Command = null;
      this.infoControl5.Cursor = System.Windows.Forms.Cursors.Hand;
      this.infoControl5.LinkedVar = null;
      this.infoControl5.Location = new System.Drawing.Point(372, 115);
      this.infoControl5.Name = "infoControl5";
      this.infoControl5.Size = new System.Drawing.Size(16, 16);
      this.infoControl5.TabIndex = 15;
      this.infoControl5.TranslationKey = null;
      // 
      // OptionsPage
      // 
      this.Controls.Add(this.gbxDgciOptions);
      this.Controls.Add(this.cbxDoubleAxis);
      this.Controls.Add(this.cbxInstalledClampingUnit);
      this.Controls.Add(this.cbxThroughPistonRod);
      this.Name = "OptionsPage";
      this.Size = new System.Drawing.Size(432, 280);
      this.SetActive += new System.ComponentModel.CancelEventHandler(this.OptionsPageSetActive);
      this.Controls.SetChildIndex(this.Banner, 0);
      this.Controls.SetChildIndex(this.cbxThroughPistonRod, 0);
      this.Controls.SetChildIndex(this.cbxInstalledClampingUnit, 0);
      this.Controls.SetChildIndex(this.cbxDoubleAxis, 0);
      this.Controls.SetChildIndex(this.gbxDgciOptions, 0);
      this.gbxDgciOptions.ResumeLayout(false);
      this.gbxDgciOptions.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion

    #region Private methods

    /// <summary>
    /// Initializes the translation keys of the page.
    /// </summary>
    protected override void InitSP()
    {
      base.InitSP();


      Banner.TitleTranslationKey    = Translations.WizardConfigurationOptionsTitle.ID;
      Banner.SubtitleTranslationKey = Translations.WizardConfigurationOptionsSubtitle.ID;

      cbxThroughPistonRod.TranslationKey   = Translations.ConfigurationThroughPistonRodCheckBox.ID;
      cbxDoubleAxis.TranslationKey         = Translations.ConfigurationDoubleAxisCheckBox.ID;
      cbxInstalledClampingUnit.TranslationKey = Translations.ConfigurationClampingUnitCheckBox.ID;

      gbxDgciOptions.TranslationKey            = Translations.ConfigurationDGCIOptionsGroupBox.ID;
      cbxIntegratedClampingUnit.TranslationKey = Translations.ConfigurationDGCIClampingUnitCheckBox.ID;
      cbxAdditionalSlideOnLeft.TranslationKey  = Translations.ConfigurationAdditionalSlideOnLeftCheckBox.ID;
      cbxAdditionalSlideOnRight.TranslationKey = Translations.ConfigurationAdditionalSlideOnRightCheckBox.ID;
      cbxLubricationAdapter.TranslationKey     = Translations.ConfigurationLubricationAdapterCheckBox.ID;
      cbxProtectedRecirculatingBallBearingGuide.TranslationKey = Translations.ConfigurationProtectedRecirculatingBallBearingGuideCheckBox.ID;


      infoControl1.TranslationKey = Translations.NotSupportedByFirmwareVersion.ID;
      infoControl2.TranslationKey = Translations.NotSupportedByFirmwareVersion.ID;
      infoControl3.TranslationKey = Translations.NotSupportedByFirmwareVersion.ID;
      infoControl4.TranslationKey = Translations.NotSupportedByFirmwareVersion.ID;
      infoControl5.TranslationKey = Translations.NotSupportedByFirmwareVersion.ID;
    }

    /// <summary>
    /// Enables or disables *InstalledClampingUnit* checkbox.
    /// </summary>
    private void EnableInstalledClampingUnit()
    {
      if (Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.IntegratedClampingUnit.Value == true && additionalInfoIsProgrammed == true)
        cbxInstalledClampingUnit.Enabled = false;
      else
        cbxInstalledClampingUnit.Enabled = true;
    }

    /// <summary>
    /// Enables or disables *DoubleAxis* checkbox.
    /// </summary>
    private void EnableDoubleAxis()
    {
      switch (Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value)
      {
        case CMAXVarsT.CylinderTypeEnum.DSMI:

          cbxDoubleAxis.Enabled = false;

          break;

        default:

          cbxDoubleAxis.Enabled = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value <= 200;
          if (cbxDoubleAxis.Enabled == false)
          {
            // Uncheck checkbox if we cannot use it for the selected device.
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.DoubleAxis.Value = false;
          }

          break;
      }
    }

    /// <summary>
    /// Enables or disables *ThroughPistonRod* checkbox.
    /// </summary>
    private void EnableThroughPistonRod()
    {
      switch (Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value)
      {
        case CMAXVarsT.CylinderTypeEnum.KS:
        case CMAXVarsT.CylinderTypeEnum.DNCI:
        case CMAXVarsT.CylinderTypeEnum.DDPC:

          cbxThroughPistonRod.Enabled = true;

          break;

        default:

          // Disable checkbox if we cannot use it for the selected device.
          cbxThroughPistonRod.Enabled = false;
          break;
      }
    }

    /// <summary>
    /// Enables/disables the controls on the page.
    /// </summary>
    private void EnableDgciOptions()
    {
      switch (Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value)
      {
        // In case we have a DGCI we have some additial options.
        case CMAXVarsT.CylinderTypeEnum.DGCI:
          {
            bool enabled = !additionalInfoIsProgrammed;

            // Enable/disable DGCI option checkboxes.
            cbxIntegratedClampingUnit.Enabled              = enabled;
            cbxAdditionalSlideOnLeft.Enabled               = enabled;
            cbxAdditionalSlideOnRight.Enabled              = enabled;
            cbxLubricationAdapter.Enabled                  = enabled;
            cbxProtectedRecirculatingBallBearingGuide.Enabled = enabled;

            // Write a message into the info controls depending on
            // the availability of the keycodes.
            string transKey = additionalInfoIsProgrammed
              ? Translations.OptionInfoAvailable.ID
              : Translations.OptionInfoNotAvailable.ID;

            infoControl0.Visible  = true;
            infoControl0.TranslationKey = transKey;

            // If the device does not support DGCIOptions at 
            // all show the messages.
            infoControl1.Visible  = !Params.Runtime.DeviceSupports.DGCIOptions.Value;
            infoControl2.Visible = !Params.Runtime.DeviceSupports.DGCIOptions.Value;
            infoControl3.Visible = !Params.Runtime.DeviceSupports.DGCIOptions.Value;
            infoControl4.Visible = !Params.Runtime.DeviceSupports.DGCIOptions.Value;
            infoControl5.Visible = !Params.Runtime.DeviceSupports.DGCIOptions.Value;
            break;
          }

        default:
          {
            // Disable DGCI option checkboxes.
            cbxIntegratedClampingUnit.Enabled              = false;
            cbxAdditionalSlideOnLeft.Enabled               = false;
            cbxAdditionalSlideOnRight.Enabled              = false;
            cbxLubricationAdapter.Enabled                  = false;
            cbxProtectedRecirculatingBallBearingGuide.Enabled = false;

            // Hide all info controls.
            infoControl0.Visible = false;
            infoControl1.Visible = false;
            infoControl2.Visible = false;
            infoControl3.Visible = false;
            infoControl4.Visible = false;
            infoControl5.Visible = false;
            break;
          }
      }
    }

    /// <summary>
    /// Overtakes the detected components.
    /// </summary>
    private void SetDetectedComponents()
    {
      // We will overtake the following properties only in case
      // the additional info properties were programmed. This means there is a keycode available.
      var device = Params.CMAX.Axis[AxisIndex].Device;
      additionalInfoIsProgrammed = device.AutoHardwareIdentification.AdditionalInfoIsProgrammed.Value;
      if (additionalInfoIsProgrammed)
      {
        device.DeviceHardwareConfiguration.AdditionalSlideOnRight.Value = device.AutoHardwareIdentification.AdditionalSlideOnRight.Value;
        device.DeviceHardwareConfiguration.AdditionalSlideOnLeft.Value = device.AutoHardwareIdentification.AdditionalSlideOnLeft.Value;
        device.DeviceHardwareConfiguration.IntegratedClampingUnit.Value = device.AutoHardwareIdentification.IntegratedClampingUnit.Value;
        device.DeviceHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value = device.AutoHardwareIdentification.ProtectedRecirculatingBallBearingGuide.Value;
        device.DeviceHardwareConfiguration.LubricationAdapter.Value = device.AutoHardwareIdentification.LubricationAdapter.Value;
      }
    }

    /// <summary>
    /// Reads the existing device hardware configuration and configuration 
    /// to init some fields with the correct value.
    /// </summary>
    private void SetDefaultComponents()
    {
      if (configured == false)
      {
        if (Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value == Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value)
        {
          if (additionalInfoIsProgrammed == false)
          {
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.ThroughPistonRod.Value            = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.ThroughPistonRod.Value;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.DoubleAxis.Value                            = Params.CMAX.Axis[AxisIndex].Configuration.DoubleAxis.Value;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.InstalledClampingUnit.Value                 = Params.CMAX.Axis[AxisIndex].Configuration.InstalledClampingUnit.Value;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.IntegratedClampingUnit.Value                = Params.CMAX.Axis[AxisIndex].Configuration.IntegratedClampingUnit.Value;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.AdditionalSlideOnLeft.Value                 = Params.CMAX.Axis[AxisIndex].Configuration.AdditionalSlideOnLeft.Value;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.AdditionalSlideOnRight.Value                = Params.CMAX.Axis[AxisIndex].Configuration.AdditionalSlideOnRight.Value;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.LubricationAdapter.Value                    = Params.CMAX.Axis[AxisIndex].Configuration.LubricationAdapter.Value;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value = Params.CMAX.Axis[AxisIndex].Configuration.ProtectedRecirculatingBallBearingGuide.Value;
          }
        }

        configured = true;
      }
    }
    #endregion

    #region Events
    private void OptionsPageSetActive(object sender, CancelEventArgs e)
    {
      // Link values to checkboxes.
      cbxThroughPistonRod.CheckedVarLink               = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.ThroughPistonRod;
      cbxDoubleAxis.CheckedVarLink                     = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.DoubleAxis;
      cbxInstalledClampingUnit.CheckedVarLink          = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.InstalledClampingUnit;
      cbxIntegratedClampingUnit.CheckedVarLink         = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.IntegratedClampingUnit;
      cbxAdditionalSlideOnLeft.CheckedVarLink          = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.AdditionalSlideOnLeft;
      cbxAdditionalSlideOnRight.CheckedVarLink         = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.AdditionalSlideOnRight;
      cbxLubricationAdapter.CheckedVarLink             = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.LubricationAdapter;
      cbxProtectedRecirculatingBallBearingGuide.CheckedVarLink = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.ProtectedRecirculatingBallBearingGuide;

      // overtake defaults in case they are not overtaken already
      SetDefaultComponents();

      // overtake detected valued in case they are not overtaken already
      SetDetectedComponents();

      // Set enable/disable status of the related controls.
      EnableDoubleAxis();
      EnableThroughPistonRod();
      EnableInstalledClampingUnit();
      EnableDgciOptions();

      SetWizardButtons(Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardButtons.Back | WizardButtons.Next);
    }
    #endregion
  }
}
