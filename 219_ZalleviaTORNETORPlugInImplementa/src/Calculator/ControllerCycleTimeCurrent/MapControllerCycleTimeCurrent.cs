/*
 * Maps the controller cycle time between a device value that holds ten times the time (625 or
 * 1250) and a display selection index. There is one calculator class for each direction, and each
 * takes a single int operand. Display mapping yields 1 for 625 and 0 for 1250, and also 0 for any
 * other value. Device mapping casts the index to ControllerCycleTimeCurrentEnum and yields 625 for
 * Entry62, and 1250 for Entry125 or any unmatched value.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.ControllerCycleTimeCurrent
{
	public abstract class MapControllerCycleTimeCurrent : EnhancedFunctionCalc
	{
		#region Constructors

		protected MapControllerCycleTimeCurrent(IEditorServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#endregion

		#region Methods

		public static int CalculateDisplayValue(IEditorServiceProvider serviceProvider, int deviceValue)
		{
			// Starting at 0 means every device value other than 625 maps to the same index as
			// 1250.
			int retVal = 0;
			// Casting before dividing keeps the fraction: 625 gives 62.5, whereas int division
			// would give 62, which never matches.
			double displayValue = (double)deviceValue / 10;
			// Exact comparison holds here because 62.5 and 125.0 are exactly representable, and
			// 625 / 10.0 and 1250 / 10.0 produce them exactly.
			if (62.5 == displayValue)
			{
				retVal = 1;
			}
			else if (125.0 == displayValue)
			{
				retVal = 0;
			}

			return retVal;
		}

		public static int CalculateDeviceValue(IEditorServiceProvider serviceProvider, int displayValue)
		{
			// This is the default when the cast value matches neither enum case, so an
			// out-of-range index maps to 1250.
			double result = 125.0;

			switch ((CMMPASVarsT.ControllerCycleTimeCurrentEnum)displayValue)
			{
				case CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry125:
					result = 125.0;
					break;
				case CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry62:
					result = 62.5;
					break;
			}
			// 62.5 * 10 = 625 and 125.0 * 10 = 1250 are exact, so the int cast loses nothing.
			return (int)(result * 10);
		}

		#endregion
	}

	/// <summary>
	/// Map display value to device value (MapToDeviceValueControllerCycleTimeCurrent(int displayValue)).
	/// </summary>
	public class MapToDeviceValueControllerCycleTimeCurrent : MapControllerCycleTimeCurrent
	{
		#region Constructors

		public MapToDeviceValueControllerCycleTimeCurrent(IEditorServiceProvider serviceProvider)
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
				return "MapToDeviceValueControllerCycleTimeCurrent";
			}
		}

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			int displayValue = Operands[0].Var.Value.IntValue;

			return MapControllerCycleTimeCurrent.CalculateDeviceValue(ServiceProvider, displayValue);
		}

		#endregion
	}

	/// <summary>
	/// Map device value to display value (MapToDisplayValueControllerCycleTimeCurrent(int deviceValue)).
	/// </summary>
	public class MapToDisplayValueControllerCycleTimeCurrent : MapControllerCycleTimeCurrent
	{
		#region Constructors

		public MapToDisplayValueControllerCycleTimeCurrent(IEditorServiceProvider serviceProvider)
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
				return "MapToDisplayValueControllerCycleTimeCurrent";
			}
		}

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			int deviceValue = Operands[0].Var.Value.IntValue;

			return MapControllerCycleTimeCurrent.CalculateDisplayValue(ServiceProvider, deviceValue);
		}

		#endregion
	}
}
