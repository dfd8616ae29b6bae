using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public class ConfigurationWizardCylinderDiameterFilter : AxisComboBoxFilter
    {
        #region Public Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ConfigurationWizardCylinderDiameterFilter"/> class.
        /// </summary>
        public ConfigurationWizardCylinderDiameterFilter(int axisIndex)
            : base(axisIndex)
        {
        }
        #endregion Public Construction

        #region ComboBoxFilter Members

        #region protected override void InitPsp()

        protected override void InitPsp()
        {
            base.InitPsp();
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
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;
            CMAXVarsT.CylinderDiameterFixedEnum cylinderDiameterTypeEnum = (CMAXVarsT.CylinderDiameterFixedEnum)enumEntry.Value;
            return CMAXLogic.IsValidCylinderDiameterFixed(cylinderType, cylinderDiameterTypeEnum);
        }
        #endregion
        #endregion ComboBoxFilter Members
    }
}
