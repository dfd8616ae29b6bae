/*
 * Provides two one-operand functions that take an axis index and return the edit precision of a
 * unit. UnitTypeManager turns the index into a unit type key. ServiceProvider.UnitTable, supplied
 * through the constructor and the EnhancedFunctionCalc base, resolves that key to a unit, and its
 * EditPrecision is returned. The two classes differ only in which unit type they look up:
 * acceleration or coarse position.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
	using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

    public class GetUnitTypeAccelerationEditPrecision : EnhancedFunctionCalc<ICMMXBaseVarsT>
    {
        public GetUnitTypeAccelerationEditPrecision(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "GetUnitTypeAccelerationEditPrecision"; }
        }

        protected override Variant Calculate()
        {
            var axisIndex = Operands[0].Var.Value.IntValue;
            // The axis index only picks the unit type. The value returned is that unit's
            // precision, not a converted quantity.
            return ServiceProvider.UnitTable[UnitTypeManager.GetAccelerationUnitType(axisIndex)].EditPrecision;
        }
    }

    public class GetUnitTypePositionCoarseEditPrecision : EnhancedFunctionCalc<ICMMXBaseVarsT>
    {
        public GetUnitTypePositionCoarseEditPrecision(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "GetUnitTypePositionCoarseEditPrecision"; }
        }

        protected override Variant Calculate()
        {
            var axisIndex = Operands[0].Var.Value.IntValue;
            // Same lookup as the acceleration calculator, but through GetPositionCoarseUnitType.
            return ServiceProvider.UnitTable[UnitTypeManager.GetPositionCoarseUnitType(axisIndex)].EditPrecision;
        }
    }
}
