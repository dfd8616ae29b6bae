/*
 * Takes a record type and a position value as operands. For the record types GotoPosAbs,
 * GotoPosRel and JerkLimited, it returns the device value computed by
 * MapToDeviceValue.CalculatePositionDeviceValue, and for every other record type it yields 0.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// <para>Calculator maps a profile position e.g system (mm or degree) to controller value (encoder increments).</para>
    /// </summary>
    public class MapRecordTargetToDeviceValue : EnhancedFunctionCalc<ICMMOBaseVarsT>
    {
        public MapRecordTargetToDeviceValue(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 2; } }
        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation
        {
            get { return "MapRecordTargetToDeviceValue"; }
        }

        protected override Variant Calculate()
        {
            int recordType = Operands[0].Var.Value.IntValue;
            // Read as a double here, whereas MapRecordTargetToDisplayValue reads its position
            // operand as a long.
            double posValue = Operands[1].Var.Value.DoubleValue;

            CMMOBaseVarsT.RecordTypesEnum recordTypeEnum = (CMMOBaseVarsT.RecordTypesEnum)recordType;
            switch (recordTypeEnum)
            {
                case CMMOBaseVarsT.RecordTypesEnum.GotoPosAbs:
                case CMMOBaseVarsT.RecordTypesEnum.GotoPosRel:
                case CMMOBaseVarsT.RecordTypesEnum.JerkLimited:
                    return (Variant)MapToDeviceValue.CalculatePositionDeviceValue(ServiceProvider, (double)posValue);
            }

            // Any other record type, including an integer outside the enum, falls through to 0
            // rather than passing the position on.
            return (Variant)0;
        }
    }
}
