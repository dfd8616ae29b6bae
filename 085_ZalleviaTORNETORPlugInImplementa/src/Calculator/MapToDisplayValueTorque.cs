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
	public class MapToDisplayValueTorque : EnhancedFunctionCalc<ICMMXBaseVarsT>
	{
		#region Construction
		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005955 / 2009-02-25:	constructor has been given a parameter</summary>
		public MapToDisplayValueTorque(IEditorServiceProvider serviceProvider) : base(serviceProvider) { }
		#endregion

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int RequiredOperands { get { return 2; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		protected override int MaxOperands { get { return RequiredOperands; } }

		///<summary>KC005598 / 2008-11-19: created</summary>
		///<summary>KC005893 / 2009-03-11:	typO changed names of the vars defined before</summary>
		protected override string Operation { get { return "MapToDisplayValueTorque"; } }
		
		///<summary>KC005659 / 2009-02-10:	created</summary>
		///<summary>KC005660 / 2009-07-02:	changed to have no dependencies to drive controllers</summary>
		///<summary>KC005860 / 2009-08-31:	changed to public static</summary>
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, int axisIndex, Int64 deviceValue)
		{
			//WV 856
			double current = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Motor.Current.RatedCurrent.Value;
			// The "Torque" unit supplies only the rounding precision; no unit factor is applied.
			UnitType unit = serviceProvider.UnitTable["Torque"];
			// The result is a percentage of the rated current. With a rated current of 2.0, a
			// device value of 185363.73 gives 100. If the rated current is 0, the division yields
			// infinity or NaN instead of throwing.
			double result = deviceValue * 100.0d / (current * 92681.863168d);
			return Math.Round(result, unit.EditPrecision);
		}

		///<summary>KC005659 / 2008-11-19: created</summary>
		protected override Variant Calculate()
		{
			// Operand 0 is the raw value and operand 1 is the axis index. This order must match
			// the variable definition that calls this calculator.
			Int64 deviceValue = Operands[0].Var.Value.LongValue;
			// The axis index is passed on to the calculation, but the torque calculation itself
			// does not use it.
			int axisIndex = Operands[1].Var.Value.IntValue;

			return CalculateDisplayValue(ServiceProvider, axisIndex, deviceValue);
		}
	}
}
