namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels
{
    using System.Collections.Generic;
    using Zallevia.EditorSDK.Data;
    using Zallevia.Common.Translation;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.EditorSDK;
    using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

    partial class ConfigurationPanel
    {
        /// <summary>
        /// Gets the data for the user defined motor synchronisation list.
        /// </summary>
        /// <value>The user defined motor synchronisation list.</value>
        public List<SynchronisationUnit> UserDefinedMotorSynchronisationUnits
        {
            get
            {
                List<SynchronisationUnit> synchronisationUnits = new List<SynchronisationUnit>();

                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMotorName.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MotorName.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationBrake.ID, Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.FullName, ""));

                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MaximumTorque.FullName, "UserDefinedMotorTorque"));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.NominalVoltage.FullName, "Voltage"));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MaximumCurrent.FullName, "Current"));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.RatedCurrent.FullName, "Current"));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.VelocityLimit.FullName, "UserDefinedMotorSpeed"));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.TorqueConstant.FullName, "UserDefinedMotorTorqueConstant"));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MotorResistance.FullName, "UserDefinedMotorResistance"));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MotorInductance.FullName, "UserDefinedMotorInductance"));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.RotorMomentOfInertia.FullName, "UserDefinedMotorRotorMomentOfInertia"));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMotorDataPolePairs.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.PolePairs.FullName, ""));

                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.PowerSupply.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.LineCount.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithABTrack.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithIndexTrack.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithReferencePulse.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.Yaskawa.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithZ0Track.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track.ID, Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithZ1Track.FullName, ""));

                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel.ID, Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.Type.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType.ID, Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.DigitalSensorType.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel.ID, Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.AnalogueSensorType.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor.ID, Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.OvertemperatureMotor.FullName, ""));

                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning.ID, Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.MotorTemperatureWarningActive.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning.ID, Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.MotorTemperatureWarning.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring.ID, Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.ShortCircuitMonitoringActive.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring.ID, Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.ShortCircuitMonitoring.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring.ID, Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.WireBreakMonitoringActive.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring.ID, Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.WireBreakMonitoring.FullName, ""));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25.ID, Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.Resistance25.FullName, "UserDefinedMotorResistance"));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100.ID, Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.Resistance100.FullName, "UserDefinedMotorResistance"));

                return synchronisationUnits;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this
        /// method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.configurationPanel1 = new Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.ConfigurationPanel();
            this.SuspendLayout();
            // 
            // configurationPanel1
            // 
            this.configurationPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.configurationPanel1.Command = null;
            this.configurationPanel1.HelpInfo.Bookmark = "";
            this.configurationPanel1.HelpInfo.HelpFile = "ConfigurationPanel";
            this.configurationPanel1.LinkedVar = null;
            this.configurationPanel1.Location = new System.Drawing.Point(3, 3);
            this.configurationPanel1.MinimumSize = new System.Drawing.Size(610, 130);
            this.configurationPanel1.Name = "configurationPanel1";
            this.configurationPanel1.Size = new System.Drawing.Size(610, 130);
            this.configurationPanel1.TabIndex = 0;
            this.configurationPanel1.ConfigurationChanging += new System.EventHandler<Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Classes.ConfigurationChangingEventArgs>(this.configurationPanel1_ConfigurationChanging);
            this.configurationPanel1.ConfigurationChanged += new System.EventHandler(this.configurationPanel1_ConfigurationChanged);
            // 
            // ConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.configurationPanel1);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ConfigurationPanel";
            this.Size = new System.Drawing.Size(903, 845);
            this.ResumeLayout(false);

        }

        #endregion

        private Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.ConfigurationPanel configurationPanel1;
    }
}
