/*
 * Converts a working stroke device value into display units for one axis. It divides by the shared
 * position factor and the factor of the axis coarse position unit, then rounds to that unit's edit
 * precision. Calculate reads the device value and the axis index from its two operands and
 * forwards them.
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
	///<summary>KC005660 / 2009-08-29:	duplicated from Position</summary>
	///<summary>KC009821 / 2010-02-09:	Moved from Zallevia.TORNETOR.PlugInImplementation.PhysicalDevices.Controllers</summary>
	public class MapToDisplayValueWorkingStroke : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		#region Construction
		///<summary>KC005659 / 2009-08-29:	created</summary>
		public MapToDisplayValueWorkingStroke(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }
		#endregion

		///<summary>KC005659 / 2009-08-29:	created</summary>
		protected override int RequiredOperands { get { return 2; } }

		///<summary>KC005659 / 2009-08-29:	created</summary>
		protected override int MaxOperands { get { return RequiredOperands; } }

		///<summary>KC005659 / 2009-08-29:	created</summary>
		protected override string Operation { get { return "MapToDisplayValueWorkingStroke"; } }

		///<summary>KC005860 / 2009-09-01:	created</summary>
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int axisIndex, Int64 deviceValue)
		{
			// The position factor is read without axisIndex, so it is shared by every axis.
			double factor = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.FactorGroup.Position.Value;
			// The coarse position unit is used here, so the divisor and precision can differ from
			// MapToDisplayValuePosition for the same device value.
			UnitType unit = serviceProvider.UnitTable[UnitTypeManager.GetPositionCoarseUnitType(axisIndex)];
            // 150000 with factor 1000 and unit factor 100 gives 1.5. A zero factor gives infinity,
            // or NaN for a zero device value.
            double result = deviceValue / factor / unit.Factor;
            
            // Rounds to EditPrecision decimals with midpoints to even.
            return Math.Round(result, unit.EditPrecision);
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
