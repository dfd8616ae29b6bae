/*
 * Limits the fixed cylinder diameters offered for one axis to those that
 * CMAXLogic.IsValidCylinderDiameterFixed accepts for the axis's configured cylinder type.
 */
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public class CylinderDiameterFilter : AxisComboBoxFilter
    {
        #region Construction and Disposing

        #region public CylinderDiameterFilter(int axisIndex)
        public CylinderDiameterFilter(int axisIndex) : base(axisIndex)
        {
        }
        #endregion

        #endregion

        #region ComboBoxFilter Members
        #region protected override void InitPsp()
        protected override void InitPsp()
        {
            base.InitPsp();
            // Registers the Configuration cylinder type, the same path EnumEntryVisible reads; the
            // wizard variant reads DeviceHardwareConfiguration instead.
            AddVariableDependency(Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.FullName);
        }
        #endregion

        #region public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;
            // The entry's raw value is cast straight to the diameter enum, and the pairing rule
            // itself is decided in CMAXLogic.
            CMAXVarsT.CylinderDiameterFixedEnum cylinderDiameterTypeEnum = (CMAXVarsT.CylinderDiameterFixedEnum)enumEntry.Value;
            return CMAXLogic.IsValidCylinderDiameterFixed(cylinderType, cylinderDiameterTypeEnum);
        }
        #endregion
        #endregion ComboBoxFilter Members
    }
}
