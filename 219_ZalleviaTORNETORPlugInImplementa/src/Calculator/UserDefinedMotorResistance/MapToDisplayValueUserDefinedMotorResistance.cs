/*
 * One-operand calculator function that reads its operand as a long and returns
 * MapUserDefinedMotorResistance.CalculateDisplayValue of it. That helper divides by the current
 * UserDefinedMotorMotorResistance factor and rounds to the edit precision of the
 * "UserDefinedMotorResistance" unit. Exactly one operand is accepted, since MaxOperands returns
 * RequiredOperands.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Params;
using System.Windows.Forms;
using Zallevia.EditorSDK.VerificationRules;
using Zallevia.EditorSDK.Error;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorResistance
{
    public class MapToDisplayValueUserDefinedMotorResistance : MapUserDefinedMotorResistance
    {
        public MapToDisplayValueUserDefinedMotorResistance(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
           
        }

        #region ServiceOperations

        /// <summary>
        /// Gets required operands to execute function 
        /// </summary>
        protected override int RequiredOperands
        {
            get { return 1; }
        }
        /// <summary>
        /// Gets Max operands to execute function
        /// </summary>
        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }
        /// <summary>
        /// Get opeartion name of the function
        /// </summary>
        protected override string Operation
        {
            get { return "MapToDisplayValueUserDefinedMotorResistance"; }
        }

        #endregion

        protected override Variant  Calculate()
        {
            // For example, with a factor of 10 and precision 1, 13 gives 1.3.
            long value = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(ServiceProvider, value);
        }

    }
}
