using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public class ConfigurationWizardValveTypeFilter : AxisComboBoxFilter
    {
        #region Public Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ConfigurationWizardValveTypeFilter"/> class.
        /// </summary>
        public ConfigurationWizardValveTypeFilter(int axisIndex)
            : base(axisIndex)
        {
        }
        #endregion Public Construction

        #region ComboBoxFilter Members

        #region protected override void InitPsp()
        protected override void InitPsp()
        {
            base.InitPsp();
            AddVariableDependency(Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Valve.Type.FullName);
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
            CMAXVarsT.ValveTypeEnum valveType = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Valve.Type.Value;
            switch ((CMAXVarsT.SensorTypeEnum)enumEntry.Value)
            {
                case (CMAXVarsT.SensorTypeEnum.NotConfigured):
                    return (valveType == CMAXVarsT.ValveTypeEnum.NotConfigured);
                default:
                    return true;
            }

        }
        #endregion
        #endregion ComboBoxFilter Members
    }
}
