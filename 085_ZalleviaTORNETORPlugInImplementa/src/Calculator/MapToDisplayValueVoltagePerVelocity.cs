/*
 * Converts a voltage-per-velocity device value into display units for one axis. It uses the
 * velocity factor and the axis velocity unit, multiplies the device value by 10 before dividing by
 * both, and rounds to that unit's edit precision. Calculate reads the device value and the axis
 * index from its two operands and forwards them.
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
	///<summary>KC005893 / 2009-03-11:	2 operands u. 2 variable names: typO in calcVarName+chgCodeAccordingly</summary>
	public class MapToDisplayValueVoltagePerVelocity : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		#region Construction
		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005955 / 2009-02-25:	constructor has been given a parameter</summary>
		public MapToDisplayValueVoltagePerVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }
		#endregion

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int RequiredOperands { get { return 2; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int MaxOperands { get { return RequiredOperands; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005893 / 2009-03-11:	typO changed names of the vars defined before</summary>
		protected override string Operation { get { return "MapToDisplayValueVoltagePerVelocity"; } }

		///<summary>KC005860 / 2009-09-01:	created</summary>
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int axisIndex, Int64 deviceValue)
		{
			// The factor lookup ignores axisIndex; only the unit on the next line depends on the
			// axis.
			double factor = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.FactorGroup.Velocity.Value;
			UnitType unit = serviceProvider.UnitTable[UnitTypeManager.GetVelocityUnitType(axisIndex)];
			// The extra factor of 10 is applied first: 500 with factor 1000 and unit factor 1
			// gives 5.0. A zero factor gives infinity, or NaN for a zero device value.
			double result = ((deviceValue * 10.0d) / factor) / unit.Factor;

			// Rounds to EditPrecision decimals with midpoints to even.
			return Math.Round(result, unit.EditPrecision);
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
