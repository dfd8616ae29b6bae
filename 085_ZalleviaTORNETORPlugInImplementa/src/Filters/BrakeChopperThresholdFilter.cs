/*
 * Combo box filter that shows a brake chopper threshold entry only when CmmxBaseLogic accepts that
 * threshold for the controller's current load voltage setting. It also registers the load voltage
 * variable as a dependency of the filter.
 */
using System;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters
{
    public class BrakeChopperThresholdFilter : AxisComboBoxFilter
    {
        public BrakeChopperThresholdFilter(int axisIndex) : base(axisIndex) { }

        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            if (enumEntry == null)
            {
                // A null entry is rejected before its Value is cast to the threshold enum.
                throw new ArgumentNullException("enumEntry");
            }
            var threshold = (CMMXBaseVarsT.BrakeChopperThresholdEnum) enumEntry.Value;
            CMMXBaseVarsT.ConfigurationLoadVoltageEnum loadVoltage = Params.Cmmx.Configuration.Controller.LoadVoltage.Value;
            return CmmxBaseLogic.IsValidBrakeChopperThreshold(threshold, loadVoltage);
        }

        protected override void InitPsp()
        {
            base.InitPsp();
            // The base registration runs first, and then the load voltage variable is added
            // because EnumEntryVisible reads it.
            AddVariableDependency(Params.Cmmx.Configuration.Controller.LoadVoltage.FullName);
        }
    }
}
