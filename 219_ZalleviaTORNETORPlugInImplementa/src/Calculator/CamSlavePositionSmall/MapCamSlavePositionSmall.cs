/*
 * Converts cam slave position values between the device's integer form and the editor's display
 * form. Each direction is exposed as a calculator function that takes exactly one operand. The
 * static helpers read the position factor and the position unit factor from
 * ParamsAccessor.GetParams on every call, so each conversion uses whatever parameters are current
 * at that moment. Display conversion divides by 65536 and by both factors, then rounds to the
 * Position unit's edit precision; device conversion multiplies by the same three numbers and
 * rounds half away from zero to a long.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.CamSlavePositionSmall
{
	public abstract class MapCamSlavePositionSmall : EnhancedFunctionCalc
	{
		#region Fields

		/// <summary>
		/// Fixed scale used in both directions: dividing by 65536 treats the low 16 bits of the
		/// device value as a fraction, so 98304 becomes 1.5 before the factors are applied.
		/// </summary>
		private const double PositionMapFactor = 65536.0;

		#endregion

		#region Constructors

		protected MapCamSlavePositionSmall(IEditorServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#endregion

		#region Methods

		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
		{
			double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
			double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;
			Zallevia.EditorSDK.Unit.UnitType unit = serviceProvider.UnitTable["Position"];

			// The long is divided by a double constant, so this is floating-point division with no
			// integer truncation; e.g. 131072 with factor 2 and unit factor 1 gives 131072 / 65536
			// / 2 / 1 = 1.0.
			double displayValue = deviceValue / PositionMapFactor / factor / unitFactor;
			// Math.Round without a MidpointRounding argument rounds midpoints to even, unlike the
			// away-from-zero rounding in CalculateDeviceValue.
			return Math.Round(displayValue, unit.EditPrecision);
		}

		/// <summary>
		/// Inverse of CalculateDisplayValue, rounded to the nearest increment.
		/// </summary>
		public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
		{
			double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.Position.Value;
			double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.Position.Value;

			double deviceValue = displayValue * factor * unitFactor * PositionMapFactor;
			// Reversing the example above, 1.0 * 2 * 1 * 65536 = 131072; a product of 2.5 rounds
			// to 3 and -2.5 to -3.
			return (long)Math.Round(deviceValue, MidpointRounding.AwayFromZero);
		}

		#endregion
	}

	/// <summary>
	/// Map display value to device value (MapToDeviceValueCamSlavePositionSmall(double displayValue)).
	/// </summary>
	public class MapToDeviceValueCamSlavePositionSmall : MapCamSlavePositionSmall
	{
		#region Constructors

		public MapToDeviceValueCamSlavePositionSmall(IEditorServiceProvider serviceProvider)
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
				return "MapToDeviceValueCamSlavePositionSmall";
			}
		}

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			// Read as a double so a fractional display value reaches the scaling and rounding
			// step.
			double displayValue = Operands[0].Var.Value.DoubleValue;

			return MapCamSlavePositionSmall.CalculateDeviceValue(ServiceProvider, displayValue);
		}

		#endregion
	}

	/// <summary>
	/// Map device value to display value (MapToDisplayValueCamSlavePositionSmall(long deviceValue)).
	/// </summary>
	public class MapToDisplayValueCamSlavePositionSmall : MapCamSlavePositionSmall
	{
		#region Constructors

		public MapToDisplayValueCamSlavePositionSmall(IEditorServiceProvider serviceProvider)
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
				return "MapToDisplayValueCamSlavePositionSmall";
			}
		}

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			// Read as a long, the type the display helper expects.
			long deviceValue = Operands[0].Var.Value.LongValue;

			return MapCamSlavePositionSmall.CalculateDisplayValue(ServiceProvider, deviceValue);
		}

		#endregion
	}
}
