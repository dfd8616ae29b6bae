/*
 * Converts the user-defined motor inductance between device and display values using a single
 * factor from the parameter set's factor group. It divides by the factor for display and
 * multiplies by it for the device.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorInductance
{
	public abstract class MapUserDefinedMotorInductance : EnhancedFunctionCalc
	{
		#region Constructors

		protected MapUserDefinedMotorInductance(IEditorServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#endregion

		#region Methods

		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
		{
			double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorMotorInductance.Value;
			UnitType unit = serviceProvider.UnitTable["UserDefinedMotorInductance"];

			// E.g. device value 1500 with factor 1000 gives 1.5, which is then rounded to the
			// unit's edit precision with midpoints going to even.
			double displayValue = deviceValue / factor;
			return Math.Round(displayValue, unit.EditPrecision);
		}

		/// <summary>
		/// Multiplies by the factor and rounds to the nearest whole number.
		/// </summary>
		public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
		{
			double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorMotorInductance.Value;

			double deviceValue = displayValue * factor;
			// Reversing that example, 1.5 * 1000 = 1500; a product of 2.5 rounds to 3.
			return (long)Math.Round(deviceValue, MidpointRounding.AwayFromZero);
		}

		#endregion
	}
}
