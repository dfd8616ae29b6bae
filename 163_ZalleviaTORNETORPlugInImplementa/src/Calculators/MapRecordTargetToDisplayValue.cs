/*
 * Mirrors MapRecordTargetToDeviceValue: reads a record type and a raw long position. For
 * GotoPosAbs, GotoPosRel and JerkLimited it returns
 * MapToDisplayValue.CalculatePositionDisplayValue of that position, and all other record types
 * give 0.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{

    /// <summary>
    /// <para>Calculator that maps a CAN bus device value e.g. a profile position (encoder increments) to a value to be displayed. Depending on the record type</para>
    /// </summary>
    public class MapRecordTargetToDisplayValue : EnhancedFunctionCalc<ICMMOBaseVarsT>
    {
        public MapRecordTargetToDisplayValue(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 2; } }
        protected override int MaxOperands { get { return RequiredOperands; } }

        protected override string Operation
        {
            get { return "MapRecordTargetToDisplayValue"; }
        }

        protected override Variant Calculate()
        {

            int recordType = Operands[0].Var.Value.IntValue;
            long posValue = Operands[1].Var.Value.LongValue;

            CMMOBaseVarsT.RecordTypesEnum recordTypeEnum = (CMMOBaseVarsT.RecordTypesEnum)recordType;
            switch (recordTypeEnum)
            {
                case CMMOBaseVarsT.RecordTypesEnum.GotoPosAbs:
                case CMMOBaseVarsT.RecordTypesEnum.GotoPosRel:
                case CMMOBaseVarsT.RecordTypesEnum.JerkLimited:
                    // The long widens to double, and the helper scales it by ten to the configured
                    // accuracy, divides by the Position unit factor and rounds to that unit's edit
                    // precision. For example, 12340 with accuracy -3, factor 1 and precision 2
                    // gives 12.34.
                    return (Variant)MapToDisplayValue.CalculatePositionDisplayValue(ServiceProvider, posValue);
            }

            return (Variant)0;
        }
    }
}
