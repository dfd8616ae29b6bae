/*
 * Converts the user-defined motor temperature monitoring resistance between a device value scaled
 * by 256 and a display value, with one calculator class per direction, each taking a single
 * operand. Display conversion divides by 256 and rounds to the Resistance unit's edit precision.
 * Device conversion multiplies by 256 and truncates toward zero without rounding, so the two
 * directions do not round the same way.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorTemperatureMonitoringResistance
{
	public abstract class MapUserDefinedMotorTemperatureMonitoringResistance : EnhancedFunctionCalc
	{
		#region Constructors

		protected MapUserDefinedMotorTemperatureMonitoringResistance(IEditorServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#endregion

		#region Methods

		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
		{
		    // Only the edit precision of the Resistance unit is used; no factor from the parameter
		    // set enters this conversion.
		    UnitType unit = serviceProvider.UnitTable["Resistance"];

			// E.g. 300 / 256.0 = 1.171875, which becomes 1.17 when the edit precision is 2.
			double displayValue = deviceValue / 256.0;
			return Math.Round(displayValue, unit.EditPrecision);
		}

		public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
		{
			double deviceValue = displayValue * 256.0;
			// The cast truncates toward zero: 1.17 * 256 is just under 299.52 and becomes 299, not
			// 300.
			return (long)deviceValue;
		}

		#endregion
	}

	/// <summary>
	/// Map display value to device value (MapToDeviceValueUserDefinedMotorTemperatureMonitoringResistance(double displayValue)).
	/// </summary>
	public class MapToDeviceValueUserDefinedMotorTemperatureMonitoringResistance : MapUserDefinedMotorTemperatureMonitoringResistance
	{
		#region Constructors

		public MapToDeviceValueUserDefinedMotorTemperatureMonitoringResistance(IEditorServiceProvider serviceProvider)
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
				return "MapToDeviceValueUserDefinedMotorTemperatureMonitoringResistance";
			}
		}

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			// Read as a double so fractional display values reach the multiplication.
			double displayValue = Operands[0].Var.Value.DoubleValue;

			return MapUserDefinedMotorTemperatureMonitoringResistance.CalculateDeviceValue(ServiceProvider, displayValue);
		}

		#endregion
	}

	/// <summary>
	/// Map device value to display value (MapToDisplayValueUserDefinedMotorTemperatureMonitoringResistance(long deviceValue)).
	/// </summary>
	public class MapToDisplayValueUserDefinedMotorTemperatureMonitoringResistance : MapUserDefinedMotorTemperatureMonitoringResistance
	{
		#region Constructors

		public MapToDisplayValueUserDefinedMotorTemperatureMonitoringResistance(IEditorServiceProvider serviceProvider)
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
				return "MapToDisplayValueUserDefinedMotorTemperatureMonitoringResistance";
			}
		}

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			// Read as a long; one device step equals 1/256 = 0.00390625 in the display value.
			long deviceValue = Operands[0].Var.Value.LongValue;

			return MapUserDefinedMotorTemperatureMonitoringResistance.CalculateDisplayValue(ServiceProvider, deviceValue);
		}

		#endregion
	}
}
