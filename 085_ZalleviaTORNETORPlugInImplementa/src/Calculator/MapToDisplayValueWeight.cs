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
	///<summary>KC005659 / 2009-02-19:	absolute limits of weight coordinate are now updated</summary>
	///<summary>KC005860 / 2009-09-01:	unit conversion takes place in Manager classes now</summary>
	///<summary>KC009821 / 2010-02-09:	Moved from Zallevia.TORNETOR.PlugInImplementation.PhysicalDevices.Controllers</summary>
	public class MapToDisplayValueWeight : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		#region Construction
		///<summary>KC005659 / 2009-02-10:	created</summary>
		///<summary>KC005955 / 2009-02-25:	constructor has been given a parameter</summary>
		public MapToDisplayValueWeight(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }
		#endregion

		///<summary>KC005659 / 2009-02-10:	created</summary>
		protected override int RequiredOperands { get { return 2; } }

		///<summary>KC005659 / 2009-02-10:	created</summary>
		protected override int MaxOperands { get { return RequiredOperands; } }

		///<summary>KC005659 / 2009-02-10:	created</summary>
		protected override string Operation { get { return "MapToDisplayValueWeight"; } }

		///<summary>KC005659 / 2009-02-10:	created</summary>
		///<summary>KC005660 / 2009-07-02:	changed to have no dependencies to drive controllers</summary>
		///<summary>KC005860 / 2009-08-31:	changed to public static</summary>
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int axisIndex, Int64 deviceValue)
		{
			//WV 856
			UnitType unit = serviceProvider.UnitTable[UnitTypeManager.GetWeightUnitType(axisIndex)];
			// The device value is in thousandths, so 2500 shows as 2.5.
			double result = deviceValue / 1000.0d;
			// The result is rounded to the weight unit's edit precision.
			return Math.Round(result, unit.EditPrecision);
		}

		///<summary>KC005659 / 2009-02-10:	created</summary>
		///<summary>KC005660 / 2009-07-02:	changed to have no dependencies to drive controllers</summary>
		///<summary>KC005860 / 2009-08-31:	changed to public static</summary>
		public static double CalculateTechnicalLimit(IEditorServiceProvider serviceProvider, int axisIndex, Int64 deviceValue)
		{
            // This uses the same thousandths scaling as the display value, but it ignores the unit
            // and the axis index.
            double result = deviceValue / 1000.0d;
            // The cast truncates toward zero rather than rounding, so 2999 gives 2 and -2999 gives
            // -2. A quotient beyond the int range does not give a meaningful limit.
            return (int)result;
        }

		///<summary>KC005659 / 2009-02-10:	created</summary>
		protected override Variant Calculate()
		{
			// Operand 0 is the raw weight value and operand 1 is the axis index.
			long deviceValue = Operands[0].Var.Value.LongValue;
			int axisIndex = Operands[1].Var.Value.IntValue;

			// Calculate always returns the rounded display value, never the truncated limit.
			return CalculateDisplayValue(ServiceProvider, axisIndex, deviceValue);
		}
	}
}
