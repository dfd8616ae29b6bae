/*
 * Converts a velocity device value back into display units for one axis by dividing by the shared
 * velocity factor and the unit factor of the axis velocity unit. CalculateDisplayValue rounds the
 * quotient to that unit's edit precision, while CalculateTechnicalLimit truncates the same
 * quotient to a whole number. Calculate reads the device value and the axis index from its two
 * operands and returns the rounded display value.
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
	public class MapToDisplayValueVelocity : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		#region Construction
		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005955 / 2009-02-25:	constructor has been given a parameter</summary>
		public MapToDisplayValueVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }
		#endregion

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int RequiredOperands { get { return 2; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int MaxOperands { get { return RequiredOperands; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005893 / 2009-03-11:	typO changed names of the vars defined before</summary>
		protected override string Operation { get { return "MapToDisplayValueVelocity"; } }

		///<summary>KC005860 / 2009-08-31:	created</summary>
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int axisIndex, Int64 deviceValue)
		{
			//WV 856
			double factor = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.FactorGroup.Velocity.Value;
			// Only the unit depends on axisIndex; the velocity factor above is read the same way
			// for every axis.
			UnitType unit = serviceProvider.UnitTable[UnitTypeManager.GetVelocityUnitType(axisIndex)];
			// 3000 with factor 100 and unit factor 2 gives 15.0. A zero factor gives infinity, or
			// NaN for a zero device value.
			double result = deviceValue / factor / unit.Factor;

			// Rounds to EditPrecision decimals with midpoints to even, so 1.25 at precision 1
			// gives 1.2.
			return Math.Round(result, unit.EditPrecision);
		}

        ///<summary>KC005860 / 2009-09-01:	created</summary>
        public static double CalculateTechnicalLimit(IEditorServiceProvider serviceProvider, int axisIndex, Int64 deviceValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.FactorGroup.Velocity.Value;
            UnitType unit = serviceProvider.UnitTable[UnitTypeManager.GetVelocityUnitType(axisIndex)];
            double result = deviceValue / factor / unit.Factor;

            // The cast drops the fraction toward zero, so 15.9 gives 15 and -15.9 gives -15,
            // before widening back to double.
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
