/*
 * One-operand calculator function that reads its operand as a long device value and passes it,
 * together with the ServiceProvider, to the CalculateDisplayValue inherited from
 * MapUserDefinedMotorInductance. It then returns that result as a Variant. MaxOperands returns
 * RequiredOperands, so exactly one operand is accepted and no more.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Params;
using System.Windows.Forms;
using Zallevia.EditorSDK.VerificationRules;
using Zallevia.EditorSDK.Error;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorInductance
{
    public class MapToDisplayValueUserDefinedMotorInductance : MapUserDefinedMotorInductance
    {
        public MapToDisplayValueUserDefinedMotorInductance(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDisplayValueUserDefinedMotorInductance"; }
        }

        #endregion

        protected override Variant  Calculate()
        {
            // Reading LongValue gives the device value as an integer count before it is handed on;
            // any scaling, unit lookup and rounding happen in the inherited helper.
            long value = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(ServiceProvider, value);
        }

    }
}
