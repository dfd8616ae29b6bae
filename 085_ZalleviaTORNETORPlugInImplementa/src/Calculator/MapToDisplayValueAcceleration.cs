/*
 * Converts an acceleration device value back into display units for one axis by dividing by the
 * same two factors that MapToDeviceValueAcceleration multiplies by. CalculateDisplayValue rounds
 * the quotient to the edit precision of the axis acceleration unit, while CalculateTechnicalLimit
 * keeps only its whole-number part. Calculate reads the device value and the axis index from its
 * two operands and returns the rounded display value.
 */
using System;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	///<summary>SD005607  / 2008-12-08:  created</summary>
	public class MapToDisplayValueAcceleration : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		#region Construction
		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005955 / 2009-02-25:	constructor has been given a parameter</summary>
		public MapToDisplayValueAcceleration(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }
		#endregion

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int RequiredOperands { get { return 2; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int MaxOperands { get { return RequiredOperands; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005893 / 2009-03-11:	typO changed names of the vars defined before</summary>
		protected override string Operation { get { return "MapToDisplayValueAcceleration"; } }

		///<summary>KC005860 / 2009-09-01:	created</summary>
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int axisIndex, Int64 deviceValue)
		{
			double factor = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.FactorGroup.Acceleration.Value;
			UnitType unit = serviceProvider.UnitTable[UnitTypeManager.GetAccelerationUnitType(axisIndex)];
			// Dividing by both factors undoes the device mapping: 2500 with factor 1000 and unit
			// factor 1 gives 2.5. A zero factor yields infinity, or NaN when the device value is
			// also zero.
			double result = deviceValue / factor / unit.Factor;

			// Rounds to EditPrecision decimal places with midpoints to even, so 2.25 at precision
			// 1 gives 2.2; Math.Round throws ArgumentOutOfRangeException for a precision outside 0
			// to 15.
			return Math.Round(result, unit.EditPrecision);
		}

        ///<summary>KC005860 / 2009-09-01:	created</summary>
        public static double CalculateTechnicalLimit(IEditorServiceProvider serviceProvider, int axisIndex, Int64 deviceValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.FactorGroup.Acceleration.Value;
            UnitType unit = serviceProvider.UnitTable[UnitTypeManager.GetAccelerationUnitType(axisIndex)];
            double result = deviceValue / factor / unit.Factor;

            // The cast truncates toward zero instead of rounding, so 12.9 gives 12 and -12.9 gives
            // -12; the int is then widened back to double for the return.
            return (int)result;
        }

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override Variant Calculate()
		{
			// Operand 0 is the device value and operand 1 the axis index.
			Int64 deviceValue = Operands[0].Var.Value.LongValue;
			int axisIndex = Operands[1].Var.Value.IntValue;

			return CalculateDisplayValue(ServiceProvider, axisIndex, deviceValue);
		}
	}
}
