#region File Description
///////////////////////////////////////////////////////////////////////////////
///<summary>
/// Calculate display value from i2t value
///</summary>
///////////////////////////////////////////////////////////////////////////////
#endregion

using System;
using System.Linq;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	///<summary>
	/// Provides a Calculation Method that maps an i2t device value to a percentage display value.
	///</summary>
	public class MapToDisplayValueI2t: EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		/// <summary>
		/// 	<para>Constructor</para>
		/// </summary>
		public MapToDisplayValueI2t(IEditorServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		/// <summary>
		/// 	<para>number of parameters needed to calculate (one)</para>
		/// </summary>
		protected override int RequiredOperands
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// 	<para>number of parameters expected to perform the operation (must be specified)</para>
		/// </summary>
		protected override int MaxOperands
		{
			get
			{
				return RequiredOperands;
			}
		}

		/// <summary>
		/// 	<para>The operation that will be completed</para>
		/// </summary>
		protected override string Operation
		{
			get
			{
				return "MapToDisplayValueI2t";
			}
		}
		
		/// <summary>
		/// 	<para>Do the real calculation, this method will be invoked if all input values are correct</para>
		/// </summary>
		protected override Variant Calculate()
		{
			// Only the first operand is read, because RequiredOperands and MaxOperands both fix
			// the count at one.
			long plantValue = Operands[0].Var.Value.LongValue;
			return (Variant)MapToDisplayValueI2t.CalculateDisplayValue(ServiceProvider, plantValue);
		}
		/// <summary>
		/// Static so other code can get the same percentage without building a calculation object.
		/// </summary>
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
		{
			UnitType displayUnit = serviceProvider.UnitTable["PercentFine"];
			// Full scale is 65535, so 65535 gives 100 and 32768 gives about 50.0008. The multiply
			// runs in double, so large long inputs do not overflow; negative inputs give negative
			// percentages.
			double displayValue = deviceValue * 100d / 65535d;
			// Rounding uses the edit precision of the "PercentFine" unit, so the shown value
			// matches what that unit lets the user type; with precision 2, 50.0008 becomes 50.
			return Math.Round(displayValue, displayUnit.EditPrecision);
		}
	}
}
