/*
 * One-operand calculator function that reads its operand as a double and passes it, together with
 * the ServiceProvider, to the CalculateDeviceValue inherited from MapUserDefinedMotorInductance.
 * It then returns that result as a Variant. MaxOperands returns RequiredOperands, so exactly one
 * operand is accepted and no more.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorInductance
{
    public class MapToDeviceValueUserDefinedMotorInductance : MapUserDefinedMotorInductance 
    {
        public MapToDeviceValueUserDefinedMotorInductance(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDeviceValueUserDefinedMotorInductance"; }
        }

        #endregion
        protected override Variant  Calculate()
        {
            // The display value is read as a double here; how it is scaled and rounded is left
            // entirely to the inherited helper.
            double value = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, value);
        }

    }
}
