/*
 * Hides the Force control type for one axis while that axis's DisableForce flag is set; every
 * other control type stays visible.
 */
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public class ControlTypeFilter : AxisComboBoxFilter
    {
        #region Construction and Disposing

        #region public ControlTypeFilter(int axisIndex)
        /// <summary>
        /// Creates a new instance of <see cref="ControlTypeFilter"/> class.
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        public ControlTypeFilter(int axisIndex)
            :base(axisIndex)
        {
        }
        #endregion
        #endregion

        #region ComboBoxFilter Members

        #region protected override void InitPsp()
        protected override void InitPsp()
        {
            base.InitPsp();
            // DisableForce is the only variable EnumEntryVisible reads, so it is the one
            // dependency added on top of the base registration.
            AddVariableDependency(Params.CMAX.Axis[AxisIndex].DisableForce.FullName);
        }
        #endregion

        #region public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            CMAXVarsT.ControlTypeEnum controlTypeEnum = (CMAXVarsT.ControlTypeEnum)enumEntry.Value;
            switch (controlTypeEnum)
            {
                case CMAXVarsT.ControlTypeEnum.Force:
                    // Example: DisableForce true returns false and Force drops out of the list,
                    // while false keeps it visible.
                    return !Params.CMAX.Axis[AxisIndex].DisableForce.Value;
                default:
                    return true;
            }
        }
        #endregion
        #endregion ComboBoxFilter Members

    }
}
