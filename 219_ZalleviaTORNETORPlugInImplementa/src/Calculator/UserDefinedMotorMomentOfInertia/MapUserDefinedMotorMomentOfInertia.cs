/*
 * Converts the user-defined motor rotor moment of inertia between device and display values, with
 * one calculator class per direction, each taking a single operand. Both helpers fetch a factor
 * and a unit factor from the parameter set on each call. Display conversion multiplies by the unit
 * factor, divides by the factor and rounds to the unit's edit precision. Device conversion divides
 * by the unit factor, multiplies by the factor and rounds half away from zero. Unlike the cam
 * slave position mapping, the unit factor here multiplies rather than divides on the way to the
 * display value.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorMomentOfInertia
{
	public abstract class MapUserDefinedMotorMomentOfInertia : EnhancedFunctionCalc
	{
		#region Constructors

		protected MapUserDefinedMotorMomentOfInertia(IEditorServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#endregion

		#region Methods

		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
		{
			double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorRotorMomentOfInertia.Value;
			UnitType unit = serviceProvider.UnitTable["UserDefinedMotorRotorMomentOfInertia"];
			double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorRotorMomentOfInertia.Value;
			// E.g. device value 2000 with unit factor 10 and factor 100 gives 2000 * 10 / 100 =
			// 200.
			double displayValue = deviceValue * unitFactor  / factor;
			// Default Math.Round rounds midpoints to even at EditPrecision digits.
			return Math.Round(displayValue, unit.EditPrecision);
		}

		/// <summary>
		/// Inverse of CalculateDisplayValue, rounded to the nearest count. The factors must be read
		/// from the same parameter set for the round trip to match.
		/// </summary>
		public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
		{
			double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.UserDefinedMotorRotorMomentOfInertia.Value;
			double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorRotorMomentOfInertia.Value;
			// Reversing the example, 200 / 10 * 100 = 2000, which the rounding keeps as it is.
			double deviceValue = displayValue / unitFactor * factor;
			return (long)Math.Round(deviceValue, MidpointRounding.AwayFromZero);
		}

		#endregion
	}

	/// <summary>
	/// Map display value to device value (MapToDeviceValueUserDefinedMotorMomentOfInertia(double displayValue)).
	/// </summary>
	public class MapToDeviceValueUserDefinedMotorMomentOfInertia : MapUserDefinedMotorMomentOfInertia
	{
		#region Constructors

		public MapToDeviceValueUserDefinedMotorMomentOfInertia(IEditorServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#endregion

		#region Protected methods

		protected override int RequiredOperands
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Returning RequiredOperands makes the function accept exactly one operand.
		/// </summary>
		protected override int MaxOperands
		{
			get
			{
				return RequiredOperands;
			}
		}

		protected override string Operation
		{
			get
			{
				return "MapToDeviceValueUserDefinedMotorMomentOfInertia";
			}
		}

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			// Read as a double so fractional display values pass through to the rounding step.
			double displayValue = Operands[0].Var.Value.DoubleValue;

			return MapUserDefinedMotorMomentOfInertia.CalculateDeviceValue(ServiceProvider, displayValue);
		}

		#endregion
	}

	/// <summary>
	/// Map device value to display value (MapToDisplayValueUserDefinedMotorMomentOfInertia(long deviceValue)).
	/// </summary>
	public class MapToDisplayValueUserDefinedMotorMomentOfInertia : MapUserDefinedMotorMomentOfInertia
	{
		#region Constructors

		public MapToDisplayValueUserDefinedMotorMomentOfInertia(IEditorServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#endregion

		#region Protected methods

		protected override int RequiredOperands
		{
			get
			{
				return 1;
			}
		}

		protected override int MaxOperands
		{
			get
			{
				return RequiredOperands;
			}
		}

		protected override string Operation
		{
			get
			{
				return "MapToDisplayValueUserDefinedMotorMomentOfInertia";
			}
		}

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			// Read as a long, matching the device value type the helper expects.
			long deviceValue = Operands[0].Var.Value.LongValue;

			return MapUserDefinedMotorMomentOfInertia.CalculateDisplayValue(ServiceProvider, deviceValue);
		}

		#endregion
	}
}
