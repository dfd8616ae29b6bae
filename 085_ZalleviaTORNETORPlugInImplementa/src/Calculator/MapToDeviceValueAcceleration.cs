/*
 * Converts an acceleration entered in display units into the integer value written to the device
 * for one axis. The static CalculateDeviceValue does the work and can be called directly by other
 * calculators, as UpdateRampConnections does. Calculate only unpacks two operands, the display
 * value and the axis index, and forwards them.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	///<summary>SD005607  / 2008-12-08:  created</summary>
	public class MapToDeviceValueAcceleration : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		#region Construction
		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005955 / 2009-02-25:	constructor has been given a parameter</summary>
		public MapToDeviceValueAcceleration(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }
		#endregion

		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005859 / 2009-11-02: SD006408_Problem_decelleration_not_working_with_external_axis_2410.eML</summary>
		protected override int RequiredOperands { get { return 2; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int MaxOperands { get { return RequiredOperands; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005859 / 2009-11-02: SD006408_Problem_decelleration_not_working_with_external_axis_2410.eML</summary>
		protected override string Operation { get { return "MapToDeviceValueAcceleration"; } }

		///<summary>KC005860 / 2009-11-02:	created</summary>
		public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, int axisIndex, double displayValue)
		{
			// The factor lookup does not use axisIndex, so every axis gets the same acceleration
			// factor from the shared parameter set; only the unit below depends on the axis.
			double factor = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.FactorGroup.Acceleration.Value;
			UnitType unit = serviceProvider.UnitTable[UnitTypeManager.GetAccelerationUnitType(axisIndex)];
			// Both factors multiply: 2.5 with factor 1000 and unit factor 1 gives 2500. Math.Round
			// without a mode sends midpoints to the even neighbour, so 2.5 becomes 2 and 3.5
			// becomes 4.
			double result =	displayValue * factor * unit.Factor;
			// Rounded to the nearest increment, so 2499.9 becomes 2500.
			return (long)System.Math.Round(result);
		}

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override Variant Calculate()
		{
			// Callers must supply the display value as operand 0 and the axis index as operand 1.
			double displayValue = Operands[0].Var.Value.DoubleValue;
			int axisIndex = Operands[1].Var.Value.IntValue;

			return CalculateDeviceValue(ServiceProvider, axisIndex, displayValue);
		}
	}
}
