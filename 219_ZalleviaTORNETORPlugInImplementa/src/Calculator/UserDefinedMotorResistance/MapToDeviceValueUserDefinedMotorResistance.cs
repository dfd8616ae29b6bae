/*
 * One-operand calculator function that reads its operand as a double and returns
 * MapUserDefinedMotorResistance.CalculateDeviceValue of it. That helper multiplies by the current
 * UserDefinedMotorMotorResistance factor and rounds to the nearest long, with halves going away
 * from zero. Exactly one operand is accepted.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorResistance
{
    public class MapToDeviceValueUserDefinedMotorResistance : MapUserDefinedMotorResistance 
    {
        public MapToDeviceValueUserDefinedMotorResistance(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDeviceValueUserDefinedMotorResistance"; }
        }

        #endregion

        protected override Variant  Calculate()
        {
            // For example, with a factor of 10, 1.25 becomes 12.5 and then 13.
            double value = Operands[0].Var.Value.DoubleValue;

            return CalculateDeviceValue(ServiceProvider, value);
        }

    }
}
