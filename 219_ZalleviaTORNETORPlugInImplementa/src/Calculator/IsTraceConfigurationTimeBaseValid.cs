/*
 * Checks whether a trace duration and a controller cycle time, both given as enum member names,
 * form a valid trace time base, and returns false when either name cannot be parsed.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
	public class IsTraceConfigurationTimeBaseValid : FunctionCalc
	{
		#region Protected methods

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
            CMMPASVarsT.TraceDurationEnum traceDuration;
            CMMPASVarsT.ControllerCycleTimeCurrentEnum ctrlCycleTime;

            // Enum.Parse throws for a null string or for a name that matches no member, and the
            // case must match; any such exception returns false instead of reaching the check.
            // Enum.Parse also accepts a numeric string even when no member has that value.
            try
            {
                traceDuration = (CMMPASVarsT.TraceDurationEnum)Enum.Parse(typeof(CMMPASVarsT.TraceDurationEnum), Operands[0].Var.Value.StringValue);
                ctrlCycleTime = (CMMPASVarsT.ControllerCycleTimeCurrentEnum)Enum.Parse(typeof(CMMPASVarsT.ControllerCycleTimeCurrentEnum), Operands[1].Var.Value.StringValue);
            }
            catch (Exception)
            {
                return false;
            }

            return Managers.CmmpAsLogic.IsValidTraceConfigurationTimeBase(traceDuration, ctrlCycleTime);
        }

		/// <summary>
		/// Required number of operands (2).
		/// </summary>
		protected override int RequiredOperands
		{
			get
			{
				return 2;
			}
		}

		/// <summary>
		/// Maximum number of operands (2).
		/// </summary>
		protected override int MaxOperands
		{
			get
			{
				return RequiredOperands;
			}
		}

		/// <summary>
		/// Operation ("IsTraceConfigurationTimeBaseValid").
		/// </summary>
		protected override string Operation
		{
			get { return "IsTraceConfigurationTimeBaseValid"; }
		}

		#endregion
	}
}
