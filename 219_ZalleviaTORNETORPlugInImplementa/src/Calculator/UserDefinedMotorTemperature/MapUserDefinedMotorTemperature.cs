/*
 * Converts the user-defined motor temperature between a device value counted in sixteenths and a
 * display value, with one calculator class per direction, each taking a single operand. Display
 * conversion divides by 16 with no rounding and no unit lookup. Device conversion multiplies by 16
 * and truncates toward zero.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorTemperature
{
	public abstract class MapUserDefinedMotorTemperature : EnhancedFunctionCalc
	{
		#region Constructors

		protected MapUserDefinedMotorTemperature(IEditorServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#endregion

		#region Methods

		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
		{
			// The 16.0 literal forces floating-point division, so 40 gives 2.5 rather than 2.
			return (deviceValue / 16.0);
		}

		public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
		{
			double deviceValue = displayValue * 16.0;
			// The cast truncates instead of rounding: 25.3 * 16 = 404.8 becomes 404, which maps
			// back to 25.25, and -8.48 becomes -8.
			return (long)deviceValue;
		}

		#endregion
	}

	/// <summary>
	/// Map display value to device value (MapToDeviceValueUserDefinedMotorTemperature(double displayValue)).
	/// </summary>
	public class MapToDeviceValueUserDefinedMotorTemperature : MapUserDefinedMotorTemperature
	{
		#region Constructors

		public MapToDeviceValueUserDefinedMotorTemperature(IEditorServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// MaxOperands returns this value, so exactly one operand is accepted.
		/// </summary>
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
				return "MapToDeviceValueUserDefinedMotorTemperature";
			}
		}

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			// The operand is read as a double so fractions reach the multiplication.
			double displayValue = Operands[0].Var.Value.DoubleValue;

			return MapUserDefinedMotorTemperature.CalculateDeviceValue(ServiceProvider, displayValue);
		}

		#endregion
	}

	/// <summary>
	/// Map device value to display value (MapToDisplayValueUserDefinedMotorTemperature(long deviceValue)).
	/// </summary>
	public class MapToDisplayValueUserDefinedMotorTemperature : MapUserDefinedMotorTemperature
	{
		#region Constructors

		public MapToDisplayValueUserDefinedMotorTemperature(IEditorServiceProvider serviceProvider)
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
				return "MapToDisplayValueUserDefinedMotorTemperature";
			}
		}

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			// Read as a long; each step of 1 corresponds to 0.0625 in the display value.
			long deviceValue = Operands[0].Var.Value.LongValue;

			return MapUserDefinedMotorTemperature.CalculateDisplayValue(ServiceProvider, deviceValue);
		}

		#endregion
	}
}
