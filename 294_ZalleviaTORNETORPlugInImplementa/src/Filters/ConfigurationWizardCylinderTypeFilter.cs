/*
 * Filters the cylinder-type choices for one axis in the configuration wizard, using the sensor
 * type found by automatic hardware identification and the cylinder type currently configured.
 * InitPsp registers both variables as dependencies, and EnumEntryVisible reads them afresh for
 * each enum entry it is asked about, so the choices follow the current values.
 */
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    /// <summary>
    /// Filter class supporting the cylindertype filtering for the configuration wizard.
    /// </summary>
    public class ConfigurationWizardCylinderTypeFilter : AxisComboBoxFilter
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="axisIndex">axis index</param>
        public ConfigurationWizardCylinderTypeFilter(int axisIndex)
            : base(axisIndex)
        {
        }

        /// <summary>
        /// Initializes the psp (parameter set package) reference and
        /// adds variable dependencies
        /// </summary>
        protected override void InitPsp()
        {
            base.InitPsp();

            // add dependencies if filtered variabled changes,
            // then IsValueViewDirty will be called and decides if the view needs
            // to be updated
            this.AddVariableDependency(Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Sensor.Type.FullName);
            // The configured cylinder type is a dependency too, because the visibility of the
            // NotConfigured entry depends on it.
            this.AddVariableDependency(Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.FullName);
        }

        /// <summary>
        /// Contains the filter logic for setting the visibility.
        /// </summary>
        /// <param name="enumEntry">enum entry</param>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            CMAXVarsT.CylinderTypeEnum configuredCylinderType = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;
            CMAXVarsT.SensorTypeEnum configuredSensorType = Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Sensor.Type.Value;
            // When the sensor type is NotConfigured, every listed cylinder type except
            // NotConfigured is visible; a detected sensor narrows the list to the types that match
            // it.
            switch ((CMAXVarsT.CylinderTypeEnum)enumEntry.Value)
            {
                case CMAXVarsT.CylinderTypeEnum.NotConfigured:
                    // NotConfigured is offered only while both values are unset, so once a
                    // cylinder type has been chosen, the entry is hidden.
                    return configuredSensorType == CMAXVarsT.SensorTypeEnum.NotConfigured && 
                           configuredCylinderType == CMAXVarsT.CylinderTypeEnum.NotConfigured;
                case CMAXVarsT.CylinderTypeEnum.KS:
                    // KS and KSL accept the same sensors, so both stay visible for an external
                    // digital sensor or a potentiometer.
                    return configuredSensorType == CMAXVarsT.SensorTypeEnum.NotConfigured ||
                           configuredSensorType == CMAXVarsT.SensorTypeEnum.DigitalSensorExternal ||
                           configuredSensorType == CMAXVarsT.SensorTypeEnum.Potentiometer;
                case CMAXVarsT.CylinderTypeEnum.KSL:
                    return configuredSensorType == CMAXVarsT.SensorTypeEnum.NotConfigured ||
                           configuredSensorType == CMAXVarsT.SensorTypeEnum.DigitalSensorExternal ||
                           configuredSensorType == CMAXVarsT.SensorTypeEnum.Potentiometer;
                case CMAXVarsT.CylinderTypeEnum.DGCI:
                case CMAXVarsT.CylinderTypeEnum.DDLI:
                    // DGCI and DDLI are shown only with the DGCI digital sensor.
                    return configuredSensorType == CMAXVarsT.SensorTypeEnum.NotConfigured ||
                           configuredSensorType == CMAXVarsT.SensorTypeEnum.DigitalSensorDGCI;
                case CMAXVarsT.CylinderTypeEnum.DNCI:
                case CMAXVarsT.CylinderTypeEnum.DDPC:
                    // DNCI and DDPC pair with an encoder.
                    return configuredSensorType == CMAXVarsT.SensorTypeEnum.NotConfigured ||
                           configuredSensorType == CMAXVarsT.SensorTypeEnum.Encoder;
                case CMAXVarsT.CylinderTypeEnum.DSMI:
                    // With a potentiometer, the visible entries are KS, KSL and DSMI.
                    return configuredSensorType == CMAXVarsT.SensorTypeEnum.NotConfigured ||
                           configuredSensorType == CMAXVarsT.SensorTypeEnum.Potentiometer;
                // Any enum value not listed above is always hidden.
                default:
                    return false;
            }
        }
    }
}
