/*
 * Exposes the two-operand function "MapToDeviceValueWorkingStroke", which converts a display
 * stroke into a device integer. It multiplies the value by the FactorGroup position ratio from the
 * parameters and by the Factor of the position unit type chosen for the axis index.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
	using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
	
	public class MapToDeviceValueWorkingStroke : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		public MapToDeviceValueWorkingStroke(IEditorServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		protected override int RequiredOperands
		{
			get { return 2; }
		}

		protected override int MaxOperands
		{
			get { return RequiredOperands; }
		}

		protected override string Operation
		{
			get { return "MapToDeviceValueWorkingStroke"; }
		}

		public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, int axisIndex, double displayValue)
		{
            var scalingRatio = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.FactorGroup.Position.Value;
            var positionUnitType = serviceProvider.UnitTable[UnitTypeManager.GetPositionUnitType(axisIndex)];

		    // E.g. 100 with ratio 3 and unit factor 0.5 gives 150. The product truncates toward
		    // zero, so 150.9 would become 150.
		    var deviceValue = displayValue*scalingRatio*positionUnitType.Factor;
		    return (long)deviceValue; 
        }

		protected override Variant Calculate()
		{
            var workingStroke = Operands[0].Var.Value.DoubleValue;
            var axis = Operands[1].Var.Value.IntValue;
            // The operand order is the value first and the axis index second.
            return CalculateDeviceValue(ServiceProvider, axis, workingStroke);
		}
	}
}
