/*
 * One-operand calculator function that reads its operand as a long and returns
 * MapUserDefinedMotorVelocity.CalculateDisplayValue of it. The count is multiplied by the
 * rotational speed unit factor, divided by the speed limit factor, and rounded to the edit
 * precision of the "UserDefinedMotorSpeed" unit. Exactly one operand is accepted, since
 * MaxOperands returns RequiredOperands.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Params;
using System.Windows.Forms;
using Zallevia.EditorSDK.VerificationRules;
using Zallevia.EditorSDK.Error;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorVelocity
{
    public class MapToDisplayValueUserDefinedMotorVelocity : MapUserDefinedMotorVelocity
    {
        public MapToDisplayValueUserDefinedMotorVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDisplayValueUserDefinedMotorVelocity"; }
        }

        #endregion

        protected override Variant  Calculate()
        {
            long value = Operands[0].Var.Value.LongValue;

            // For example, with a factor of 4 and a unit factor of 60, 100 gives 1500.
            return CalculateDisplayValue(ServiceProvider, value);
        }

    }
}
