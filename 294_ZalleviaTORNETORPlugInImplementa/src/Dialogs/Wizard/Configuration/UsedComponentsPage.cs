/*
 * Lets the user choose the cylinder, sensor and valve types of one axis, which are written into
 * that axis's device hardware configuration. On activation the page links three combo panels to
 * those values and attaches filters. It then asks for the configured hardware types to be read and
 * either locks all panels (status NoConfiguration) or fills undetected types from the project
 * configuration and disables panels whose type was auto-detected. A cylinder-type observer, added
 * in InitSP and removed in CleanupSP, keeps the sensor type consistent. Next validates the types
 * and may send a write command; Back clears the flag so project values are applied again.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.Configuration
{
    /// <summary>
    /// Wizard page to select the used cylinder, sensor and valve types.
    /// </summary>
    public class UsedComponentsPage : AxisInternalWizardPage
    {
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelCylinderType;
        /// <summary>
        /// Becomes true once UseProjectValuesIfNotDetected has copied project values, so activating
        /// the page again does not overwrite the user's choices; UsedComponentsPage_WizardBack
        /// resets it.
        /// </summary>
        private bool configured = false;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelSensorType;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelValveType;
        private Zallevia.EditorSDK.Forms.Label labelDescription;
        private System.ComponentModel.Container components = null;

        public UsedComponentsPage() : base()
        {
            InitializeComponent();

            // Set the help file of the dialog
            HelpInfo.HelpFile = "ConfigurationWizard";
            HelpInfo.Bookmark = "UsedComponentsPage";

            // UserControls of this dialog
            Banner.HelpInfo.Bookmark = "UsedComponentsPageBanner";
            this.comboPanelCylinderType.HelpInfo.Bookmark = "UsedComponentsPageCylinderType";
            this.comboPanelSensorType.HelpInfo.Bookmark = "UsedComponentsPageSensorType";
            this.comboPanelValveType.HelpInfo.Bookmark = "UsedComponentsPageValveType";
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboPanelCylinderType = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelSensorType = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelValveType = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.labelDescription = new Zallevia.EditorSDK.Forms.Label();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Name = "Banner";
            // 
            // comboPanelCylinderType
            // 
            this.comboPanelCylinderType.ComboBoxFilter = null;
            this.comboPanelCylinderType.Command = null;
            this.comboPanelCylinderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelCylinderType.LabelText = "Cylinder Type:";
            this.comboPanelCylinderType.LabelWidth = 144;
            this.comboPanelCylinderType.LinkedVar = null;
            this.comboPanelCylinderType.Location = new System.Drawing.Point(8, 72);
            this.comboPanelCylinderType.Name = "comboPanelCylinderType";
            this.comboPanelCylinderType.SelectedIndex = -1;
            this.comboPanelCylinderType.SelectedItem = null;
            this.comboPanelCylinderType.SelectedValue = null;
            this.comboPanelCylinderType.Size = new System.Drawing.Size(384, 24);
            this.comboPanelCylinderType.TabIndex = 1;
            // 
            // comboPanelSensorType
            // 
            this.comboPanelSensorType.ComboBoxFilter = null;
            this.comboPanelSensorType.Command = null;
            this.comboPanelSensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelSensorType.LabelText = "Sensor Type:";
            this.comboPanelSensorType.LabelWidth = 144;
            this.comboPanelSensorType.LinkedVar = null;
            this.comboPanelSensorType.Location = new System.Drawing.Point(8, 104);
            this.comboPanelSensorType.Name = "comboPanelSensorType";
            this.comboPanelSensorType.SelectedIndex = -1;
            this.comboPanelSensorType.SelectedItem = null;
            this.comboPanelSensorType.SelectedValue = null;
            this.comboPanelSensorType.Size = new System.Drawing.Size(384, 24);
            this.comboPanelSensorType.TabIndex = 2;
            // 
            // comboPanelValveType
            // 
            this.comboPanelValveType.ComboBoxFilter = null;
            this.comboPanelValveType.Command = null;
            this.comboPanelValveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelValveType.LabelText = "Valve Type:";
            this.comboPanelValveType.LabelWidth = 144;
            this.comboPanelValveType.LinkedVar = null;
            this.comboPanelValveType.Location = new System.Drawing.Point(8, 136);
            this.comboPanelValveType.Name = "comboPanelValveType";
            this.comboPanelValveType.SelectedIndex = -1;
            this.comboPanelValveType.SelectedItem = null;
            this.comboPanelValveType.SelectedValue = null;
            this.comboPanelValveType.Size = new System.Drawing.Size(384, 24);
            this.comboPanelValveType.TabIndex = 3;
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.Location = new System.Drawing.Point(8, 168);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(416, 104);
            this.labelDescription.TabIndex = 4;
            this.labelDescription.Text = "Description";
            this.labelDescription.TextVarLink = null;
            this.labelDescription.TextWrap = true;
            // 
            // UsedComponentsPage
            // 
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.comboPanelValveType);
            this.Controls.Add(this.comboPanelSensorType);
            this.Controls.Add(this.comboPanelCylinderType);
            this.Name = "UsedComponentsPage";
            this.Size = new System.Drawing.Size(432, 280);
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.HardwareTypesPage_WizardNext);
            this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.UsedComponentsPage_WizardBack);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.HardwareTypesPage_SetActive);
            this.Controls.SetChildIndex(this.comboPanelCylinderType, 0);
            this.Controls.SetChildIndex(this.comboPanelSensorType, 0);
            this.Controls.SetChildIndex(this.comboPanelValveType, 0);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.labelDescription, 0);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// After the labels get their translation keys, this also subscribes to the cylinder type's
        /// ValueChanged, so every change of that parameter runs UpdateControls; CleanupSP must
        /// remove the same handler.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // translate the dialog controls
            Banner.TitleTranslationKey = Translations.WizardConfigurationUsedComponentsTitle.ID;
            Banner.SubtitleTranslationKey = Translations.WizardConfigurationUsedComponentsSubtitle.ID;
            labelDescription.TranslationKey = Translations.WizardConfigurationUsedComponentsDescription.ID;
            comboPanelCylinderType.LabelTranslationKey = Translations.ConfigurationCylinderTypeComboPanel.ID;
            comboPanelSensorType.LabelTranslationKey = Translations.ConfigurationSensorTypeComboPanel.ID;
            comboPanelValveType.LabelTranslationKey = Translations.ConfigurationValveTypeComboPanel.ID;

            // Observe hardware configuration
            Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.ValueChanged += new System.EventHandler(this.CylinderTypeChanged);
        }

        /// <summary>
        /// Unsubscribing with a new delegate instance works because delegates compare equal by
        /// target and method; without this the shared parameter would keep calling into this page
        /// after cleanup.
        /// </summary>
        protected override void CleanupSP()
        {
            // Remove observer for hardware configuration
            Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.ValueChanged -= new System.EventHandler(this.CylinderTypeChanged);

            base.CleanupSP();
        }

        /// <summary>
        /// Returns true only when none of the three device types is NotConfigured; the &amp;&amp;
        /// chain stops checking once one test has failed.
        /// </summary>
        private bool IsHardwareFullConfigured()
        {
            bool isValid = true;
            // is cylindertype valid
            isValid = isValid && (Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value != CMAXVarsT.CylinderTypeEnum.NotConfigured);
            // is sensortype valid
            isValid = isValid && (Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value != CMAXVarsT.SensorTypeEnum.NotConfigured);
            // is valvetype valid
            isValid = isValid && (Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Valve.Type.Value != CMAXVarsT.ValveTypeEnum.NotConfigured);

            return isValid;
        }

        /// <summary>
        /// Uses the project values for components that were not detected;
        /// derives the cylinder type from a detected sensor type
        /// </summary>
        private void UseProjectValuesIfNotDetected()
        {
            // Runs once per forward pass through the page, guarded by configured, so values the
            // user edited are kept when the page is activated again.
            if (!configured)
            {
                CMAXVarsT.CylinderTypeEnum detectedCylinder = Params.CMAX.Axis[this.AxisIndex].Device.AutoHardwareIdentification.Cylinder.Type.Value;
                CMAXVarsT.SensorTypeEnum detectedSensor = Params.CMAX.Axis[this.AxisIndex].Device.AutoHardwareIdentification.Sensor.Type.Value;
                // Four cases by what auto-identification found: neither detected copies both types
                // from the project; only the cylinder detected copies only the sensor; only the
                // sensor detected sets the cylinder; both detected leaves both types unchanged.
                if ((detectedCylinder == CMAXVarsT.CylinderTypeEnum.NotConfigured) && (detectedSensor == CMAXVarsT.SensorTypeEnum.NotConfigured))
                {
                    Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value = Params.CMAX.Axis[this.AxisIndex].Configuration.Cylinder.Type.Value;
                    Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value = Params.CMAX.Axis[this.AxisIndex].Configuration.Sensor.Type.Value;
                }
                else if ((detectedCylinder != CMAXVarsT.CylinderTypeEnum.NotConfigured) && (detectedSensor == CMAXVarsT.SensorTypeEnum.NotConfigured))
                {
                    // The cylinder type is left as it already is in the device configuration; only
                    // the missing sensor comes from the project.
                    Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value = Params.CMAX.Axis[this.AxisIndex].Configuration.Sensor.Type.Value;
                }
                else if ((detectedCylinder == CMAXVarsT.CylinderTypeEnum.NotConfigured) && (detectedSensor != CMAXVarsT.SensorTypeEnum.NotConfigured))
                {
                    // If the detected sensor equals the project sensor, the project cylinder is
                    // taken as it is; otherwise the cylinder is derived from the sensor alone.
                    if (detectedSensor == Params.CMAX.Axis[this.AxisIndex].Configuration.Sensor.Type.Value)
                        Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value = Params.CMAX.Axis[this.AxisIndex].Configuration.Cylinder.Type.Value;
                    else
                    {
                        //check detected sensor for special types
                        switch (detectedSensor)
                        {
                            // Example: a detected Encoder whose project sensor differs yields
                            // cylinder DNCI; a sensor not listed here yields NotConfigured, which
                            // IsHardwareFullConfigured later rejects on Next.
                            case CMAXVarsT.SensorTypeEnum.DigitalSensorDGCI:
                                Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value = CMAXVarsT.CylinderTypeEnum.DGCI;
                                break;
                            case CMAXVarsT.SensorTypeEnum.DigitalSensorExternal:
                                Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value = CMAXVarsT.CylinderTypeEnum.KS;
                                break;
                            case CMAXVarsT.SensorTypeEnum.Potentiometer:
                                Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value = CMAXVarsT.CylinderTypeEnum.KS;
                                break;
                            case CMAXVarsT.SensorTypeEnum.Encoder:
                                Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value = CMAXVarsT.CylinderTypeEnum.DNCI;
                                break;
                            default:
                                Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value = CMAXVarsT.CylinderTypeEnum.NotConfigured;
                                break;
                        }
                    }
                }

                // The valve is handled independently of cylinder and sensor: only an undetected
                // valve takes the project value.
                CMAXVarsT.ValveTypeEnum detectedValve = Params.CMAX.Axis[this.AxisIndex].Device.AutoHardwareIdentification.Valve.Type.Value;
                if (detectedValve == CMAXVarsT.ValveTypeEnum.NotConfigured)
                    Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Valve.Type.Value = Params.CMAX.Axis[this.AxisIndex].Configuration.Valve.Type.Value;

                // Set even when nothing was copied, for example when all types were detected.
                this.configured = true;
            }
        }

        /// <summary>
        /// Disables each panel whose type the auto-identification reports as anything other than
        /// NotConfigured, so detected hardware cannot be overridden in the wizard.
        /// </summary>
        private void DeactivateFieldsOfDetectedComponents()
        {
            CMAXVarsT.CylinderTypeEnum detectedCylinder = Params.CMAX.Axis[this.AxisIndex].Device.AutoHardwareIdentification.Cylinder.Type.Value;
            CMAXVarsT.SensorTypeEnum detectedSensor = Params.CMAX.Axis[this.AxisIndex].Device.AutoHardwareIdentification.Sensor.Type.Value;
            CMAXVarsT.ValveTypeEnum detectedValve = Params.CMAX.Axis[this.AxisIndex].Device.AutoHardwareIdentification.Valve.Type.Value;

            if (detectedCylinder != CMAXVarsT.CylinderTypeEnum.NotConfigured)
                this.comboPanelCylinderType.Enabled = false;
            if (detectedSensor != CMAXVarsT.SensorTypeEnum.NotConfigured)
                this.comboPanelSensorType.Enabled = false;
            if (detectedValve != CMAXVarsT.ValveTypeEnum.NotConfigured)
                this.comboPanelValveType.Enabled = false;
        }

        /// <summary>
        /// Also fires for writes made by this page itself, such as the cylinder values set in
        /// UseProjectValuesIfNotDetected.
        /// </summary>
        private void CylinderTypeChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Update the state of controls which required controller state
        /// </summary>
        private void UpdateControls()
        {
            // Keeps the sensor type compatible with the cylinder type. KSL and KS accept
            // DigitalSensorExternal or Potentiometer and leave the sensor panel editable. For
            // example, KS with an Encoder sensor is reset to DigitalSensorExternal. DGCI and DDLI
            // force DigitalSensorDGCI, DNCI and DDPC force Encoder, and DSMI forces Potentiometer;
            // for these the sensor panel is locked. Any other cylinder type leaves the sensor
            // unchanged and editable.
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;
            CMAXVarsT.SensorTypeEnum sensorType = Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value;

            switch (cylinderType)
            {
                case CMAXVarsT.CylinderTypeEnum.KSL:
                    if ((sensorType != CMAXVarsT.SensorTypeEnum.DigitalSensorExternal) && (sensorType != CMAXVarsT.SensorTypeEnum.Potentiometer))
                        Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.DigitalSensorExternal;
                    this.comboPanelSensorType.ComponentsEnabled = true;
                    break;
                case CMAXVarsT.CylinderTypeEnum.KS:
                    if ((sensorType != CMAXVarsT.SensorTypeEnum.DigitalSensorExternal) && (sensorType != CMAXVarsT.SensorTypeEnum.Potentiometer))
                        Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.DigitalSensorExternal;
                    this.comboPanelSensorType.ComponentsEnabled = true;
                    break;
                case CMAXVarsT.CylinderTypeEnum.DGCI:
                    Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.DigitalSensorDGCI;
                    this.comboPanelSensorType.ComponentsEnabled = false;
                    break;
                case CMAXVarsT.CylinderTypeEnum.DNCI:
                    Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.Encoder;
                    this.comboPanelSensorType.ComponentsEnabled = false;
                    break;
                case CMAXVarsT.CylinderTypeEnum.DSMI:
                    Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.Potentiometer;
                    this.comboPanelSensorType.ComponentsEnabled = false;
                    break;
                case CMAXVarsT.CylinderTypeEnum.DDPC:
                    Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.Encoder;
                    this.comboPanelSensorType.ComponentsEnabled = false;
                    break;
                case CMAXVarsT.CylinderTypeEnum.DDLI:
                    Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.DigitalSensorDGCI;
                    this.comboPanelSensorType.ComponentsEnabled = false;
                    break;
                default:
                    this.comboPanelSensorType.ComponentsEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// Occurs, when this page sets the focus
        /// </summary>
        private void HardwareTypesPage_SetActive(object sender, CancelEventArgs e)
        {
            // The links and filters are set again on each activation, using the current AxisIndex,
            // before any values are read or changed.
            comboPanelCylinderType.ValueVarLink = Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type;
            comboPanelSensorType.ValueVarLink = Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Type;
            comboPanelValveType.ValueVarLink = Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Valve.Type;

            comboPanelCylinderType.ComboBoxFilter = new ConfigurationWizardCylinderTypeFilter(this.AxisIndex);
            comboPanelSensorType.ComboBoxFilter = new ConfigurationWizardSensorTypeFilter(this.AxisIndex);
            comboPanelValveType.ComboBoxFilter = new ConfigurationWizardValveTypeFilter(this.AxisIndex);

            // read configured hardware types before enabling edit boxes
            this.ServiceProvider.SendCommand("ReadConfiguredHardwareTypesCommand", CommandEventArgs.Empty);

            // With status NoConfiguration all three panels are locked and the description text is
            // swapped. Otherwise project defaults are written first and then detected fields are
            // disabled.
            CMAXVarsT.ConfigurationStatusEnum configurationStatus = Params.Runtime.DeviceStatus.ConfigurationStatus.Value;
            if (configurationStatus == CMAXVarsT.ConfigurationStatusEnum.NoConfiguration)
            {
                comboPanelCylinderType.Enabled = false;
                comboPanelSensorType.Enabled = false;
                comboPanelValveType.Enabled = false;

                labelDescription.TranslationKey = Translations.WizardConfigurationUsedComponentsAlreadyConfigured.ID;
            }
            else
            {
                UseProjectValuesIfNotDetected();
                DeactivateFieldsOfDetectedComponents();
            }

            // Runs in both branches, so the sensor type and its panel match the current cylinder
            // type even if no ValueChanged event was raised.
            UpdateControls();

            // Unlike the first page, both Back and Next are enabled here.
            SetWizardButtons(WizardButtons.NextButton|WizardButtons.BackButton);
        }

        private void HardwareTypesPage_WizardNext(object sender, WizardPageEventArgs e)
        {
            // The first check uses the cylinder parameter's Valid flag; the second requires all
            // three types to differ from NotConfigured. Both show the same error box and set
            // e.Cancel so the wizard stays on this page.
            if (!Params.CMAX.Axis[this.AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Valid)
            {
                MessageBoxCommandEventArgs args = new MessageBoxCommandEventArgs(Translations.WizardConfigurationInvalidConfigurationMessage.ID, Translations.WizardConfigurationInvalidConfigurationCaption.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ServiceProvider.SendCommand("ShowMessageBoxCommand", args);
                e.Cancel = true;
                return;
            }

            if (!IsHardwareFullConfigured())
            {
                MessageBoxCommandEventArgs args = new MessageBoxCommandEventArgs(Translations.WizardConfigurationInvalidConfigurationMessage.ID, Translations.WizardConfigurationInvalidConfigurationCaption.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ServiceProvider.SendCommand("ShowMessageBoxCommand", args);
                e.Cancel = true;
                return;
            }

            CMAXVarsT.ConfigurationStatusEnum configurationStatus = Params.Runtime.DeviceStatus.ConfigurationStatus.Value;
            // The hardware types are written only when the status is NoActuatorType; with any
            // other status Next proceeds without writing.
            if (configurationStatus == CMAXVarsT.ConfigurationStatusEnum.NoActuatorType)
            {
                CommandEventArgs commandArgs = new CommandEventArgs(null);
                this.ServiceProvider.SendCommand("WriteHardwareConfigurationTypesCommand", commandArgs);
                // A return value of -1 ends the whole wizard with DialogResult.Cancel; any other
                // value lets navigation continue to the next page.
                if ((int)commandArgs.ReturnValue == -1)
                {
                    // Cancel the complete wizard
                    this.GetWizard().DialogResult = DialogResult.Cancel;
                    this.GetWizard().Close();
                    return;
                }
            }
        }
        
        /// <summary>
        /// Going back allows the project values to be applied again
        /// </summary>
        private void UsedComponentsPage_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Clearing the flag means the next activation runs UseProjectValuesIfNotDetected again
            // and may overwrite edits made on this page.
            this.configured = false;
        }
    }
}
