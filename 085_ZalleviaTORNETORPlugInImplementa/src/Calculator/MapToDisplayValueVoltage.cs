/*
 * Converts a raw voltage device value into display form with a fixed divisor and no axis
 * dependency. CalculateDisplayValue rounds the quotient to the precision of the Voltage unit;
 * Calculate reads its single operand and forwards it.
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
	public class MapToDisplayValueVoltage : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		#region Construction
		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005955 / 2009-02-25:	constructor has been given a parameter</summary>
		public MapToDisplayValueVoltage(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }
		#endregion

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int RequiredOperands { get { return 1; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int MaxOperands { get { return RequiredOperands; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005893 / 2009-03-11:	typO changed names of the vars defined before</summary>
		protected override string Operation { get { return "MapToDisplayValueVoltage"; } }

		///<summary>KC005860 / 2009-08-31:	created</summary>
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, Int64 deviceValue)
		{
			//WV 856
			UnitType unit = serviceProvider.UnitTable["Voltage"];
			// Only EditPrecision is used from the unit; its Factor is not applied. 98304 gives 1.5
			// and 65536 gives 1.0.
			double result = deviceValue / 65536.0d;
			// Rounds to EditPrecision decimals with midpoints to even; Math.Round throws for a
			// precision outside 0 to 15.
			return Math.Round(result, unit.EditPrecision);
		}

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override Variant Calculate()
		{
			// The one operand is the device value; no axis index is read.
			long deviceValue = Operands[0].Var.Value.LongValue;

			return CalculateDisplayValue(ServiceProvider, deviceValue);
		}
	}
}
