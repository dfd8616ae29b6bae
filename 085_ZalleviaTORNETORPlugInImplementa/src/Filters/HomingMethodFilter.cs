/*
 * Per-axis filter that shows only the homing methods CmmxBaseLogic accepts, given whether the axis
 * has an encoder installed.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters
{
    public class HomingMethodFilter : AxisComboBoxFilter
    {
        public HomingMethodFilter(int axisIndex)
            : base(axisIndex)
        {
        }

        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            if (enumEntry == null)
            {
                throw new ArgumentNullException(nameof(enumEntry));
            }

            var isEncoderInstalled = Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value;
            var homingMethod = (CMMXBaseVarsT.AxisHomingDestinationEnum) enumEntry.Value;

            // The encoder flag comes first in this call, unlike the other filters' CmmxBaseLogic
            // calls, which pass the enum value first.
            return CmmxBaseLogic.IsValidHomingMethod(isEncoderInstalled, homingMethod);
        }

        protected override void InitPsp()
        {
            base.InitPsp();
            // Declares the encoder flag that EnumEntryVisible reads as a dependency.
            AddVariableDependency(((Variable) Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled).FullName);
        }
    }
}
