/*
 * Converts a raw device value into a percentage for display, with no axis dependency.
 * CalculateDisplayValue scales the value against 65535 and rounds it to the precision of the
 * PercentFine unit; Calculate reads its single operand and forwards it.
 */
using System;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	///<summary>
	///KC005660 / 2009-01-20:	created
	///KC009821 / 2010-02-09:	Moved from Zallevia.TORNETOR.PlugInImplementation.PhysicalDevices.Controllers
	///</summary>
	public class MapToDisplayValueI2T : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		#region Construction
		///<summary>KC005660 / 2009-01-05:	created</summary>
		///<summary>KC005955 / 2009-02-25:	constructor has been given a parameter</summary>
		public MapToDisplayValueI2T(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }
		#endregion

		///<summary>KC005660 / 2009-01-20:	created</summary>
		protected override int RequiredOperands { get { return 1; } }

		///<summary>KC005660 / 2009-01-20:	created</summary>
		protected override int MaxOperands { get { return RequiredOperands; } }

		///<summary>KC005660 / 2009-01-20:	created</summary>
		protected override string Operation { get { return "MapToDisplayValueI2T"; } }
		
		///<summary>KC005660 / 2009-07-02:	created</summary>
		///<summary>KC005860 / 2009-08-31:	changed to public static</summary>
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, Int64 deviceValue)
		{
			//WV 856
			UnitType unit;
			// Only EditPrecision is taken from this unit; its Factor plays no part in the result.
			unit = serviceProvider.UnitTable["PercentFine"];
			// 65535 maps to 100 and 32768 to about 50.0008. Nothing clamps the result, so device
			// values above 65535 give more than 100 and negative ones give negative percentages.
			double result = deviceValue * 100d / 65535d;
			return Math.Round(result, unit.EditPrecision);
		}

		///<summary>KC005660 / 2009-01-20:	created</summary>
		protected override Variant Calculate()
		{
			// The single operand is read as a long and passed on unchanged.
			Int64 deviceValue = Operands[0].Var.Value.LongValue;

			return CalculateDisplayValue(ServiceProvider, deviceValue);
		}
	}
}
