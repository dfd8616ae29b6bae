/*
 * One-operand calculator function that reads its operand as a double and returns
 * MapUserDefinedMotorTorqueConstant.CalculateDeviceValue of it. The display value is multiplied by
 * 4096 and divided by the unit factor; the result is raised to at least 41 and then truncated to a
 * long. Exactly one operand is accepted.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorTorqueConstant
{
    public class MapToDeviceValueUserDefinedMotorTorqueConstant : MapUserDefinedMotorTorqueConstant 
    {
        public MapToDeviceValueUserDefinedMotorTorqueConstant(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDeviceValueUserDefinedMotorTorqueConstant"; }
        }

        #endregion

        protected override Variant  Calculate()
        {
            double value = Operands[0].Var.Value.DoubleValue;

            // For example, with a unit factor of 1, 0.5 gives 2048, and 0.001 gives 4.096, which
            // is raised to 41.
            return CalculateDeviceValue(ServiceProvider, value);
        }

    }
}
