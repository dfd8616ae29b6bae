/*
 * Per-axis filter for trace signal entries. Two flags fixed at construction and the axis's current
 * encoder flag are passed to CmmxBaseLogic, which decides visibility.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters
{
    public class TraceSignalTypeFilter : AxisComboBoxFilter
    {
        /// <summary>
        /// Both flags are set once in the constructor and never change, so one instance applies the
        /// same settings on every call.
        /// </summary>
        private readonly bool _filterDigital;
        private readonly bool _isTrigger;

        public TraceSignalTypeFilter(int axisIndex, bool filterDigital, bool isTrigger)
            : base(axisIndex)
        {
            _filterDigital = filterDigital;
            _isTrigger = isTrigger;
        }

        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            if (enumEntry == null)
            {
                throw new ArgumentNullException(nameof(enumEntry));
            }

            var traceSignal = (CMMXBaseVarsT.TraceSignalEnum) enumEntry.Value;
            var isEncoderInstalled = Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value;

            // The flags go in the order isTrigger, filterDigital, which is the reverse of the
            // constructor parameters; keep that order when editing.
            return CmmxBaseLogic.IsValidTraceSignal(traceSignal, _isTrigger, _filterDigital, isEncoderInstalled);
        }

        protected override void InitPsp()
        {
            base.InitPsp();
            AddVariableDependency(((Variable) Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled).FullName);
        }
    }
}
