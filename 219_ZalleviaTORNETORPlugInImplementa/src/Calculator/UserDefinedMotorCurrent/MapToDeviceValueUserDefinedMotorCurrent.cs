/*
 * One-operand calculator function that reads its operand as a double and returns
 * MapUserDefinedMotorCurrent.CalculateDeviceValue of it. The display value is multiplied by 65535
 * × √2 and truncated to a long. Exactly one operand is accepted, since MaxOperands returns
 * RequiredOperands.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorCurrent
{
    public class MapToDeviceValueUserDefinedMotorCurrent : MapUserDefinedMotorCurrent 
    {
        public MapToDeviceValueUserDefinedMotorCurrent(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
            get { return "MapToDeviceValueUserDefinedMotorCurrent"; }
        }

        #endregion

        protected override Variant  Calculate()
        {
            double value = Operands[0].Var.Value.DoubleValue;

            // For example 1.0 becomes about 92680.49, truncated to 92680; -1.0 becomes -92680.
            return CalculateDeviceValue(ServiceProvider, value);
        }

    }
}
