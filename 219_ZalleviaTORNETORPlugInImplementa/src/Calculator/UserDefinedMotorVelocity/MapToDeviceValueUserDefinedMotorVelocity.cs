/*
 * One-operand calculator function that reads its operand as a double and returns
 * MapUserDefinedMotorVelocity.CalculateDeviceValue of it. The display value is multiplied by the
 * speed limit factor, divided by the rotational speed unit factor, and truncated to a long.
 * Exactly one operand is accepted, since MaxOperands returns RequiredOperands.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorVelocity
{
    public class MapToDeviceValueUserDefinedMotorVelocity : MapUserDefinedMotorVelocity 
    {
        public MapToDeviceValueUserDefinedMotorVelocity(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDeviceValueUserDefinedMotorVelocity"; }
        }

        #endregion

        protected override Variant  Calculate()
        {
            double value = Operands[0].Var.Value.DoubleValue;

            // For example, with a factor of 4 and a unit factor of 60, 1500 gives 100.
            return CalculateDeviceValue(ServiceProvider, value);
        }

    }
}
