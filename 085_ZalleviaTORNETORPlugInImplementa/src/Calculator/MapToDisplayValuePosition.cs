/*
 * Converts a position device value back into display units for one axis by dividing by the shared
 * position factor and the unit factor of the axis position unit. CalculateDisplayValue rounds the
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
	///<summary>KC005659 / 2009-02-10:	created</summary>
	///<summary>KC005659 / 2009-02-19:	absolute limits of z coordinate are now updated</summary>
	///<summary>KC005859 / 2009-11-04:	corrected after refactoring</summary>
	///<summary>KC009821 / 2010-02-09:	Moved from Zallevia.TORNETOR.PlugInImplementation.PhysicalDevices.Controllers</summary>
	public class MapToDisplayValuePosition : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		#region Construction
		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005955 / 2009-02-25:	constructor has been given a parameter</summary>
		public MapToDisplayValuePosition(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }
		#endregion

		///<summary>KC005659 / 2009-02-10:	created</summary>
		protected override int RequiredOperands { get { return 2; } }

		///<summary>KC005659 / 2009-02-10:	created</summary>
		protected override int MaxOperands { get { return RequiredOperands; } }

		///<summary>KC005659 / 2009-02-10:	created</summary>
		protected override string Operation { get { return "MapToDisplayValuePosition"; } }

		///<summary>KC005860 / 2009-09-01:	created</summary>
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int axisIndex, Int64 deviceValue)
		{
			// The position factor is read without axisIndex, so it is the same for every axis; the
			// axis only selects the unit on the next line.
			double factor = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.FactorGroup.Position.Value;
			UnitType unit = serviceProvider.UnitTable[UnitTypeManager.GetPositionUnitType(axisIndex)];
            // 150000 with factor 1000 and unit factor 10 gives 15.0. A zero factor gives infinity,
            // or NaN for a zero device value.
            double result = deviceValue / factor / unit.Factor;

			// Rounds to EditPrecision decimals with midpoints to even; Math.Round throws
			// ArgumentOutOfRangeException for a precision outside 0 to 15.
			return Math.Round(result, unit.EditPrecision);
		}

        ///<summary>KC005860 / 2009-09-01:	created</summary>
        public static double CalculateTechnicalLimit(IEditorServiceProvider serviceProvider, int axisIndex, Int64 deviceValue)
        {
            double factor = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.FactorGroup.Position.Value;
            UnitType unit = serviceProvider.UnitTable[UnitTypeManager.GetPositionUnitType(axisIndex)];
            double result = deviceValue / factor / unit.Factor;
            // The cast drops the fraction toward zero, so 15.7 gives 15 and -15.7 gives -15,
            // before widening back to double.
            return (int)result;
        }

		///<summary>KC005659 / 2009-02-10:	created</summary>
		protected override Variant Calculate()
		{
			// Operand 0 is the device value and operand 1 the axis index.
			Int64 deviceValue = Operands[0].Var.Value.LongValue;
			int axisIndex = Operands[1].Var.Value.IntValue;

			return CalculateDisplayValue(ServiceProvider, axisIndex, deviceValue);
		}
	}
}
