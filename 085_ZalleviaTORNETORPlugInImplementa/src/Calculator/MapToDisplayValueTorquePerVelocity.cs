using System;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
	///<summary>SD005607  / 2008-12-08:  created</summary>
	///<summary>KC005893 / 2009-03-11:	2 operands u. 2 variable names: typO in calcVarName+chgCodeAccordingly</summary>
	public class MapToDisplayValueTorquePerVelocity : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		#region Construction
		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005955 / 2009-02-25:	constructor has been given a parameter</summary>
		public MapToDisplayValueTorquePerVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }
		#endregion

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int RequiredOperands { get { return 2; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int MaxOperands { get { return RequiredOperands; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005893 / 2009-03-11:	typO changed names of the vars defined before</summary>
		protected override string Operation { get { return "MapToDisplayValueTorquePerVelocity"; } }

		///<summary>KC005860 / 2009-10-02:	created</summary>
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int axisIndex, Int64 deviceValue)
		{
			//WV 856
			double current = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Motor.Current.RatedCurrent.Value;
			// This borrows the "Torque" unit only for its rounding precision.
			UnitType unit = serviceProvider.UnitTable["Torque"];
			// This follows the same percent-of-rated-current form as the torque conversion but
			// with a divisor of 9270. With a rated current of 1.0, a device value of 9270 gives
			// 100. A rated current of 0 yields infinity or NaN.
			double result = deviceValue * 100.0d / (current * 9270.0d);
			return Math.Round(result, unit.EditPrecision);
		}

		///<summary>KC005860 / 2009-10-02:	created</summary>
		protected override Variant Calculate()
		{
			// Operand 0 is the raw value and operand 1 is the axis index, in the order the
			// variable definition supplies them.
			Int64 deviceValue = Operands[0].Var.Value.LongValue;
			int axisIndex = Operands[1].Var.Value.IntValue;

			// The axis index is forwarded unchanged to the calculation.
			return CalculateDisplayValue(ServiceProvider, axisIndex, deviceValue);
		}
	}
}
