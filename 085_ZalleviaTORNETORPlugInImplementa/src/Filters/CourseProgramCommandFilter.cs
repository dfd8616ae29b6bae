/*
 * Per-axis filter that shows only the course program commands CmmxBaseLogic accepts for the axis's
 * encoder installation state.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters
{
    public class CourseProgramCommandFilter : AxisComboBoxFilter
    {
        public CourseProgramCommandFilter(int axisIndex)
            : base(axisIndex)
        {
        }

        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            if (enumEntry == null)
            {
                throw new ArgumentNullException(nameof(enumEntry));
            }

            var commandEnum = (CMMXBaseVarsT.CourseProgramCommandEnum) enumEntry.Value;
            // The encoder flag is read again on every call, so visibility follows its current
            // value.
            var isEncoderInstalled = Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value;

            return CmmxBaseLogic.IsValidCourseProgramCommand(commandEnum, isEncoderInstalled);
        }

        protected override void InitPsp()
        {
            base.InitPsp();
            // Declares the encoder flag as a dependency, matching the one variable that
            // EnumEntryVisible reads.
            AddVariableDependency(((Variable) Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled).FullName);
        }
    }
}
