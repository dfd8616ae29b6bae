/*
 * Decides which sensor types the configuration wizard offers for one axis. It bases the choice on
 * the device's configuration status and the axis's hardware cylinder type. InitPsp registers both
 * variables that EnumEntryVisible reads.
 */
using System;
using System.Text;
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public class ConfigurationWizardSensorTypeFilter : AxisComboBoxFilter
    {
        #region Public Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ConfigurationWizardSensorTypeFilter"/> class.
        /// </summary>
        public ConfigurationWizardSensorTypeFilter(int axisIndex)
            : base(axisIndex)
        {
        }
        #endregion Public Construction

        #region ComboBoxFilter Members

        #region protected override void InitPsp()
        protected override void InitPsp()
        {
            base.InitPsp();
            // Registers each variable that EnumEntryVisible reads, so the visible set is tied to
            // the configuration status as well as the cylinder type.
            AddVariableDependency(Params.Runtime.DeviceStatus.ConfigurationStatus.FullName);
            AddVariableDependency(Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.FullName);
        }
        #endregion

        #region public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        /// <summary> 
        /// Gets a value indicating whether the specified enumerator entry is visible. 
        /// </summary> 
        /// <param name="enumEntry">The enum entry.</param> 
        /// <returns> /// 	<c>true</c> if [is enum entry visible] [the specified enum entry]; otherwise, <c>false</c>. 
        /// </returns> 
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            // With no configuration on the device, every sensor type is shown, including
            // NotConfigured and values the switch below does not name.
            if (Params.Runtime.DeviceStatus.ConfigurationStatus.Value == CMAXVarsT.ConfigurationStatusEnum.NoConfiguration)
                return true;
            // Reads the hardware-configuration cylinder type, not the Configuration.Cylinder.Type
            // that SensorTypeFilter uses.
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;
            // Each case lists the cylinder types its sensor pairs with, and a NotConfigured
            // cylinder admits every listed sensor type. Example: with cylinder KS,
            // DigitalSensorExternal and Potentiometer are shown, while DigitalSensorDGCI and
            // Encoder are hidden.
            switch ((CMAXVarsT.SensorTypeEnum)enumEntry.Value)
            {
                // The NotConfigured sensor is offered only while the cylinder is also
                // NotConfigured, whereas SensorTypeFilter hides it in every case.
                case CMAXVarsT.SensorTypeEnum.NotConfigured:
                    return (cylinderType == CMAXVarsT.CylinderTypeEnum.NotConfigured);
                case CMAXVarsT.SensorTypeEnum.DigitalSensorDGCI:
                    return (cylinderType == CMAXVarsT.CylinderTypeEnum.DGCI || cylinderType == CMAXVarsT.CylinderTypeEnum.DDLI || cylinderType == CMAXVarsT.CylinderTypeEnum.NotConfigured);
                case CMAXVarsT.SensorTypeEnum.DigitalSensorExternal:
                    return (cylinderType == CMAXVarsT.CylinderTypeEnum.KS || cylinderType == CMAXVarsT.CylinderTypeEnum.KSL || cylinderType == CMAXVarsT.CylinderTypeEnum.NotConfigured);
                case CMAXVarsT.SensorTypeEnum.Potentiometer:
                    return (cylinderType == CMAXVarsT.CylinderTypeEnum.KS || cylinderType == CMAXVarsT.CylinderTypeEnum.KSL || cylinderType == CMAXVarsT.CylinderTypeEnum.DSMI || cylinderType == CMAXVarsT.CylinderTypeEnum.NotConfigured);
                case CMAXVarsT.SensorTypeEnum.Encoder:
                    return (cylinderType == CMAXVarsT.CylinderTypeEnum.DNCI || cylinderType == CMAXVarsT.CylinderTypeEnum.DDPC || cylinderType == CMAXVarsT.CylinderTypeEnum.NotConfigured);
                // Once a configuration exists, sensor values not named above are hidden.
                default:
                    return false;
            }

        }
        #endregion
        #endregion ComboBoxFilter Members
    }
}
