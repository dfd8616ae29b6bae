namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    public partial class CmmpAsDefaultsManager
    {
        /// <summary>The controller's values the user-defined motor settings dialog compares with.</summary>
        public class ControllerValues
        {
            /// <summary>Load voltage of the controller (V; 0 when no controller is chosen).</summary>
            public double LoadVoltage { get; set; }

            public double RatedCurrent { get; set; }

            public double MaximumCurrent { get; set; }
        }

        /// <summary>The chosen controller's values (all 0 when no controller is chosen).</summary>
        public ControllerValues CurrentControllerData
        {
            get
            {
                var values = new ControllerValues();
                if (Controller != null)
                {
                    values.LoadVoltage = Controller.LoadVoltage ?? 0;
                    values.RatedCurrent = Controller.RatedCurrent ?? 0;
                    values.MaximumCurrent = Controller.MaximumCurrent ?? 0;
                }
                return values;
            }
        }

        /// <summary>
        /// Sets a user-defined motor to its defaults: voltage and currents from the chosen controller, the other values
        /// chosen here (no file names them), then the measuring system and temperature monitoring defaults.
        /// </summary>
        public void ResetUserDefinedMotorData(Constants.Types.TypeUserDefinedMotorParameters parameters)
        {
            var controller = CurrentControllerData;
            parameters.MotorName.SetValue(ServiceProvider, string.Empty);
            parameters.Brake.SetValue(ServiceProvider, false);
            parameters.NominalVoltage.SetValue(ServiceProvider, (int)controller.LoadVoltage);
            parameters.RatedCurrentTemp.DisplayValue.SetValue(ServiceProvider, controller.RatedCurrent);
            parameters.MaximumCurrent.DisplayValue.SetValue(ServiceProvider, controller.MaximumCurrent);
            // chosen here: no file names these values
            parameters.RotorMomentOfInertia.DisplayValue.SetValue(ServiceProvider, 1d);
            parameters.MotorInductance.DisplayValue.SetValue(ServiceProvider, 10d);
            parameters.MotorResistance.DisplayValue.SetValue(ServiceProvider, 1d);
            parameters.TorqueConstant.DisplayValue.SetValue(ServiceProvider, 1d);
            parameters.SpeedLimit.DisplayValue.SetValue(ServiceProvider, 3000d);
            parameters.MaximumTorque.DisplayValue.SetValue(ServiceProvider, controller.MaximumCurrent);
            parameters.PolePairs.SetValue(ServiceProvider, 4);
            parameters.EncoderType.SetValue(ServiceProvider, Constants.Enums.UserDefinedMotorEncoder.Resolver);
            parameters.TemperatureMonitoringType.SetValue(ServiceProvider, Constants.Enums.TemperatureMonitoringType.Inactive);
            parameters.TemperatureMonitoringDigitalSensorType.SetValue(ServiceProvider, Constants.Enums.TemperatureMonitoringDigitalSensorType.Open);
            parameters.TemperatureMonitoringAnalogueSensorType.SetValue(ServiceProvider, Constants.Enums.TemperatureMonitoringAnalogueSensorType.KTY81822xx);
            ResetUserDefinedMotorDataMeasuringSystem(parameters);
            ResetUserDefinedMotorDataTemperatureSensorValues(parameters);
        }

        /// <summary>Sets the encoder's properties to their defaults (chosen here: no file names them).</summary>
        public void ResetUserDefinedMotorDataMeasuringSystem(Constants.Types.TypeUserDefinedMotorParameters parameters)
        {
            parameters.EncoderLineCount.SetValue(ServiceProvider, 1024);
            parameters.EncoderPowerSupply.SetValue(ServiceProvider, Constants.Enums.EncoderPowerSupply.Entry5V);
            parameters.EncoderOptionABTrackOrZ0Track.SetValue(ServiceProvider, true);
            parameters.EncoderOptionZeroTrackOrReferencePulse.SetValue(ServiceProvider, true);
            parameters.EncoderOptionHallSignalOrZ1Track.SetValue(ServiceProvider, false);
            parameters.EncoderOptionYaskawaInterface.SetValue(ServiceProvider, false);
        }

        /// <summary>Sets the limits of the analogue temperature monitoring to their defaults (°C and Ω; chosen here: no file names them).</summary>
        public void ResetUserDefinedMotorDataTemperatureSensorValues(Constants.Types.TypeUserDefinedMotorParameters parameters)
        {
            parameters.TemperatureMonitoringAnalogueWarningActive.SetValue(ServiceProvider, false);
            parameters.TemperatureMonitoringAnalogueWarningValue.DisplayValue.SetValue(ServiceProvider, 100d);
            parameters.TemperatureMonitoringAnalogueOverTemperatureValue.DisplayValue.SetValue(ServiceProvider, 120d);
            parameters.TemperatureMonitoringAnalogueShortCircuitMonitoringActive.SetValue(ServiceProvider, false);
            parameters.TemperatureMonitoringAnalogueShortCircuitMonitoringValue.DisplayValue.SetValue(ServiceProvider, 300d);
            parameters.TemperatureMonitoringAnalogueWireBreakageMonitoringActive.SetValue(ServiceProvider, false);
            parameters.TemperatureMonitoringAnalogueWireBreakageMonitoringValue.DisplayValue.SetValue(ServiceProvider, 5000d);
            ResetAnalogSensorResistanceValues(parameters);
        }

        /// <summary>
        /// Sets the analogue sensor's resistances at 25 °C and 100 °C (Ω) to the nominal values of its sensor family; a
        /// user-defined sensor keeps its values.
        /// </summary>
        public void ResetAnalogSensorResistanceValues(Constants.Types.TypeUserDefinedMotorParameters parameters)
        {
            double resistance25, resistance100;
            switch (parameters.TemperatureMonitoringAnalogueSensorType.GetValue(ServiceProvider))
            {
                case Constants.Enums.TemperatureMonitoringAnalogueSensorType.KTY81822xx:
                    resistance25 = 2000; resistance100 = 3392;
                    break;
                case Constants.Enums.TemperatureMonitoringAnalogueSensorType.KTY81821xx:
                    resistance25 = 1000; resistance100 = 1696;
                    break;
                case Constants.Enums.TemperatureMonitoringAnalogueSensorType.KTY831xx:
                    resistance25 = 1000; resistance100 = 1722;
                    break;
                case Constants.Enums.TemperatureMonitoringAnalogueSensorType.KTY841xx:
                    resistance25 = 603; resistance100 = 1000;
                    break;
                default:
                    return;
            }
            parameters.TemperatureMonitoringAnalogueResistance25.DisplayValue.SetValue(ServiceProvider, resistance25);
            parameters.TemperatureMonitoringAnalogueResistance100.DisplayValue.SetValue(ServiceProvider, resistance100);
        }

        /// <summary>Writes the closed loop defaults <paramref name="defaults"/> calculates into the given (optimisation) values.</summary>
        public void ResetClosedLoopSettingsDefaults(CmmpAsDefaultsManager defaults,
                                                    CMMPASVarsT.RuntimeT.PluginT.OptimizeT.ICurrentControlT currentControl,
                                                    CMMPASVarsT.RuntimeT.PluginT.OptimizeT.ISpeedControlT speedControl,
                                                    CMMPASVarsT.RuntimeT.PluginT.OptimizeT.IPositionControlT positionControl)
        {
            if (defaults.Controller == null || defaults.Motor == null)
            {
                return;
            }
            CmmpAsClosedLoopData data = defaults.CalculateDefaultClosedLoopData();
            currentControl.Gain.Value = data.CurrentControlGain;
            currentControl.TimeConstant.Value = data.CurrentControlTime;
            speedControl.Gain.Value = data.SpeedControlGain;
            speedControl.TimeConstant.Value = data.SpeedControlTime;
            speedControl.Filter.Value = data.SpeedControlFilter;
            positionControl.Gain.Value = data.PositionControlGain;
            positionControl.CorrectionSpeed.Value = data.PositionControlCorrectionVelocity;
            positionControl.DeadRange.Value = data.PositionControlDeadRange;
        }
    }
}
