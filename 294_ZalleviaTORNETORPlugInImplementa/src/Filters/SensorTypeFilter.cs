/*
 * Limits the sensor types offered for one axis to those that pair with the axis's Configuration
 * cylinder type, which is registered as the filter's dependency. Unlike the wizard sensor filter,
 * it never offers NotConfigured and does not consult the configuration status.
 */
using System;
using System.Text;
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public class SensorTypeFilter : AxisComboBoxFilter
    {
        #region Construction and Disposing

        #region public SensorTypeFilter(int axisIndex)
        public SensorTypeFilter(int axisIndex)
            :base (axisIndex)
        {
        }
        #endregion

        #endregion

        #region ComboBoxFilter Members
        #region protected override void InitPsp()
        protected override void InitPsp()
        {
            base.InitPsp();
            // The cylinder type is the only variable EnumEntryVisible reads, so it is the single
            // dependency added here.
            AddVariableDependency(Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.FullName);
        }
        #endregion

        #region public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;
            // Each case lists the cylinder types its sensor supports, and a NotConfigured cylinder
            // admits every real sensor type. Example: with cylinder DNCI or DDPC, only Encoder
            // remains visible.
            switch ((CMAXVarsT.SensorTypeEnum)enumEntry.Value)
            {
                // NotConfigured is never offered, whatever the cylinder type.
                case (CMAXVarsT.SensorTypeEnum.NotConfigured):
                    return false;
                case (CMAXVarsT.SensorTypeEnum.DigitalSensorDGCI):
                    return (cylinderType == CMAXVarsT.CylinderTypeEnum.DGCI || cylinderType == CMAXVarsT.CylinderTypeEnum.DDLI || cylinderType == CMAXVarsT.CylinderTypeEnum.NotConfigured);
                case (CMAXVarsT.SensorTypeEnum.DigitalSensorExternal):
                    return (cylinderType == CMAXVarsT.CylinderTypeEnum.KSL || cylinderType == CMAXVarsT.CylinderTypeEnum.KS || cylinderType == CMAXVarsT.CylinderTypeEnum.NotConfigured);
                case (CMAXVarsT.SensorTypeEnum.Potentiometer):
                    return (cylinderType == CMAXVarsT.CylinderTypeEnum.KSL || cylinderType == CMAXVarsT.CylinderTypeEnum.KS || cylinderType == CMAXVarsT.CylinderTypeEnum.DSMI || cylinderType == CMAXVarsT.CylinderTypeEnum.NotConfigured);
                case (CMAXVarsT.SensorTypeEnum.Encoder):
                    return (cylinderType == CMAXVarsT.CylinderTypeEnum.DNCI || cylinderType == CMAXVarsT.CylinderTypeEnum.DDPC || cylinderType == CMAXVarsT.CylinderTypeEnum.NotConfigured);
                // Sensor values not named above are hidden.
                default:
                    return false;
            }
        }
        #endregion
        #endregion ComboBoxFilter Members
    }
}
