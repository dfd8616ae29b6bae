/*
 * Converts a velocity device value to display form with a fixed divisor instead of the velocity
 * factor from the parameter set. The axis index only selects the velocity unit whose edit
 * precision sets the rounding; Calculate reads the device value and the axis index from its two
 * operands and forwards both.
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
	public class MapToDisplayValueVelocityIndependent : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		#region Construction
		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005955 / 2009-02-25:	constructor has been given a parameter</summary>
		public MapToDisplayValueVelocityIndependent(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }
		#endregion

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int RequiredOperands { get { return 2; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int MaxOperands { get { return RequiredOperands; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005893 / 2009-03-11:	typO changed names of the vars defined before</summary>
		protected override string Operation { get { return "MapToDisplayValueVelocityIndependent"; } }

		///<summary>KC005860 / 2009-08-31:	created</summary>
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int axisIndex, Int64 deviceValue)
		{
			//WV 856
			UnitType unit = serviceProvider.UnitTable[UnitTypeManager.GetVelocityUnitType(axisIndex)];
			// The divisor is fixed, and the unit's Factor is not applied: 8192 gives 2.0 and 6144
			// gives 1.5 on every axis.
			double result = deviceValue / 4096.0d;
			// Rounds to the edit precision of the axis velocity unit, midpoints to even; a
			// precision outside 0 to 15 makes Math.Round throw.
			return Math.Round(result, unit.EditPrecision);
		}

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override Variant Calculate()
		{
			// Operand 0 is the device value and operand 1 the axis index.
			long deviceValue = Operands[0].Var.Value.LongValue;
			int axisIndex = Operands[1].Var.Value.IntValue;

			return CalculateDisplayValue(ServiceProvider, axisIndex, deviceValue);
		}
	}
}
