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
	///<summary>KC005659 / 2009-11-06:   corrected: index of Position used ... fQ004688_Minus_nicht_mehr_moeglich_bei_Eingabe_eingelernter_LageSW_2409_2410</summary>
	public class MapToDeviceValuePosition : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		#region Construction
		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005955 / 2009-02-25:	constructor has been given a parameter</summary>
		public MapToDeviceValuePosition(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }
		#endregion

		///<summary>KC005659 / 2009-02-10:	created</summary>
		///<summary>KC005659 / 2009-11-06:  corrected ... should be 2 not 1</summary>
		protected override int RequiredOperands { get { return 2; } }

		///<summary>KC005659 / 2009-02-10:	created</summary>
		protected override int MaxOperands { get { return RequiredOperands; } }

		///<summary>KC005659 / 2009-02-10:	created</summary>
		protected override string Operation { get { return "MapToDeviceValuePosition"; } }

		///<summary>KC005860 / 2009-09-02:	created</summary>
		public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, int axisIndex, double displayValue)
		{
			// This is the inverse of the position display conversion: it multiplies by the axis
			// position factor and the unit factor.
			double factor = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.FactorGroup.Position.Value;
			// The axis index selects the position unit, so the correct axis must be passed or the
			// scaling is wrong.
			UnitType unit = serviceProvider.UnitTable[UnitTypeManager.GetPositionUnitType(axisIndex)];
			// For example, 12.5 with a factor of 1000 and a unit factor of 1 gives 12500.
			double result =	displayValue * factor * unit.Factor;
			// The cast truncates toward zero, so 12499.7 becomes 12499.
			long retVal = (long)result;
			// Only positive results are capped at Int32.MaxValue, so a positive input never
			// exceeds the 32-bit device range. Negative results pass through uncapped.
			if (displayValue > 0 && retVal > Int32.MaxValue) { retVal = Int32.MaxValue; }
			return retVal;
		}

		///<summary>KC005659 / 2009-02-10:	created</summary>
		protected override Variant Calculate()
		{
			// The display value arrives as a double; the axis index comes from the second operand.
			double displayValue = Operands[0].Var.Value.DoubleValue;
			int axisIndex = Operands[1].Var.Value.IntValue;

			// The returned long is placed directly into the Variant.
			return CalculateDeviceValue(ServiceProvider, axisIndex, displayValue);
		}
	}
}
